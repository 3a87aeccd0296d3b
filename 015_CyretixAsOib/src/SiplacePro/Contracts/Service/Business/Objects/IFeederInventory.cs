/*
 * Declares a session-bound WCF service contract for creating, reloading and editing one feeder
 * inventory object. Existing objects are named by an object id, a parent id and a server id on
 * every call, and each such operation has an obsolete Int32 form and a "_Long" form. In the _Long
 * forms, feeder type identities are widened to Int64 together with the ids. List positions and
 * keys, however, stay Int32 in both forms. Inventory entries are changed through the
 * FeederInventoryData add, remove, clear, swap and move operations.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.KeyMapping;
    using Cyretix.As.Foundation.Contracts.Service.KeyMapping;
    using Cyretix.As.Oib.SiplacePro.Contracts.Utilities.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Diagnostics;

        /// <summary>
        /// SessionMode.Required needs a binding that carries a session. Inheriting IChannelPing
        /// adds that interface's members to what an implementation must supply.
        /// </summary>
        [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederInventory", SessionMode = SessionMode.Required)]
        public interface IFeederInventory : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
        {


            /// <summary>
            /// Like Create, this takes no arguments and returns a FeederInventory data object, but
            /// it is a distinct operation.
            /// </summary>
            [OperationContract(Name = "CreateInitialized")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateInitialized();

            /// <summary>
            /// This takes an array of feeder type identities, so several are handled in one call;
            /// it returns nothing.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void CreateInventories(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32[] identitiesFeederTypes);

            /// <summary>
            /// The identities array widens to Int64[] along with the ids, so callers must convert
            /// Int32 arrays before calling it.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void CreateInventories_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64[] identitiesFeederTypes);


            

            /// <summary>
            /// Reload returns the FeederInventory for the given Int32 id triple.
            /// </summary>
            [OperationContract(Name = "Reload")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

            

            /// <summary>
            /// This is the only Reload form that can address an id above Int32.MaxValue.
            /// </summary>
            [OperationContract(Name = "Reload_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


            

            /// <summary>
            /// This takes an AssociationId and has an Obsolete attribute without a message.
            /// </summary>
            [OperationContract(Name = "AssociationChanged")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete()]
            void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

            /// <summary>
            /// With no Name set, the wire operation name is the method name.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

            /// <summary>
            /// Only the ids are Int64 here; aid stays Int32.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);


            /// <summary>
            /// This takes no ids and returns a new FeederInventory data object.
            /// </summary>
            [OperationContract(Name = "Create")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Create();

            /// <summary>
            /// All initial values come as one FeederInventory data object in a single call.
            /// </summary>
            [OperationContract(Name = "CreateWithInitialData")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory dcInitializeData);

            
            
             

            /// <summary>
            /// The feeder type is nullable, so a caller can send null; the contract does not fix
            /// what the Boolean result is for null.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Boolean IsFeederTypeInInventory(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? ifeederType);

            /// <summary>
            /// Here the feeder type widens to Int64? together with the ids.
            /// </summary>
            [OperationContract]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Boolean IsFeederTypeInInventory_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? ifeederType);


            
            /// <summary>
            /// This adds one nullable Int32 value, so null is accepted on the wire.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataAdd")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void FeederInventoryDataAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32? value);
               

            
            /// <summary>
            /// This removes an entry by position nIndex.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataRemove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void FeederInventoryDataRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nIndex);


            
            /// <summary>
            /// This takes no value and acts on the addressed object's whole inventory data.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataClear")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void FeederInventoryDataClear(Int32 nOid, Int32 nParentId, Int32 nServerId);


            
            /// <summary>
            /// This names two entries by nKey1 and nKey2 in one call.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataSwap")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void FeederInventoryDataSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKey1 , Int32 nKey2);


                
            
            /// <summary>
            /// This takes a source key and a target key, nKeyFrom and nKeyTo.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataMove")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void FeederInventoryDataMove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKeyFrom, Int32 nKeyTo);
                
            

            
            /// <summary>
            /// The added value widens to Int64? here, matching the Int64 feeder type identities
            /// used elsewhere.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataAdd_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void FeederInventoryDataAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int64? value);
               

            
            /// <summary>
            /// nIndex stays Int32 even though the ids are Int64.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataRemove_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void FeederInventoryDataRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nIndex);


            
            /// <summary>
            /// This is the Int64-id form of FeederInventoryDataClear.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataClear_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void FeederInventoryDataClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


            
            /// <summary>
            /// nKey1 and nKey2 stay Int32 in the _Long form.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataSwap_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void FeederInventoryDataSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKey1 , Int32 nKey2);


                
            
            /// <summary>
            /// nKeyFrom and nKeyTo stay Int32 in the _Long form.
            /// </summary>
            [OperationContract(Name = "FeederInventoryDataMove_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void FeederInventoryDataMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKeyFrom, Int32 nKeyTo);
                
            
        }
}

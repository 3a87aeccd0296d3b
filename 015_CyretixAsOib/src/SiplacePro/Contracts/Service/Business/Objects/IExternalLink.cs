/*
 * Declares a session-bound WCF service contract for reloading, creating and editing one external
 * link object. Existing objects are named on every call by an object id, a parent id and a server
 * id. Each such operation comes as an obsolete Int32 form and a "_Long" Int64 form. Its two String
 * properties are written one per call, and no getters are declared.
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
        /// As in the other contracts, SessionMode.Required needs a session-capable binding. The
        /// implementation must also supply the members of IChannelPing.
        /// </summary>
        [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IExternalLink", SessionMode = SessionMode.Required)]
        public interface IExternalLink : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
        {


            /// <summary>
            /// Reload returns an ExternalLink data object for the given id triple. The Name value
            /// is the wire name, so editing it breaks existing clients.
            /// </summary>
            [OperationContract(Name = "Reload")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

            

            /// <summary>
            /// This is the only Reload form that can address an object id above Int32.MaxValue.
            /// </summary>
            [OperationContract(Name = "Reload_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);


            

            /// <summary>
            /// This overload takes an AssociationId and has an Obsolete attribute without a
            /// message.
            /// </summary>
            [OperationContract(Name = "AssociationChanged")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete()]
            void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

            /// <summary>
            /// With no Name set, the operation name on the wire is the method name
            /// AssociationChanged_Int.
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
            /// This creates without any ids or initial values.
            /// </summary>
            [OperationContract(Name = "Create")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Create();

            /// <summary>
            /// All initial values are sent in one ExternalLink object, which spares one set_ call
            /// per property.
            /// </summary>
            [OperationContract(Name = "CreateWithInitialData")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dcInitializeData);

            
            
            /// <summary>
            /// This writes the Description String on the addressed object.
            /// </summary>
            [OperationContract(Name = "set_Description")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_Description(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);
                    

            /// <summary>
            /// This is the Int64-id form of set_Description.
            /// </summary>
            [OperationContract(Name = "set_Description_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_Description_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, String value);
                    
            
            
                        
            
            
            /// <summary>
            /// This writes the ExternalReference String, in a separate call from Description.
            /// </summary>
            [OperationContract(Name = "set_ExternalReference")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            void set_ExternalReference(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);
                    

            /// <summary>
            /// This is the Int64-id form of set_ExternalReference.
            /// </summary>
            [OperationContract(Name = "set_ExternalReference_Long")]
            [FaultContract(typeof(SiplaceProInterfaceFault))]
            void set_ExternalReference_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, String value);
                    
            
            
        }
}

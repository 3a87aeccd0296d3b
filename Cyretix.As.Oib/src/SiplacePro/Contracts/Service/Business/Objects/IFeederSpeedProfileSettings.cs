/*
 * Declares the WCF service contract through which a client creates, reloads and edits a
 * FeederSpeedProfileSettings object, including its FeederCycleTimes entries. After creation, every
 * call names its target by the triple of object id, parent id and server id. Most operations come
 * as a deprecated form with int ids and a _Long form that widens only that triple. The contract
 * requires a session, and every operation declares SiplaceProInterfaceFault as its typed fault,
 * which clients receive as FaultException of that type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    /// <summary>
    /// The namespace literal is split in the middle of a word and joined at compile time, so
    /// editing either half changes the contract namespace that existing clients depend on.
    /// SessionMode.Required makes hosting fail on a binding that cannot carry a session.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFee" +
        "derSpeedProfileSettings", SessionMode=SessionMode.Required)]
    public interface IFeederSpeedProfileSettings : IChannelPing {
        
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings CreateInitialized();
        
        /// <summary>
        /// Obsolete only raises a compiler warning in C# code. The operation stays on the wire as
        /// Reload, and implementers must still provide it. Ids above int.MaxValue (2,147,483,647)
        /// can reach the server only through Reload_Long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings Reload_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="AssociationChanged")]
        [Obsolete()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// With no Name in OperationContract, the wire name is the method name itself. Renaming
        /// this method or the next one therefore breaks existing clients, while operations with a
        /// pinned Name can be renamed in C# safely.
        /// </summary>
        [OperationContract()]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three identifiers are long here; the association is still passed as a plain int
        /// rather than an AssociationId.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings CreateWithInitialData(FeederSpeedProfileSettings dcInitializeData);
        
        /// <summary>
        /// Unlike FeederCycleTimesAdd, this variant returns a value: int here and long in the _Long
        /// form. In both forms key1 and value1 stay int; only the identifying triple widens.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="FeederCycleTimesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int FeederCycleTimesAdd2(int nOid, int nParentId, int nServerId, int key1, int value1);
        
        [OperationContract(Name="FeederCycleTimesAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long FeederCycleTimesAdd2_Long(long nOid, long nParentId, long nServerId, int key1, int value1);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="FeederCycleTimesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesAdd(int nOid, int nParentId, int nServerId, int key1, int value1);
        
        [OperationContract(Name="FeederCycleTimesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesAdd_Long(long nOid, long nParentId, long nServerId, int key1, int value1);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="FeederCycleTimesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesRemove(int nOid, int nParentId, int nServerId, int key1);
        
        [OperationContract(Name="FeederCycleTimesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="FeederCycleTimesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="FeederCycleTimesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesClear_Long(long nOid, long nParentId, long nServerId);
    }
}

/*
 * Declares the WCF session contract for a reject feeder division: creating it, reloading it as a
 * RejectFeederDivision data contract, reporting association changes, and setting its component
 * capacity and waiting time. Each setter takes nOid, nParentId and nServerId first, writes a
 * single int, and comes as an obsolete int-id form plus a _Long form. The contract has no getters,
 * so a client reads values back through Reload_Long. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    /// SessionMode.Required means a binding without session support cannot host or open this
    /// contract. The namespace string forms the default action names.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
        "cts/IRejectFeederDivision", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRejectFeederDivision : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        // CODEGEN: Operation 'Reload' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the only operation that returns the object's current values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision Reload_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'AssociationChanged' is marked as obsolete
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        // CODEGEN: Operation 'AssociationChanged_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// With no Name set, the wire name is the method name. The association id stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates an object without initial values, which are then set through the setter
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision Create();
        
        /// <summary>
        /// Carries all initial values in one request and returns the created object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision dcInitializeData);
        
        // CODEGEN: Operation 'set_ComponentCapacity' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentCapacity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentCapacity(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The capacity is an int with no range in the contract, so zero or negative values reach
        /// the service unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ComponentCapacity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentCapacity_Long(long nOid, long nParentId, long nServerId, int value);
        
        // CODEGEN: Operation 'set_WaitingTime' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_WaitingTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WaitingTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The waiting time is a plain int, and the contract states no unit for it. Only the ids
        /// are widened to long; the value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_WaitingTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WaitingTime_Long(long nOid, long nParentId, long nServerId, int value);
    }
}

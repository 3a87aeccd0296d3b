/*
 * Declares a WCF service contract through which a client creates, reloads and edits
 * MTCAcceleration objects held by the service. The data travels as the MTCAcceleration data
 * contract, not as a live reference. Apart from the creation calls, every operation names its
 * object by three ids: object id, parent id and server id. Most operations exist as an obsolete
 * int-id form and a long-id form with a _Long suffix, so new callers should use the long forms.
 * Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;

    
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session. The namespace
    /// becomes part of every operation's default action, so changing it breaks clients built
    /// against the old value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMT" +
        "CAcceleration")]
    public interface IMTCAcceleration : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The Name here and on the other operations fixes the name used on the wire, so renaming
        /// the C# method leaves clients working but changing Name does not. Both limits are
        /// nullable, so either may be left unset by the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration CreateInitialized(System.Nullable<double> dMaxCarrierYAccel, System.Nullable<double> dMaxCarrierZAccel);
        
        /// <summary>
        /// Returns a fresh copy of the object's state for the int id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same as Reload with ids widened to long; an id beyond int range can only be reached
        /// here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The oldest form passes the association as a typed AssociationId, while both _Int
        /// variants pass it as a plain int; all three return nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set on this or the next operation, so WCF uses the method names themselves as
        /// operation names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no input, whereas CreateWithInitialData starts from a complete data
        /// contract; both return the resulting data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration dcInitializeData);
        
        /// <summary>
        /// This contract has no getters, so after a setter the client sees the stored value only by
        /// reloading. Because IsOneWay is not set, the call still waits for a reply, and a fault
        /// reaches the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierYAccel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_MaxCarrierYAccel(int nOid, int nParentId, int nServerId, double value);

        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierYAccel_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxCarrierYAccel_Long(long nOid, long nParentId, long nServerId, double value);

        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierZAccel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_MaxCarrierZAccel(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Mirrors the Y setter pair for the Z limit, taking long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxCarrierZAccel_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxCarrierZAccel_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

/*
 * Declares the remote service contract through which clients create, reload and edit process
 * attribute objects over a sessionful channel. Each existing object is addressed by three
 * identifiers (object id, parent id, server id) that are passed on every call. Properties are
 * exposed as separate get_ and set_ operations rather than as properties. Most operations come in
 * pairs: an obsolete variant taking 32-bit ids and a current variant taking 64-bit ids, so older
 * callers keep working while newer ones use the wider ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// SessionMode.Required means the hosting binding must support sessions, otherwise the host
    /// refuses to open; all calls from one proxy share that session. The contract also inherits the
    /// channel ping operations from its base interface.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objec" +
        "ts/IProcessAttribute")]
    public interface IProcessAttribute : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The explicit Name gives each operation a distinct wire name, because a service contract
        /// cannot expose two operations with the same name. This 32-bit Reload and its 64-bit
        /// counterpart would otherwise clash.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the object's current state as a data contract, looked up by the same id triple
        /// the setters use. Ids beyond the 32-bit range can only be reached through this variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message, and it has no 64-bit counterpart that takes an
        /// AssociationId; the current replacement passes the association id as a plain int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name set, the wire name defaults to the method name, which is already unique
        /// here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Same notification as AssociationChanged, with 64-bit object ids but the association id
        /// still an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments, so the returned data contract is the only way the caller learns the
        /// new object's ids for later calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute Create();
        
        /// <summary>
        /// Lets the caller seed the new object in one round trip instead of calling Create and then
        /// each setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute dcInitializeData);
        
        /// <summary>
        /// Sets the attribute type as a raw int; the 64-bit variant below accepts only this int
        /// form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttributeType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AttributeType_Int(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_AttributeType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AttributeType_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// The only setter that takes the ProcessAttributeType value directly, and it exists only
        /// with 32-bit ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttributeType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AttributeType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ProcessAttributeType value);
        
        /// <summary>
        /// Each getter and setter is a separate round trip; reading several values at once is done
        /// through Reload instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Tag")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Tag(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Tag_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Tag_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value goes over the wire as given; the contract places no limit on null or length.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Tag")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Tag(int nOid, int nParentId, int nServerId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Tag_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Tag_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Read and write of this flag follow the same pattern: an obsolete 32-bit pair and a
        /// current 64-bit pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_UseForLineBinding")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_UseForLineBinding(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_UseForLineBinding_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_UseForLineBinding_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForLineBinding")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseForLineBinding(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Every operation in this contract declares the same fault type, so service errors reach
        /// clients as a typed fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForLineBinding_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseForLineBinding_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}

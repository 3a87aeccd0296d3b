/*
 * Declares the WCF service contract for an Apc object, reusing the Reload, AssociationChanged,
 * Create and CreateWithInitialData operations found in the other contracts. Its four setters exist
 * only in the long-id form, with no obsolete int-id counterpart, so callers need long identifiers
 * to use them. Values travel as int except the clamp pressure, which is a double. Every operation
 * can fail with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Defines the operations for the siplace proxy class <c>Apc</c>.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IApc")]
    public partial interface IApc : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Obsolete int-id reload; ids above Int32.MaxValue need Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Explicit Name fixes the wire name independently of the method name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message; aid is sent as the AssociationId type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Wire name comes from the method name, since no Name is given.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long-id counterpart; aid stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Needs no identifiers, so it can be called before any id-based operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc Create();
        
        /// <summary>
        /// dcInitializeData is serialized into the request, so the returned object is a separate
        /// instance.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Apc dcInitializeData);
        
        /// <summary>
        /// Although its wire name ends in _Int_Long, this contract declares no _Int version;
        /// clients must send exactly this name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ClampMode_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ClampMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sends the value as an int and returns nothing.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_SnuggingForce_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SnuggingForce_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// The only setter here that takes a double, so fractional values are passed on unrounded.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ClampPressure_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ClampPressure_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Long-id setter with an int value and no int-id counterpart, like the other setters here.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_VacuumToolingWhilstSnugging_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VacuumToolingWhilstSnugging_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}

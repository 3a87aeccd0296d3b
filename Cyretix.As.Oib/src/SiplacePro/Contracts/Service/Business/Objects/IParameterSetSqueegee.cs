/*
 * Declares a session-bound WCF service contract for a squeegee parameter set. It offers the shared
 * reload, association-change and create operations plus four setters that each write one double
 * value. The setters exist only with long ids and return nothing. Each change is therefore a
 * separate request-reply call on the session, whose only typed failure signal is the declared
 * fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject a binding without session support. IChannelPing's
    /// operations are inherited into this contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IP" +
        "arameterSetSqueegee")]
    public interface IParameterSetSqueegee : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// The int ids cap object numbers at 2,147,483,647, so larger ones need Reload_Long. The
        /// Obsolete message yields a warning only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message, and the only form here whose aid is the AssociationId type
        /// rather than an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name set, this operation's wire name is its method name, so renaming it breaks
        /// existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no ids, while CreateWithInitialData passes a full data object. Both return
        /// the same type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee dcInitializeData);
        
        /// <summary>
        /// Each setter takes a double, so fractional values pass as sent. XML serialization of a
        /// double can also carry NaN or infinity, and whether one is accepted rests with the
        /// service implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HopOverDistance_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HopOverDistance_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// HoldHeight and HoldSpeed are set by separate calls, so changing both takes two round
        /// trips, each able to fault on its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_HoldHeight_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HoldHeight_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_HoldSpeed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HoldSpeed_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The wire name set_PrePrintPressureWindow_Long is pinned by Name and must match what
        /// clients send, whatever the method is called.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrePrintPressureWindow_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrePrintPressureWindow_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

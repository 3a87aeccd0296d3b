/*
 * Declares a session-bound WCF service contract for an SPC parameter set. It combines the shared
 * reload, association-change and create operations with six setters, each writing one int value
 * onto an object addressed by nOid, nParentId and nServerId. The setters exist only in long-id
 * form, so unlike Reload and the association operations they have no int-id twin. Every void
 * operation here is request-reply by default, because IsOneWay is not set, so a setter can still
 * report failure through the declared fault before the caller moves on.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The contract inherits IChannelPing, so a proxy built from it also exposes the inherited
    /// operations on the same session.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IP" +
        "arameterSetSPC")]
    public interface IParameterSetSPC : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Kept for int-id callers. Reload_Long below is the same call with ids widened to long and
        /// its own pinned wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message, and the only association-change form taking the
        /// AssociationId type rather than an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Takes both aid and the ids as int, so only id values up to 2,147,483,647 fit. Larger ids
        /// need AssociationChanged_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The only association-change variant here that is neither obsolete nor limited to int
        /// ids. Its wire name is the method name, since no Name is set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC Create();
        
        /// <summary>
        /// The dcInitializeData argument is a whole data object, so its values travel in the create
        /// call itself rather than through the setters below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC dcInitializeData);
        
        /// <summary>
        /// The suffixes do not follow the value type: set_SPCSampleRate_Long and
        /// set_SPCAlignInspectMode_Int_Long both take an int value. The wire name alone therefore
        /// does not reveal the parameter type, and clients must use these exact pinned strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SPCAlignInspectMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SPCAlignInspectMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SPCSampleRate_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SPCSampleRate_Long(long nOid, long nParentId, long nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SPCDataMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SPCDataMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Each setter changes one value per call, so updating OutputRate, StartRateLimit and
        /// StartRate together takes three round trips on the session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputRate_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputRate_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StartRateLimit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StartRateLimit_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Like every setter here, this one returns nothing, so a failure reaches the caller only
        /// as the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StartRate_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StartRate_Long(long nOid, long nParentId, long nServerId, int value);
    }
}

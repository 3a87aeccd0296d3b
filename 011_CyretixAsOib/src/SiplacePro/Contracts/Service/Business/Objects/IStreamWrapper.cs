/*
 * Declares a session-bound WCF contract for StreamWrapper objects, whose stream properties travel
 * as strings: get_StreamIO and set_StreamIO read and write one of them, while StreamCompressed can
 * only be read. Instances are created blank, through CreateInitialized, or from a supplied
 * StreamWrapper, and are then addressed by nOid, nParentId and nServerId like the other object
 * contracts here. Every operation declares SiplaceProInterfaceFault as its fault contract.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Session mode and namespace behave as on the other contracts: a binding without sessions is
    /// refused, and the namespace string must stay stable for existing clients.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IStreamWrapper", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface IStreamWrapper
    {
        
        /// <summary>
        /// Takes no arguments, unlike CreateInitialized on IStopEdge and IStopperInfo. It has the
        /// same signature as Create below, so only the two Name values keep them apart on the wire.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper CreateInitialized();
        
        /// <summary>
        /// This contract declares no setter for StreamCompressed, so a client can read it but not
        /// write it through this interface.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StreamCompressed")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_StreamCompressed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the StreamIO string of the wrapper at the three-int address.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_StreamIO")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_StreamIO(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The string goes out inside the request message, so a large value counts against the
        /// binding's maximum message size and reader quotas.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_StreamIO")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StreamIO(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Returns a fresh StreamWrapper data object for the addressed instance, reflecting any
        /// set_StreamIO done earlier in the session.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form taking an AssociationId; AssociationChanged_Int carries the same argument
        /// as int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper Create();
        
        /// <summary>
        /// Takes a whole StreamWrapper data object as input and returns a StreamWrapper.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper dcInitializeData);
    }
    
}

#pragma warning restore 1591

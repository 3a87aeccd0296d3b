/*
 * Declares the session-bound WCF contract for max setup count entries. Unlike component
 * operations, these address an entry by the triple nOid, nParentId and nServerId. Every operation
 * declares the same typed fault as the component contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Component Max Setup Count service
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-systems.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "ComponentMaxSetupCount", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IComponentMaxSetupCount {
        
        /// <summary>
        /// Reload returns a ComponentMaxSetupCount data contract for the given triple. The same
        /// three ids have to be sent together on each addressed call, including both setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The Obsolete form takes an AssociationId enum. AssociationChanged_Int carries the same
        /// argument as a plain int and, having no Name value, uses its method name as wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, while CreateWithInitialData takes a ComponentMaxSetupCount.
        /// Both return the data contract itself, not an id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount dcInitializeData);
        
        /// <summary>
        /// Each setter writes one field and returns nothing, so a client that wants the resulting
        /// object calls Reload with the same triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MaxSetupCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MaxSetupCount(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Ignore")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Ignore(int nOid, int nParentId, int nServerId, bool value);
    }
}

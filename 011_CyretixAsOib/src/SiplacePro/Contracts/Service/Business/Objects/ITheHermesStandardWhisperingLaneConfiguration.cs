/*
 * Declares the session-bound WCF contract for a lane-level whispering configuration object. It
 * offers Reload, the two Create operations and a single setter, and each operation except the
 * creators takes the nOid, nParentId and nServerId triple.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    /// <summary>
    /// Requires a session, and the Namespace text must match exactly between client and service.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IT" +
        "heHermesStandardWhisperingLaneConfiguration")]
    public interface ITheHermesStandardWhisperingLaneConfiguration {
        
        /// <summary>
        /// Returns a deserialized copy; a later set_ServerPortNumber call is not reflected in it
        /// until it is reloaded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Non-obsolete twin of AssociationChanged, taking the association id as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration dcInitializeData);
        
        /// <summary>
        /// The only property operation here, and it is write-only in this contract: no
        /// get_ServerPortNumber is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ServerPortNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ServerPortNumber(int nOid, int nParentId, int nServerId, int value);
    }
}

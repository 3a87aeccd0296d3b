/*
 * Declares a session-bound WCF contract for flux division records: creation, reload by the
 * nOid/nParentId/nServerId triple, a flux thickness setter, and access to the flux material link.
 * The material link can be read as a full ProcessMaterial through two operations, or as a bare int
 * reference. It can be written either by value or by reference id, and both writes accept null.
 * Every operation declares SiplaceProInterfaceFault as its typed fault and needs a sessionful
 * binding.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipFl" +
        "uxDivision", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDipFluxDivision
    {
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This operation is obsolete and takes an AssociationId. AssociationChanged_Int below
        /// sends the association as an int, and because it has no explicit Name it is published
        /// under its method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision Create();

        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxDivision dcInitializeData);
        
        /// <summary>
        /// Thickness is a plain int, so this setter cannot send null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This has the same parameters and return type as get_FluxMaterial. In this contract the
        /// only difference is the ReferencePreservingDataContractFormat attribute on this
        /// operation. The distinct Name lets WCF publish both operations side by side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterialNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_FluxMaterial(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so a client can send null. This contract does not
        /// state what the service does with null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FluxMaterial(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The reference is written as a nullable id named nCouplerOid. get_FluxMaterialRef below
        /// returns a plain int, so the read side cannot report null through its return type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FluxMaterialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FluxMaterialRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FluxMaterialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_FluxMaterialRef(int nOid, int nParentId, int nServerId);
    }
}

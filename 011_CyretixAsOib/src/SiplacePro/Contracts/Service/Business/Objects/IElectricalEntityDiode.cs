namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service interface for a SiplacePro.ElectricalEntityDiode business object instance.
    /// 
    /// <para>
    /// The service interface for a ElectricalEntityDiode business object instance. 
    /// </para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectric" +
        "alEntityDiode", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IElectricalEntityDiode
    {
        
        /// <summary>
        /// The service operation for ElectricalEntityDiode.Reload.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for ElectricalEntityDiode.AssociationChanged.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of ElectricalEntityDiode.</param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// The generated version of AssociationChanged
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of ElectricalEntityDiode.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The service operation for ElectricalEntityDiode.Create.
        /// </summary>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Create();
        
        /// <summary>
        /// The service operation for ElectricalEntityDiode.CreateWithInitialData.
        /// </summary>
        /// <param name="dcInitializeData">An intialized DataContract which contains client initialize-data.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode dcInitializeData);
    }
}

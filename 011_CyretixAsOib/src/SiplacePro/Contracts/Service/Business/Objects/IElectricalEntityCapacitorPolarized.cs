namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service interface for a SiplacePro.ElectricalEntityCapacitorPolarized business
    /// object instance.
    /// 
    /// <para>
    /// The service interface for a ElectricalEntityCapacitorPolarized business object instance.
    /// </para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectric" +
        "alEntityCapacitorPolarized", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IElectricalEntityCapacitorPolarized
    {
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.Reload.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.AssociationChanged.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of ElectricalEntityCapacitorPolarized.</param>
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
        /// <param name="aid">AssociationId of ElectricalEntityCapacitorPolarized.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.Create.
        /// </summary>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized Create();
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.CreateWithInitialData.
        /// </summary>
        /// <param name="dcInitializeData">An intialized DataContract which contains client initialize-data.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized dcInitializeData);
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.set_CheckPolarity
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CheckPolarity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CheckPolarity(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The service operation for ElectricalEntityCapacitorPolarized.set_RatedVoltage
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_RatedVoltage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RatedVoltage(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    }
}

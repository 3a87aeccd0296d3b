namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service interface for a SiplacePro.DipFluxMaterialParameters business object instance.
    /// 
    /// <para>
    /// The service interface for a DipFluxMaterialParameters business object instance. 
    /// </para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipFluxMa" +
        "terialParameters", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDipFluxMaterialParameters
    {
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.Reload.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.AssociationChanged.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of DipFluxMaterialParameters.</param>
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
        /// <param name="aid">AssociationId of DipFluxMaterialParameters.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.Create.
        /// </summary>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters Create();
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.CreateWithInitialData.
        /// </summary>
        /// <param name="dcInitializeData">An intialized DataContract which contains client initialize-data.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters dcInitializeData);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_CicatrizationTime
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CicatrizationTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CicatrizationTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_CuringTime
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CuringTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CuringTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.get_CicatrizationTimeSeconds
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CicatrizationTimeSeconds")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_CicatrizationTimeSeconds
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CicatrizationTimeSeconds")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.get_CuringTimeSeconds
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CuringTimeSeconds")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_CuringTimeSeconds(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_CuringTimeSeconds
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CuringTimeSeconds")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CuringTimeSeconds(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.get_WarmUpCycleCount
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_WarmUpCycleCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_WarmUpCycleCount(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_WarmUpCycleCount
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_WarmUpCycleCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_WarmUpCycleCount(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.get_SqueegeeSpeed
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_SqueegeeSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SqueegeeSpeed(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipFluxMaterialParameters.set_SqueegeeSpeed
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_SqueegeeSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SqueegeeSpeed(int nOid, int nParentId, int nServerId, int value);
    }
}

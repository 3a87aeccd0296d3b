namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service interface for a SiplacePro.DownloadData business object instance.
    /// 
    /// <para>
    /// The service interface for a DownloadData business object instance. 
    /// </para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDownloadD" +
        "ata", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDownloadData
    {
        
        /// <summary>
        /// The service operation for DownloadData.CreateInitialized
        /// </summary>
        /// <param name="objLastDownloadRecipeData1">The value to use.</param>
        /// <param name="objLastDownloadRecipeData2">The value to use.</param>
        /// <param name="objLastDownloadSetupData">The value to use.</param>
        /// <returns>A correctly initialized DataContract with client initialized-data.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData CreateInitialized(int objLastDownloadRecipeData1, int objLastDownloadRecipeData2, int objLastDownloadSetupData);
        
        /// <summary>
        /// The service operation for DownloadData.Reload.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DownloadData.AssociationChanged.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of DownloadData.</param>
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
        /// <param name="aid">AssociationId of DownloadData.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The service operation for DownloadData.Create.
        /// </summary>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData Create();
        
        /// <summary>
        /// The service operation for DownloadData.CreateWithInitialData.
        /// </summary>
        /// <param name="dcInitializeData">An intialized DataContract which contains client initialize-data.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DownloadData dcInitializeData);
        
        /// <summary>
        /// The service operation for DownloadData.set_LastDownloadRecipeData1
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastDownloadRecipeData1")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastDownloadRecipeData1(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The service operation for DownloadData.set_LastDownloadRecipeData2
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastDownloadRecipeData2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastDownloadRecipeData2(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The service operation for DownloadData.set_LastDownloadSetupData
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastDownloadSetupData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastDownloadSetupData(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// IFeederSpeedProfileSettings interface
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederSpeedProfileSettings")]
    public interface IFeederSpeedProfileSettings
    {
        
        /// <summary>
        /// Call method 'FeederSpeedProfileSettings CreateInitialized()'
        /// </summary>
        /// <returns>Returns FeederSpeedProfileSettings</returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings CreateInitialized();
        
        /// <summary>
        /// Call method 'FeederSpeedProfileSettings Reload(Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FeederSpeedProfileSettings</returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Call method 'Void AssociationChanged(Int32, Int32, Int32, AssociationId)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="aid">aid</param>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    AssociationId aid);
        
        /// <summary>
        /// Call method 'Void AssociationChanged_Int(Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="aid">aid</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        
        /// <summary>
        /// Call method 'FeederSpeedProfileSettings Create()'
        /// </summary>
        /// <returns>Returns FeederSpeedProfileSettings</returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings Create();
        
        /// <summary>
        /// Call method 'FeederSpeedProfileSettings CreateWithInitialData(FeederSpeedProfileSettings)'
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData</param>
        /// <returns>Returns FeederSpeedProfileSettings</returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FeederSpeedProfileSettings CreateWithInitialData(FeederSpeedProfileSettings dcInitializeData);
        
        /// <summary>
        /// Call method 'Void FeederCycleTimesAdd(Int32, Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="FeederCycleTimesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int key1, 
                    int value1);
        
        /// <summary>
        /// Call method 'Void FeederCycleTimesRemove(Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="FeederCycleTimesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int key1);
        
        /// <summary>
        /// Call method 'Void FeederCycleTimesClear(Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="FeederCycleTimesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeederCycleTimesClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Call method 'Int32 FeederCycleTimesAdd2(Int32, Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns Int32</returns>
        [OperationContract(Name="FeederCycleTimesAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int FeederCycleTimesAdd2(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int key1, 
                    int value1);
    }
}

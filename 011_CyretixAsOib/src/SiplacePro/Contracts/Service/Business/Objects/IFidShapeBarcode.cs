namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// IFidShapeBarcode interface
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShapeBarcode")]
    public interface IFidShapeBarcode
    {
        
        /// <summary>
        /// Call method 'FidShapeBarcode Reload(Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <returns>Returns FidShapeBarcode</returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode Reload(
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
        /// Call method 'FidShapeBarcode Create()'
        /// </summary>
        /// <returns>Returns FidShapeBarcode</returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode Create();
        
        /// <summary>
        /// Call method 'FidShapeBarcode CreateWithInitialData(FidShapeBarcode)'
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData</param>
        /// <returns>Returns FidShapeBarcode</returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeBarcode CreateWithInitialData(FidShapeBarcode dcInitializeData);
        
        /// <summary>
        /// Write property 'set_Width' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_Length' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_SizeTolX' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_SizeTolY' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_ModuleSize' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_ModuleSize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ModuleSize(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    double value);
        
        /// <summary>
        /// Write property 'set_Type' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value);
        
        /// <summary>
        /// Write property 'set_OutputFormat' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_OutputFormat")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputFormat(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value);
        
        /// <summary>
        /// Write property 'set_Reserved' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Reserved")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reserved(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value);
        
        /// <summary>
        /// Write property 'set_Conditions' to the back-end system
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        /// <param name="value">value</param>
        [OperationContract(Name="set_Conditions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Conditions(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? value);
        
        /// <summary>
        /// Call method 'Void BarcodeFiltersAdd(Int32, Int32, Int32, Nullable‹Int32›)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="BarcodeFiltersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersAdd(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int? value);
        
        /// <summary>
        /// Call method 'Void BarcodeFiltersRemove(Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="BarcodeFiltersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersRemove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int nIndex);
        
        /// <summary>
        /// Call method 'Void BarcodeFiltersClear(Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="BarcodeFiltersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersClear(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Call method 'Void BarcodeFiltersSwap(Int32, Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="BarcodeFiltersSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersSwap(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int nKey1, 
                    int nKey2);
        
        /// <summary>
        /// Call method 'Void BarcodeFiltersMove(Int32, Int32, Int32, Int32, Int32)'
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="nParentId">Object parent identifier</param>
        /// <param name="nServerId">Object server identifier</param>
        [OperationContract(Name="BarcodeFiltersMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodeFiltersMove(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int nKeyFrom, 
                    int nKeyTo);
    }
}

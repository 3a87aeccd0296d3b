namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Windows;
    using System.Web;
    using System.Drawing;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    /// <summary>
    /// Service Contract for "IFidShapeRectangle"
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IF" +
        "idShapeRectangle")]
    public interface IFidShapeRectangle
    {
        
        /// <summary>
        /// Method to Call "CreateInitialized" in the Contract Service
        /// </summary>
        /// <param name="bFeatureIsBright">defines if feature should be bright</param>
        /// <param name="dWidth">Width</param>
        /// <param name="dLength">Length</param>
        /// <param name="dSizeTolX">SizeTolX</param>
        /// <param name="dSizeTolY">SizeTolY</param>
        /// <param name="bOpen">Open</param>
        /// <param name="dThickness">Thickness</param>
        /// <param name="dThicknessTol">ThicknessTol</param>
        /// <param name="objColor">Color</param>
        /// <param name="dOffsetX">OffsetX</param>
        /// <param name="dOffsetY">OffsetY</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle CreateInitialized(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY);
        
        /// <summary>
        /// Method to Call "Reload" in the Contract Service
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle Reload(int nOid, int nParentId, int nServerId);
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Method to Call "AssociationChanged" in the Contract Service
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Method to Call "AssociationChanged_Int" in the Contract Service
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Method to Call "Create" in the Contract Service
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle Create();
        
        /// <summary>
        /// Method to Call "CreateWithInitialData" in the Contract Service
        /// </summary>
        /// <param name="dcInitializeData">Data Contract for objects of type FidShapeRectangle to initialize
        /// target object during creation</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle dcInitializeData);
        
        /// <summary>
        /// Method to Call "set_FeatureIsBright" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Method to Call "set_Width" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_Length" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_SizeTolX" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_SizeTolY" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_Open" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Open")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Open(int nOid, int nParentId, int nServerId, bool value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Open_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Open_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Method to Call "set_Thickness" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Thickness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Thickness(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Thickness_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Thickness_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_ThicknessTol" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_ThicknessTol")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ThicknessTol(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_ThicknessTol_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ThicknessTol_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_Color" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Method to Call "set_OffsetX" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_OffsetY" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_Rounding" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Rounding")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rounding(int nOid, int nParentId, int nServerId, double value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Rounding_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rounding_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Method to Call "set_Notch" in the Contract Service
        /// </summary>
        /// <param name="nOid">Object-ID</param>
        /// <param name="nParentId">Parent-ID</param>
        /// <param name="nServerId">Server-ID</param>
        /// <param name="value">The new value</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Notch")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Notch(int nOid, int nParentId, int nServerId, bool value);
        [System.ServiceModel.OperationContractAttribute(Name="set_Notch_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Notch_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShap" +
        "eDiamond")]
    public interface IFidShapeDiamond : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Service operation used in the .NET interface to create a new FidShapeDiamond according to the initial data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond CreateInitialized(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY);
        
        /// <summary>
        /// Service operation used in the .NET interface for a dedicated revision version of a 
        /// FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Service operation used in the .NET interface for a dedicated revision version of a 
        /// FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Service operation, used in the .NET interface to register a business object for a 
        /// refresh signal triggered by changes in the asociation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Service operation, used in the .NET interface to check if a refresh is needed for 
        /// the current revision of the business object instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Service operation, used in the .NET interface to check if a refresh is needed for 
        /// the current revision of the business object instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Service operation used in the .NET interface to create a new FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond Create();
        
        /// <summary>
        /// Service operation used in the .NET interface to create a new FidShapeDiamond according to the initial data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond dcInitializeData);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bFeatureIsBright of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bFeatureIsBright of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dWidth of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dWidth of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dLength of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dLength of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolX of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolX of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolY of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolY of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bOpen of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Open")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Open(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bOpen of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Open_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Open_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dThickness of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Thickness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Thickness(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dThickness of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Thickness_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Thickness_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dThicknessTol of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ThicknessTol")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ThicknessTol(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dThicknessTol of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ThicknessTol_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ThicknessTol_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change objColor of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change objColor of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dOffsetX of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dOffsetX of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dOffsetY of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dOffsetY of the current FidShapeDiamond.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

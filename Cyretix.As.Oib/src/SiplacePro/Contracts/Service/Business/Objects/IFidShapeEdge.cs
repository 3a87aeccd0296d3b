namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    
    /// <summary>
    /// Session-bound WCF contract for edge fiducial marks. Unlike the cross and diamond contracts,
    /// it has no CreateInitialized, so a new edge is created with Create or with
    /// CreateWithInitialData and a filled FidShapeEdge template. It offers only three setters
    /// besides the bright flag: Name as a string, SizeX, and SizeTolX. No setter exists for any
    /// other field. SessionMode Required makes a binding without sessions fail when the channel
    /// opens. The two joined Namespace literals, together with each explicit operation Name, define
    /// the SOAP actions, and any change to them breaks compatibility with the service. The
    /// AssociationChanged_Int variants have no explicit Name and go on the wire under their method
    /// names. The obsolete int overloads cannot carry ids above int.MaxValue; those ids need the
    /// _Long forms. Service errors arrive as FaultException of SiplaceProInterfaceFault.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShape" +
        "Edge")]
    public interface IFidShapeEdge : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Service operation used in the .NET interface for a dedicated revision version of a 
        /// FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Service operation used in the .NET interface for a dedicated revision version of a 
        /// FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge Reload_Long(long nOid, long nParentId, long nServerId);
        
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
        /// Service operation used in the .NET interface to create a new FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge Create();
        
        /// <summary>
        /// Service operation used in the .NET interface to create a new FidShapeEdge according to the initial data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge dcInitializeData);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bFeatureIsBright of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change bFeatureIsBright of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeatureIsBright_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change sName of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change sName of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeX of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeX of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolX of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Service operation used in the .NET interface to change dSizeTolX of the current FidShapeEdge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeTolX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
    }
}

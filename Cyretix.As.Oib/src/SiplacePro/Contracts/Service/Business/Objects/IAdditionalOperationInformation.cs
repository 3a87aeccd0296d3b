namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    /// IAdditionalOperationInformation provides interface behavior of the AdditionalOperationInformation.
    /// (DC = Proxy)
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "AdditionalOperationInformation", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IAdditionalOperationInformation : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Reloads the current state of the object from persistence. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads the current state of the object from persistence. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Informs the business object that his associations changed. 
        /// </summary>
        [System.Obsolete]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Informs the business object that his associations changed. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Informs the business object that his associations changed. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create AdditionalOperationInformation. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation Create();
        
        /// <summary>
        /// Create AdditionalOperationInformation with initial copy properties. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation dcInitializeData);
        
        /// <summary>
        /// Method for Valid Placement Options Add. AdditionalOperationInformation.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsAdd")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Method for Valid Placement Options Add. AdditionalOperationInformation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsAdd_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Method for Valid Placement Options Remove. AdditionalOperationInformation. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsRemove")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// Method for Valid Placement Options Remove. AdditionalOperationInformation. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsRemove_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Method for Valid Placement Options Clear. AdditionalOperationInformation. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsClear")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Method for Valid Placement Options Clear. AdditionalOperationInformation. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ValidPlacementOptionsClear_Long")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidPlacementOptionsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Create Initialized AdditionalOperationInformation. 
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateInitialized")]
        [System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation CreateInitialized();
    }
}

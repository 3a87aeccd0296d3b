namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    /// <summary>
    /// It is recommended to use the newly added methods which uses OID of 64-bit Integer instead of 32-bit Integer.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedProductionScheduleData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedProductionScheduleData : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedProductionScheduleData"/> with the given values.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData CreateInitialized(string strProductionScheduleDisplayPath);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedProductionScheduleData"/> with the given OID to reload data or to change values.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedProductionScheduleData"/> with the given OID to reload data or to change values.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedProductionScheduleData"/> without the client session.
        /// It is not reusable to reload instances and instance data cannot be saved.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData Create();
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedProductionScheduleData"/> without the client session
        /// with initial values.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData dcInitializeData);
        
        /// <summary>
        /// Remote setter for property ProductionScheduleDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_ProductionScheduleDisplayPath")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionScheduleDisplayPath(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Remote setter for property ProductionScheduleDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_ProductionScheduleDisplayPath_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProductionScheduleDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Transition method for association manipulation method. Adds a value to the associated collection at the server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedRecipesAdd(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Transition method for association manipulation method. Removes a value from the associated collection at the 
        /// server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedRecipesRemove(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Transition method for association manipulation method. Clears the associated collection at the server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedRecipesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Transition method for association manipulation method. Adds a value to the associated collection at the server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NextManufacturedRecipesAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// Transition method for association manipulation method. Removes a value from the associated collection at the 
        /// server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NextManufacturedRecipesRemove_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// Transition method for association manipulation method. Clears the associated collection at the server.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NextManufacturedRecipesClear_Long(long nOid, long nParentId, long nServerId);
    }
}

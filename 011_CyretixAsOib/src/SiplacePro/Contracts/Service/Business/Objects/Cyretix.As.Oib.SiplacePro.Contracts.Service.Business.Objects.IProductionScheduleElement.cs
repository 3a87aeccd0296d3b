using System;
#region Domain Using
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using ocsd = Cyretix.As.Oib.SiplacePro.Contracts;
using bot = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    // CLASS: IProduction Schedule Element
    /// <summary>
    /// Production schedule element service contract
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionScheduleElement")]
    public interface IProductionScheduleElement
    {
        /// <summary>
        /// Methode to create an ProductionScheduleElement with all mandatory data
        /// </summary>
        /// <param name="objRecipe">the oid of the Recipe object, which should be connected to the object reference Recipe</param>
        /// <param name="nScheduledLotSize">scheduled lot size in recipe time</param>
        /// <param name="strOrderID">string should include a unique name (recipe name + lot id or similar)</param>
        /// <param name="strOrderID2">string should include a unique name (recipe name + lot id or similar)</param>
        /// <param name="objPSConveyor"> the conveyor type			</param>
        /// <returns>An fully initialized Data Container with all given parameters</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        dc::Business.Objects.ProductionScheduleElement CreateInitialized(int objRecipe, bot::ProductionScheduleConveyor? objPSConveyor, int? nScheduledLotSize, string strOrderID, string strOrderID2);


        /// <summary>
        /// Returns the ID of the element as a string. Like every per-object operation in this
        /// contract, it addresses the element with nOid, nParentId and nServerId in that order. Per
        /// the parameter notes in this file, only nOid selects the object, and the other two
        /// identify it in an object tree and in association-changed callbacks; they still travel in
        /// every message, so the argument order has to match on both sides. This differs from
        /// IProductionSchedule, whose operations take nOid alone, so the two contracts cannot be
        /// called with the same argument lists. The OperationContract has no Name, which makes the
        /// wire name exactly "get_ID"; renaming the method renames the operation for every client.
        /// Unlike Reload, which returns a whole data container, only the string comes back, and
        /// errors arrive as FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        string get_ID(int nOid, int nParentId, int nServerId);
        #region properties
        /// <summary>
        /// Set the ScheduledLotSize property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_ScheduledLotSize")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_ScheduledLotSize(int nOid, int nParentId, int nServerId, int value);


        /// <summary>
        /// Returns the ScheduledLotSize property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <returns>The value to the ScheduledLotSize property</returns>
        [OperationContract(Name = "get_ScheduledLotSize")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_ScheduledLotSize(int nOid, int nParentId, int nServerId);
        #endregion

        #region methods

        /// <summary>
        /// Reloads the object with the passed oid from the service and returns the new object as residents representive.
        /// </summary>
        /// <param name="nOid">oid of the object, which should be reloaded from the server as residents representive</param>
        /// <returns>the newly loaded production schedule element as residents representive</returns>
      
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.ProductionScheduleElement Reload(int nOid, int nParentId, int nServerId);

        #endregion
        #region callbacks

        /// <summary>
        /// Sets the marked for delete flag for the association changed callback 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="aid">the id of the coupling direction causing this callback</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, dc::Types.AssociationId aid);


        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        #endregion
        #region object creation methods
        /// <summary>
        /// Methode to create an instance of the ProductionScheduleElement
        /// </summary>
        /// <returns>An Data Container with default values</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.ProductionScheduleElement Create();


        /// <summary>
        /// Methode to create an instance of the ProductionScheduleElement
        /// </summary>
        /// <returns>An fully initialized Data Container with all given parameters</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.ProductionScheduleElement CreateWithInitialData(dc::Business.Objects.ProductionScheduleElement dcInitializeData);
        #endregion

        #region object reference methods
        #region Recipe object reference

        /// <summary>
        /// Returns the Recipe object reference not as child, ip, ind for maintenance access
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>the Recipe object reference, without further. </returns>
        [OperationContract(Name = "get_RecipeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns the Recipe object reference
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>the Recipe object reference</returns>
        [OperationContract(Name = "get_Recipe")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Recipe get_Recipe(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Sets the Recipe object reference with the passed Recipe object
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the oid of the Recipe object, which should be connected to the object reference Recipe</param>
        [OperationContract(Name = "set_Recipe")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_Recipe(int nOid, int nParentId, int nServerId, int? value);
        /// <summary>
        /// Set the object reference Recipe with the passed coupler data
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="nCouplerOid">the oid of the coupler object (could be a production schedule element object (oid can be null), couplers or container class)</param>
        [OperationContract(Name = "set_RecipeRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_RecipeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Returns the current coupler value to the passed object reference
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The oid of the connected coupler object (-1 if set to null)</returns>
        [OperationContract(Name = "get_RecipeRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_RecipeRef(int nOid, int nParentId, int nServerId);
        #endregion
        #endregion


        #region properties

        #region PSConveyor


        /// <summary>
        /// Set the PSConveyor property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_PSConveyor_Int")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_PSConveyor_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Set the PSConveyor property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_PSConveyor")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void set_PSConveyor(int nOid, int nParentId, int nServerId, bot::ProductionScheduleConveyor value);

        #endregion
        
        #region OrderID

        /// <summary>
        /// Set the OrderID property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_OrderID")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OrderID(int nOid, int nParentId, int nServerId, string value);

        #endregion

        #region OrderID2

        /// <summary>
        /// Set the OrderID2 property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_OrderID2")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OrderID2(int nOid, int nParentId, int nServerId, string value);

        #endregion
        #endregion
        #region OptimizedTargetSetup

        

        #region OptimizedTargetSetup
        /// <summary>
        /// Returns the OptimizedTargetSetup object reference not as child, ip, ind for maintenance access
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>the OptimizedTargetSetup object reference, without further. </returns>
        [OperationContract(Name = "get_OptimizedTargetSetupNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Setup get_OptimizedTargetSetupNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns the OptimizedTargetSetup object reference
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>the OptimizedTargetSetup object reference</returns>
        [OperationContract(Name = "get_OptimizedTargetSetup")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Setup get_OptimizedTargetSetup(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Sets the OptimizedTargetSetup object reference with the passed Setup object
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the oid of the Setup object, which should be connected to the object reference OptimizedTargetSetup</param>
        [OperationContract(Name = "set_OptimizedTargetSetup")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OptimizedTargetSetup(int nOid, int nParentId, int nServerId, int? value);
        /// <summary>
        /// Set the object reference OptimizedTargetSetup with the passed coupler data
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="nCouplerOid">the oid of the coupler object (could be a production schedule element object (oid can be null), couplers or container class)</param>
        [OperationContract(Name = "set_OptimizedTargetSetupRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OptimizedTargetSetupRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Returns the current coupler value to the passed object reference
        /// </summary>
        /// <param name="nOid">the oid of the owner object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The oid of the connected coupler object (-1 if set to null)</returns>
        [OperationContract(Name = "get_OptimizedTargetSetupRef")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_OptimizedTargetSetupRef(int nOid, int nParentId, int nServerId);
        #endregion
        #endregion

        #region properties
        #region DownloadDateTime
        /// <summary>
        /// Set the DownloadDateTime property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_DownloadDateTime")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_DownloadDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        #endregion
        #region MarkedForDelete
        /// <summary>
        /// Set the MarkedForDelete property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_MarkedForDelete")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_MarkedForDelete(int nOid, int nParentId, int nServerId, bool value);
        #endregion
        #region Mode
        /// <summary>
        /// Set the Mode property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_Mode_Int")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_Mode_Int(int nOid, int nParentId, int nServerId, int value);
        #endregion
        #region PlannedStartDateTime
        /// <summary>
        /// Set the PlannedStartDateTime property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_PlannedStartDateTime")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_PlannedStartDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        #endregion
        #region PlannedEndDateTime
        /// <summary>
        /// Set the PlannedEndDateTime property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_PlannedEndDateTime")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_PlannedEndDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        #endregion
        #region DueDateTime
        /// <summary>
        /// Set the DueDateTime property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_DueDateTime")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_DueDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        #endregion
        #region Priority
        /// <summary>
        /// Set the Priority property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_Priority_Int")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_Priority_Int(int nOid, int nParentId, int nServerId, int value);
        #endregion



        #region ScheduledLotSizeBoards
        #region Get_ScheduledLotSizeBoards
        /// <summary>
        /// Returns the ScheduledLotSizeBoards property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The value to the ScheduledLotSizeBoards property</returns>
        [OperationContract(Name = "get_ScheduledLotSizeBoards")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_ScheduledLotSizeBoards(int nOid, int nParentId, int nServerId);
        #endregion
        #region Set_ScheduledLotSizeBoards
        /// <summary>
        /// Set the ScheduledLotSizeBoards property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_ScheduledLotSizeBoards")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_ScheduledLotSizeBoards(int nOid, int nParentId, int nServerId, int value);
        #endregion
        #region Get_ScheduledLotSizeAssembledPCBs
        /// <summary>
        /// Returns the ScheduledLotSizeAssembledPCBs property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The value to the ScheduledLotSizeAssembledPCBs property</returns>
        [OperationContract(Name = "get_ScheduledLotSizeAssembledPCBs")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        int get_ScheduledLotSizeAssembledPCBs(int nOid, int nParentId, int nServerId);
        #endregion
        #region Set_ScheduledLotSizeAssembledPCBs
        /// <summary>
        /// Set the ScheduledLotSizeAssembledPCBs property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_ScheduledLotSizeAssembledPCBs")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_ScheduledLotSizeAssembledPCBs(int nOid, int nParentId, int nServerId, int value);
        #endregion
        #endregion
        #endregion
    }
}

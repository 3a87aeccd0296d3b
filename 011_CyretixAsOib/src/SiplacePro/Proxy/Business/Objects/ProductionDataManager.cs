/*
 * Client-side object that mirrors a server-held production data manager with three child objects
 * (line control data, production data and optimizer data) and forwards recipe, setup and
 * next-manufactured-data calls to a service channel. State arrives through LoadData, either from
 * the constructor or from Reload, which fetches a fresh contract; child instances whose OID and
 * object type still match are refreshed in place rather than replaced. Create, delete and update
 * notifications keep the child references in step: the LineControlData and ProductionData cases
 * are handled directly, and anything else is passed to the OnCustom hooks that manage
 * OptimizerData. Find and IsReferencedInHierarchy queries check this object first, then
 * LineControlData, ProductionData and finally OptimizerData. The methods that call the channel
 * directly retry on communication and socket errors up to the session's retry limit, and the write
 * calls end with Reload or BusinessRuleReload.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Contracts.ServiceExceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using SC = Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;



using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Sealed and serializable. It acts as a named object in the session, hands out its service
    /// channel through IProxy and receives undo operations through IUndo. Its three child
    /// references change only in LoadData, OnLoadDataComplete and the notification handlers. Code
    /// that caches a child should expect a different instance after a reload if that child's OID or
    /// object type changed.
    /// </summary>
    [Serializable()]
    public sealed class ProductionDataManager : NamedObjectBase, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Backing field of LineControlData. LoadData and ProcessCreateNotification set it,
        /// ProcessUpdateNotification passes it by ref to SetVersionAndUpdate, and
        /// ProcessDeleteSubObjectNotification clears it. Null means the last contract or
        /// notification carried no such child.
        /// </summary>
        private LineControlData _fieldLineControlData;
        /// <summary>
        /// Backing field of ProductionData, kept by the same methods and rules as
        /// _fieldLineControlData.
        /// </summary>
        private ProductionData _fieldProductionData;
        #endregion
        #region Properties
        /// <summary>
        /// Unlike the other two children, this one has no explicit field. Its private setter is
        /// used by OnLoadDataComplete and the OnCustom notification hooks, and every traversal of
        /// it happens in the On... overrides, not in the Internal... methods.
        /// </summary>
        [Documentation("Holds Data.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public OptimizerData OptimizerData { get; private set; }
        /// <summary>
        /// Read-only outside the class. After LoadData the value is either the same object
        /// refreshed in place or a new instance obtained from ObjectInstanceHelper.
        /// </summary>
        [Documentation("Holds Data.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public LineControlData LineControlData
        {
            get
            {
                return _fieldLineControlData;
            }
        }
        /// <summary>
        /// Read-only view of _fieldProductionData; it can be null when the server sent no
        /// production data.
        /// </summary>
        [Documentation("Production relevant information")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ProductionData ProductionData
        {
            get
            {
                return _fieldProductionData;
            }
        }
        #endregion

        #region Action to override
        /// <summary>
        /// Reached from the default branch of ProcessCreateNotification, so it sees only
        /// association ids other than LineControlData and ProductionData. An OptimizerData is built
        /// from the notification only when none exists or the existing one still has OID 0. An
        /// instance with a real OID is left untouched, so a repeated create notification does not
        /// replace it. Other ids are ignored.
        /// </summary>
        internal override void OnCustomProcessCreateNotification(SC.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The cast does not check that the int names a defined AssociationId; an unknown value
            // simply matches no case.
            AssociationId enAid = (AssociationId)notificationCreate.AID_Int;
            switch (enAid)
            {
                case AssociationId.ProductionDataManager_m_spOptimizerData:
                    if ((OptimizerData == null) || (OptimizerData.OID == 0))
                    {
                        OptimizerData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<OptimizerData>(SessionInstance, notificationCreate, this);
                    }
                    break;

            }
        }

        /// <summary>
        /// Reached from ProcessDeleteSubObjectNotification after neither field-backed child
        /// matched. When the OID is that of OptimizerData, the object is first removed from
        /// ServerParentNamed's sub-objects (skipped when there is no named server parent) and then
        /// dropped. The return value tells the caller whether the delete was consumed here.
        /// </summary>
        internal override bool OnCustomProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (OptimizerData != null)
            {
                if (OptimizerData.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(OptimizerData);
                    }
                    OptimizerData = null;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles one packet that ProcessUpdateNotification did not recognise. Unlike the
        /// field-backed children, the new OptimizerData is assigned directly, with no version
        /// passed on. A null NewValue clears the property, and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        internal override void OnCustomProcessUpdateNotification(SC.Data.Architecture.Notifications.NotificationUpdatePacket packet)
        {
            PropertyId id = (PropertyId)packet.PropertyId_Int;
            switch (id)
            {
                case PropertyId.ProductionDataManager_OptimizerData:
                    {
                        OptimizerData = (OptimizerData)packet.NewValue;
                        break;
                    }
            }
        }


        /// <summary>
        /// Last step of InternalFindObjectDeep. The child's own deep search runs before the
        /// comparison with the child's OID, so a match found inside OptimizerData's subtree is
        /// returned first. The direct OID check is the fallback when that search returns null.
        /// </summary>
        protected override IObject OnInternalFindObjectDeep(int nOid)
        {
            // Are looking for property
            if (OptimizerData != null)
            {
                IObject objectFind = ((InternalIObject)OptimizerData).InternalFindObjectDeep(nOid);
                if (objectFind != null)
                {
                    return objectFind;
                }
                // Are we looking for the Holder itself?
                if (OptimizerData.OID == nOid)
                {
                    return OptimizerData;
                }
            }

            // Given Oid not found
            return null;
        }

        /// <summary>
        /// Last step of InternalFindServerObject. Unlike the deep find, it does not compare nOid
        /// with OptimizerData.OID and relies only on the child's own server-object search.
        /// </summary>
        protected override IObject OnInternalFindServerObject(int nOid)
        {
            // Are looking for property
            if (OptimizerData != null)
            {
                IObject objectFind = ((InternalIObject)OptimizerData).InternalFindServerObject(nOid);
                if (objectFind != null)
                {
                    return objectFind;
                }
            }

            // Given Oid not found
            return null;
        }

        /// <summary>
        /// Called by InternalGetChildServerObjects with the already incremented hierarchy level, so
        /// OptimizerData's entries are recorded at the same level as the other children. Resource
        /// objects are skipped.
        /// </summary>
        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (OptimizerData != null && !OptimizerData.IsResourceObject)
            {
                ((InternalIObject)OptimizerData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        /// <summary>
        /// Appends OptimizerData's sub-objects to the caller's list unless it is a resource object.
        /// This check does not look at IsNamedObject, while InternalGetChildSubObjects checks it
        /// for the other two children.
        /// </summary>
        protected override void OnInternalGetChildSubObjects(List<IObject> childObjects)
        {
            if (OptimizerData != null && !OptimizerData.IsResourceObject)
            {
                ((InternalIObject)OptimizerData).InternalGetChildSubObjects(childObjects);
            }
        }

        /// <summary>
        /// Final step of InternalIsReferencedInHierarchy. Returns true if nOid lies anywhere under
        /// OptimizerData or is OptimizerData itself, and false when there is no OptimizerData.
        /// </summary>
        protected override bool OnInternalIsReferencedInHierarchy(int nOid)
        {
            // Are looking for property
            if (OptimizerData != null)
            {
                if (((InternalIObject)OptimizerData).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                // Are we looking for the Holder itself?
                if (OptimizerData.OID == nOid)
                {
                    return true;
                }
            }

            // Given Oid not found
            return false;
        }

        /// <summary>
        /// Runs after PutOptimizedRecipe has committed and disposed its transaction scope. The
        /// recipe arguments are not consulted; the call only triggers BusinessRuleReload.
        /// </summary>
        private void OnPutOptimizedRecipeBusinessRuleCheck(Identity pRecipeIdentity, double dRecipeTimestamp)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Called at the end of LoadData, inside its lock and before IsLoaded is set back to true,
        /// with the same contract. The direct cast throws if the instance is not a
        /// ProductionDataManager contract. OptimizerData follows the same reuse rule as the other
        /// children: same OID and same object type means LoadData in place; otherwise
        /// ObjectInstanceHelper supplies an instance, and a null child in the contract clears the
        /// property.
        /// </summary>
        internal override void OnLoadDataComplete(object dataContractInstance)
        {
            SC.Data.Business.Objects.ProductionDataManager data = (SC.Data.Business.Objects.ProductionDataManager)dataContractInstance;
            if (data.OptimizerData != null)
            {
                // Example: the local OptimizerData has OID 42 and the contract's also has 42 with
                // the same type, so it is refreshed and references held elsewhere stay valid. If
                // the contract now carries OID 43, a different instance is obtained.
                if ((OptimizerData != null) && (OptimizerData.OID == data.OptimizerData.OID) && ((int)OptimizerData.ObjectType == data.OptimizerData.ObjectType_Int))
                {
                    OptimizerData.LoadData(data.OptimizerData);
                }
                else
                {
                    OptimizerData = ObjectInstanceHelper.GetOrCreateNonserver<SC.Data.Business.Objects.OptimizerData, OptimizerData>(SessionInstance, data.OptimizerData, this, false);
                }
            }
            else
            {
                OptimizerData = null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Records the last downloaded recipe for a station and conveyor lane. pStationIdentity is
        /// dereferenced for its OID, so a null identity throws NullReferenceException before any
        /// call, and the lane enum is sent as an int. After the call, Reload pulls the server's
        /// state back into this object and its children, and the session is told through
        /// RequiresReloadOnRollback that this object needs reloading.
        /// </summary>
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutLastDownloadRecipe_Int, (int?)pStationIdentity.OID, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID    );
             // Business rule implementation
            Reload();
            // Comes after Reload, so it runs only if both the service call and the reload returned
            // without throwing.
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Same flow as the shorter overload, adding the line job GUID, stopped and deactivated
        /// flags and conveyor mode. It uses the service's PutLastDownloadRecipe3_Int operation, and
        /// nConveyorMode is sent as its int value.
        /// </summary>
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutLastDownloadRecipe3_Int, (int?)pStationIdentity.OID, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode    );
             // Business rule implementation
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Adds the teach mode and calls PutLastDownloadRecipe4. Every enum argument is converted
        /// to int before the call, and the Reload and RequiresReloadOnRollback tail matches the
        /// other overloads.
        /// </summary>
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode, RecipeDownloadTeachMode recipeDownloadTeachMode)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutLastDownloadRecipe4, (int?)pStationIdentity.OID, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode, (int)recipeDownloadTeachMode    );
             // Business rule implementation
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Widest overload: adds RecipeDownloadMode and calls PutLastDownloadRecipe5. No overload
        /// forwards to another; each goes straight to its own service operation.
        /// </summary>
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode, RecipeDownloadTeachMode recipeDownloadTeachMode, RecipeDownloadMode recipeDownloadMode)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutLastDownloadRecipe5, (int?)pStationIdentity.OID, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode, (int)recipeDownloadTeachMode, (int)recipeDownloadMode    );
             // Business rule implementation
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Reads back what PutLastDownloadRecipe stored for a station and lane. The channel is
        /// called directly in a retry loop rather than through ReliableChannelHelper.
        /// CommunicationException and SocketException go to HandleCommunicationError, and any other
        /// exception is logged and rethrown. If the loop ends without a successful call (for
        /// example when MaxNumberOfRetryAttempts is 0), false is returned together with the
        /// defaults below.
        /// </summary>
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID)
        {
            bool returnValue = false;

            // Set all out parameters
            pdateDownloadTimeStamp = DateTime.Now;
            // Every out parameter must be assigned before a normal return, and the loop may end
            // without the service filling them. So defaults are set first: DateTime.Now for the
            // timestamp, null for strings and 0 for the recipe timestamp.
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            // retryCounter changes only inside HandleCommunicationError, which gets it by ref; a
            // successful call leaves the loop by break.
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// Call Business method
                    returnValue = GetChannel().GetLastDownloadRecipe_Int(pStationIdentity.OID, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID    );
                    break;

                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (Exception exp)
                {
                    // Any other exception ends the loop at once: it is logged with this method's
                    // name and rethrown unchanged, so such errors are never retried.
                    Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Extended read that also returns the line job GUID, stopped and deactivated flags and
        /// conveyor mode, through GetLastDownloadRecipe3_Int. The service hands the conveyor mode
        /// back as an int, so it is received into a local and cast afterwards. The cast does not
        /// validate the value; an undefined int becomes an unnamed ConveyorMode value.
        /// </summary>
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode)
        {
            bool returnValue = false;

            // Set all out parameters
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            // The newer out parameters get non-null or named defaults: an empty line job GUID,
            // false flags and ConveyorMode.Single. These are what a caller sees when no attempt
            // succeeds.
            pbstrLineJobGUID = string.Empty;
            pbIsStopped = false;
            pbIsDeactivated = false;
            nConveyorMode = ConveyorMode.Single;
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// Call Business method
                    int nConveyorModeOut;
                    returnValue = GetChannel().GetLastDownloadRecipe3_Int(pStationIdentity.OID, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out nConveyorModeOut    );
                // Assigned only after a call returns, so while retries are running the default set
                // above stays in place.
                nConveyorMode = (ConveyorMode)nConveyorModeOut;
                    break;

                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds RecipeDownloadTeachMode through GetLastDownloadRecipe4. TeachDuringProduction is
        /// the value left in place when no call succeeds.
        /// </summary>
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode, out RecipeDownloadTeachMode recipeDownloadTeachMode)
        {
            bool returnValue = false;

            // Set all out parameters
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            pbstrLineJobGUID = string.Empty;
            pbIsStopped = false;
            pbIsDeactivated = false;
            nConveyorMode = ConveyorMode.Single;
            recipeDownloadTeachMode = RecipeDownloadTeachMode.TeachDuringProduction;
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// Call Business method
                    int nConveyorModeOut;
                    int recipeDownloadTeachModeOut;
                    returnValue = GetChannel().GetLastDownloadRecipe4(pStationIdentity.OID, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out nConveyorModeOut, out recipeDownloadTeachModeOut    );
                nConveyorMode = (ConveyorMode)nConveyorModeOut;
                recipeDownloadTeachMode = (RecipeDownloadTeachMode)recipeDownloadTeachModeOut;
                    break;

                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Widest read, through GetLastDownloadRecipe5. The extra RecipeDownloadMode is Undefined
        /// when no attempt succeeds, and the other outputs keep the same defaults as the narrower
        /// overloads.
        /// </summary>
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode, out RecipeDownloadTeachMode recipeDownloadTeachMode, out RecipeDownloadMode recipeDownloadMode)
        {
            bool returnValue = false;

            // Set all out parameters
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            pbstrLineJobGUID = string.Empty;
            pbIsStopped = false;
            pbIsDeactivated = false;
            nConveyorMode = ConveyorMode.Single;
            recipeDownloadTeachMode = RecipeDownloadTeachMode.TeachDuringProduction;
            recipeDownloadMode = RecipeDownloadMode.Undefined;
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// Call Business method
                    int nConveyorModeOut;
                    int recipeDownloadTeachModeOut;
                    int recipeDownloadModeOut;
                    returnValue = GetChannel().GetLastDownloadRecipe5(pStationIdentity.OID, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out nConveyorModeOut, out recipeDownloadTeachModeOut, out recipeDownloadModeOut    );
                nConveyorMode = (ConveyorMode)nConveyorModeOut;
                recipeDownloadTeachMode = (RecipeDownloadTeachMode)recipeDownloadTeachModeOut;
                recipeDownloadMode = (RecipeDownloadMode)recipeDownloadModeOut;
                    break;

                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Stores the last setup download for a station: machine id, line and setup paths with
        /// their timestamps, the vision blob timestamp and the line control server ident. It
        /// follows the same pattern as PutLastDownloadRecipe: a null station identity throws before
        /// the call, and afterwards the object is reloaded and passed to RequiresReloadOnRollback.
        /// </summary>
        public void PutLastDownloadSetup(Identity pStationIdentity, DateTime dateDownloadTimeStamp, string bstrMachineID, string bstrLineDisplayPath, double dLineTimestamp, string bstrSetupDisplayPath, double dSetupTimestamp, double dVisionBlobTimestamp, string bstrLineControlServerIdent, string bstrStationDataGUID)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutLastDownloadSetup, (int?)pStationIdentity.OID, dateDownloadTimeStamp, bstrMachineID, bstrLineDisplayPath, dLineTimestamp, bstrSetupDisplayPath, dSetupTimestamp, dVisionBlobTimestamp, bstrLineControlServerIdent, bstrStationDataGUID    );
             // Business rule implementation
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Counterpart of PutLastDownloadSetup, with the same retry loop as GetLastDownloadRecipe.
        /// When no attempt succeeds it returns false, with DateTime.Now as the timestamp, nulls for
        /// the strings and 0 for the three timestamps.
        /// </summary>
        public bool GetLastDownloadSetup(Identity pStationIdentity, out DateTime pdateDownloadTimeStamp, out string pbstrMachineID, out string pbstrLineDisplayPath, out double pdLineTimestamp, out string pbstrSetupDisplayPath, out double pdSetupTimestamp, out double pdVisionBlobTimestamp, out string pbstrLineControlServerIdent, out string pbstrStationDataGUID)
        {
            bool returnValue = false;

            // Set all out parameters
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrMachineID = null;
            pbstrLineDisplayPath = null;
            pdLineTimestamp = 0;
            pbstrSetupDisplayPath = null;
            pdSetupTimestamp = 0;
            pdVisionBlobTimestamp = 0;
            pbstrLineControlServerIdent = null;
            pbstrStationDataGUID = null;
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// Call Business method
                    returnValue = GetChannel().GetLastDownloadSetup(pStationIdentity.OID, out pdateDownloadTimeStamp, out pbstrMachineID, out pbstrLineDisplayPath, out pdLineTimestamp, out pbstrSetupDisplayPath, out pdSetupTimestamp, out pdVisionBlobTimestamp, out pbstrLineControlServerIdent, out pbstrStationDataGUID    );
                    break;

                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("ProductionDataManager:GetLastDownloadSetup(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Asks the service for a line's next manufactured data. A null contract from the service
        /// gives a null result; otherwise ObjectInstanceHelper supplies the instance, with this
        /// object as parent. The line identity is dereferenced, so null throws
        /// NullReferenceException.
        /// </summary>
        public NextManufacturedData GetNextManufacturedData(Identity pLineIdentity)
        {
            NextManufacturedData returnValue = null;

			// Call Business method
            SC.Data.Business.Objects.NextManufacturedData returnValue_Orig = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().GetNextManufacturedData, (int?)pLineIdentity.OID    );
             // Assign return value 
            if (returnValue_Orig != null)
            {
                returnValue = ObjectInstanceHelper.GetOrCreateNonserver<SC.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(SessionInstance, returnValue_Orig, this, false);
            }
            return returnValue;
        }

        /// <summary>
        /// Sends only the OIDs of the line and of the data object, so pNextManufacturedData must
        /// already carry the OID the server uses; both arguments are dereferenced. Afterwards
        /// BusinessRuleReload runs instead of Reload, and unlike the download writes this method
        /// does not call RequiresReloadOnRollback.
        /// </summary>
        public void PutNextManufacturedData(Identity pLineIdentity, NextManufacturedData pNextManufacturedData)
        {
			// Call Business method
            ReliableChannelHelper.ExecuteDelegateVoid(this, SessionInstance, GetChannel().PutNextManufacturedData, (int?)pLineIdentity.OID, (int?)pNextManufacturedData.OID    );
             // Business rule implementation
            BusinessRuleReload();
        }

        private void OnPutRecipePrinterIntegrityCheckBusinessRuleCheck(Identity pRecipeIdentity, double dRecipeTimestamp)
        {
            BusinessRuleReload();
        }

        private void OnResetRecipePrinterIntegrityCheckBusinessRuleCheck(Identity pRecipeIdentity)
        {
            BusinessRuleReload();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Loads the contract straight away, so when construction returns the instance is populated
        /// and IsLoaded is true. A null contract throws NullReferenceException at the first access
        /// to data.OID.
        /// </summary>
        internal ProductionDataManager(SC.Data.Business.Objects.ProductionDataManager data, Session session) : base(session)
        {
            LoadData(data);
        }
        #endregion

        #region LoadData
        /// <summary>
        /// Entry point for callers that hold only the base contract type. Because of the as-cast, a
        /// contract of another type is ignored rather than raising an exception.
        /// </summary>
        internal override void LoadDataFromBase(SC.Data.Architecture.BaseClasses.ObjectBase data)
        {
            SC.Data.Business.Objects.ProductionDataManager newData = data as SC.Data.Business.Objects.ProductionDataManager;
            if (newData != null)
            {
                LoadData(newData);
            }
        }
        /// <summary>
        /// Copies a contract into this object under LockObject, so two loads on the same instance
        /// run one after another. IsLoaded is false for the whole load and is set to true only at
        /// the end, so an exception part way through leaves it false. A resource object that is
        /// already loaded returns at once, so Reload on such an object fetches data but changes
        /// nothing.
        /// </summary>
        internal void LoadData(SC.Data.Business.Objects.ProductionDataManager data)
        {
            lock (LockObject)
            {
                // Debug output
                Logger.DoLog("Loading ProductionDataManager with OID: {0}", data.OID);

                if ((IsLoaded == true) && (IsResourceObject == true))
                    return;

                // Remove flag as we load new data here, maybe reconnect
                IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids, and the contract passed in
                // is rewritten before SetOid. For example, -5 mapped to 1203 makes both the
                // contract and this object carry 1203. An unmapped negative id is kept as is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);

                // base.LoadData runs after the OID is settled and before the children are attached
                // with this object as parent.
                base.LoadData(data);

                // Set property LineControlData of object ProductionDataManager
                if (data.LineControlData != null)
                {
                    // Reuse rule: if the existing child has the same OID and the same object type
                    // as the contract child, it is refreshed in place, keeping its identity for
                    // anyone who holds it. Otherwise ObjectInstanceHelper returns an instance for
                    // the contract, given the LineControlData association id.
                    if ((_fieldLineControlData != null) && (_fieldLineControlData.OID == data.LineControlData.OID) && ((int)_fieldLineControlData.ObjectType == data.LineControlData.ObjectType_Int))
                    {
                        _fieldLineControlData.LoadData(data.LineControlData);
                    }
                    else
                    {
                        _fieldLineControlData = ObjectInstanceHelper.GetOrCreateNonserver<SC.Data.Business.Objects.LineControlData, LineControlData>(SessionInstance, data.LineControlData, this, AssociationId.ProductionDataManager_m_spLineControlData, false);
                    }
                }
                else
                {
                    // A child missing from the contract clears the field, so later finds and child
                    // listings skip it.
                    _fieldLineControlData = null;
                }
                // Set property ProductionData of object ProductionDataManager
                if (data.ProductionData != null)
                {
                    // Same reuse rule for ProductionData, with its own association id.
                    if ((_fieldProductionData != null) && (_fieldProductionData.OID == data.ProductionData.OID) && ((int)_fieldProductionData.ObjectType == data.ProductionData.ObjectType_Int))
                    {
                        _fieldProductionData.LoadData(data.ProductionData);
                    }
                    else
                    {
                        _fieldProductionData = ObjectInstanceHelper.GetOrCreateNonserver<SC.Data.Business.Objects.ProductionData, ProductionData>(SessionInstance, data.ProductionData, this, AssociationId.ProductionDataManager_m_spProductionData, false);
                    }
                }
                else
                {
                    _fieldProductionData = null;
                }

                // The object type is fixed before OnLoadDataComplete attaches OptimizerData and
                // before IsLoaded becomes true.
                UpdateObjectType(ObjectType.ProductionDataManager);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Fetches the current contract for this OID with LoadNi and feeds it to LoadData. On
        /// success the service is marked alive and the method returns. Communication and socket
        /// errors go to HandleCommunicationError, and other errors are logged and rethrown. If the
        /// loop ends because retryCounter reached MaxNumberOfRetryAttempts, the method returns
        /// without loading anything and without throwing.
        /// </summary>
        public override void Reload()
        {
            int retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check alive status of service
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                    {
                        // When the session reports the service as not alive and is not
                        // initialising, ForceCheckAlive gets the counter by ref and continue skips
                        // the fetch for this pass. Whether the counter advances depends on
                        // ForceCheckAlive.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter); continue;
                    }

                    // LoadNi is called with the current OID, which LoadData may then change
                    // through SetOid if the contract carries a mapped negative id.
                    SC.Data.Business.Objects.ProductionDataManager data = GetChannel().LoadNi(OID);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (Exception exp)
                {
                    Logger.DoLog("ProductionDataManager.Reload(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        #endregion

        #region PutOptimizedRecipe
        /// <summary>
        /// Sends the recipe OID and timestamp to the service inside a TransactionScope for this
        /// session. A null recipe identity is sent as a null OID rather than failing. The retry
        /// loop handles only communication and socket errors. Anything else leaves the using block,
        /// so the scope is disposed without Commit, and the error is then logged and rethrown by
        /// the outer catch.
        /// </summary>
        public void PutOptimizedRecipe(Identity pRecipeIdentity, double dRecipeTimestamp)
        {
            try
            {
                int? _oidRecipeIdentity = pRecipeIdentity == null ? null : (int?)(pRecipeIdentity.OID);
                double _inoutfldDRecipeTimestamp = dRecipeTimestamp;

                using (TransactionScope __scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check alive status of service
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                // Same alive check as in Reload; continue skips the service call
                                // for this pass.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter); continue;
                            }

                            GetChannel().PutOptimizedRecipe(_oidRecipeIdentity, _inoutfldDRecipeTimestamp);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                        }
                    }
                    // Commit runs as soon as the loop ends, whether through break after a
                    // successful call or because retryCounter reached the limit.
                    __scope.Commit();
                }
                // Runs only after the scope has been committed and disposed; an exception from it
                // is caught by the outer handler, logged and rethrown.
                OnPutOptimizedRecipeBusinessRuleCheck(pRecipeIdentity, dRecipeTimestamp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.PutOptimizedRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

        #region GetOptimizedRecipe
        /// <summary>
        /// Reads the stored timestamp for a recipe inside a TransactionScope. The service writes
        /// into locals, which are copied to the out parameter and the return value only after the
        /// loop. So when no attempt succeeds the caller gets false and 0. A null identity is passed
        /// as a null OID.
        /// </summary>
        public bool GetOptimizedRecipe(Identity pRecipeIdentity, out double pdRecipeTimestamp)
        {
            try
            {
                int? _oidRecipeIdentity = pRecipeIdentity == null ? null : (int?)(pRecipeIdentity.OID);
                double _inoutfldDRecipeTimestamp = 0;
                pdRecipeTimestamp = 0;
                bool _outfldRetVal = false;

                bool _retVal = false;
                using (TransactionScope __scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check alive status of service
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter); continue;
                            }

                            // _retVal has to be written back
                            _outfldRetVal = GetChannel().GetOptimizedRecipe(_oidRecipeIdentity,out _inoutfldDRecipeTimestamp);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exp, SessionInstance);
                        }
                    }
                    // Copied once, after the loop and before Commit; with no successful attempt
                    // these are still the initial 0 and false.
                    pdRecipeTimestamp = _inoutfldDRecipeTimestamp;
                    _retVal = _outfldRetVal;
                    __scope.Commit();
                }
                return _retVal;
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.GetOptimizedRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// this session; this object keeps no channel reference of its own.
        /// </summary>
        private SC.Service.Business.Objects.IProductionDataManager GetChannel()
        {
            return SessionManager.GetChannel<SC.Service.Business.Objects.IProductionDataManager>("IProductionDataManager", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel that GetChannel returns, typed as object for callers that know
        /// only IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Applies a create notification for a child. A field-backed child is built only when its
        /// field is null or still has OID 0, so an existing child with a real OID survives a
        /// duplicate notification. Every other association id goes to
        /// OnCustomProcessCreateNotification, which covers OptimizerData.
        /// </summary>
        internal override void ProcessCreateNotification(SC.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId enAid = (AssociationId)notificationCreate.AID_Int;
            switch (enAid)
            {
                case AssociationId.ProductionDataManager_m_spLineControlData:
                        if ((_fieldLineControlData == null) || (_fieldLineControlData.OID == 0))
                        {
                            _fieldLineControlData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineControlData>(SessionInstance, notificationCreate, this);
                        }
                        break;

                case AssociationId.ProductionDataManager_m_spProductionData:
                        if ((_fieldProductionData == null) || (_fieldProductionData.OID == 0))
                        {
                            _fieldProductionData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProductionData>(SessionInstance, notificationCreate, this);
                        }
                        break;

                default:
                                // Check for code generated items first
                                OnCustomProcessCreateNotification(notificationCreate);
                        break;
            }
        }

        /// <summary>
        /// Checks LineControlData, then ProductionData, then the OptimizerData hook, stopping at
        /// the first OID match, so at most one child is removed per call. A match detaches the
        /// child from ServerParentNamed when there is one and clears the field. Returns false when
        /// no direct child has the OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Search in child attributes
            if (_fieldLineControlData != null)
            {
                if (_fieldLineControlData.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldLineControlData);
                    }
                    _fieldLineControlData = null;
                    return true;
                }
            }
            // Search in child attributes
            if (_fieldProductionData != null)
            {
                if (_fieldProductionData.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldProductionData);
                    }
                    _fieldProductionData = null;
                    return true;
                }
            }

            // Check for code generated items
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes each packet in order. The two field-backed properties go through
        /// SetVersionAndUpdate, which receives the packet version along with the field by ref.
        /// Other property ids go to OnCustomProcessUpdateNotification. The NewValue casts throw
        /// InvalidCastException if the packet holds another type.
        /// </summary>
        internal override void ProcessUpdateNotification(SC.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (SC.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int version = notificationUpdatePacket.Version;
                PropertyId id = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                switch (id)
                {
                    case PropertyId.ProductionDataManager_LineControlData:
                        {
                            SetVersionAndUpdate(PropertyId.ProductionDataManager_LineControlData, version, ref _fieldLineControlData, (LineControlData)notificationUpdatePacket.NewValue);
                            break;
                        }
                    case PropertyId.ProductionDataManager_ProductionData:
                        {
                            SetVersionAndUpdate(PropertyId.ProductionDataManager_ProductionData, version, ref _fieldProductionData, (ProductionData)notificationUpdatePacket.NewValue);
                            break;
                        }
                    default:
                                    // Check for code generated items
                                    OnCustomProcessUpdateNotification(notificationUpdatePacket);
                            break;
                }
            }
        }
        #endregion
        #region Interface implementations
        #region FindObject
        /// <summary>
        /// Public search for this object or a direct sub-object. The start message is written only
        /// when debug logging is on, but the result message in finally is written on every call.
        /// When InternalFindObject throws, that message reports that nothing was found before the
        /// exception continues to the caller.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject objReturnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                objReturnValue = InternalFindObject(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.FindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (objReturnValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objReturnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return objReturnValue;
        }
        #endregion
        #region FindObjectDeep
        /// <summary>
        /// Same logging pattern as FindObject, around InternalFindObjectDeep, which also walks the
        /// children's subtrees.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject objReturnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                objReturnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (objReturnValue != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objReturnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return objReturnValue;
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// A null dictionary is rejected before anything else, so the finally block can read its
        /// Count. The logged count is the dictionary's total size, including entries the caller
        /// added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");


            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// A null list throws ArgumentNullException. Otherwise the children append to the caller's
        /// list; exceptions are logged and rethrown, and no result is logged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region FindServerObject
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; the id is compared with OIDs, as in the
        /// other searches.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject objReturnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                objReturnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (objReturnValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objReturnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return objReturnValue;
        }
        #endregion
        #region IsReferencedInHierarchy
        /// <summary>
        /// Logging wrapper. The finally message reports false when InternalIsReferencedInHierarchy
        /// throws, because bReturnValue still holds its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            Boolean bReturnValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, ToString());
            }

            return bReturnValue;
        }
        #endregion
        #region Undo
        /// <summary>
        /// Only the first property of the operation is used. No property id has its own case, so
        /// every id goes to OnCustomUndo, and whatever that returns is written back into
        /// operation[0].
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                default:
                        value = OnCustomUndo(id, value);
                    break;
            }
            property.Value = value;
        }
        #endregion

        #region Internal FindObject Methods
        /// <summary>
        /// Returns this object when the OID matches; otherwise it returns whatever
        /// InternalFindSubObject finds.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Is the request just for the current object
                if (OID == nOid)
                {
                    return this;
                }

                // Nothing found in the direct properties this must not mean anything here is contained than
                return InternalFindSubObject(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region Internal FindObjectDeep Methods
        /// <summary>
        /// Depth-first search in a fixed order: this object, LineControlData's subtree then
        /// LineControlData itself, ProductionData's subtree then ProductionData itself, and finally
        /// OptimizerData through OnInternalFindObjectDeep. The first hit wins. Example: if nOid
        /// equals ProductionData's OID and nothing under LineControlData matches, the search
        /// returns at the ProductionData step and OptimizerData is never visited.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objectFind = null;

                // Are looking for property
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldLineControlData != null)
                {
                    objectFind = ((InternalIObject)_fieldLineControlData).InternalFindObjectDeep(nOid);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                    // Are we looking for the Holder itself?
                    if (_fieldLineControlData.OID == nOid)
                    {
                        return _fieldLineControlData;
                    }
                }
                if (_fieldProductionData != null)
                {
                    objectFind = ((InternalIObject)_fieldProductionData).InternalFindObjectDeep(nOid);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                    // Are we looking for the Holder itself?
                    if (_fieldProductionData.OID == nOid)
                    {
                        return _fieldProductionData;
                    }
                }

                // Let the customer code search in their known children
                objectFind = OnInternalFindObjectDeep(nOid);

                return objectFind;
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region Internal FindServerObject Methods
        /// <summary>
        /// Like InternalFindObjectDeep, but it only delegates to each child's
        /// InternalFindServerObject. Apart from this object itself, no child's OID is compared
        /// directly here.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objectFind = null;

                // Are looking for property
                if (OID == nServerObjectId)
                {
                    return this;
                }
                if (_fieldLineControlData != null)
                {
                    objectFind = ((InternalIObject)_fieldLineControlData).InternalFindServerObject(nServerObjectId);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                }
                if (_fieldProductionData != null)
                {
                    objectFind = ((InternalIObject)_fieldProductionData).InternalFindServerObject(nServerObjectId);
                    if (objectFind != null)
                    {
                        return objectFind;
                    }
                }

                // Let the customer code search in their known children
                objectFind = OnInternalFindServerObject(nServerObjectId);

                return objectFind;
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region Internal GetChildServerObjects
        /// <summary>
        /// Adds the server objects below this one to the caller's dictionary. The level is raised
        /// once, before any child is visited, so all three children get the same value: called with
        /// 0, they receive 1. Null children and resource objects are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increase hierarchy level by one
                nHierarchyLevel++;

                if (_fieldLineControlData != null && !_fieldLineControlData.IsResourceObject)
                {
                    _fieldLineControlData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProductionData != null && !_fieldProductionData.IsResourceObject)
                {
                    _fieldProductionData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Let the customer code search in their known children
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region Internal GetChildSubObjects
        /// <summary>
        /// Collects sub-objects from children that are neither resource objects nor named objects,
        /// then lets OnInternalGetChildSubObjects add OptimizerData's. The list is only appended
        /// to, never cleared.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if (_fieldLineControlData != null && !_fieldLineControlData.IsResourceObject && !_fieldLineControlData.IsNamedObject)
                {
                    _fieldLineControlData.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProductionData != null && !_fieldProductionData.IsResourceObject && !_fieldProductionData.IsNamedObject)
                {
                    _fieldProductionData.InternalGetChildSubObjects(childObjects);
                }

                // Let the customer code search in their known children
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion
        #region Internal IsReferencedInHierarchy
        /// <summary>
        /// Returns true when nOid is this object, lies anywhere under LineControlData or
        /// ProductionData, or is one of those two. Otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy for OptimizerData, so false means none of these
        /// matched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Are we looking for the Holder itself?
                if (OID == nOid)
                {
                    return true;
                }

                // Are looking for property
                if (_fieldLineControlData != null)
                {
                    if (((InternalIObject)_fieldLineControlData).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Are we looking for the Holder itself?
                    if (_fieldLineControlData.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldProductionData != null)
                {
                    if (((InternalIObject)_fieldProductionData).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // Are we looking for the Holder itself?
                    if (_fieldProductionData.OID == nOid)
                    {
                        return true;
                    }
                }

                // Let the customer code search in their known children
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("ProductionDataManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

        #endregion
    }
}

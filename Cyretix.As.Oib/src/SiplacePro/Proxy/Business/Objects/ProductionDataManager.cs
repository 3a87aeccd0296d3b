namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.ComponentModel;
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Collections.Generic;

    /// <summary>
    /// A proxy for the server-side production data manager. It owns LineControlData, ProductionData
    /// and OptimizerData, keeps them in sync from notifications and reloads, and serializes all
    /// channel use through LockObject.
    /// </summary>
    [Serializable()]
    public sealed class ProductionDataManager : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase, 
            IProxy, 
            IUndo
    {
        #region membervariable
        private LineControlData _fieldLineControlData;
        private ProductionData _fieldProductionData;
        #endregion
        
        #region properties
        /// <summary>
        /// property to access the OptimizerData
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("Holds Data.")]
        public OptimizerData OptimizerData { get; private set; }

        /// <summary>
        /// property to access the LineControlData
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("Holds Data.")]
        public LineControlData LineControlData
        {
            get
            {
                return this._fieldLineControlData;
            }
        }

        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("Production relevant information")]
        public ProductionData ProductionData
        {
            get
            {
                return this._fieldProductionData;
            }
        }
        #endregion

        #region process createobject and delete composite related operations
        internal override void OnCustomProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // AID 350 is the only association id handled here. Other unknown AIDs that reach this
            // hook are ignored silently.
            if ((int)notificationCreate.AID_Int == 350)
            {
                // A create notification is applied only when no OptimizerData is held yet, or when
                // the one held has OID 0, which is not yet server-backed. An existing
                // server-backed instance is never replaced by a create notification.
                if (this.OptimizerData == null || OptimizerData.OID_Long == 0)
                {
                    this.OptimizerData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<OptimizerData>(SessionInstance, notificationCreate, this);
                }
            }
        }

        internal override bool OnCustomProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The null-conditional yields a null long? when OptimizerData is absent, so the
            // comparison is false and nothing is removed for any OID.
            if (((IObject)this.OptimizerData)?.OID_Long == nDeleteSubObjectOid)
            {
                // The sub-object is detached from the named server parent, when one exists, before
                // the reference is dropped. This keeps the parent's sub-object list consistent
                // with this proxy.
                ServerParentNamed?.RemoveSubObject(OptimizerData);
                this.OptimizerData = null;
                return true;
            }


            return false;
        }
        #endregion

        #region update delegator

        internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            // Property id 1129 is the only custom update handled here. The packet value is
            // assigned without version checking, unlike the SetVersionAndUpdate path used for the
            // generated properties.
            if ((int)packet.PropertyId_Int == 1129)
            {
                this.OptimizerData = (OptimizerData)packet.NewValue;
            }
        }
        #endregion

        #region Find and InternalFind operations

        protected override IObject OnInternalFindObjectDeep(long nOid)
        {
            if (OptimizerData != null)
            {
                // The nested search runs before the direct OID comparison. A match deeper in the
                // OptimizerData subtree is therefore returned in preference to OptimizerData
                // itself.
                IObject obj = ((InternalIObject)this.OptimizerData).InternalFindObjectDeep(nOid);
                if (obj != null)
                {
                    return obj;
                }
                else if (((IObject)this.OptimizerData).OID_Long == nOid)
                {
                    return this.OptimizerData;
                }
            }                        

            return null;
        }

        protected override IObject OnInternalFindServerObject(long nOid)
        {            
            // This returns null when OptimizerData is absent. The null-conditional only guards the
            // call; it does not change the lookup order.
            return ((InternalIObject)this.OptimizerData)?.InternalFindServerObject(nOid);
        }

        protected override void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Resource objects are shared rather than owned, so their children are not collected
            // into this hierarchy.
            if (this.OptimizerData != null && !((IObject)this.OptimizerData).IsResourceObject)
            {
                ((InternalIObject)this.OptimizerData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } 
        }

        protected override void OnInternalGetChildSubObjects(List<IObject> childObjects)
        {           
            if (this.OptimizerData != null && !((IObject)this.OptimizerData).IsResourceObject)
            {
                ((InternalIObject)this.OptimizerData).InternalGetChildSubObjects(childObjects);
            }
        }

        /// <summary>
        /// This is reached only after the generic LineControlData and ProductionData checks have
        /// failed, so OptimizerData is the last place searched.
        /// </summary>
        protected override bool OnInternalIsReferencedInHierarchy(long nOid)
        {
            if (this.OptimizerData != null)
            {
                if (((InternalIObject)this.OptimizerData).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                else if (((IObject)this.OptimizerData).OID_Long == nOid)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region businessrulecheck
        /// <summary>
        /// The recipe arguments are not used. Any successful optimize call triggers a full
        /// business-rule reload of this object.
        /// </summary>
        private void OnPutOptimizedRecipeBusinessRuleCheck(Identity pRecipeIdentity, double dRecipeTimestamp)
        {
            this.BusinessRuleReload();
        }

        #endregion

        #region LoadData Operations

        internal override void OnLoadDataComplete(object dataContractInstance)
        {
            var d = (Contracts.Data.Business.Objects.ProductionDataManager)dataContractInstance;
            if (d.OptimizerData != null)
            {
                // OptimizerData is refreshed in place only when OID and object type both match the
                // contract. Otherwise a new or session-cached instance replaces it, and a null
                // contract clears it.
                if (this.OptimizerData != null &&
                    this.OptimizerData.OID_Long == d.OptimizerData.OID_Long &&
                    (int)this.OptimizerData.ObjectType == d.OptimizerData.ObjectType_Int)
                {
                    this.OptimizerData.LoadData(d.OptimizerData);
                }
                else
                {
                    this.OptimizerData = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.OptimizerData, OptimizerData>(SessionInstance, d.OptimizerData, this);
                }
            }
            else
            {
                this.OptimizerData = null;
            }
        }
        #endregion

        #region Service Operations

        /// <summary>
        /// The Service Operation PutLastDownloadRecipe is used to put the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="dateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="bstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="dRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="bstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="bstrLineDisplayName">Display path of the line.</param> 
        /// <param name="bstrStationDataGUID">GUID of the station.</param> 
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID) 
        {
            lock (this.LockObject) 
            { 
                // The write goes through ReliableChannelHelper, which retries on communication
                // failure. Reload runs afterwards, still under the lock, so the proxy reflects the
                // server state produced by this call before any other thread can use it.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutLastDownloadRecipe_Int_Long, (long?)pStationIdentity.OID_Long, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID);
                Reload();
            } 
            // This is registered outside the lock. A rollback of the surrounding session
            // transaction will then reload this object, because the local state was refreshed from
            // a write that may be undone.
            this.SessionInstance.RequiresReloadOnRollback(this); 
        }

        /// <summary>
        /// The Service Operation PutLastDownloadRecipe is used to put the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="dateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="bstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="dRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="bstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="bstrLineDisplayName">Display path of the line.</param> 
        /// <param name="bstrStationDataGUID">GUID of the station.</param> 
        /// <param name="bstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="bIsStopped">true if the line is stopped.</param> 
        /// <param name="bIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode) 
        {
            lock (this.LockObject) 
            { 
                // This overload carries the line job, stopped and deactivated flags, and the
                // conveyor mode. Enums are sent as ints because the channel contract uses ints.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutLastDownloadRecipe3_Int_Long, (long?)pStationIdentity.OID_Long, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode);
                Reload();
            } 
            this.SessionInstance.RequiresReloadOnRollback(this); 
        }

        /// <summary>
        /// The Service Operation PutLastDownloadRecipe is used to put the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="dateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="bstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="dRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="bstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="bstrLineDisplayName">Display path of the line.</param> 
        /// <param name="bstrStationDataGUID">GUID of the station.</param> 
        /// <param name="bstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="bIsStopped">true if the line is stopped.</param> 
        /// <param name="bIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        /// <param name="recipeDownloadTeachMode">The RecipeDownloadTeachMode defines if a download is triggered in the context of the Download &amp; Teach Editor.</param> 
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode, RecipeDownloadTeachMode recipeDownloadTeachMode) 
        {
            lock (this.LockObject) 
            { 
                // This overload adds the teach mode, sent as an int. The reload and rollback
                // registration follow the same order as the shorter overloads.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutLastDownloadRecipe4_Long, (long?)pStationIdentity.OID_Long, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode, (int)recipeDownloadTeachMode);
                Reload();
            } 
            this.SessionInstance.RequiresReloadOnRollback(this); 
        }

        /// <summary>
        /// The Service Operation PutLastDownloadRecipe is used to put the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="dateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="bstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="dRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="bstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="bstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="bstrLineDisplayName">Display path of the line.</param> 
        /// <param name="bstrStationDataGUID">GUID of the station.</param> 
        /// <param name="bstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="bIsStopped">true if the line is stopped.</param> 
        /// <param name="bIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        /// <param name="recipeDownloadTeachMode">The RecipeDownloadTeachMode defines if a download is triggered in the context of the Download &amp; Teach Editor.</param> 
        /// <param name="recipeDownloadMode">The mode how the recipe has been downloaded.</param> 
        public void PutLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, DateTime dateDownloadTimeStamp, string bstrRecipeDisplayPath, double dRecipeTimestamp, string bstrProductionScheduleDisplayName, string bstrProductionScheduleElementID, string bstrJobDisplayName, string bstrLineDisplayName, string bstrStationDataGUID, string bstrLineJobGUID, bool bIsStopped, bool bIsDeactivated, ConveyorMode nConveyorMode, RecipeDownloadTeachMode recipeDownloadTeachMode, RecipeDownloadMode recipeDownloadMode) 
        {
            lock (this.LockObject) 
            { 
                // This is the widest overload and adds the download mode. The enum arguments must
                // stay in the same order as the channel signature, because every one of them is
                // passed as an int.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutLastDownloadRecipe5_Long, (long?)pStationIdentity.OID_Long, (int)nConveyorLaneType, dateDownloadTimeStamp, bstrRecipeDisplayPath, dRecipeTimestamp, bstrProductionScheduleDisplayName, bstrProductionScheduleElementID, bstrJobDisplayName, bstrLineDisplayName, bstrStationDataGUID, bstrLineJobGUID, bIsStopped, bIsDeactivated, (int)nConveyorMode, (int)recipeDownloadTeachMode, (int)recipeDownloadMode);
                Reload();
            } 
            this.SessionInstance.RequiresReloadOnRollback(this); 
        }

        /// <summary>
        /// The Service Operation GetLastDownloadRecipe is used to retrieve the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="pdateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="pbstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="pdRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="pbstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="pbstrLineDisplayName">Display path of the line.</param> 
        /// <param name="pbstrStationDataGUID">GUID of the station.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID) 
        {
            bool retVal = false;
            // The out parameters are given defaults before the loop. If every retry attempt fails
            // without an exception escaping, the caller receives these values with a false return:
            // the current local time, null strings and a zero timestamp.
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            int i = 0;

            lock (this.LockObject) 
            {
                // The loop ends either through break after a successful call or when
                // HandleCommunicationError advances i to MaxNumberOfRetryAttempts. With a limit of
                // 0 the channel is never called and the defaults are returned.
                while (i < SessionInstance.MaxNumberOfRetryAttempts) 
                {
                    try 
                    {
                        retVal = GetChannel().GetLastDownloadRecipe_Int_Long(pStationIdentity.OID_Long, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID);
                        break;
                    }
                    catch (CommunicationException ce) 
                    {
                        // Communication and socket failures are retried through the helper, which
                        // updates the counter. Any other exception is logged and rethrown without
                        // a retry.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (SocketException se) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception ex) 
                    {
                        Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }

            return retVal;
        }

        /// <summary>
        /// The Service Operation GetLastDownloadRecipe is used to retrieve the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="pdateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="pbstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="pdRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="pbstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="pbstrLineDisplayName">Display path of the line.</param> 
        /// <param name="pbstrStationDataGUID">GUID of the station.</param> 
        /// <param name="pbstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="pbIsStopped">true if the line is stopped.</param> 
        /// <param name="pbIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode) 
        {
            bool retVal = false;
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrRecipeDisplayPath = null;
            pdRecipeTimestamp = 0;
            pbstrProductionScheduleDisplayName = null;
            pbstrProductionScheduleElementID = null;
            pbstrJobDisplayName = null;
            pbstrLineDisplayName = null;
            pbstrStationDataGUID = null;
            // The newer overloads default LineJobGUID to an empty string rather than null, and the
            // conveyor mode to Single. Callers may see these values when the retries are
            // exhausted.
            pbstrLineJobGUID = string.Empty;
            pbIsStopped = false;
            pbIsDeactivated = false;
            nConveyorMode = ConveyorMode.Single;
            int i = 0;

            lock (this.LockObject) 
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts) 
                {
                    try 
                    {
                        // The channel returns enums as ints. The local value is cast only after a
                        // successful call, so a failed attempt leaves nConveyorMode at its
                        // default.
                        int vnConveyorMode;
                        retVal = GetChannel().GetLastDownloadRecipe3_Int_Long(pStationIdentity.OID_Long, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out vnConveyorMode);
                        nConveyorMode = (ConveyorMode)vnConveyorMode;
                        break;
                    }
                    catch (CommunicationException ce) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (SocketException se) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception ex) 
                    {
                        Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The Service Operation GetLastDownloadRecipe is used to retrieve the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="pdateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="pbstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="pdRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="pbstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="pbstrLineDisplayName">Display path of the line.</param> 
        /// <param name="pbstrStationDataGUID">GUID of the station.</param> 
        /// <param name="pbstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="pbIsStopped">true if the line is stopped.</param> 
        /// <param name="pbIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        /// <param name="recipeDownloadTeachMode">The RecipeDownloadTeachMode defines if a download is triggered in the context of the Download &amp; Teach Editor.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode, out RecipeDownloadTeachMode recipeDownloadTeachMode) 
        {
            bool retVal = false;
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
            // The teach mode defaults to TeachDuringProduction when no server value is obtained.
            recipeDownloadTeachMode = RecipeDownloadTeachMode.TeachDuringProduction;
            int i = 0;

            lock (this.LockObject) 
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts) 
                {
                    try 
                    {
                        int vnConveyorMode;
                        int vrecipeDownloadTeachMode;
                        retVal = GetChannel().GetLastDownloadRecipe4_Long(pStationIdentity.OID_Long, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out vnConveyorMode, out vrecipeDownloadTeachMode);
                        nConveyorMode = (ConveyorMode)vnConveyorMode;
                        recipeDownloadTeachMode = (RecipeDownloadTeachMode)vrecipeDownloadTeachMode;
                        break;
                    }
                    catch (CommunicationException ce) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (SocketException se) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception ex) 
                    {
                        Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The Service Operation GetLastDownloadRecipe is used to retrieve the last recipe downloaded for this 
        /// conveyor lane type of a specified station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="nConveyorLaneType">The type of the conveyor lane that performed the recipe download.</param> 
        /// <param name="pdateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="pbstrRecipeDisplayPath">The path and display name of the downloaded recipe.</param> 
        /// <param name="pdRecipeTimestamp">The timestamp of the downloaded recipe.</param> 
        /// <param name="pbstrProductionScheduleDisplayName">The file name of the production schedule that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrProductionScheduleElementID">The ID of the production schedule element that has been used for the download operation. Empty in case no production schedule is used.</param> 
        /// <param name="pbstrJobDisplayName">The name of the job that has been used for the download operation. Empty in case no job is used.</param> 
        /// <param name="pbstrLineDisplayName">Display path of the line.</param> 
        /// <param name="pbstrStationDataGUID">GUID of the station.</param> 
        /// <param name="pbstrLineJobGUID">LineJobGUID that is taken out of the Download and Teach.Xml from the main menu.</param> 
        /// <param name="pbIsStopped">true if the line is stopped.</param> 
        /// <param name="pbIsDeactivated">true if the line is deactivated.</param> 
        /// <param name="nConveyorMode">The operation mode of the stations conveyor for the next manufacturing cycle.</param> 
        /// <param name="recipeDownloadTeachMode">The RecipeDownloadTeachMode defines if a download is triggered in the context of the Download &amp; Teach Editor.</param> 
        /// <param name="recipeDownloadMode">The mode how the recipe has been downloaded.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetLastDownloadRecipe(Identity pStationIdentity, ConveyorLaneType nConveyorLaneType, out DateTime pdateDownloadTimeStamp, out string pbstrRecipeDisplayPath, out double pdRecipeTimestamp, out string pbstrProductionScheduleDisplayName, out string pbstrProductionScheduleElementID, out string pbstrJobDisplayName, out string pbstrLineDisplayName, out string pbstrStationDataGUID, out string pbstrLineJobGUID, out bool pbIsStopped, out bool pbIsDeactivated, out ConveyorMode nConveyorMode, out RecipeDownloadTeachMode recipeDownloadTeachMode, out RecipeDownloadMode recipeDownloadMode) 
        {
            bool retVal = false;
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
            // The download mode defaults to Undefined when no server value is obtained.
            recipeDownloadMode = RecipeDownloadMode.Undefined;
            int i = 0;

            lock (this.LockObject) 
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts) 
                {
                    try 
                    {
                        int vnConveyorMode;
                        int vrecipeDownloadTeachMode;
                        int vrecipeDownloadMode;
                        // If the call throws, out arguments it partly assigned may still be
                        // visible to the caller. This matters only when a later attempt does not
                        // overwrite them.
                        retVal = GetChannel().GetLastDownloadRecipe5_Long(pStationIdentity.OID_Long, (int)nConveyorLaneType, out pdateDownloadTimeStamp, out pbstrRecipeDisplayPath, out pdRecipeTimestamp, out pbstrProductionScheduleDisplayName, out pbstrProductionScheduleElementID, out pbstrJobDisplayName, out pbstrLineDisplayName, out pbstrStationDataGUID, out pbstrLineJobGUID, out pbIsStopped, out pbIsDeactivated, out vnConveyorMode, out vrecipeDownloadTeachMode, out vrecipeDownloadMode);
                        nConveyorMode = (ConveyorMode)vnConveyorMode;
                        recipeDownloadTeachMode = (RecipeDownloadTeachMode)vrecipeDownloadTeachMode;
                        recipeDownloadMode = (RecipeDownloadMode)vrecipeDownloadMode;
                        break;
                    }
                    catch (CommunicationException ce) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (SocketException se) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception ex) 
                    {
                        Logger.DoLog("ProductionDataManager:GetLastDownloadRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The Service Operation PutLastDownloadSetup is used to set the last setup for a station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="dateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="bstrMachineID">The the Machine ID of the M2 line.</param> 
        /// <param name="bstrLineDisplayPath">The path and display name of the L2 line.</param> 
        /// <param name="dLineTimestamp">The timestamp of the L2 line.</param> 
        /// <param name="bstrSetupDisplayPath">he path and display name of the S.xml file.</param> 
        /// <param name="dSetupTimestamp">The timestamp of the S.xml file.</param> 
        /// <param name="dVisionBlobTimestamp">The vision Blob timestamp.</param> 
        /// <param name="bstrLineControlServerIdent">The name that identifies the gateway machine.</param> 
        /// <param name="bstrStationDataGUID">GUID of the station.</param> 
        public void PutLastDownloadSetup(Identity pStationIdentity, DateTime dateDownloadTimeStamp, string bstrMachineID, string bstrLineDisplayPath, double dLineTimestamp, string bstrSetupDisplayPath, double dSetupTimestamp, double dVisionBlobTimestamp, string bstrLineControlServerIdent, string bstrStationDataGUID) 
        {
            lock (this.LockObject) 
            { 
                // The setup write follows the same pattern as the recipe writes: a retried call,
                // then a reload under the lock, then rollback registration.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutLastDownloadSetup_Long, (long?)pStationIdentity.OID_Long, dateDownloadTimeStamp, bstrMachineID, bstrLineDisplayPath, dLineTimestamp, bstrSetupDisplayPath, dSetupTimestamp, dVisionBlobTimestamp, bstrLineControlServerIdent, bstrStationDataGUID);
                Reload();
            } 
            this.SessionInstance.RequiresReloadOnRollback(this); 
        }

        /// <summary>
        /// The Service Operation GetLastDownloadSetup is used to retrieve the last setup for a station.
        /// </summary>
        /// <param name="pStationIdentity">Identity of a station object.</param> 
        /// <param name="pdateDownloadTimeStamp">The date/time of the download operation.</param> 
        /// <param name="pbstrMachineID">The the Machine ID of the M2 line.</param> 
        /// <param name="pbstrLineDisplayPath">The path and display name of the L2 line.</param> 
        /// <param name="pdLineTimestamp">The timestamp of the L2 line.</param> 
        /// <param name="pbstrSetupDisplayPath">he path and display name of the S.xml file.</param> 
        /// <param name="pdSetupTimestamp">The timestamp of the S.xml file.</param> 
        /// <param name="pdVisionBlobTimestamp">The vision Blob timestamp.</param> 
        /// <param name="pbstrLineControlServerIdent">The name that identifies the gateway machine.</param> 
        /// <param name="pbstrStationDataGUID">GUID of the station.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetLastDownloadSetup(Identity pStationIdentity, out DateTime pdateDownloadTimeStamp, out string pbstrMachineID, out string pbstrLineDisplayPath, out double pdLineTimestamp, out string pbstrSetupDisplayPath, out double pdSetupTimestamp, out double pdVisionBlobTimestamp, out string pbstrLineControlServerIdent, out string pbstrStationDataGUID) 
        {
            bool retVal = false;
            // The defaults apply when every retry fails: the current time, null strings and zero
            // timestamps, returned with false.
            pdateDownloadTimeStamp = DateTime.Now;
            pbstrMachineID = null;
            pbstrLineDisplayPath = null;
            pdLineTimestamp = 0;
            pbstrSetupDisplayPath = null;
            pdSetupTimestamp = 0;
            pdVisionBlobTimestamp = 0;
            pbstrLineControlServerIdent = null;
            pbstrStationDataGUID = null;
            int i = 0;

            lock (this.LockObject) 
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts) 
                {
                    try 
                    {
                        retVal = GetChannel().GetLastDownloadSetup_Long(pStationIdentity.OID_Long, out pdateDownloadTimeStamp, out pbstrMachineID, out pbstrLineDisplayPath, out pdLineTimestamp, out pbstrSetupDisplayPath, out pdSetupTimestamp, out pdVisionBlobTimestamp, out pbstrLineControlServerIdent, out pbstrStationDataGUID);
                        break;
                    }
                    catch (CommunicationException ce) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (SocketException se) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception ex) 
                    {
                        Logger.DoLog("ProductionDataManager:GetLastDownloadSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }

            return retVal;
        }

        /// <summary>
        /// The Service Operation GetNextManufacturedData is used to get the next manufactured data of a line
        /// of a specified production data manager.
        /// </summary>
        /// <param name="pLineIdentity">Identity of a line object.</param> 
        /// <returns>Manufactured subproduct data.</returns> 
        public NextManufacturedData GetNextManufacturedData(Identity pLineIdentity) 
        {
            NextManufacturedData retVal = null;

            lock (this.LockObject) 
            { 
                // The lookup is retried by ExecuteDelegate. A null result from the server leaves
                // the return value null rather than creating an empty proxy.
                Contracts.Data.Business.Objects.NextManufacturedData nextManufacturedData = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.NextManufacturedData, long?>((IProxy)this, SessionInstance, GetChannel().GetNextManufacturedData_Long, pLineIdentity.OID_Long);
                if (nextManufacturedData != null) 
                {
                    // This maps the contract to a session-level proxy instance, which may already
                    // exist, with this object as its owner.
                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NextManufacturedData, NextManufacturedData>(SessionInstance, nextManufacturedData, this);
                } 
            } 

            return retVal;
        }

        /// <summary>
        /// The Service Operation PutNextManufacturedData is used to put the next manufactured data of a line
        /// of a specified production data manager.
        /// </summary>
        /// <param name="pLineIdentity">Identity of a line object.</param> 
        /// <param name="pNextManufacturedData">Manufactured subproduct data.</param> 
        public void PutNextManufacturedData(Identity pLineIdentity, NextManufacturedData pNextManufacturedData) 
        {
            lock (this.LockObject) 
            { 
                // Both identities are dereferenced without a null check, so a null argument throws
                // before the call. Afterwards BusinessRuleReload is used rather than Reload, and
                // no rollback reload is registered.
                ReliableChannelHelper.ExecuteDelegateVoid((IProxy)this, SessionInstance, GetChannel().PutNextManufacturedData_Long, (long?)pLineIdentity.OID_Long, (long?)pNextManufacturedData.OID_Long);
                this.BusinessRuleReload();
            } 
        }

        /// <summary>
        /// The arguments are ignored, and a full business-rule reload follows the printer integrity
        /// check.
        /// </summary>
        private void OnPutRecipePrinterIntegrityCheckBusinessRuleCheck(Identity pRecipeIdentity, double dRecipeTimestamp)
        {
            this.BusinessRuleReload();
        }

        /// <summary>
        /// The argument is ignored, and a full business-rule reload follows the integrity check
        /// reset.
        /// </summary>
        private void OnResetRecipePrinterIntegrityCheckBusinessRuleCheck(Identity pRecipeIdentity)
        {
            this.BusinessRuleReload();
        }

        #endregion

        #region Constructors

        
        internal ProductionDataManager(Contracts.Data.Business.Objects.ProductionDataManager data, Session session) 
            : base(session)
        {
            // The whole state is loaded in the constructor, so a new proxy is already marked
            // loaded and has its children resolved through the given session.
            LoadData(data);
        }
        #endregion

        #region Loaddata
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) 
        { 
            Contracts.Data.Business.Objects.ProductionDataManager obj = data as Contracts.Data.Business.Objects.ProductionDataManager; 
            // Data of any other contract type is ignored silently, and the current state is kept.
            if (obj != null)
            {
                this.LoadData(obj);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.ProductionDataManager data) 
        { 
            lock(this.LockObject)
            {
                Logger.DoLog("Loading ProductionDataManager with OID: {0}", data.OID_Long);

                // An object that is both loaded and a resource object is never reloaded. The early
                // return leaves IsLoaded true and keeps the existing sub-objects untouched.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false for the whole load and is set back to true only after
                // OnLoadDataComplete. If a step throws, the object remains marked as not loaded,
                // so the resource-object short-circuit above will not skip a later retry.
                IsLoaded = false;

                // A negative OID is a client-side temporary id. When the session has already
                // mapped it to a server-assigned OID, the data contract is rewritten before SetOid
                // so that this proxy and its later lookups use the server id rather than the
                // temporary one.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data); 
                if (data.LineControlData != null)
                {
                    // The existing LineControlData instance is reused only when both OID and
                    // object type match the incoming contract. This keeps references held
                    // elsewhere valid. Any mismatch replaces the instance through the session's
                    // get-or-create helper.
                    if (this._fieldLineControlData != null && this._fieldLineControlData.OID_Long == data.LineControlData.OID_Long && (int)this._fieldLineControlData.ObjectType == data.LineControlData.ObjectType_Int)
                    {
                        _fieldLineControlData.LoadData(data.LineControlData);
                    }
                    else
                    {
                        this._fieldLineControlData = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineControlData, LineControlData>(SessionInstance, data.LineControlData, this, AssociationId.ProductionDataManager_m_spLineControlData);
                    }
                }
                else
                {
                    // A null sub-contract from the server clears the cached child. A missing
                    // association therefore never leaves a stale LineControlData behind.
                    this._fieldLineControlData = null;
                }
                if (data.ProductionData != null)
                {
                    // This follows the same reuse rule as LineControlData: same OID and same
                    // object type refresh in place, otherwise the instance is replaced.
                    if (this._fieldProductionData != null && this._fieldProductionData.OID_Long == data.ProductionData.OID_Long && (int)this._fieldProductionData.ObjectType == data.ProductionData.ObjectType_Int)
                    {
                        _fieldProductionData.LoadData(data.ProductionData);
                    }
                    else
                    {
                        this._fieldProductionData = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProductionData, ProductionData>(SessionInstance, data.ProductionData, this, AssociationId.ProductionDataManager_m_spProductionData);
                    }
                }
                else
                {
                    this._fieldProductionData = null;
                }

                // The object type is set after the children are loaded and before
                // OnLoadDataComplete. Code that runs in the completion hook can therefore rely on
                // ObjectType already being ProductionDataManager.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProductionDataManager);
                // OnLoadDataComplete loads OptimizerData, which is not part of the generic field
                // handling above. It must run inside the lock and before IsLoaded becomes true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region reload
        public override void Reload() 
        { 
            int retryCount = 0;

            lock(this.LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is known to be down and the session is not
                        // initializing, the attempt is spent on an alive check instead of a load.
                        // ForceCheckAlive advances retryCount so that the loop still ends.
                        if((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // LoadData takes the same LockObject again. Monitor locks are
                            // re-entrant, so this does not deadlock.
                            this.LoadData(GetChannel().LoadNi_Long(this.OID_Long));
                            // The service is marked alive only after the load succeeded, so later
                            // callers skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProductionDataManager.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } 
            }
        } 
        #endregion

        #region service proxy creation

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProductionDataManager GetChannel() 
        {
            // The channel is resolved on every call rather than cached. Each retry attempt can
            // therefore pick up a channel that the session recreated after a failure.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionDataManager>("IProductionDataManager", SessionInstance);
        }

        object IProxy.GetProxy() 
        {
            return GetChannel();
        }

        #endregion

        #region ProcessCreateNotification and ProcessDeleteSubObject operations

        /// <summary>
        /// ProcessCreateNotification
        /// </summary>
        /// <param name="notificationCreate">object containing arguments for create subobject operation
        /// </param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) 
        {
            // Generated associations are handled first. Anything else goes to
            // OnCustomProcessCreateNotification, where the OptimizerData association is handled.
            switch ((notificationCreate.AID_Int))
            {
                case (int)AssociationId.ProductionDataManager_m_spLineControlData:
                    // A create notification never overwrites a child that already has a non-zero
                    // OID. It fills in only an absent or OID-0 placeholder.
                    if (this._fieldLineControlData == null || this._fieldLineControlData.OID_Long == 0)
                    {
                        _fieldLineControlData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineControlData>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case (int)AssociationId.ProductionDataManager_m_spProductionData:
                    if (this._fieldProductionData == null || this._fieldProductionData.OID_Long == 0)
                    {
                        _fieldProductionData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProductionData>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// ProcessDeleteSubObject
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Child OID to delete from this object. </param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) 
        {
            // Each child is checked in turn. The first OID match is removed from the server
            // parent, when one exists, and cleared, and true reports that this object handled the
            // delete.
            if(this._fieldLineControlData != null && this._fieldLineControlData.OID_Long == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldLineControlData);
                }
                this._fieldLineControlData = null;
                return true;
            } 
            if(this._fieldProductionData != null && this._fieldProductionData.OID_Long == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldProductionData);
                }
                this._fieldProductionData = null;
                return true;
            } 
            else 
            {
                // The custom hook is reached only when neither generated child matched. It covers
                // OptimizerData.
                return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            } 
        }
        #endregion

        #region ProcessPropertychanged


        /// <summary>
        /// ProcessUpdateNotification
        /// </summary>
        /// <param name="notificationUpdate">object containing arguments for Update operation</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) 
        { 
            // Packets are applied in order. If one cast fails, an exception ends processing, and
            // packets later in the same notification are not applied.
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets) 
            { 
                // The packet version is passed to SetVersionAndUpdate for the generated
                // properties. Custom properties in the default branch are updated without it.
                int version = packet.Version; 
                switch (((PropertyId)(packet.PropertyId_Int)))
                {
                    case PropertyId.ProductionDataManager_LineControlData:
                        SetVersionAndUpdate<LineControlData>(PropertyId.ProductionDataManager_LineControlData, version, ref this._fieldLineControlData, (LineControlData)packet.NewValue);
                        break;
                    case PropertyId.ProductionDataManager_ProductionData:
                        SetVersionAndUpdate<ProductionData>(PropertyId.ProductionDataManager_ProductionData, version, ref this._fieldProductionData, (ProductionData)packet.NewValue);
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                } 
            } 
        } 
        #endregion

        #region Find and InternalFind operations

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) 
        { 
            // The int overload widens to long, so every existing int OID maps to the same long
            // OID.
            return FindObject((long)nOid); 
        } 

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject FindObject(long nOid) 
        { 
            IObject retVal = null; 
            // The start message is formatted only when debug logging is on. The result message in
            // finally is always logged, including when an exception is rethrown.
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try 
            {
                retVal = InternalFindObject(nOid);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.FindObject(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
            finally 
            { 
                if (retVal != null) 
                { 
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString()); 
                } 
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString()); 
                } 
            } 

            return retVal; 
        }

        /// <summary>
        /// FindObjectDeep
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) 
        { 
            return FindObjectDeep((long)nOid); 
        } 

        /// <summary>
        /// FindObjectDeep
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject FindObjectDeep(long nOid) 
        { 
            IObject retVal = null; 
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try 
            {
                retVal = InternalFindObjectDeep(nOid);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
            finally 
            { 
                if (retVal != null) 
                { 
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString()); 
                } 
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString()); 
                } 
            } 

            return retVal; 
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) 
        { 
            // The null check comes before the try block. Without it, the log in finally would
            // throw a second exception when reading Count.
            if(dictServerObjects == null) 
            { 
                throw new ArgumentNullException("dictServerObjects");
            } 
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try 
            { 
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
            finally 
            { 
                // Count covers the whole dictionary, including entries the caller added before
                // this call, not only the objects collected here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count); 
            } 
        } 

        public override void GetChildSubObjects(List<IObject> childObjects) 
        { 
            if(childObjects == null) 
            { 
                throw new ArgumentNullException("childObjects"); 
            } 
            try 
            { 
                InternalGetChildSubObjects(childObjects); 
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        } 

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) 
        { 
            return FindServerObject((long)nServerObjectId); 
        } 

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId"></param>
        public override IObject FindServerObject(long nServerObjectId) 
        { 
            IObject retVal = null; 
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try 
            {
                retVal = InternalFindServerObject(nServerObjectId);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
            finally 
            { 
                if (retVal != null) 
                { 
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString()); 
                } 
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString()); 
                } 
            } 

            return retVal; 
        }

        /// <summary>
        /// IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) 
        { 
            return IsReferencedInHierarchy((long)nOid); 
        } 

        /// <summary>
        /// IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid"></param>
        public override bool IsReferencedInHierarchy(long nOid) 
        { 
            bool retVal = false; 
            if (Logger.IsDebugEnabled) 
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try 
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
            finally 
            { 
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString()); 
            } 

            return retVal; 
        } 
        #endregion

        #region undo implementation

        void IUndo.Undo(UndoOperation operation) 
        { 
            // Only the first property of the operation is undone. The custom hook may replace the
            // value, and that value is written back into the operation.
            UndoProperty undoProperty = operation[0]; 
            PropertyId enumUndoIdentifier = undoProperty.Id; 
            object undoData = undoProperty.Value; 
            undoData = OnCustomUndo(enumUndoIdentifier, undoData);
            undoProperty.Value = undoData; 
        } 
        #endregion

        #region InternalFindObject operations

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) 
        { 
            return InternalFindObject((long)nOid); 
        } 

        /// <summary>
        /// FindObject
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject InternalFindObject(long nOid) 
        { 
            try 
            { 
                // This checks only itself and then delegates to InternalFindSubObject. The deep
                // search below also walks the subtrees of the children.
                if (this.OID_Long == nOid) 
                { 
                    return this; 
                } 
                return InternalFindSubObject(nOid); 
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        } 

        /// <summary>
        /// FindObjectDeep
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) 
        { 
            return InternalFindObjectDeep((long)nOid); 
        } 

        /// <summary>
        /// FindObjectDeep
        /// </summary>
        /// <param name="nOid"></param>
        public override IObject InternalFindObjectDeep(long nOid) 
        { 
            try 
            { 
                IObject foundObject = null; 
                // Search order is self, then LineControlData, then ProductionData, then
                // OptimizerData. The first match wins, so if OIDs collide the earlier owner is
                // returned.
                if (this.OID_Long == nOid) 
                { 
                    return this; 
                } 

                if(this._fieldLineControlData != null) 
                { 
                    if (this._fieldLineControlData.OID_Long == nOid) 
                    { 
                        return this._fieldLineControlData; 
                    } 
                    foundObject = _fieldLineControlData.InternalFindObjectDeep(nOid); 
                    if (foundObject != null) 
                    { 
                        return foundObject; 
                    } 
                } 

                if(this._fieldProductionData != null) 
                { 
                    if (this._fieldProductionData.OID_Long == nOid) 
                    { 
                        return this._fieldProductionData; 
                    } 
                    foundObject = _fieldProductionData.InternalFindObjectDeep(nOid); 
                    if (foundObject != null) 
                    { 
                        return foundObject; 
                    } 
                } 
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject; 
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        }

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) 
        { 
            return InternalFindServerObject((long)nServerObjectId); 
        } 

        /// <summary>
        /// FindServerObject
        /// </summary>
        /// <param name="nServerObjectId"></param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        { 
            try 
            { 
                IObject retVal = null; 
                if (this.OID_Long == nServerObjectId) 
                { 
                    return this; 
                } 

                // Unlike the deep search, the child's own OID is not compared here. Each child
                // decides whether it counts as a server object.
                if(this._fieldLineControlData != null) 
                { 
                    retVal = _fieldLineControlData.InternalFindServerObject(nServerObjectId); 
                    if (retVal != null) 
                    { 
                        return retVal; 
                    } 
                } 

                if(this._fieldProductionData != null) 
                { 
                    retVal = _fieldProductionData.InternalFindServerObject(nServerObjectId); 
                    if (retVal != null) 
                    { 
                        return retVal; 
                    } 
                } 
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal; 
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        }

        #endregion

        #region InternalGetChildServerObjects and InternalGetChildSubObjects operations

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) 
        { 
            try 
            { 
                // The level is incremented once for all children of this object, so both children
                // and OptimizerData are recorded one level below the caller. Example: a call with
                // level 2 passes 3 to each child.
                nHierarchyLevel++; 

                if(this._fieldLineControlData != null && !this._fieldLineControlData.IsResourceObject) 
                { 
                    _fieldLineControlData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
                } 

                if(this._fieldProductionData != null && !this._fieldProductionData.IsResourceObject) 
                { 
                    _fieldProductionData.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
                } 
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        } 

        public override void InternalGetChildSubObjects(List<IObject> childObjects) 
        { 
            try 
            { 
                // Named objects are excluded from the sub-object walk, as well as resource
                // objects, because they are not plain sub-objects of this manager.
                if(this._fieldLineControlData != null && !this._fieldLineControlData.IsResourceObject && !this._fieldLineControlData.IsNamedObject) 
                { 
                    _fieldLineControlData.InternalGetChildSubObjects(childObjects); 
                } 

                if(this._fieldProductionData != null && !this._fieldProductionData.IsResourceObject && !this._fieldProductionData.IsNamedObject) 
                { 
                    _fieldProductionData.InternalGetChildSubObjects(childObjects); 
                } 
                OnInternalGetChildSubObjects(childObjects);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        }

        #endregion

        #region InternalIsReferencedInHierarchy operations

        /// <summary>
        /// InternalIsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid"></param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) 
        { 
            return InternalIsReferencedInHierarchy((long)nOid); 
        } 

        /// <summary>
        /// InternalIsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid"></param>
        public override bool InternalIsReferencedInHierarchy(long nOid) 
        { 
            try 
            { 
                if (this.OID_Long == nOid) 
                { 
                    return true; 
                } 

                // Each child is checked by its own OID and then by its hierarchy before the next
                // child is checked. The OptimizerData hook is consulted last.
                if(this._fieldLineControlData != null) 
                { 
                    if (this._fieldLineControlData.OID_Long == nOid) 
                    { 
                        return true; 
                    } 
                    if (_fieldLineControlData.InternalIsReferencedInHierarchy(nOid)) 
                    { 
                        return true; 
                    } 
                } 

                if(this._fieldProductionData != null) 
                { 
                    if (this._fieldProductionData.OID_Long == nOid) 
                    { 
                        return true; 
                    } 
                    if (_fieldProductionData.InternalIsReferencedInHierarchy(nOid)) 
                    { 
                        return true; 
                    } 
                } 
                return OnInternalIsReferencedInHierarchy(nOid);
            } 
            catch (Exception ex) 
            { 
                Logger.DoLog("ProductionDataManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); 
                throw; 
            } 
        }
        #endregion

        #region method
        /// <summary>
        /// The Service Operation PutOptimizedRecipe is used to optimize a recipe of a specified production data manager.
        /// </summary>
        /// <param name="pRecipeIdentity">Identity of a recipe object.</param> 
        /// <param name="dRecipeTimestamp">The timestamp of the recipe to be optimized.</param> 
        public void PutOptimizedRecipe(Identity pRecipeIdentity, double dRecipeTimestamp) 
        {
            try
            {
                // A null recipe identity is sent as a null OID rather than throwing. The server
                // decides how to treat it.
                long? vpRecipeIdentity = (pRecipeIdentity == null) ? null : (long?)pRecipeIdentity.OID_Long;
                double vdRecipeTimestamp = (double)dRecipeTimestamp;
                
                // The optimize call runs inside a session transaction that is committed only after
                // the retry loop. An exception from the loop disposes the scope without committing
                // it.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock(this.LockObject)
                    {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is down, retries are spent on alive checks. Once
                            // the limit is reached the loop exits, and Commit still runs even
                            // though the channel call never succeeded.
                            if((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().PutOptimizedRecipe_Long(vpRecipeIdentity,vdRecipeTimestamp);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                    } 
                    }
                    transactionScope.Commit();
                }

                // The business-rule reload runs only after the transaction has committed, so it
                // sees the committed server state.
                this.OnPutOptimizedRecipeBusinessRuleCheck(pRecipeIdentity, dRecipeTimestamp);
            }
            catch (Exception ex)
            {
                // The outer catch logs every failure, including ones from the transaction and the
                // business-rule reload, and rethrows it unchanged.
                Logger.DoLog("ProductionDataManager.PutOptimizedRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The Service Operation GetOptimizedRecipe is used to retrieve the optimized recipe.
        /// </summary>
        /// <param name="pRecipeIdentity">Identity of a recipe object.</param> 
        /// <param name="pdRecipeTimestamp">The timestamp of the recipe to be optimized.</param> 
        /// <returns>Value returned from the server.</returns> 
        public bool GetOptimizedRecipe(Identity pRecipeIdentity, out double pdRecipeTimestamp) 
        { 
            try
            {
                // The null identity handling is the same as in PutOptimizedRecipe. No transaction
                // is used because this call only reads.
                long? vpRecipeIdentity = (pRecipeIdentity == null) ? null : (long?)pRecipeIdentity.OID_Long;
                double vdRecipeTimestamp = (double)default(double);
                pdRecipeTimestamp = default(double);
                bool vretVal = default(bool);
                
                int retryCount = 0;
                lock(this.LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                vretVal = GetChannel().GetOptimizedRecipe_Long(vpRecipeIdentity,out vdRecipeTimestamp);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                    } 
                }
                // The out value is copied from the local only after the loop. If retries run out
                // without a successful call, the caller receives 0 and false.
                pdRecipeTimestamp = (double)vdRecipeTimestamp;
                return vretVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProductionDataManager.GetOptimizedRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

    }
}

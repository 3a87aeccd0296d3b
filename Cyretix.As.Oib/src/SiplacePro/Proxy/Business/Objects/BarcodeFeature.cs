using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Diagnostics;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyRbk = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyDslAttr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyEnums = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Services = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Description of a barcode object in SIPLACE Vision
    /// </summary>
    [Serializable]
    public sealed class BarcodeFeature : 
	ProxyBase.NonServerObjectBase
        , System.Runtime.Serialization.IDeserializationCallback
        , Architecture.Interfaces.IProxy
        , Architecture.Interfaces.IUndo
    {
        private VisionSystemBarcode _fieldVisionSystemBarcode;

        #region InternalDeserialize *****************************************
        /// <summary>
        /// Runs after the whole object graph is deserialized; the session is attached first because
        /// the cache registration and parent fix-up below both go through it.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && this.IsResourceObject == true) // Pre-cache Static Non-Server Object
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        #endregion Deserialize

        #region Constructors & destructor ***********************************

        /// <summary>
	/// This constructor connects to the one active RMI.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BarcodeFeature(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public BarcodeFeature()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature()");        
            int nRetries = 0;
            lock (LockObject)
            {
                // This loop makes at most MaxNumberOfRetryAttempts rounds. nRetries is advanced
                // only by the helpers, which take it by ref. If the retries run out, the loop
                // exits and the constructor returns without loaded data; nothing in this method
                // throws in that case.
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead, and no session initialization is
                        // running, a liveness check is forced and the round is repeated without
                        // trying the load.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
                        // The service is marked alive only after a successful load, so a failed
                        // call never sets it.
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BarcodeFeature(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor connects to the one active RMI.
        /// </summary>
        /// <param name="session">An instance of a Session with an active RMI connection.</param>
        public BarcodeFeature(ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature(ProxyArch.Session session)");
            int nRetries = 0;
            lock (LockObject)
            {
                // This retry loop follows the same rules as the parameterless constructor, but
                // works against the given session.
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
                        this.LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BarcodeFeature(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// This constructor is CALLED ONLY BY THE PROXY ASSEMBLY
        /// DO NOT ADD THIS METHOD TO THE DIAGRAM
	/// </summary>
        /// <param name="data">The one and only parameter - data.</param>
        /// <param name="parent">The parent object of this instance.</param>
        /// <param name="session">An instance of a Session with an active RMI connection.</param>
        internal BarcodeFeature(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // The parent is set before LoadData, because the load registers this object and may
            // create children that refer back to it.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The object is added to the parent's cache last, once its OID is known from the data.
            AddToServerObjectSubObjectCache(parent);
        }
        
         /// <summary>
        /// This constructor is CALLED ONLY BY THE PROXY ASSEMBLY
        /// DO NOT ADD THIS METHOD TO THE DIAGRAM
	/// </summary>
        /// <param name="data">The one and only parameter - data.</param>
        /// <param name="parent">The parent object of this instance.</param>
        /// <param name="aid">The AssociationId of the association in which this object will be placed under its parent.</param>
        /// <param name="session">An instance of a Session with an active RMI connection.</param>
        internal BarcodeFeature(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature data, ProxyArch.Interfaces.IObject parent, ProxyEnums.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is assigned after the load, so a value set during the load cannot
            // override the one the caller chose.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This constructor is CALLED ONLY BY THE PROXY ASSEMBLY
        /// DO NOT ADD THIS METHOD TO THE DIAGRAM
        /// </summary>
        /// <param name="parent">The object that is the parent of this new object.</param>
        /// <param name="notificationCreate">The CreateObjectNotification for this object.</param>
        /// <param name="session">An instance of a Session with an active RMI connection.</param>
        internal BarcodeFeature(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            // There is no data contract here, so the type is set explicitly instead of through
            // LoadData.
            this.UpdateObjectType(ProxyEnums.ObjectType.BarcodeFeature);
            #region Assign NotificationUpdate
            // A create notification may carry no update part; in that case the fields keep their
            // defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            #endregion Assign NotificationUpdate
            // The object counts as loaded even though LoadData never ran; its state comes only
            // from the notification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is CALLED ONLY BY THE PROXY ASSEMBLY
        /// DO NOT ADD THIS METHOD TO THE DIAGRAM
        /// </summary>
        /// <param name="parent">The object that is the parent of this new object.</param>
        /// <param name="aid">The AssociationId of the association in which this object will be placed under its parent.</param>
        /// <param name="session">An instance of a Session with an active RMI connection.</param>
        internal BarcodeFeature(ProxyArch.Interfaces.IObject parent, ProxyEnums.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyEnums.ObjectType.BarcodeFeature);
            _aid = aid;
            // A new empty object counts as loaded, so it is not fetched from the server.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors & destructor

        #region LoadData ****************************************************
        /// <summary>
        /// Loads the data of this Object from a BaseClass.
        /// </summary>
        /// <param name="data">The Data to load.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

	/// <summary>
	/// Loads the data of this Object.
	/// </summary>
	/// <param name="data">The Data to load.</param>
	internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature data)
	{
	    // Every load runs under the object lock, so a reload and a notification-driven load cannot
	    // interleave on the same instance.
	    lock (LockObject)
	    {
		Logger.DoLog("Loading BarcodeFeature with OID: {0}", data.OID_Long);
		// Resource objects are loaded only once; later calls, including Reload, leave the cached
		// state untouched.
		if (IsLoaded && this.IsResourceObject)
		{
		    return;
		}
		// IsLoaded stays false for the rest of the load and becomes true only at the end, so if
		// any step throws, the object is left marked as not loaded.
		IsLoaded = false;
		// A negative OID with an entry in the session's MapOids is replaced by the mapped value
		// before use. This changes the incoming data object itself, so callers holding it see the
		// mapped OID as well.
		if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
		{
		    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
		}
                // The OID must be set before the object is added to the cache below, because the
                // cache entry is keyed by OID_Long.
                SetOid(data.OID_Long);
		base.LoadData(data);
		SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
	    
                #region member m_spVisionSystemBarcode
                {
                    if (data.VisionSystemBarcode != null)
                    {
                        // The existing child proxy is reused only when both its OID and its object
                        // type match the incoming data; then it is refreshed in place so
                        // references held elsewhere stay valid. If either differs, a new or cached
                        // instance replaces it.
                        if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.OID_Long == data.VisionSystemBarcode.OID_Long && (int)_fieldVisionSystemBarcode.ObjectType == data.VisionSystemBarcode.ObjectType_Int)
                        {
                            _fieldVisionSystemBarcode.LoadData(data.VisionSystemBarcode);
                        }
                        else
                        {
                            // This creates or fetches the child under this object, using the
                            // m_spVisionSystemBarcode association.
                            _fieldVisionSystemBarcode = ProxyObj.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.VisionSystemBarcode, VisionSystemBarcode>(
                                SessionInstance,
                                data.VisionSystemBarcode,
                                this,
                            ProxyEnums.AssociationId.BarcodeFeature_m_spVisionSystemBarcode,
                                false);
                        }
                    }
                    else
                    {
                        // If the server sends no sub-object, the local reference is dropped, so a
                        // reload can remove the child.
                        _fieldVisionSystemBarcode = null;
                    }
                }
                #endregion member m_spVisionSystemBarcode
		// Resource objects are also registered as static entries, which matches the early-return
		// check at the top of this method.
		if (this.IsResourceObject)
		{
		    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
		}
                
		// The type is set after the base load, so a value coming from the base data does not
		// override it.
		UpdateObjectType(ProxyEnums.ObjectType.BarcodeFeature);
		OnLoadDataComplete(data);
		IsLoaded = true;
	    }
        }

        #endregion LoadData

        #region Reload ******************************************************
        /// <summary>
        /// Checks if last communication passed OK and if not throws an exception. It throws an exception if there is already one pending 
        /// communication with the Adapter/recipe for example (object locked) or in the case the same object is taken for editing 
        /// by some other client. The method reloads updated data from the server and refresh the properties of the object.
        /// Also call this method after expected changes of the state of the object happened. For example: after calling
        /// BeginEditing, call this method to pickup the state of the new object
        /// IMPORTANT: 
        /// Calling this method could be a potentially lengthy operation, so we ask our clients to avoid calling it in a sequence 
        /// if not necessary.
        /// </summary>
        override public void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature.Reload()");
            int nRetries = 0;
            lock (LockObject)
            {
                // Reload fetches by OID, parent id and server object id, and then goes through the
                // same LoadData path. A loaded resource object is therefore not changed by a
                // reload.
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
                        // Fetching and loading happen in the same attempt, so a communication
                        // failure during the fetch is retried as a whole.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeFeature data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BarcodeFeature.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

	#endregion Reload

        [ProxyDslAttr.Documentation("Description of a barcode object in SIPLACE Vision")]
        [ProxyDslAttr.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        [ProxyDslAttr.Model(true)]
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        public VisionSystemBarcode VisionSystemBarcode
        {
            get
            {
                return _fieldVisionSystemBarcode;
            }
        }

        #region Associations *************************************************
        #region OnUpdatedAssociation

        /// <summary>
        /// This reports the association change to the server with the same retry rules as Reload.
        /// ServerObjectId is passed both as the first argument and as the third.
        /// </summary>
        override protected void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature.OnUpdatedAssociation()");
            int nRetries = 0;
            lock (LockObject)
            {
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            continue;
                        }
                        // _aid is cast to int for the wire; it keeps its default unless one of the
                        // aid constructors set it.
                        this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, ServerObjectId, (int)this._aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BarcodeFeature.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion OnUpdatedAssociation

        private Services.IBarcodeFeature GetChannel()
        {
            // A channel is requested from the session on each call, so no channel is kept on this
            // instance.
            return ProxyArch.Objects.SessionManager.GetChannel<Services.IBarcodeFeature>(
                "IBarcodeFeature",
                this.SessionInstance);
        }

        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion ***** Business Methods  *****

        #region Customer Methods

        #region Notification handling ****************************************

        /// <summary>
        /// Process a create notification for a BarcodeFeature.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Association id 880 is the m_spVisionSystemBarcode slot. A create is applied there
            // only if the slot is empty or holds an object with OID 0. If the slot is already
            // filled, the notification is dropped and is not passed to the custom handler.
            if (notificationCreate.AID_Int == 880) // m_spVisionSystemBarcode
            {
                if (_fieldVisionSystemBarcode == null || _fieldVisionSystemBarcode.OID_Long == 0)
                {
                    _fieldVisionSystemBarcode =
                        ProxyObj.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystemBarcode>
                            (SessionInstance, notificationCreate, this);
                    return;
                }
            }
            else
            {
                // Creates for any other association go to the custom hook.
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Returning true tells the caller the delete was handled here. The child is detached
            // from the named server parent, if there is one, before the local reference is
            // cleared.
            if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldVisionSystemBarcode);
                }
                _fieldVisionSystemBarcode = null;
                return true;
            }
            // OIDs that do not match the child go to the custom hook, and its result is returned.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process an update notification for a BarcodeFeature.
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received, each with its own version.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket nup in notificationUpdate.Packets)
            {
                int nVersion = nup.Version;

                // Property id 2675 is the VisionSystemBarcode substructure. It is replaced through
                // the versioned setter and the custom hook is skipped.
                if (nup.PropertyId_Int == 2675) // VisionSystemBarcode
                {
                    this.SetVersionAndUpdate<VisionSystemBarcode>(
                        ProxyEnums.PropertyId.BarcodeFeature_VisionSystemBarcode,
                        nVersion,
                        ref _fieldVisionSystemBarcode,  // substructure
                        (VisionSystemBarcode)nup.NewValue);

                    // Skipping the custom hook keeps the generated property from being handled
                    // twice.
                    continue;
                }
                OnCustomProcessUpdateNotification(nup);
            }
        }

        #endregion Notification handling

        #region InternalFind *************************************************

        /// <summary>
        /// Finds the object with the given OID in this object and sub-objects.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening an int OID to long never loses a value, so the old overload behaves exactly
            // like the long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object with the given OID in this object and sub-objects.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject ReturnValue = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature[{1}]:FindObject({0})", nOid, this.OID_Long);
            try
            {
                ReturnValue = this.InternalFindObject(nOid);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs even when the search throws; ReturnValue is then still null, so the
                // log says nothing was found.
                if (ReturnValue != null)
                {
                    Logger.DoLog("BarcodeFeature[{2}].FindObject({0}) found object type: {1}", nOid, ReturnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeFeature[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds the object with the given OID in this object and sub-objects.
        /// This method is for calling on client machines with RMI.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
           return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object with the given OID in this object and sub-objects.
        /// This method is for calling on client machines with RMI.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject ReturnValue = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            try
            {
                ReturnValue = this.InternalFindObjectDeep(nOid);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ReturnValue != null)
                {
                    Logger.DoLog("BarcodeFeature[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ReturnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeFeature[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        #endregion InternalFind

        #region GetChildServerObjects ****************************************

        /// <summary>
        /// Recursively gets all ServerObjects in this Object with a Hierarchy level greater or equal to the nHierarchyLevel.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only loaded object will be returned.</param>
        /// <param name="nHierarchyLevel">The hierarchy level to check for child objects.</param>
        /// <param name="dictServerObjects">The Dictionary to add the ServerObjects to.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logs the dictionary's total count, which includes any entries the caller
                // added before the call.
                Logger.DoLog("BarcodeFeature[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        #endregion GetChildServerObjects

        #region GetChildSubObjects *******************************************

        /// <summary>
        /// Recursively gets all ServerObjects in this Object and all SubObjects.
        /// </summary>
        /// <param name="childObjects">The List to add the ChildObjects to.</param>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion GetChildSubObjects

        #region InternalFindServerObject *************************************

        /// <summary>
        /// Recursively searches all ServerObjects in this Object and all SubObjects for a given Object.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId of the object to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Recursively searches all ServerObjects in this Object and all SubObjects for a given Object.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId of the object to search for.</param>
        /// <returns>The found object or null, if not found.</returns>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject ReturnValue = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            try
            {
                ReturnValue = this.InternalFindServerObject(nServerObjectId);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ReturnValue != null)
                {
                    Logger.DoLog("BarcodeFeature[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ReturnValue.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("BarcodeFeature[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        #endregion InternalFindServerObject

        #region IsReferencedInHierachy ***************************************
        /// <summary>
        /// Checks if Oid is in strait child lineage of this objects, and if it is return true. 
        /// </summary>
        /// <param name="nOid">The OID to check if referenced in hierarachy.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if Oid is in strait child lineage of this objects, and if it is return true. 
        /// </summary>
        /// <param name="nOid">The OID to check if referenced in hierarachy.</param>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            Boolean ReturnValue = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting BarcodeFeature[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            try
            {
                ReturnValue = this.InternalIsReferencedInHierarchy(nOid);
                return ReturnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // When the check throws, the logged value is the initial false.
                Logger.DoLog("BarcodeFeature[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ReturnValue, this.OID_Long);
            }
        }
        #endregion IsReferencedInHierachy

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used; any further entries are ignored.
            // The hook's return value is written back into that entry.
            ProxyRbk.UndoProperty UndoProperty = operation[0];
            ProxyEnums.PropertyId PropertyId = UndoProperty.Id;
            Object Value = UndoProperty.Value;
            Value = this.OnCustomUndo(PropertyId, Value);
            UndoProperty.Value = Value;
        }

        #region InternalMethods **********************************************

        #region InternalFind

        /// <summary>
        /// This method is for local finding within this Siplace.dll
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The Found object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This method is for local finding within this Siplace.dll
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The Found object or null.</returns>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object first, then the child and its subtree, then the custom
                // hook. The first match wins.
                if (OID_Long == nOid) // is this me?
                {
                    return this; // yes, return me!
                }

                ProxyArch.Interfaces.IObject FoundObject = null;
                #region member m_spVisionSystemBarcode
                {
                    if (_fieldVisionSystemBarcode != null)
                    {
                        if (_fieldVisionSystemBarcode.OID_Long == nOid)
                        {
                            return _fieldVisionSystemBarcode;
                        }
                        FoundObject = ((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObject(nOid);
                        if (FoundObject != null)
                            return FoundObject;
                    }
                }
                #endregion member m_spVisionSystemBarcode

                // This is reached only when neither this object nor the child subtree matched.
                FoundObject = OnInternalFindObject(nOid);
                return FoundObject; // no, maybe it's empty?
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is for local finding within this Siplace.dll and includes proxies with ServerObjectId = 0
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The Found object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method is for local finding within this Siplace.dll and includes proxies with ServerObjectId = 0
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>The Found object or null.</returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject FoundObject = null;
                if (OID_Long == nOid) // is this me?
                {
                    return this; // yes, return me!
                }

                #region member m_spVisionSystemBarcode
                if (_fieldVisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return _fieldVisionSystemBarcode;
                    }
                    // This is the same order as InternalFindObject, but the child is searched with
                    // the deep variant.
                    FoundObject = ((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObjectDeep(nOid);
                    if (FoundObject != null)
                        return FoundObject;
                }
                #endregion member m_spVisionSystemBarcode

                FoundObject = OnInternalFindObjectDeep(nOid);
                return FoundObject; // no, maybe it's empty?
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is for local finding within this Siplace.dll
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to search for.</param>
        /// <returns>The Found object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is for local finding within this Siplace.dll
        /// </summary>
        /// <param name="nServerObjectId">The ServerObjectId to search for.</param>
        /// <returns>The Found object or null.</returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject FoundObject = null;
                #region member m_spVisionSystemBarcode
                // Unlike the OID searches, this object's own id is not compared here; only the
                // child's subtree and the hook are searched.
                if (_fieldVisionSystemBarcode != null)
                {
                    FoundObject = ((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindServerObject(nServerObjectId);
                    if (FoundObject != null)
                        return FoundObject;
                }
                #endregion member m_spVisionSystemBarcode
                FoundObject = OnInternalFindServerObject(nServerObjectId);
                return FoundObject; // no, null!
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion InternalFind

        #region InternalGetChildServerObjects ********************************

        /// <summary>
        /// This method is for local ServerObject gathering within this Siplace.dll
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only loaded object will be returned.</param>
        /// <param name="nHierarchyLevel">The hierarchy level to check for child objects.</param>
        /// <param name="dictServerObjects">The Dictionary to add the ServerObjects to.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending. A child of an object searched at
                // level 2 is therefore handled at level 3.
                nHierarchyLevel++;
                #region member m_spVisionSystemBarcode
                // Resource children are skipped, so shared static objects are not gathered as
                // children of each owner.
                if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.IsResourceObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion member m_spVisionSystemBarcode

		OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion InternalGetChildServerObjects

        #region InternalGetChildSubObjects ***********************************

        /// <summary>
        /// This method is for local list gathering within this Siplace.dll
        /// </summary>
        /// <param name="childObjects">The SortedList to add the ChildObjects to.</param>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                #region member m_spVisionSystemBarcode
                // Resource and named children are not descended into; they are collected through
                // their own owners.
                if (_fieldVisionSystemBarcode != null && _fieldVisionSystemBarcode.IsResourceObject == false && _fieldVisionSystemBarcode.IsNamedObject == false)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildSubObjects(childObjects);
                }
                #endregion member m_spVisionSystemBarcode

		OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy ******************************

        /// <summary>
        /// This method is for local inspection within this Siplace.dll
        /// </summary>
        /// <param name="nOid">The OID to inspect.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is for local inspection within this Siplace.dll
        /// </summary>
        /// <param name="nOid">The OID to inspect.</param>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The check runs in the same order as InternalFindObject, but returns true instead
                // of the matching object.
                if (OID_Long == nOid) // is this me?
                {
                    return true; // yes, return me!
                }

                #region member m_spVisionSystemBarcode
                if (_fieldVisionSystemBarcode != null)
                {
                    if (_fieldVisionSystemBarcode.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                #endregion member m_spVisionSystemBarcode

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BarcodeFeature.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion InternalIsReferencedInHiearachy

        #endregion Internal methods
        #endregion Customer Methods
    }
}

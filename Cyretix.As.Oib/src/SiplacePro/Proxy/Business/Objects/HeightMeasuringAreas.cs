/*
 * Client-side proxy for a height-measuring-areas object that has no server identity of its own and
 * lives under a parent object: it holds an area type enum and an optional area grid child, and
 * talks to the remote service through the IHeightMeasuringAreas channel of its session. State
 * arrives through LoadData (from constructors, Reload or a parent), and later changes come in as
 * create, delete and update notifications. Setting the area type writes to the server first and
 * records the old value with the rollback manager, so IUndo.Undo can swap it back. Every remote
 * call runs under LockObject inside the same retry loop, which waits on the session's alive state.
 * The find and child-collection methods search this object, then the grid, then the custom hooks,
 * in that order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using Cyretix.As.Oib.Common.Contracts;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    #endregion
    #region Serializable
    // Sealed proxy type that combines the base non-server behaviour with deserialization fix-up,
    // raw channel access through IProxy, and undo of its one writable property through IUndo.
    [Serializable]
    #endregion
    public sealed class HeightMeasuringAreas : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Instance Variables

        /// <summary>
        /// Grid child, or null when the loaded data carried none. No public setter exists; it is
        /// replaced only by LoadData and by the create, delete and update notification handlers
        /// below. When non-null it is searched and walked by every Internal* method.
        /// </summary>
        private HeightMeasuringAreaGrid _fieldAreaGrid;

        #endregion
        #region IDeserializationCallback Members
        /// <summary>
        /// Runs after the whole serialized graph has been rebuilt, so the child objects already
        /// exist when their parent links are restored at the end.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object carries no usable live session, so it is bound to the session
            // the framework marks as the one currently initializing deserialization; the cache and
            // parent steps below depend on that session.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            //renew all non server object which belong to this local resource object
            if (_session != null && IsResourceObject)
            {
                // Resource objects are looked up by OID in the static cache, so a deserialized
                // copy has to be registered again under its OID or later lookups will not find it.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Run last because it needs the session set above and the object already registered.
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Instance Variables

        /// <summary>
        /// Starts at None, which matches the DefaultValue on the public property, and stays None
        /// until LoadData, a notification or the setter changes it.
        /// </summary>
        private ProxyBizTypes.HeightMeasuringAreaType _fieldHeightMeasuringAreaType = ProxyBizTypes.HeightMeasuringAreaType.None;

        #endregion
        #region Constructors

        /// <summary>
        /// Creates a new object on the server and loads what comes back. It uses whatever session
        /// the base class resolves when none is given, so with more than one session open the
        /// overload that takes a session should be used.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use HeightMeasuringAreas(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public HeightMeasuringAreas()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("HeightMeasuringAreas()"))
            {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas()");
                }
                // retryCount is passed by reference to the channel helpers, so they decide how
                // many passes the loop below makes; the loop ends once it reaches the session's
                // MaxNumberOfRetryAttempts.
                int retryCount = 0;
                lock (LockObject)
                {
                    // While the service is marked dead and the session is not initializing, each
                    // pass only asks the helper to re-check liveness; the server call runs only
                    // once the session is alive or still initializing.
                    while (retryCount < (SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Create returns the new object's data, and LoadData takes on its
                                // OID and fields. Marking the service alive after a successful
                                // call lets later calls go straight to the server.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // Communication and socket failures go to the shared helper, which can
                            // count the retry and update the session before the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            // Any other exception is logged and rethrown at once without a retry,
                            // so the object is left without its loaded data.
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-load retry loop as the parameterless constructor, but bound to the given
        /// session, so the channel, caches and retry limit all come from that session.
        /// </summary>
        public HeightMeasuringAreas(ProxyArch.Objects.Session session): base(session)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("HeightMeasuringAreas(ProxyArch.Session session)"))
            {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas()");
                }
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < (SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data that a parent already holds: no server call is made, the parent link is set
        /// first, and then the data is loaded. The object is then recorded in the parent server
        /// object's sub-object cache.
        /// </summary>
        internal HeightMeasuringAreas(Contracts.Data.Business.Objects.HeightMeasuringAreas data, IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Differs from the association-id overload only in the second SetParent argument and
            // in not storing an association id.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the constructor above, but also keeps the association id under which the parent
        /// holds this object. OnUpdatedAssociation sends that id to the server.
        /// </summary>
        internal HeightMeasuringAreas(Contracts.Data.Business.Objects.HeightMeasuringAreas data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a server create notification rather than from a data object, then
        /// applies the update notification bundled with it, if there is one, so its properties
        /// start at the values the server sent.
        /// </summary>
        internal HeightMeasuringAreas(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.HeightMeasuringAreas);
            // A create notification with no update part leaves the area type at None and the grid
            // at null.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Set only after the update has been applied, so the object counts as loaded once its
            // notification state is complete.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty object held by the parent under the given association id. It is marked
        /// loaded without any data, so the type stays None and the grid null until a notification
        /// or LoadData fills them.
        /// </summary>
        internal HeightMeasuringAreas(IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.HeightMeasuringAreas);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Entry point used through the base type. Data of any other type is ignored without an
        /// error, so nothing is loaded in that case.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.HeightMeasuringAreas heightmeasuringareas = data as Contracts.Data.Business.Objects.HeightMeasuringAreas;
            if (heightmeasuringareas != null)
            {
                LoadData(heightmeasuringareas);
            }
        }

        /// <summary>
        /// Copies a data object into this proxy under LockObject: it resolves temporary OIDs,
        /// registers the object in the session caches, sets the area type and reuses or replaces
        /// the grid. IsLoaded is false while this runs and true when it finishes.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.HeightMeasuringAreas data)
        {

            lock (LockObject)
            {
                // A resource object loads only once. After that, any further LoadData, including
                // the one from Reload, returns here and keeps the current state.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(String.Format("Loading HeightMeasuringAreas with OID: {0}", data.OID_Long));

				//if current OID is less than zero and exists in MapOids, then set OID to MapOids[OID] value (convert temp OIDs to normal OIDs)
				IsLoaded = false;
                // Negative OIDs are temporary ids, and the session maps each one to its server id.
                // For example, data.OID_Long = -5 with MapOids[-5] = 1200 gives this object OID
                // 1200. The data object itself is changed, so later readers of it see 1200 as
                // well.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID has to be set before the base load and the cache registration, because
                // both work with OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered as newly created under the OID just set.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The wire form is the enum's integer value, cast back here.
                _fieldHeightMeasuringAreaType = (ProxyBizTypes.HeightMeasuringAreaType)data.HeightMeasuringAreaType_Int;
                if (data.AreaGrid != null)
                {
                    // The existing grid is kept and refreshed only when both its OID and its
                    // object type match the incoming grid, so outside references to it stay valid.
                    // Any mismatch gets a grid from the helper instead.
                    if (_fieldAreaGrid != null && _fieldAreaGrid.OID_Long == data.AreaGrid.OID_Long && (int)_fieldAreaGrid.ObjectType == data.AreaGrid.ObjectType_Int)
                    {
                        _fieldAreaGrid.LoadData(data.AreaGrid);
                    }
                    else
                    {
                        // The helper takes this object as parent and
                        // AssociationId.HeightMeasuringAreas_m_spAreaGrid as the link under which
                        // the grid is held.
                        _fieldAreaGrid = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.HeightMeasuringAreaGrid, ProxyBizObjects.HeightMeasuringAreaGrid>(SessionInstance, data.AreaGrid, this, AssociationId.HeightMeasuringAreas_m_spAreaGrid, false);
                    }
                }
                else
                {
                    // Data without a grid drops the current grid reference, so AreaGrid returns
                    // null afterwards.
                    _fieldAreaGrid = null;
                }

                // Check for a resource object and if so store it.
                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static cache by OID. OnDeserialization
                    // restores that same entry.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                    UpdateObjectType(ObjectType.HeightMeasuringAreas);


                 // The completion hook runs before IsLoaded is set to true, so code in it still
                 // sees the object as not loaded.
                 OnLoadDataComplete(data);
                IsLoaded = true;
            
            }
        }

        /// <summary>
        /// Fetches the current data for this object from the server by OID, parent id and server
        /// object id, and loads it through LoadData. Because of the resource-object check in
        /// LoadData, a resource object that is already loaded keeps its state.
        /// </summary>
        public override void Reload()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas.Reload()");
                }
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < (SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The server finds this object through its parent and server
                                // object, since it has no server identity of its own.
                                var result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(result);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion
        #region Public Properties

        #region HeightMeasuringAreaType

        /// <summary>
        /// Attributes describe the property to the model and the property grid; None is the default
        /// shown there.
        /// </summary>
        [DefaultValue(ProxyBizTypes.HeightMeasuringAreaType.None)]
        [Documentation("Describes if there are any height areas and in case so, where these are.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.HeightMeasuringAreaType HeightMeasuringAreaType
        {
            get
            {
                return _fieldHeightMeasuringAreaType;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.HeightMeasuringAreaType HeightMeasuringAreaType"))
                {
                    // Setting the current value again returns here with no server call and no
                    // rollback entry.
                    if (_fieldHeightMeasuringAreaType == value)
                    {
                        return;
                    }
                    // The remote write and its rollback entry are grouped in one transaction
                    // scope, which is committed only after the loop has finished.
                    using (ProxyArch.Objects.TransactionScope oAscOPTran = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < (SessionInstance.MaxNumberOfRetryAttempts))
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The server is written first. If that call throws, the
                                        // rollback entry and the local field below are left
                                        // untouched, so local state still matches the last good
                                        // value.
                                        GetChannel().set_HeightMeasuringAreaType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The old value is recorded before the field is
                                        // overwritten, so a rollback has the prior type to restore
                                        // through IUndo.Undo.
                                        RollbackManager.Set(_fieldHeightMeasuringAreaType, PropertyId.HeightMeasuringAreas_HeightMeasuringAreaType, this);
                                        _fieldHeightMeasuringAreaType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // break rather than return, so that the Commit after the
                                        // loop is reached.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException cex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas:ProxyBizTypes.HeightMeasuringAreaType HeightMeasuringAreaType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }                    
                        // Reached after a successful write or after the retry loop runs out. A
                        // rethrown exception skips this line, and the scope is disposed without a
                        // commit.
                        oAscOPTran.Commit();
                    }
                }
            }
        }

        #endregion

		#region AreaGrid

        /// <summary>
        /// Read-only; the grid is changed only through loading and notifications, never by
        /// assigning it here.
        /// </summary>
        [Documentation("Describes the grid in case of the HeightMeasuringAreaType is set to 'RegularGrid'.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBizObjects.HeightMeasuringAreaGrid AreaGrid
        {
            get
            {
                return _fieldAreaGrid;
            }
        }
		#endregion

        #endregion

        /// <summary>
        /// Tells the server that the association this object is held under has changed, passing the
        /// stored association id. It uses the same retry loop as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas.OnUpdatedAssociation()");
                }
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < (SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The association id is sent as its integer value; the object is
                                // identified by the server object id and the parent id.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);  
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #region Private Methods

        /// <summary>
        /// Each call asks the session manager for the channel keyed by the interface name and this
        /// object's session, so every remote call goes through the session this object belongs to.
        /// </summary>
        private IHeightMeasuringAreas GetChannel()
        {
            return SessionManager.GetChannel<IHeightMeasuringAreas>("IHeightMeasuringAreas", SessionInstance);
        }
        #endregion
        #region IProxy Members
        /// <summary>
        /// Gives callers the raw service channel of this object's session for direct calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Is Proxy Generated Code
        /// <summary>
        /// Handles a server notification that a sub-object was created under this object, switching
        /// on its association id.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
				
				case 1268:
					// A new grid is built only when none is held or the held one still has OID 0.
					// An existing grid with a real OID is kept, so a repeated notification does
					// not replace it.
					if (_fieldAreaGrid == null || _fieldAreaGrid.OID_Long == 0)
					{
						_fieldAreaGrid = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBizObjects.HeightMeasuringAreaGrid>(SessionInstance, notificationCreate, this);
					}
					break;
				// Every other association id goes to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
        /// <summary>
        /// Returns true when the deleted OID belongs to the grid, and otherwise passes it to the
        /// custom hook, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
			if (_fieldAreaGrid != null && _fieldAreaGrid.OID_Long == nDeleteSubObjectOid)
			{
                // The grid is also removed from the named server parent's sub-objects when there
                // is one, so it does not stay reachable there after being dropped here.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldAreaGrid);
                }
				_fieldAreaGrid = null;
				return true;
			}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet in order; a later packet for the same property is applied after an
        /// earlier one.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is passed on with the value to SetVersionAndUpdate for each
                // property.
                int lVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.HeightMeasuringAreas_HeightMeasuringAreaType:
                        SetVersionAndUpdate(PropertyId.HeightMeasuringAreas_HeightMeasuringAreaType, lVersion, ref _fieldHeightMeasuringAreaType, (ProxyBizTypes.HeightMeasuringAreaType)packet.NewValue);
                        break;
                    
					case PropertyId.HeightMeasuringAreas_AreaGrid:
						// The packet's NewValue has to already be a grid object; any other type
						// makes the cast throw InvalidCastException and stops the remaining
						// packets.
						SetVersionAndUpdate(PropertyId.HeightMeasuringAreas_AreaGrid, lVersion, ref _fieldAreaGrid, (ProxyBizObjects.HeightMeasuringAreaGrid)packet.NewValue);
						break;
                   
				    // Property ids this class does not know go to the custom hook.
				    default:
                        OnCustomProcessUpdateNotification(packet);
						break;
                }
            }
        }

        #endregion
        #region Interface Methods

        /// <summary>
        /// The int OID is widened to long, so the lookup is the same as the long overload for any
        /// int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start line is written only at debug
        /// level, but the outcome line in finally is written every time, including when the search
        /// throws.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject result_FindObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas[" + OID_Long.ToString() + "]:FindObject(" + nOid.ToString() + ")");
            }
            try
            {
                result_FindObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs before an exception leaves the method, in which case the result is still
                // null and "did not find" is logged.
                if (result_FindObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindObject(" + nOid.ToString() + ") found object type: " + result_FindObject.GetType().Name);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindObject(" + nOid.ToString() + ") did not find Object");
                }
            }
            return result_FindObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, around the deep search.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject result_FindObjectDeep = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas[" + OID_Long.ToString() + "]:FindObjectDeep(" + nOid.ToString() + ")");
                }
                try
                {
                    result_FindObjectDeep = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (result_FindObjectDeep != null)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindObjectDeep(" + nOid.ToString() + ") found object type: " + result_FindObjectDeep.GetType().Name);
                    }
                    else
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindObjectDeep(" + nOid.ToString() + ") did not find Object");
                    }
                }
                return result_FindObjectDeep;
            }
        }

        /// <summary>
        /// Adds the server objects found under this object to dictServerObjects. A null dictionary
        /// throws before anything is logged; the count logged at the end includes entries that were
        /// already in the dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked here because the internal method adds to the dictionary without checking
                // it.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");
                    
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas[" + OID_Long.ToString() + "]:GetChildServerObjects(" + bOnlyIncludeLoaded.ToString() + "," + nHierarchyLevel.ToString() + ")");
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "]:GetChildServerObjects(" + bOnlyIncludeLoaded.ToString() + "," + nHierarchyLevel.ToString() + ") returning " + dictServerObjects.Count + " objects.");
                }
            }
        }

        /// <summary>
        /// Fills childObjects with this object and its eligible sub-objects. The null check happens
        /// only here; callers of InternalGetChildSubObjects directly must pass a list.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same debug-only start line and
        /// unconditional outcome line as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject result_FindServerObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas[" + OID_Long.ToString() + "]:FindServerObject(" + nServerObjectId.ToString() + ")");
            }
            try
            {
                result_FindServerObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result_FindServerObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindServerObject(" + nServerObjectId.ToString() + ") found object type: " + result_FindServerObject.GetType().Name);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].FindServerObject(" + nServerObjectId.ToString() + ") did not find Object");
                }
            }
            return result_FindServerObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper that always logs the boolean result, false included when the inner check
        /// throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReferenced = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HeightMeasuringAreas[" + OID_Long.ToString() + "]:IsReferencedInHierarchy(" + nOid.ToString() + ")");
                }
                try
                {
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas[" + OID_Long.ToString() + "].IsReferencedInHierarchy(" + nOid.ToString() + ") returning: " + bReferenced);
                }
                return bReferenced;
            }
        }

        #endregion
        #region IUndo Members
        /// <summary>
        /// Undoes one recorded change by swapping the stored value back into its field. Only the
        /// first property of the operation is read, and no server call is made.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // The operation must hold at least one property, because index 0 is read without a
            // check.
            UndoProperty oProp = operation[0];
            PropertyId ePropId = oProp.Id;
            object oOldValue = oProp.Value;        
            if (ePropId == PropertyId.HeightMeasuringAreas_HeightMeasuringAreaType)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + ePropId.ToString() + "] Value ] [" + _fieldHeightMeasuringAreaType + "] Orig Value = [" + (oOldValue!=null?oOldValue.ToString():null) + "].", "Undo");
                // The current value is captured before the swap and the stored old value is then
                // written back, so the area type returns to what it was when RollbackManager.Set
                // recorded it.
                object oOldValue2_ = _fieldHeightMeasuringAreaType;
                _fieldHeightMeasuringAreaType = (ProxyBizTypes.HeightMeasuringAreaType)oOldValue;
                oOldValue = oOldValue2_;
            }
            else
            {
                // Any other property id is passed to the custom undo hook with its stored value.
                oOldValue = OnCustomUndo(ePropId, oOldValue);
            }
        }
        #endregion
        #region Interface Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Search order is this object, the grid, the grid's own subtree, and then the custom hook.
        /// The first match wins, and null means no match.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject result_InternalFindObject;
            try
            {
                // Matching its own OID returns this object at once without searching further.
                if (OID_Long == nOid)
                {
                    return result_InternalFindObject = this;
                }

                ProxyArch.Interfaces.IObject returnInternalFindObject = null;
				if(_fieldAreaGrid != null)
				{
					if (_fieldAreaGrid.OID_Long == nOid)
					{
						result_InternalFindObject = _fieldAreaGrid;
                        return result_InternalFindObject;
					}
					// The grid is searched through its internal interface, so the search does not
					// log at each level.
					returnInternalFindObject = ((InternalIObject)_fieldAreaGrid).InternalFindObject(nOid);
                    if (returnInternalFindObject != null)
                    {
                        result_InternalFindObject = returnInternalFindObject;
                        return result_InternalFindObject;
                    }
				}

                // Reached only when neither this object nor the grid subtree matched.
                returnInternalFindObject = OnInternalFindObject(nOid);
                result_InternalFindObject = returnInternalFindObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            return result_InternalFindObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Follows the same order as InternalFindObject, but descends into the grid with the deep
        /// search and ends with the deep hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject result_InternalFindObjectDeep = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

				if(_fieldAreaGrid != null)
				{
					if (_fieldAreaGrid.OID_Long == nOid)
					{
						result_InternalFindObjectDeep = _fieldAreaGrid;
                        return result_InternalFindObjectDeep;
					}
					// A null from the grid falls through to the deep hook.
					result_InternalFindObjectDeep = ((InternalIObject)_fieldAreaGrid).InternalFindObjectDeep(nOid);
                    if (result_InternalFindObjectDeep != null)
                    {
                        return result_InternalFindObjectDeep;
                    }
				}

                result_InternalFindObjectDeep = OnInternalFindObjectDeep(nOid);
                return result_InternalFindObjectDeep;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This object is never a match for a server object id itself, so only the grid subtree and
        /// then the custom hook are searched.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject result_InternalFindServerObject = null;   
				
				// With no grid, only the custom hook is asked.
				if(_fieldAreaGrid != null)
				{
					result_InternalFindServerObject = ((InternalIObject)_fieldAreaGrid).InternalFindServerObject(nServerObjectId);
					if (result_InternalFindServerObject != null)
					{
						return result_InternalFindServerObject;
					}
				}		
						
                result_InternalFindServerObject = OnInternalFindServerObject(nServerObjectId);
                return result_InternalFindServerObject;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects below this object into the dictionary, recording each one with a
        /// hierarchy level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before any descent. Called with 2, both the grid and
                // the hook receive 3.
                nHierarchyLevel++;
                // A resource grid is not walked, so its server objects are not collected here.
                if(_fieldAreaGrid != null && _fieldAreaGrid.IsResourceObject == false)
				{
					((InternalIObject)_fieldAreaGrid).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds this object and then its qualifying sub-objects to the list, so the list is in
        /// parent-before-child order.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before any check, so even an object with no grid adds one
                // entry.
                childObjects.Add(this);
                
				// The grid is walked only when it is neither a resource nor a named object; such
				// grids and everything under them are left out.
				if(_fieldAreaGrid != null && _fieldAreaGrid.IsResourceObject == false && _fieldAreaGrid.IsNamedObject == false)
				{
					((InternalIObject)_fieldAreaGrid).InternalGetChildSubObjects(childObjects);
				}
				
                OnInternalGetChildSubObjects(childObjects);   
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if the OID is this object, the grid, anything in the grid's hierarchy, or
        /// something the custom hook reports. Checks stop at the first hit.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
								
				if(_fieldAreaGrid != null)
				{
					if (_fieldAreaGrid.OID_Long == nOid)
					{
						return true;
					}
					// The grid's own OID is checked above, so this call covers only what lies
					// below the grid.
					if(((InternalIObject)_fieldAreaGrid).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}				

                // The custom hook decides the result only when no built-in check matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HeightMeasuringAreas.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }
}

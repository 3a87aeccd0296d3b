/*
 * Mirrors a server-side glue handling record on the client: an inspection flag and an ordered list
 * of glue dots. Public constructors ask the service channel to create a record and feed the
 * returned data into LoadData; internal constructors wrap data or create notifications that arrive
 * under a parent object. LoadData is the shared loading path. It maps temporary OIDs, registers
 * the object in the session caches, and builds or synchronizes the glue dot list, whose add,
 * remove, clear, swap and move events are forwarded to the server. Writes to the flag go through a
 * retry loop inside a transaction scope and record the old value for rollback, which IUndo.Undo
 * puts back. Server notifications are routed to the flag or the list, and anything unmatched goes
 * to the custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// Serializable together with IDeserializationCallback, so a deserialized instance is
    /// reattached to a session and its parents in OnDeserialization before it is used again.
    /// </summary>
    [global::System.Serializable]
    public sealed class GlueHandlingInfo : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Stays null until LoadData or one of the notification or association constructors creates
        /// it. Callers of GlueDots and the hierarchy searches must allow for the null case, as the
        /// Internal* methods below do.
        /// </summary>
        private ListProxy<GlueDot> _fieldGlueDots;
        
        /// <summary>
        /// Starts as true, matching the DefaultValue(true) on DoInspection. This value survives
        /// only when no server data is loaded, as in the association constructor, because LoadData
        /// and update notifications overwrite it.
        /// </summary>
        private bool _fieldDoInspection = true;
        
        #region Construction / Initialization

        /// <summary>
        /// Creates a new GlueHandlingInfo object on the server and fetches the instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueHandlingInfo(bool? bDoInspection)
        {
            // The start-up log line is built only when debug logging is enabled; the error path
            // further down logs at Error level unconditionally.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo(bDoInspection)");
            }
            
            // The create call runs inside a transaction scope. Commit is reached only when the
            // retry loop ends without a rethrown exception, so a failure leaves the scope to be
            // disposed without committing.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // nRetryAttempts is passed by ref to the ForceCheckAlive and
                // HandleCommunicationError helpers, so they can change how many iterations remain.
                // The loop ends on a successful create (break) or when the count reaches
                // MaxNumberOfRetryAttempts. If it ends the second way, the constructor returns
                // without LoadData having run.
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                {
                    try
                    {
                        // When the session is marked not alive and is not initializing, this
                        // iteration only runs the alive check, and the create is tried again on a
                        // later iteration.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
							// The contract data object is built locally. DoInspection is copied
							// only when the nullable argument has a value; with null, whatever
							// default the data object carries is sent to the server.
							var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo();
            				if (bDoInspection.HasValue)
							{
							    data.DoInspection = bDoInspection.Value;
							}
							// The server returns the created record, and LoadData assigns its OID,
							// the inspection flag and the glue dot list to this proxy.
							LoadData(GetChannel().CreateWithInitialData(data));
							// A successful round trip marks the service alive, so later calls skip
							// the alive check.
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {
                        // Any other exception is logged at Error level and rethrown unchanged,
                        // which ends construction and skips the transaction commit.
                        Logger.DoLog("GlueHandlingInfo(bool? bDoInspection): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Creates a new GlueHandlingInfo object on the server and fetches the instance.
        /// </summary>
        public GlueHandlingInfo(bool? bDoInspection, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            // Same create path as the obsolete constructor, but the base is bound to the supplied
            // session, so every SessionInstance reference below uses that session's channel, retry
            // limit and caches.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo(bDoInspection)");
            }
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
							// As above, DoInspection is sent only when bDoInspection has a value.
							var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo();
            				if (bDoInspection.HasValue)
							{
							    data.DoInspection = bDoInspection.Value;
							}
							// The created record from the session's channel is loaded through the
							// same LoadData path used for reloads and parent-supplied data.
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                    }
                    catch (global::System.Exception exc)
                    {
                        Logger.DoLog("GlueHandlingInfo(bool? bDoInspection, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Commit happens after the loop. It is also reached when the loop exhausted its
                // attempts without creating anything, as long as no exception was rethrown.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Deserialization runs without a constructor, so the session link, cache registration and
        /// parent links are restored here in that order.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the object to the session that the framework marks for deserialization; the
            // cache registration on the next lines depends on that session.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered in the static non-server cache under their
            // deserialized OID; other objects are not re-registered here.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent references are rebuilt last, after the session and cache entries exist.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates a new GlueHandlingInfo object on the server and fetches the instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueHandlingInfo()
        {
            // Unlike the bool? constructors, this path opens no transaction scope around the
            // create call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // Create() sends no initial data, so the server supplies every starting
                        // value, including DoInspection, and LoadData copies them in.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                }
                catch (global::System.Exception exc)
                {
                    Logger.DoLog("GlueHandlingInfo(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the GlueHandlingInfo class.
        /// </summary>
        public GlueHandlingInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            // Session-bound counterpart of the parameterless constructor: same retry loop and no
            // transaction scope, but using the supplied session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo()");
            }


            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The created record is loaded through the same LoadData path as the other
                        // constructors.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                }
                catch (global::System.Exception exc)
                {
                    Logger.DoLog("GlueHandlingInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Used when a parent already holds this record's data. The parent is set before loading,
        /// and the object is added to the parent's sub-object cache only after LoadData has
        /// assigned its OID.
        /// </summary>
        internal GlueHandlingInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            // This is the only constructor here that passes true as the second SetParent argument;
            // the other internal constructors pass false.
            SetParent(parent, true, true);
            
            LoadData(data);
            
			AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the previous constructor, but it also keeps the association id under which the
        /// parent holds this object. OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal GlueHandlingInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            SetParent(parent, false, true);
            
            LoadData(data);
            // _aid is set after LoadData, so it is already in place when the object is added to
            // the parent's cache on the next line.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a server create notification rather than from a data object. The
        /// base constructor receives the notification, and no call goes out to the server.
        /// </summary>
        internal GlueHandlingInfo(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.GlueHandlingInfo);
            // An embedded update notification is applied before the list exists. This works
            // because ProcessUpdateNotification only touches the flag and the custom hook, not
            // _fieldGlueDots.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list always starts empty here and is always tied to the glue dot association
            // with all five change events wired. This differs from LoadData, which leaves the
            // events unwired for resource objects.
            _fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
            _fieldGlueDots.ListAdding += OnGlueDotsAdding;
            _fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
            _fieldGlueDots.ListClearing += OnGlueDotsClearing;
            _fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
            _fieldGlueDots.ListMoving += OnGlueDotsMoving;
            
            // IsLoaded is set directly because the notification already supplied the state;
            // LoadData is not called on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty placeholder under a parent. No server data is read, so DoInspection
        /// keeps its default of true and the glue dot list starts empty.
        /// </summary>
        internal GlueHandlingInfo(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
            base(session)
        {
            SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.GlueHandlingInfo);
            _fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
            _fieldGlueDots.ListAdding += OnGlueDotsAdding;
            _fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
            _fieldGlueDots.ListClearing += OnGlueDotsClearing;
            _fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
            _fieldGlueDots.ListMoving += OnGlueDotsMoving;
            
            
            // The association id is stored before IsLoaded and cache registration, matching the
            // order of the data-based association constructor.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Usage
        
        /// <summary>
        /// Entry point for base-typed data. Data of any other contract type fails the as-cast and
        /// is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo x = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo;
            if (x != null)
            {
                LoadData(x);
            }
        }

        /// <summary>
        /// Central loader used by every constructor that receives data, by Reload and by
        /// LoadDataFromBase. It runs under LockObject so that concurrent loads do not interleave
        /// the list synchronization.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once; any later LoadData or Reload call returns
                // here without changing it.
                if (IsLoaded && IsResourceObject)
                    return;
                Logger.DoLog("Loading GlueHandlingInfo with OID: {0}", data.OID);
                
                // IsLoaded stays false while loading and is set true only at the end, so an
                // exception part-way through leaves the object marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary id. When the session has a mapping for it, the
                // mapped id replaces it in the data object itself. For example, data.OID -5 with
                // MapOids[-5] = 1234 gives this object OID 1234; a negative id without a mapping
                // is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                base.LoadData(data);
                // Registration uses the OID set just above, so the cache entry carries the mapped
                // id rather than the temporary one.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The flag is taken directly from the data; unlike the update-notification path,
                // no version check is applied.
                _fieldDoInspection = data.DoInspection;
                // The first load builds the list; every later load synchronizes the existing list
                // so that references held by callers stay valid.
                if (_fieldGlueDots == null)
                {
                    // A resource object gets a list with no association id and no change handlers,
                    // so edits to it are not forwarded to the server by this class.
                    if(IsResourceObject)
                        _fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, false, false);
                    else
                    {
                        _fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
                        _fieldGlueDots.ListAdding += OnGlueDotsAdding;
                        _fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
                        _fieldGlueDots.ListClearing += OnGlueDotsClearing;
                        _fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
                        _fieldGlueDots.ListMoving += OnGlueDotsMoving;
                    }
                    // A null GlueDots in the data leaves the new list empty. Otherwise each entry
                    // is resolved through GetOrCreateNonserver, which may return an existing
                    // instance, and appended in server order.
                    if (data.GlueDots != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot data2 in data.GlueDots)
                        {
                            GlueDot x = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, data2, _fieldGlueDots, AssociationId.GlueHandlingInfo_m_spGlueDots, false);
                            _fieldGlueDots.AddInternal(x);
                        }
                    }
                }
                else
                {
                    if (data.GlueDots != null)
                    {
                        // On reload, entries are rebuilt by position. An index present in
                        // newObjects reuses that GlueDot and refreshes it with LoadData; any other
                        // index is resolved through GetOrCreateNonserver. For example, with three
                        // server dots and newObjects = {1: dotB}, indexes 0 and 2 go through the
                        // helper and index 1 reuses dotB.
                        Dictionary<int, GlueDot> newObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldGlueDots, data.GlueDots);
                        // The capacity matches the server count, because exactly one entry is
                        // added per server dot.
                        List<GlueDot> existingList = new List<GlueDot>(data.GlueDots.Count);; 
                        int nIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot data3 in data.GlueDots)
                        {
                            GlueDot x2 = null;
                            if (newObjects.ContainsKey(nIndex))
                            {
                                x2 = newObjects[nIndex];
                                x2.LoadData(data3);
                            }
                            else
                            {
                                x2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, data3, _fieldGlueDots, AssociationId.GlueHandlingInfo_m_spGlueDots, false);
                            }
                            existingList.Add(x2);
                            nIndex++;   
                        }
                        // The rebuilt list, in server order, replaces the current contents in one
                        // SyncInternal call; an empty server list therefore empties the local
                        // list.
                        _fieldGlueDots.SyncInternal(existingList);
                    }
                    else
                    {
                        // A null glue dot collection from the server clears the local list, which
                        // is a different branch from an empty collection handled by SyncInternal.
                        _fieldGlueDots.ClearInternal();
                    }
                }
                // Resource objects are also put in the static cache, which OnDeserialization uses
                // again after serialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                
                UpdateObjectType(ObjectType.GlueHandlingInfo);
                
                // The completion hook runs while IsLoaded is still false, just before the object
                // is marked loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current record by OID, parent id and server object id and passes it to
        /// LoadData. For a resource object that is already loaded, LoadData returns early, so the
        /// fetched data is not applied.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo.Reload()");
            }
            
            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The reload call needs all three ids because this object is addressed
                        // through its parent and owning server object rather than on its own.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                }
                catch (global::System.Exception exc)
                {
                    Logger.DoLog("GlueHandlingInfo.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
    }
        
        /// <summary>
        /// Handlers for the list proxy's change events. Each one sends the matching channel call
        /// inside its own transaction scope and returns -1. A channel exception propagates out of
        /// the handler before Commit.
        /// </summary>
        private int OnGlueDotsAdding(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The added item's session is checked before its OID is sent to the server.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().GlueDotsAdd(OID, ParentId, ServerObjectId, ((GlueDot)args.Item).OID);
                transactionScope.Commit();
            }
            return nIndex;
        }
        
        private int OnGlueDotsRemoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The server identifies the item to remove by its position, looked up in the
                // current list while the removal is still pending.
                GetChannel().GlueDotsRemove(OID, ParentId, ServerObjectId, GlueDots.IndexOf((GlueDot)args.Item));
                transactionScope.Commit();
            }
            return nIndex;
        }
        
        private int OnGlueDotsClearing(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Clear sends no item data; the server empties the collection identified by the
                // three ids.
                GetChannel().GlueDotsClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return nIndex;
        }
        
        private int OnGlueDotsSwapping(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // For a swap, Value1 and Value2 are passed through exactly as the list proxy
                // supplied them.
                GetChannel().GlueDotsSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return nIndex;
        }

        private int OnGlueDotsMoving(object sender, ListChangeArgs args)
        {
            int nIndex = -1;
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // For a move, Value1 and Value2 are passed through unchanged; their meaning is set
                // by the list proxy that raises the event.
                GetChannel().GlueDotsMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return nIndex;
        }
        
        [Documentation("If true the vision system inspects the glue dots")]
        [System.ComponentModel.DefaultValue(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool DoInspection
        {
            get { return _fieldDoInspection; }
            set
            {
                // Writing the current value returns at once, with no server call, no rollback
                // entry and no transaction.
                if (_fieldDoInspection.Equals(value))
                {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Uses the same retry pattern as the constructors, with ForceCheckAlive or
                    // HandleCommunicationError able to change the remaining attempts through the
                    // ref counter.
                    for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
                    {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                           }    
                           else
                           {
                               // The server is updated first. If the call throws, neither the
                               // rollback entry nor the local field changes, so local state still
                               // matches the last confirmed value.
                               GetChannel().set_DoInspection(OID, ParentId, ServerObjectId, value);
                               // The old value is recorded under the DoInspection property id
                               // before the field is overwritten, so IUndo.Undo can restore it
                               // later. Changing true to false records true.
                               RollbackManager.Set(_fieldDoInspection, PropertyId.GlueHandlingInfo_DoInspection, this);
                               _fieldDoInspection = value;
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
                        catch (global::System.ServiceModel.CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                        }
                        catch (global::System.Exception exc)
                        {
                            Logger.DoLog("GlueHandlingInfo:bool DoInspection: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commit is reached only if no exception was rethrown. After exhausted retries
                    // the field keeps its old value, yet the scope still commits.
                    transactionScope.Commit();
                }
          }
        }
        
        [Documentation("Collection of all glue dots, which have to be applied.")]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("GlueDot", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        public ListProxy<GlueDot> GlueDots
        {
            // Returns the live list proxy, which is null until a constructor or LoadData has
            // created it. Edits made through it fire the OnGlueDots handlers above.
            get { return _fieldGlueDots; }
        }

        #endregion

        /// <summary>
        /// Tells the server that the association holding this object has changed, sending _aid as
        /// an int. Only the association-aware constructors set _aid; otherwise it keeps the value
        /// it already had.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo.OnUpdatedAssociation()");
            }

            for (int nRetryAttempts = 0; nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; nRetryAttempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // The call runs in the same alive-check and retry loop as the other
                        // channel calls, but without a transaction scope.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commExc, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException socketExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketExc, SessionInstance);
                }
                catch (global::System.Exception exc)
                {
                    Logger.DoLog("GlueHandlingInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// The channel is looked up again on every call by interface name and session, so all
		/// server calls in this class use whichever channel the session currently provides.
		/// </summary>
		private IGlueHandlingInfo GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IGlueHandlingInfo>("IGlueHandlingInfo", SessionInstance);
		}
		
		/// <summary>
		/// Exposes the same channel object that GetChannel returns through the explicit IProxy
		/// implementation.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
        
        /// <summary>
        /// Create notifications are routed by association id: those for the glue dot association go
        /// to the list, and all others go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            if (aid == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GlueHandlingInfo_m_spGlueDots)
            {
                _fieldGlueDots.ProcessCreateNotification(notificationCreate);
            }
            else
	        {
	            OnCustomProcessCreateNotification(notificationCreate);
	        }
        }
        
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The list gets the first chance to handle a sub-object deletion; the custom hook runs
            // only when the list reports it did not handle the OID, and its result becomes the
            // return value.
            if (_fieldGlueDots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet is handled on its own, so one notification can update several properties
            // in sequence.
            foreach (NotificationUpdatePacket data in notificationUpdate.Packets)
            {
                int nVersion = data.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = (PropertyId)data.PropertyId_Int;
                switch (propId)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection:
                    {
                        // The packet's version goes along with the value so that
                        // SetVersionAndUpdate can decide whether to apply it. The explicit bool
                        // cast throws InvalidCastException if NewValue is not a boxed bool.
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection, nVersion, ref _fieldDoInspection, (bool)data.NewValue);
                        break;
                    }
                    default:
                    {
                        // Property ids this class does not know go to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(data);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
        /// an exception is rethrown, and in that case it reports not found because the result is
        /// still null.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject objFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                objFoundObject = InternalFindObject(nOid);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("GlueHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GlueHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objFoundObject;
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep, which also
        /// searches the glue dot list deeply.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject objFoundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                objFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("GlueHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GlueHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objFoundObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check has to come first because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count logged here is the dictionary's total size, including any entries the
                // caller put in before this call.
                Logger.DoLog("GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is checked here because InternalGetChildSubObjects adds to the list
            // without checking it.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper for InternalFindServerObject, which does not compare this object's own
        /// id and searches only the glue dot list and the custom hook.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject objFoundObject = null;
            if ( Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                objFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objFoundObject != null)
                {
                    Logger.DoLog("GlueHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("GlueHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objFoundObject;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs false
        /// when an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bIsReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("GlueHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }
            return bIsReferenced;
        }
        #region Undo logic
        
        /// <summary>
        /// Only the first property of the operation is read. The DoInspection value is written
        /// straight back to the field, with no server call, transaction or retry, so the server is
        /// not told about the restored value here.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            switch (id)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueHandlingInfo_DoInspection:
                {
                    // The log shows both the current field value and the value being restored,
                    // before the swap below.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDoInspection + "] Orig Value = [" + value + "].", "Undo");
                    object temp = _fieldDoInspection;
                    _fieldDoInspection = (bool)value;
                    value = temp;
                    break;
                }
                default:
                {
                    // Property ids not listed here go to the custom undo hook, which returns the
                    // value to use.
                    value = OnCustomUndo(id, value);
                    break;
                }
            }
        }

        #endregion
        /// <summary>
        /// Search order: this object, then the contents of the glue dot list, then the list proxy
        /// itself, then the custom hook. The first match found is returned.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject objFoundObject = null;
                
                if(_fieldGlueDots != null)
                {
                  objFoundObject = ((InternalIObject)_fieldGlueDots).InternalFindObject(nOid);
                  if (objFoundObject != null)
                  {
                      return objFoundObject;
                  }
                  // The list proxy has an OID of its own, so asking for that id returns the list
                  // rather than an item in it.
                  if (((IObject)_fieldGlueDots).OID == nOid)
                  {
                        return _fieldGlueDots;
                  }
                }
		        objFoundObject = OnInternalFindObject(nOid);
                return objFoundObject;
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but the list is searched with its deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objFoundObject = null;

                if (OID == nOid)
                {
                    return this;
                }
                
                if(_fieldGlueDots != null)
                {
                  objFoundObject = ((InternalIObject)_fieldGlueDots).InternalFindObjectDeep(nOid);
                  if (objFoundObject != null)
                  {
                      return objFoundObject;
                  }
                  if (((IObject)_fieldGlueDots).OID == nOid)
                  {
                        return _fieldGlueDots;
                  }
                }
		        objFoundObject = OnInternalFindObjectDeep(nOid);
                return objFoundObject;
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// No self check here: the server object id is looked for only in the glue dot list and
        /// then in the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject objFoundObject = null;
                
                if(_fieldGlueDots != null)
                {
                  objFoundObject = ((InternalIObject)_fieldGlueDots).InternalFindServerObject(nServerObjectId);
                  if (objFoundObject != null)
                  {
                      return objFoundObject;
                  }
                }
		        objFoundObject = OnInternalFindServerObject(nServerObjectId);
                return objFoundObject;
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised before descending, so children are reported one level deeper. A call
        /// with level 2 passes 3 to the list and to the hook. Resource lists are not walked.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                
                if(_fieldGlueDots != null && !((IObject)_fieldGlueDots).IsResourceObject)
                {
                    ((InternalIObject)_fieldGlueDots).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
		       OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// This object is added before its children, so the result lists parents ahead of their
        /// sub-objects. The list is walked only when it is neither a resource nor a named object.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                
                if(_fieldGlueDots != null && !((IObject)_fieldGlueDots).IsResourceObject && !((IObject)_fieldGlueDots).IsNamedObject)
                {
                    ((InternalIObject)_fieldGlueDots).InternalGetChildSubObjects(childObjects);
                }
		       OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Uses the same order as InternalFindObject and returns true on the first match: this
        /// object, list contents, the list's own OID, then the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                
                if(_fieldGlueDots != null)
                {
                  if (((InternalIObject)_fieldGlueDots).InternalIsReferencedInHierarchy(nOid))
                  {
                      return true;
                  }
                  if (((IObject)_fieldGlueDots).OID == nOid)
                  {
                        return true;
                  }
                }
		        return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception e)
            {
                Logger.DoLog("GlueHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

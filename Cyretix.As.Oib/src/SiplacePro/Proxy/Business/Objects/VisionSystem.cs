/*
 * Client-side proxy for a VisionSystem object that the remote service owns, holding one reference
 * to a StaticVisionSystem. Public constructors ask the service to create the object and load the
 * returned data. Internal constructors build the proxy from data or notifications already received
 * under a parent. Each remote call uses the same pattern: lock LockObject, retry up to
 * MaxNumberOfRetryAttempts, probe liveness while the service is marked dead, pass communication
 * and socket errors to ReliableChannelHelper, and log and rethrow anything else. The reference is
 * kept as a cached proxy plus a Coupler holding its OID. The setter records the old value with
 * RollbackManager so Undo can restore it, and the lookup methods walk self, then the child, then
 * custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Serializable so the proxy can be persisted. After deserialization, IDeserializationCallback
    /// rebinds it to a session and re-registers it in caches, because those links are not restored
    /// by serialization itself.
    /// </summary>
    [System.Serializable]
    public sealed class VisionSystem : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Cached proxy of the referenced StaticVisionSystem. Default means "not resolved yet" or
        /// "cleared". LoadData resets it to default so the next getter read resolves it again from
        /// _fieldStaticVisionSystemId. The setter, Undo and update notifications overwrite it
        /// directly.
        /// </summary>
        private StaticVisionSystem _fieldStaticVisionSystem = default(StaticVisionSystem);
        
        /// <summary>
        /// Holds only the OID of the referenced StaticVisionSystem, set through SetOID. The getter
        /// uses IsLoaded to decide whether a cache lookup is possible and IsEmpty to decide whether
        /// to ask the server. The setter treats "not loaded and value null" as a no-op. The
        /// instance is readonly, so only its contents change.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStaticVisionSystemId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please us" +
            "e VisionSystem(ProxyArch.Session session) if you are connecting to more than one" +
            " adapter.")]
        public VisionSystem(StaticVisionSystem objStaticVisionSystem) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
            }
            // The creation runs inside a transaction scope. Commit is reached whenever the loop
            // ends, by break or by running out of attempts. Only a rethrown exception leaves the
            // scope through disposal without Commit.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int retryCount = 0;
                // The lock serializes this object's remote calls with LoadData, which takes the
                // same lock. Monitor locks are re-entrant, so the nested LoadData call on the same
                // thread does not block.
                lock (LockObject) {
                    // The loop ends on success through break, or once retryCount reaches
                    // MaxNumberOfRetryAttempts. Only the helper calls below change retryCount.
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // The service is only called when it is marked alive, or while the
                            // session is still initializing. During initialization, calls go
                            // through even if IsServiceAlive is false.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                // This does not call the service. The helper probes the connection
                                // and may advance retryCount, so a dead service uses up attempts instead
                                // of looping forever.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                // Fresh data contract carrying only the fields set below. The
                                // service fills in the rest, and the object it returns is what
                                // gets loaded.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem();
                                // With a null argument, StaticVisionSystem_Long keeps its default,
                                // so the object is created without a static vision system
                                // reference.
                                if ((objStaticVisionSystem != null)) {
                                    data.StaticVisionSystem_Long = objStaticVisionSystem.OID_Long;
                                }
                                // LoadData maps the server's reply into this proxy: OID, cache
                                // registration and the reference OID.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // A successful round trip marks the service alive again, so later
                                // calls skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            // Connection-level failures are handed to the helper, which updates
                            // retryCount and session state. The loop then tries again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            // Any other exception is logged and rethrown at once, with no retry.
                            // The surrounding transaction scope is then disposed without Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem): Got except" +
                                    "ion!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }
        
        /// <summary>
        /// Same creation flow as the obsolete overload, but bound to the given session through the
        /// base constructor. SessionInstance, the lock, the channel and the transaction scope all
        /// refer to that session.
        /// </summary>
        public VisionSystem(StaticVisionSystem objStaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
            }
            // The transaction scope belongs to the passed session, and Commit follows the same
            // rule: it runs when the loop ends without a rethrown exception.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int retryCount = 0;
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                // The helper probes the connection and may advance retryCount.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                // Only the StaticVisionSystem OID is preset. All other fields come
                                // from the service reply passed to LoadData.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem();
                                if ((objStaticVisionSystem != null)) {
                                    data.StaticVisionSystem_Long = objStaticVisionSystem.OID_Long;
                                }
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            // Connection-level failures go to the helper, which advances retryCount. The
                            // loop then tries again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            // Non-communication failures are not retried: they are logged with
                            // this overload's signature and rethrown.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem, ProxyArch.Se" +
                                    "ssion session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }
        
        /// <summary>
        /// Order matters here. The session must be set first, because the cache registration below
        /// goes through _session. Resource objects are put back into the static non-server cache
        /// under their OID, as LoadData does, and parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please us" +
            "e VisionSystem(ProxyArch.Session session) if you are connecting to more than one" +
            " adapter.")]
        public VisionSystem() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem()");
            }
            // Same retry pattern: attempts are bounded by MaxNumberOfRetryAttempts, and retryCount
            // advances only inside the helpers.
            int retryCount = 0;
            lock (LockObject) {
                while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            // Create() takes no initial data, so the reference OID that LoadData
                            // reads comes entirely from the service reply.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Logged and rethrown, which ends construction with an exception and
                        // leaves the object unusable to the caller.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Session-bound form of the empty creation. It uses the same retry loop with no
        /// transaction scope, and the channel is resolved from the given session.
        /// </summary>
        public VisionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem()");
            }
            int retryCount = 0;
            lock (LockObject) {
                while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            // The reply is loaded under the lock already held by this constructor.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps data the service has already delivered for a child of parent, so no remote call is
        /// made. The parent is set before LoadData, and the object joins the parent's sub-object
        /// cache only after its OID is known from the data.
        /// </summary>
        internal VisionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the data constructor, but it also stores the association id that
        /// OnUpdatedAssociation later sends to the service. SetParent gets false as its second
        /// argument here, unlike the plain data constructor.
        /// </summary>
        internal VisionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification instead of data. The base constructor
        /// receives the notification, the object type is set explicitly, and any embedded update
        /// packets are applied before the object is marked loaded and cached under the parent.
        /// </summary>
        internal VisionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystem);
            // Only applied when the notification carries an update. Otherwise the reference fields
            // keep their defaults until the getter resolves them.
            if ((notificationCreate.NotificationUpdate != default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate))) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a loaded proxy from a parent and an association id alone, with no data and no
        /// notification. The StaticVisionSystem reference stays unresolved until the getter fetches
        /// it.
        /// </summary>
        internal VisionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystem);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used through the base type. The `as` cast yields null for data of any other
        /// contract type, and such data is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem localData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem);
            if ((localData != default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase))) {
                LoadData(localData);
            }
        }
        
        /// <summary>
        /// Copies service data into the proxy. It fixes the OID, runs the base load, registers the
        /// object in the session caches, repoints the reference Coupler and drops the cached child
        /// proxy, then runs the completion hook and marks the object loaded. Everything runs under
        /// LockObject.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data) {
            lock (LockObject) {
                // A resource object that is already loaded is never reloaded. Later calls,
                // including those from Reload, return here without touching any state.
                if ((IsLoaded 
                            && IsResourceObject)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VisionSystem with OID: {0}", data.OID_Long);
                // IsLoaded stays false while loading. If a step below throws, the object remains
                // marked as not loaded.
                IsLoaded = false;
                // A negative OID that has an entry in MapOids is swapped for the mapped value
                // before use. For example, with data.OID_Long = -5 and MapOids[-5] = 1234, the
                // proxy and the data both end up with OID 1234. Negative OIDs without an entry are
                // kept as they are.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered under the final OID, so it must follow SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The Coupler now points at the reference the server reported. Clearing the cached
                // proxy forces the next getter read to resolve it from this OID rather than return
                // a stale object.
                _fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem_Long, SessionInstance);
                _fieldStaticVisionSystem = default(StaticVisionSystem);
                // Resource objects are also kept in the static non-server cache, matching the
                // re-registration done after deserialization.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystem);
                // The completion hook runs while IsLoaded is still false, so the hook sees the
                // object as mid-load.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Calls the server to get the most recent data for the object and loads this data
        /// in the proxy object.
        /// </summary>
        public override void Reload() {
            // Fetches fresh data by OID, parent id and server object id, then loads it. For a
            // resource object that is already loaded, LoadData returns early, so the fetched data
            // is discarded.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem.Reload()");
            }
            int retryCount = 0;
            lock (LockObject) {
                while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            // The retry loop repeats this fetch if the channel fails. Each
                            // successful attempt's data is loaded once before breaking.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Lazily resolved reference. The getter tries the session cache by the stored OID first
        /// and asks the server only when that yields nothing. The setter writes through to the
        /// server inside a transaction and records the old value for rollback.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public StaticVisionSystem StaticVisionSystem {
            get {
                int retryCount = 0;
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                // Resolution only happens while the cached proxy is empty. Once
                                // set, the field is returned without any cache or server access.
                                if ((_fieldStaticVisionSystem == default(StaticVisionSystem))) {
                                    // GetSubObject is only tried when the Coupler holds a loaded
                                    // OID.
                                    if (_fieldStaticVisionSystemId.IsLoaded) {
                                        _fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID, true);
                                    }
                                    // The server is asked when no OID is known, or when the cache
                                    // had no proxy for it.
                                    if ((_fieldStaticVisionSystemId.IsEmpty 
                                                || (_fieldStaticVisionSystem == default(StaticVisionSystem)))) {
                                        // The server call is made here, and a successful reply
                                        // marks the service alive.
                                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem data = GetChannel().get_StaticVisionSystemNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // A null reply means there is no reference. The field
                                        // stays null, the Coupler is left unchanged, and the
                                        // getter returns null.
                                        if ((data != default(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase))) {
                                            _fieldStaticVisionSystemId.SetOID(data.OID_Long, SessionInstance);
                                            // Reuses an existing proxy for this data in the
                                            // session, or creates one parented to this object.
                                            _fieldStaticVisionSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem, StaticVisionSystem>(SessionInstance, data, this, ServerParentNamed);
                                        }
                                    }
                                }
                                // The loop ends after one pass even when nothing was found, so a
                                // missing reference is not retried. If all attempts fail instead,
                                // the getter returns whatever the field holds, possibly null.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception" +
                                    "!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return _fieldStaticVisionSystem;
            }
            set {
                // Two no-op cases: the new value equals the current cached proxy, or the value is
                // null while the Coupler has no loaded OID. For example, clearing a reference that
                // was never read or set sends nothing to the server.
                if ((((_fieldStaticVisionSystem != default(StaticVisionSystem)) 
                                && _fieldStaticVisionSystem.Equals(value)) 
                            || ((_fieldStaticVisionSystemId.IsLoaded == false) 
                            && (value == default(StaticVisionSystem))))) {
                    return;
                }
                // Called before any remote call is made.
                ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retryCount = 0;
                    lock (LockObject) {
                        while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else {
                                    if ((value != default(StaticVisionSystem))) {
                                        // For an object with a negative OID and ServerObjectId 0,
                                        // the value's ServerObjectId is sent in place of this
                                        // object's own. Otherwise this object's ServerObjectId is
                                        // used.
                                        if (((OID_Long < 0) 
                                                    && (ServerObjectId == 0))) {
                                            GetChannel().set_StaticVisionSystemRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                                        }
                                        else {
                                            GetChannel().set_StaticVisionSystemRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        }
                                        // Order: first the server call, then the Coupler, then
                                        // RollbackManager records the still-current proxy, and
                                        // only then the field is overwritten. Undo therefore
                                        // receives the previous reference as its value.
                                        _fieldStaticVisionSystemId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldStaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystem_StaticVisionSystem, this);
                                        _fieldStaticVisionSystem = value;
                                    }
                                    else {
                                        // Clearing sends null to the server and sets the Coupler's
                                        // OID to 0.
                                        GetChannel().set_StaticVisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        _fieldStaticVisionSystemId.SetOID(0L, SessionInstance);
                                        // The old proxy is recorded for rollback before it is
                                        // removed from the named server parent and before the
                                        // field is cleared, because both steps need the old
                                        // reference.
                                        RollbackManager.Set(_fieldStaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystem_StaticVisionSystem, this);
                                        if ((ServerParentNamed != null)) {
                                            ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
                                        }
                                        _fieldStaticVisionSystem = default(StaticVisionSystem);
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException cex) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception" +
                                        "!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the same rule as in the constructors: it is reached when the
                    // loop ends without a rethrown exception, including when attempts run out.
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Tells the service that this object's association changed. The stored association id is
        /// sent as an int, so it only means something for objects built with an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem.OnUpdatedAssociation()");
            }
            int retryCount = 0;
            lock (LockObject) {
                while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(_aid)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// The channel is looked up from SessionManager by contract name and session on every call,
        /// not stored on the object. Each retry attempt therefore gets whatever channel the session
        /// currently holds.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVisionSystem GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVisionSystem>("IVisionSystem", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same session-bound service channel that this class uses internally.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// All create handling is delegated to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Returns the custom hook's answer as is. This class has no own logic for deleted
        /// sub-objects.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Each packet carries its own version. Packets with property id 940 are applied to the
        /// StaticVisionSystem reference through SetVersionAndUpdateReference, which receives the
        /// field by ref together with the Coupler and the new OID. Every other packet goes to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int _versionPacket = updatePacket.Version;
                if ((updatePacket.PropertyId_Int == 940)) {
                    SetVersionAndUpdateReference< StaticVisionSystem >(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystem_StaticVisionSystem, _versionPacket, ref this._fieldStaticVisionSystem, _fieldStaticVisionSystemId, ((long)(updatePacket.NewValue)));
                    continue;
                }
                OnCustomProcessUpdateNotification(updatePacket);
            }
        }
        
        /// <summary>
        /// Obsolete int overload: it widens the OID to long and forwards. The other int overloads
        /// in this class follow the same pattern.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome on every
        /// exit; after an exception, foundObject is still null, so it is logged as not found before
        /// the exception propagates.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same wrapper as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// The null check sits outside the try, so the finally block can always read
        /// dictServerObjects.Count safely. That count logs the dictionary's total size, which
        /// includes entries the caller added before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((null == dictServerObjects)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Public wrapper that validates the list and logs failures of InternalGetChildSubObjects
        /// before rethrowing.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((null == childObjects)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-based logging as
        /// FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// result starts false, so after an exception the finally block logs false before the
        /// exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool result = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting VisionSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }
        
        /// <summary>
        /// Only the first entry of the operation is read. For the StaticVisionSystem property, the
        /// current proxy is detached and the recorded one is put back into the field and
        /// re-attached as this object's child. Any other property id goes to OnCustomUndo. The
        /// Coupler OID is not changed here.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty o = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = o.Id;
            System.Object value = o.Value;
            if ((id == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystem_StaticVisionSystem)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((((((("Object [" + ObjectTypeName) 
                                + ("] OID [" + (OID_Long + "] PropertyId [")))
                            + (id.ToString() + ("] Value ] [" + _fieldStaticVisionSystem)))
                        + "] Orig Value = [") 
                        + (value != null ? value.ToString() : null)) 
                        + "].")), "Undo");
                // The current child is only detached when it differs by reference from the
                // restored one. This avoids clearing the parent and cache entry of the object that
                // is about to be put back.
                if (((_fieldStaticVisionSystem != default(StaticVisionSystem)) 
                            && !ReferenceEquals(_fieldStaticVisionSystem, value))) {
                    _fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                }
                StaticVisionSystem oldValue = _fieldStaticVisionSystem;
                this._fieldStaticVisionSystem = ((StaticVisionSystem)(value));
                // A restored non-null proxy gets this object as its parent again and rejoins its
                // sub-object cache. A restored null just leaves the field empty.
                if ((_fieldStaticVisionSystem != default(StaticVisionSystem))) {
                    _fieldStaticVisionSystem.SetParent(this, false, true);
                    _fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
                }
                value = oldValue;
                return ;
            }
            value = OnCustomUndo(id, value);
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Search order: this object by OID, then the referenced child by OID, then the child's own
        /// subtree, then the custom hook. The first match wins, and null means nothing matched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if ((_fieldStaticVisionSystem != default(StaticVisionSystem))) {
                    if ((_fieldStaticVisionSystem.OID_Long == nOid)) {
                        return _fieldStaticVisionSystem;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalFindObject(nOid);
                    if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but the recursion into the child uses its deep search.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if ((OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldStaticVisionSystem != default(StaticVisionSystem))) {
                    if ((_fieldStaticVisionSystem.OID_Long == nOid)) {
                        return _fieldStaticVisionSystem;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalFindObjectDeep(nOid);
                    if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// This object is never matched here. Only the child's subtree and the custom hook are
        /// searched for the server object id.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if ((_fieldStaticVisionSystem != default(StaticVisionSystem))) {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject))) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised by one before descending. For example, a call with 2 passes 3 both
        /// to the child and to the hook. Resource-object children are skipped, so their server
        /// objects are not collected through this path.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldStaticVisionSystem != default(StaticVisionSystem)) 
                            && !_fieldStaticVisionSystem.IsResourceObject)) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets all objects beneath this object including itself. This method returns
        /// all objects in the hierarchy beneath this object till resource objects or
        /// named objects are encountered. Only non server objects are returned.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // Adding this object before recursing puts parents ahead of their descendants in
                // the list.
                childObjects.Add(this);
                if (((_fieldStaticVisionSystem != default(StaticVisionSystem)) 
                            && (!_fieldStaticVisionSystem.IsResourceObject && !_fieldStaticVisionSystem.IsNamedObject))) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns true if the OID is this object's, the child's, or referenced anywhere in the
        /// child's hierarchy. Otherwise the custom hook decides. With no child, only the own OID
        /// check and the hook apply.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return true;
                }
                if ((_fieldStaticVisionSystem != default(StaticVisionSystem))) {
                    if ((_fieldStaticVisionSystem.OID_Long == nOid)) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticVisionSystem)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VisionSystem.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

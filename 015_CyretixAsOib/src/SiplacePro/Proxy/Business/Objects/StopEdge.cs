/*
 * Client-side proxy for a stop-edge object held by a remote service. It keeps a local copy of an
 * integer sub id and a list of stopper-info proxies, and forwards edits to the service through a
 * channel fetched per call. Public constructors ask the service to create the object and pass the
 * returned data to LoadData. Internal constructors build the proxy under a parent from data, a
 * creation notification or an association id. Remote calls run under the object's lock, most
 * inside a retry loop that checks service liveness first. Stopper-list edits reach the service
 * through list event handlers, while incoming notifications only change local state.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Class StopEdge
    /// </summary>
    [System.Serializable()]
    public sealed class StopEdge : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Local copy of SubID, written by LoadData, by update notifications and by Undo. The
        /// getter returns it without a service call, and the setter overwrites it only after the
        /// service has accepted the new value.
        /// </summary>
        private int _fieldSubID;
        /// <summary>
        /// Stopper-info list proxy. It stays null until LoadData or one of the parent-based
        /// internal constructors creates it, which is why the lookup and traversal methods below
        /// test it for null. Whether its change events are wired to the service depends on which
        /// path created it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo> _fieldStopperInfos;
        
        /// <summary>
        /// StopEdge constructor
        /// </summary>
        /// <param name="nSubID">Creates object based upon integer value</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StopEdge(System.Nullable<int> nSubID) {
            // No session is passed to the base constructor here, so SessionInstance below is
            // whatever the base class provides without one. The transaction, the retry loop and
            // the channel all go through that session.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("StopEdge")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge(nSubID)");
                }
                // The create call runs inside a transaction scope. Commit is reached only when the
                // retry loop ends without an exception escaping. If an error is rethrown, the
                // scope is disposed without Commit having run.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // The counter is never incremented in this method. It advances only through
                    // the ref parameter of ForceCheckAlive and HandleCommunicationError, and the
                    // loop stops when it reaches the session's MaxNumberOfRetryAttempts or when
                    // the create succeeds.
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                // If the session is marked not alive and is not initializing, the
                                // liveness check runs and the loop restarts without attempting the
                                // create. During initialization the create is attempted even while
                                // the service is marked not alive.
                                if ((SessionInstance.IsServiceAlive == false)
                                             && (SessionInstance.IsInitializing == false)) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                // The contract data object carries the initial values sent to the
                                // service. SubID is copied only when nSubID has a value. For
                                // example, nSubID = 4 sends SubID 4, while nSubID = null sends
                                // whatever a freshly constructed contract object holds.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge __argument = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge();
                                if (nSubID.HasValue) {
                                    __argument.SubID = nSubID.Value;
                                }
                                // The service creates the object and returns its data, and
                                // LoadData copies the OID, SubID and stopper list into this proxy.
                                // Marking the service alive afterwards lets later calls skip the
                                // liveness check.
                                LoadData(GetChannel().CreateWithInitialData(__argument));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException eObj) {
                                // Communication and socket failures go to HandleCommunicationError
                                // with the retry counter by reference. The loop then tries again
                                // while the counter is still below the session's maximum.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eObj) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // Any other exception is logged at error level and rethrown
                                // unchanged. Only the two network exception types above are
                                // retried.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge(int? nSubID): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// StopEdge constructor
        /// </summary>
        /// <param name="nSubID">Creates object based upon integer value</param>
        /// <param name="session">Session instance for the new object.</param>
        public StopEdge(System.Nullable<int> nSubID, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same flow as the session-less overload with nSubID. The difference is that the given
            // session goes to the base constructor, so SessionInstance, the channel lookup, the
            // retry limit and the transaction all belong to that session.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("StopEdge")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge(nSubID)");
                }
                // Commit follows the retry loop, so it runs only if no exception escaped the loop.
                // If the create fails with a non-network error, the scope is disposed uncommitted.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                // A dead, non-initializing session triggers ForceCheckAlive and a
                                // fresh loop pass before any create is attempted.
                                if ((SessionInstance.IsServiceAlive == false)
                                             && (SessionInstance.IsInitializing == false)) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge __argument = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge();
                                // SubID is copied only when a value is given. A null nSubID leaves
                                // the contract object's default in place.
                                if (nSubID.HasValue) {
                                    __argument.SubID = nSubID.Value;
                                }
                                // LoadData runs inside the loop and under the same lock, so a
                                // failure inside LoadData that is not a network exception is
                                // logged and rethrown by the last catch.
                                LoadData(GetChannel().CreateWithInitialData(__argument));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException eObj) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eObj) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge(int? nSubID, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Restores runtime links after binary deserialization. The session used for
        /// deserialization is attached first, because the cache registration that follows reads
        /// _session. A resource object is then re-registered in the session's static cache under
        /// its OID, and finally the parent links are restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// StopEdge constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StopEdge() {
            // Unlike the overloads that take nSubID, this one opens no transaction scope and calls
            // Create without initial data. The service therefore chooses every initial value,
            // including SubID.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("StopEdge()")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                    // The retry limit comes from the base-supplied session. The counter changes
                    // only through the ref calls in the liveness check and the network error
                    // handler.
                    while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false)
                                         && (SessionInstance.IsInitializing == false)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // return is used instead of break because nothing follows the loop, so
                            // a successful create leaves the constructor directly.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (System.ServiceModel.CommunicationException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// StopEdge constructor
        /// </summary>
        /// <param name="session">Session instance for the new object.</param>
        public StopEdge(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same as the parameterless overload, but bound to the given session passed to the
            // base constructor. No transaction scope is opened around the create.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("StopEdge(ProxyArch.Session session)")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                    while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // While the session is initializing, the create is attempted even if
                            // the service is marked not alive. Otherwise a dead service is probed
                            // first and the loop restarts.
                            if ((SessionInstance.IsServiceAlive == false)
                                         && (SessionInstance.IsInitializing == false)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // The returned data is copied in by LoadData, which also creates the
                            // stopper list with its change handlers unless the object is a
                            // resource object.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (System.ServiceModel.CommunicationException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps data already received for a child of parent. The parent is set before LoadData
        /// runs, and registration in the parent's sub-object cache comes last, after the OID and
        /// stopper list have been loaded. No service call is made.
        /// </summary>
        internal StopEdge(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Variant for an object reached through an association. SetParent gets false instead of
        /// true as its second argument, and aid is kept in _aid so that OnUpdatedAssociation can
        /// report it later.
        /// </summary>
        internal StopEdge(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a creation notification without any service call. An embedded
        /// update is applied before the stopper list exists. That works because
        /// ProcessUpdateNotification touches only _fieldSubID or the custom hook. The list is then
        /// created empty with all five change handlers wired.
        /// </summary>
        internal StopEdge(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StopEdge);
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Binds the list to this owner and to the stopper association id. Its adding,
            // removing, clearing, swapping and moving events go to the handlers below, which
            // forward each edit to the service.
            _fieldStopperInfos = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StopEdge_m_spStopperInfos, false, false);
            _fieldStopperInfos.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosAdding);
            _fieldStopperInfos.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosRemoving);
            _fieldStopperInfos.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosClearing);
            _fieldStopperInfos.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosSwapping);
            _fieldStopperInfos.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosMoving);
            // IsLoaded is set without a load from the service. A later LoadData on a non-resource
            // object still runs, because the early return applies only to resource objects.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty, already-loaded proxy for an association under parent without
        /// contacting the service. SubID stays 0 until data or an update notification arrives. The
        /// list is created with handlers exactly as in the notification constructor.
        /// </summary>
        internal StopEdge(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StopEdge);
            _fieldStopperInfos = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StopEdge_m_spStopperInfos, false, false);
            _fieldStopperInfos.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosAdding);
            _fieldStopperInfos.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosRemoving);
            _fieldStopperInfos.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosClearing);
            _fieldStopperInfos.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosSwapping);
            _fieldStopperInfos.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosMoving);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for callers holding base-typed data. Data of any other type, or null, is
        /// ignored silently rather than raising an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge stopEdgeData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge;
            if (stopEdgeData != null) {
                LoadData(stopEdgeData);
            }
        }
        
        /// <summary>
        /// Copies service data into this proxy under the lock. An already-loaded resource object is
        /// left untouched, so repeated loads or a Reload do not change it. IsLoaded is false for
        /// the rest of the method and becomes true only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data) {
            lock (LockObject) {
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StopEdge with OID: {0}", data.OID_Long);
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value, and
                // the data object itself is changed as well. For example, an incoming OID of -7
                // with MapOids[-7] = 1520 gives this proxy OID 1520. A negative OID without a
                // mapping is kept as it is.
                if ((data.OID_Long < 0L) && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration as a newly created non-server object happens right after SetOid and
                // before the stopper list is filled, so it uses the final, possibly remapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldSubID = data.SubID;
                // First load: the list does not exist yet, so it is created here and filled from
                // the data in the order received.
                if (_fieldStopperInfos == null) {
                    if (IsResourceObject) {
                        // For resource objects the list has no association id and no change
                        // handlers. Edits made to it are therefore not forwarded to the service by
                        // this class.
                        _fieldStopperInfos = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, false, false);
                    }
                    else {
                        _fieldStopperInfos = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StopEdge_m_spStopperInfos, false, false);
                        _fieldStopperInfos.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosAdding);
                        _fieldStopperInfos.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosRemoving);
                        _fieldStopperInfos.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosClearing);
                        _fieldStopperInfos.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosSwapping);
                        _fieldStopperInfos.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnStopperInfosMoving);
                    }
                    // If StopperInfos in the data is null, the new list stays empty. Otherwise
                    // each item is looked up or created by GetOrCreateNonserver and appended with
                    // -1L as AddInternal's second argument, keeping the incoming order.
                    if (data.StopperInfos != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo stopperInfoData in data.StopperInfos) {
                            StopperInfo stopperInfo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, stopperInfoData, _fieldStopperInfos, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StopEdge_m_spStopperInfos, false);
                            _fieldStopperInfos.AddInternal(stopperInfo, -1L);
                        }
                    }
                }
                else if (data.StopperInfos != null) {
                    // Later loads reconcile the existing list instead of rebuilding it. The
                    // returned dictionary maps incoming positions to proxies that already exist,
                    // and those proxies keep their identity and are reloaded. For example, three
                    // incoming items with keys 0 and 2 in the dictionary reuse two proxies and
                    // create one for position 1.
                    System.Collections.Generic.Dictionary<long, StopperInfo> existingObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(_fieldStopperInfos, data.StopperInfos);
                    // Pre-sized to the incoming count because exactly one proxy is added for each
                    // incoming item.
                    System.Collections.Generic.List<StopperInfo> newItems = new System.Collections.Generic.List<StopperInfo>(data.StopperInfos.Count);
                    // nIndex is the position in data.StopperInfos. It must advance for every item,
                    // reused or new, to stay aligned with the dictionary keys.
                    int nIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo stopperInfoData in data.StopperInfos) {
                        StopperInfo stopperInfo = null;
                        if (existingObjects.ContainsKey(nIndex)) {
                            stopperInfo = existingObjects[nIndex];
                            stopperInfo.LoadData(stopperInfoData);
                        }
                        else {
                            stopperInfo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, stopperInfoData, _fieldStopperInfos, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StopEdge_m_spStopperInfos, false);
                        }
                        newItems.Add(stopperInfo);
                        nIndex++;
                    }
                    // SyncInternal receives the complete new sequence, so after it runs the list
                    // matches the incoming data in both membership and order.
                    _fieldStopperInfos.SyncInternal(newItems);
                }
                else {
                    // An existing list that receives null StopperInfos is emptied. On the
                    // first-load path, null instead leaves a newly created list empty.
                    _fieldStopperInfos.ClearInternal();
                }
                if (IsResourceObject) {
                    // Resource objects are also registered in the static non-server cache, the
                    // same cache OnDeserialization restores.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StopEdge);
                // The object type and the completion hook are handled before IsLoaded becomes
                // true, so OnLoadDataComplete still runs while IsLoaded is false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches fresh data for this object, identified by its OID, parent id and server object
        /// id, and passes it through LoadData. For an already-loaded resource object LoadData
        /// returns early, so the fetched data is not applied.
        /// </summary>
        public override void Reload() {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge.Reload()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                    while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false)
                                         && (SessionInstance.IsInitializing == false)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // Fetching and loading happen in the same try block, so a non-network
                            // exception from either is logged and rethrown. No transaction scope
                            // is opened for a reload.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (System.ServiceModel.CommunicationException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Forwards an addition to the service using the item's OID, after
        /// ValidateObjectSessionInstances has examined the item. The return value is always -1L.
        /// There is no retry loop here, so network exceptions propagate to the list that raised the
        /// event, and Commit is then skipped.
        /// </summary>
        private long OnStopperInfosAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnStopperInfosAdding")) {
                long nResult = -1L;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        GetChannel().StopperInfosAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((StopperInfo)args.Item).OID_Long);
                    }
                    transaction.Commit();
                }
                return nResult;
            }
        }
        
        /// <summary>
        /// Forwards a removal to the service under a transaction scope. The return value is always
        /// -1L, and any exception from the service call propagates without retry.
        /// </summary>
        private long OnStopperInfosRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnStopperInfosRemoving")) {
                long nResult = -1L;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        // The service receives the position, not the OID. The index is read from
                        // StopperInfos when the event fires, so it depends on the item still being
                        // in the list at that moment.
                        GetChannel().StopperInfosRemove_Long(OID_Long, ParentId_Long, ServerObjectId, StopperInfos.IndexOf((StopperInfo)args.Item));
                    }
                    transaction.Commit();
                }
                return nResult;
            }
        }
        
        /// <summary>
        /// Forwards a clear to the service using only the owner's identifiers; the event arguments
        /// are not read. The return value is always -1L.
        /// </summary>
        private long OnStopperInfosClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnStopperInfosClearing")) {
                long nResult = -1L;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().StopperInfosClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transaction.Commit();
                }
                return nResult;
            }
        }
        
        /// <summary>
        /// Forwards a swap. Value1 and Value2 go to the service unchanged as the two positions, and
        /// this handler does no range checking of its own. The return value is always -1L.
        /// </summary>
        private long OnStopperInfosSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnStopperInfosSwapping")) {
                long nResult = -1L;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().StopperInfosSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return nResult;
            }
        }
        
        /// <summary>
        /// Forwards a move. Value1 and Value2 go unchanged to the service's move call inside a
        /// transaction scope, and the return value is always -1L.
        /// </summary>
        private long OnStopperInfosMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnStopperInfosMoving")) {
                long nResult = -1L;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().StopperInfosMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transaction.Commit();
                }
                return nResult;
            }
        }
        
        /// <summary>
        /// Reads return the local copy with no service call. Writes go to the service first and are
        /// recorded for rollback.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SubID {
            get {
                return _fieldSubID;
            }
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int SubID")) {
                    // Assigning the current value returns before any transaction or service call,
                    // so a no-op records no rollback entry.
                    if (_fieldSubID.Equals(value)) {
                        return;
                    }
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryCount = 0;
                        lock (LockObject) {
                            while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false)
                                                 && (SessionInstance.IsInitializing == false)) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }
                                    // The order is required. The service is updated first, then
                                    // the old value is recorded with RollbackManager, and only
                                    // then does the field change. If the service call throws,
                                    // neither the rollback entry nor the local value changes. Undo
                                    // later restores the value recorded here.
                                    GetChannel().set_SubID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSubID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopEdge_SubID, this);
                                    _fieldSubID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge:int SubID: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the list proxy itself. Changes made through it are pushed to the service by the
        /// handlers wired when the list was created, except on resource objects, whose list has no
        /// handlers.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the positions of all stop edges in the placing areaNote: At least one stopper at position 0.0 must always be in the collection.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StopperInfo", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopperInfoCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StopperInfo> StopperInfos {
            get {
                return _fieldStopperInfos;
            }
        }
        
        /// <summary>
        /// This value has no local field. Every read and write is a service call, with no rollback
        /// entry and no handling in ProcessUpdateNotification.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double DefaultPositionX {
            get {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double DefaultPositionX")) {
                    double result = 0d;
                    int nRetryCount = 0;
                    // Without a session the getter skips the service and returns 0. The same 0 is
                    // returned if the loop ends without a successful call and without an
                    // exception.
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false)
                                                 && (SessionInstance.IsInitializing == false)) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }
                                    result = GetChannel().get_DefaultPositionX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            // The setter has no equality check, so assigning the same value still calls the
            // service. Nothing is recorded for Undo.
            set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double DefaultPositionX")) {
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int nRetryCount = 0;
                        lock (LockObject) {
                            while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false)
                                                 && (SessionInstance.IsInitializing == false)) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue;
                                    }
                                    // Only the service is updated; there is no local copy to
                                    // change afterwards.
                                    GetChannel().set_DefaultPositionX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException eObj) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports to the service that the association stored in _aid changed. It passes
        /// ServerObjectId, ParentId_Long, ServerObjectId again, and _aid cast to int. The call uses
        /// the same liveness-checked retry loop but no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge.OnUpdatedAssociation()");
                }
                int nRetryCount = 0;
                lock (LockObject) {
                    while ((nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false)
                                         && (SessionInstance.IsInitializing == false)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue;
                            }
                            // _aid is set only by the two internal constructors that take an
                            // association id; otherwise it holds whatever the base class left
                            // there.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (System.ServiceModel.CommunicationException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eObj) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, eObj, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The channel is fetched from SessionManager on every call, keyed by the contract name and
        /// SessionInstance. Every remote call in this class goes through this lookup.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStopEdge GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStopEdge>("IStopEdge", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel through the IProxy interface, with no separate state.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // Creation notifications whose AID_Int equals 265 go to the stopper list. Any other
            // value goes to the custom hook, so the list never sees notifications for other
            // associations.
            if (notificationCreate.AID_Int == 265) {
                _fieldStopperInfos.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // The stopper list gets the first chance to handle a deletion. The custom hook is
            // asked only when the list reports that it did not handle it.
            if (_fieldStopperInfos.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Packets are applied in order. A PropertyId_Int of 839 sets _fieldSubID through
            // SetVersionAndUpdate together with the packet's version, and every other id goes to
            // the custom hook. No service call and no rollback entry is made for these changes.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nVersion = packet.Version;
                if (packet.PropertyId_Int == 839) {
                    this.SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopEdge_SubID, nVersion, ref _fieldSubID, (int)packet.NewValue);
                }
                else {
                    OnCustomProcessUpdateNotification(packet);
                }
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // The int overload widens to long and delegates, so both overloads share one
            // implementation.
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject. The outcome is logged in the finally block
        /// whether the object was found or not, and exceptions are logged and rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                foundObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (foundObject != null) {
                    // This log call is not gated by IsDebugEnabled, unlike the starting message
                    // above.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, run inside a named logging scope. Results
        /// and failures are reported the same way as in FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try {
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    if (foundObject != null) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return foundObject;
            }
        }
        
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // A null dictionary is rejected before any traversal or logging.
                if (dictServerObjects == null) {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // The count logged here is the dictionary's total size afterwards, including
                    // any entries it held before the call.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Rejects a null list, then collects this object and its sub-objects through
        /// InternalGetChildSubObjects. Exceptions are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The lookup result is logged in the
        /// finally block.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// The result is logged in the finally block. bResult is still false there if the internal
        /// call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool bResult = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopEdge[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
                }
                return bResult;
            }
        }
        
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first entry of the operation is read, so each undo operation is handled as
            // a single property change.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            // A SubID entry restores the field locally without contacting the service, after
            // logging both the current and the recorded value. Every other property id goes to
            // OnCustomUndo.
            if (propertyId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopEdge_SubID) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSubID.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                _fieldSubID = (int)value;
                return;
            }
            OnCustomUndo(propertyId, value);
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Search order: this object, then the list proxy itself, then the list's contents, then
        /// the custom hook. The first match wins, so an OID held by more than one object resolves
        /// to the earliest in this order.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (_fieldStopperInfos != null) {
                    if (_fieldStopperInfos.OID_Long == nOid) {
                        return _fieldStopperInfos;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalFindObject(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same order as InternalFindObject, but the list is searched with its deep variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (OID_Long == nOid) {
                    return this;
                }
                if (_fieldStopperInfos != null) {
                    if (_fieldStopperInfos.OID_Long == nOid) {
                        return _fieldStopperInfos;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalFindObjectDeep(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Compares neither this object's own OID nor the list's OID. It only asks the list and
        /// then the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (_fieldStopperInfos != null) {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised before descending, so children see the parent's level plus
                // one. For example, a call with level 2 passes 3 both to the list and to the hook.
                // The change is local because the parameter is passed by value.
                nHierarchyLevel++;
                // The list is skipped when it is a resource object, but the custom hook below runs
                // in every case.
                if ((_fieldStopperInfos != null) && !_fieldStopperInfos.IsResourceObject) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This object is added before its children, so the collected list comes out parent
                // first. The stopper list is skipped when it is a resource or named object.
                childObjects.Add(this);
                if ((_fieldStopperInfos != null) && !_fieldStopperInfos.IsResourceObject && !_fieldStopperInfos.IsNamedObject) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true as soon as nOid matches this object, the list proxy or anything inside the
        /// list, checked in that order, and otherwise defers to the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }
                if (_fieldStopperInfos != null) {
                    if (_fieldStopperInfos.OID_Long == nOid) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStopperInfos).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopEdge.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

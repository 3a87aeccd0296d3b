/*
 * Client-side proxy for a line-topology object that lives in a remote service: each instance
 * mirrors the service's data and forwards reads and edits through a channel it looks up from the
 * session on every call. Data arrives through LoadData, whether from a Create or Reload call, from
 * contract data passed in by a parent, or from create and update notifications, and LoadData
 * builds or resynchronises the line-section collection. On non-resource objects, edits to that
 * collection raise list events whose handlers send the matching add, remove, clear, swap or move
 * call to the service inside a transaction scope. Remote calls share one retry pattern held under
 * the object's lock. The find and child-walk methods visit this object, then its collection, then
 * the custom hooks, in that order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Serializable. After the object graph is read back, OnDeserialization re-attaches the
    /// instance to a session, to the static cache if it is a resource object, and to its parents.
    /// </summary>
    [global::System.SerializableAttribute()]
    public sealed class LineTopology : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Line-section collection. It stays null until LoadData or one of the aid or notification
        /// constructors creates it, which is why the find and child-walk methods check it for null.
        /// For resource objects LoadData builds it without an association id or change handlers, so
        /// edits to that list send nothing to the service from this class.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection> _fieldLineSections;
        
        /// <summary>
        /// The session is set first because the cache registration below reads _session. Parent
        /// links are restored last, after any registration.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the static non-server cache, keyed by OID_Long. A
            // null session skips the registration, but SetParentsAfterDeserialization still runs.
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates a new object on the service and loads the data it returns. No session is passed
        /// to the base here, so every call below relies on SessionInstance as the base class
        /// provides it.
        /// </summary>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use LineTopolog" +
            "y(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LineTopology() {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LineTopology()")) {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology()");
                }
                // nTryCount is changed only by the helper calls that take it by ref. The loop
                // therefore ends either through a successful return or when those helpers bring it
                // to MaxNumberOfRetryAttempts.
                int nTryCount = 0;
                // The lock is held for the whole retry loop, including the alive checks. Other
                // locked calls on this instance wait until creation succeeds or the retries run
                // out.
                lock (LockObject) {
                    while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // When the service is flagged dead and the session is not
                            // initializing, this pass only probes the connection instead of
                            // calling. During initialization the call is attempted even if the
                            // service is flagged dead.
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else {
                                // Create returns the service's contract data for the new object,
                                // which LoadData copies in. The service is marked alive only after
                                // this round trip succeeds.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException sex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reached only when the retry count hits the limit. The constructor then
                    // completes normally without LoadData having run, so the object has no loaded
                    // data and no line-section collection.
                    return;
                }
            }
        }
        
        /// <summary>
        /// Runs the same create-and-load sequence as the parameterless constructor, but the given
        /// session is handed to the base constructor first.
        /// </summary>
        public LineTopology(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LineTopology(ProxyArch.Session session)")) {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology(ProxyArch.Session session)");
                }
                // The retry logic below matches the parameterless constructor exactly. It follows
                // the same shape as Reload, OnUpdatedAssociation and the two remote getters, so a
                // change to one usually needs the same change in the others.
                int nTryCount = 0;
                lock (LockObject) {
                    while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException sex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// Wraps contract data a parent has already fetched. The parent is set before LoadData, and
        /// the object enters the parent's sub-object cache only after LoadData has assigned its
        /// OID.
        /// </summary>
        internal LineTopology(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same sequence as the previous constructor, but it also stores the association id, which
        /// OnUpdatedAssociation later sends to the service as an int.
        /// </summary>
        internal LineTopology(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an object announced by a create notification. The base receives the notification,
        /// any embedded update is applied, and then an empty line-section collection with change
        /// handlers is created, since no contract data is available to fill it.
        /// </summary>
        internal LineTopology(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineTopology);
            // Update packets are applied before _fieldLineSections exists.
            // ProcessUpdateNotification here only passes each packet to
            // OnCustomProcessUpdateNotification and does not touch the collection.
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // This collection always gets the association id and all five change handlers, unlike
            // the resource branch in LoadData, so every edit to it is pushed to the service.
            _fieldLineSections = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineTopology_m_spLineSections, false, false);
            _fieldLineSections.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsAdding);
            _fieldLineSections.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsRemoving);
            _fieldLineSections.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsClearing);
            _fieldLineSections.ListSwapping += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsSwapping);
            _fieldLineSections.ListMoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsMoving);
            // No LoadData runs on this path, so IsLoaded is set here directly before the object
            // joins the parent's cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty object under a parent for a given association without contacting the
        /// service. It gets the same handler-equipped empty collection as the notification
        /// constructor, plus the association id.
        /// </summary>
        internal LineTopology(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineTopology);
            _fieldLineSections = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineTopology_m_spLineSections, false, false);
            _fieldLineSections.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsAdding);
            _fieldLineSections.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsRemoving);
            _fieldLineSections.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsClearing);
            _fieldLineSections.ListSwapping += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsSwapping);
            _fieldLineSections.ListMoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsMoving);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for base-typed contract data. Anything that is not line-topology data,
        /// including null, is ignored silently because the as cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology lineTopologyData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology;
            if ((lineTopologyData != null)) {
                LoadData(lineTopologyData);
            }
        }
        
        /// <summary>
        /// Copies contract data into this proxy and builds or resynchronises its line-section
        /// collection, all under the object's lock. data must not be null, since its OID is read
        /// before any check.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology data) {
            lock (LockObject) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LineTopology with OID: {0}", data.OID_Long);
                // Resource objects load only once. A later LoadData on a loaded resource object
                // returns before anything changes, even when the data differs.
                if (((IsLoaded == true) 
                            && (IsResourceObject == true))) {
                    return;
                }
                // IsLoaded stays false while loading. If any step below throws, it is never set
                // back to true.
                IsLoaded = false;
                // A negative OID that the session maps is replaced, and the replacement is also
                // written back into data. For example, if MapOids maps -5 to 1234, the object and
                // its cache entries get OID 1234. Negative OIDs without a mapping are kept as they
                // are.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid must come before the cache call below, which keys its entry by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Every load registers the object in the newly created non-server cache. Resource
                // objects are also added to the static cache further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // First load: the collection is created and filled in the order of
                // data.LineSections. A null list leaves it empty.
                if ((_fieldLineSections == null)) {
                    // Resource collections get neither an association id nor change handlers, so
                    // changing them never reaches OnLineSectionsAdding or the other handlers.
                    if (IsResourceObject) {
                        _fieldLineSections = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, this, false, false);
                    }
                    else {
                        _fieldLineSections = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, this, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineTopology_m_spLineSections, false, false);
                        _fieldLineSections.ListAdding += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsAdding);
                        _fieldLineSections.ListRemoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsRemoving);
                        _fieldLineSections.ListClearing += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsClearing);
                        _fieldLineSections.ListSwapping += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsSwapping);
                        _fieldLineSections.ListMoving += new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(OnLineSectionsMoving);
                    }
                    if ((data.LineSections != null)) {
                        // Each contract section becomes a proxy through GetOrCreateNonserver,
                        // which may hand back an existing one, and is then passed to AddInternal
                        // with index -1.
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection validData in data.LineSections) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection newElement = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, validData, _fieldLineSections, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineTopology_m_spLineSections, false);
                            _fieldLineSections.AddInternal(newElement, -1);
                        }
                    }
                }
                else {
                    // Later loads: the collection already exists, so it is synced to the new data
                    // instead of rebuilt. Proxies at positions the helper matches are kept.
                    if ((data.LineSections != null)) {
                        // GetNewIndexesAndObjects maps positions in data.LineSections, as long
                        // keys, to proxies already held by the collection. The int counter i below
                        // is widened to look them up.
                        global::System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection> newIndexesObjects = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(_fieldLineSections, data.LineSections);
                        // items is presized to the incoming count and receives exactly one proxy
                        // per incoming section, in the same order.
                        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection> items = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(data.LineSections.Count);
                        int i = 0;
                        foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection validData in data.LineSections) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection newElement;
                            // For example, with three incoming sections and a map holding keys 0
                            // and 2, the proxies for positions 0 and 2 are reused and reloaded
                            // with their new data, while position 1 goes through
                            // GetOrCreateNonserver.
                            if (newIndexesObjects.ContainsKey(i)) {
                                newElement = newIndexesObjects[i];
                                newElement.LoadData(validData);
                            }
                            else {
                                // Sections resolved here are not passed to LoadData by this loop,
                                // unlike the reused proxies above.
                                newElement = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, validData, _fieldLineSections, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LineTopology_m_spLineSections, false);
                            }
                            items.Add(newElement);
                            i++;
                        }
                        // The collection is brought in line with the complete ordered list in a
                        // single SyncInternal call, after every item has been resolved.
                        _fieldLineSections.SyncInternal(items);
                    }
                    else {
                        // A null LineSections on a later load empties the existing collection. On
                        // a first load, null only leaves the new collection empty.
                        _fieldLineSections.ClearInternal();
                    }
                }
                // Resource objects go into the static non-server cache only after their collection
                // is ready.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set and OnLoadDataComplete sees the data before IsLoaded
                // turns true, so code in that hook still finds the object marked as not loaded.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LineTopology);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches fresh data by OID, parent id and server object id and loads it through LoadData,
        /// using the constructors' retry pattern. For a resource object that is already loaded,
        /// LoadData returns at once, so Reload still makes the remote call but changes nothing.
        /// </summary>
        public override void Reload() {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology.Reload()");
                }
                int nTryCount = 0;
                lock (LockObject) {
                    while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology validData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(validData);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException sex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // If the retries run out, Reload returns normally, without loading anything
                    // and without an exception.
                    return;
                }
            }
        }
        
        /// <summary>
        /// Handles a section being added to a non-resource collection. The item goes to
        /// ValidateObjectSessionInstances first, and then its OID is sent to the service.
        /// </summary>
        private long OnLineSectionsAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnLineSectionsAdding")) {
                // The returned value is -1 on every path of this handler and of the four handlers
                // below.
                long nUndoOperation = -1;
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        // args.Item is cast to LineSection, so an item of another type throws
                        // InvalidCastException before anything is sent.
                        GetChannel().LineSectionsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection)(args.Item)).OID_Long);
                    }
                    // Commit is reached only if the channel call returns. An exception leaves the
                    // scope uncommitted when the using block disposes it.
                    transactionScope.Commit();
                }
                return nUndoOperation;
            }
        }
        
        /// <summary>
        /// Sends the section's position, found with IndexOf in LineSections, rather than its OID.
        /// The position is read from the list as it stands when the event is handled. Unlike
        /// adding, no session validation is done.
        /// </summary>
        private long OnLineSectionsRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnLineSectionsRemoving")) {
                long nUndoOperation = -1;
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().LineSectionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.LineSections.IndexOf(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection)(args.Item))));
                    }
                    transactionScope.Commit();
                }
                return nUndoOperation;
            }
        }
        
        /// <summary>
        /// Asks the service to clear every section of this object. Only the object's own ids are
        /// sent.
        /// </summary>
        private long OnLineSectionsClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnLineSectionsClearing")) {
                long nUndoOperation = -1;
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().LineSectionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                return nUndoOperation;
            }
        }
        
        /// <summary>
        /// Passes the two values from the event arguments to the service unchanged, as the pair of
        /// positions to swap.
        /// </summary>
        private long OnLineSectionsSwapping(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnLineSectionsSwapping")) {
                long nUndoOperation = -1;
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().LineSectionsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nUndoOperation;
            }
        }
        
        /// <summary>
        /// Passes Value1 and Value2 unchanged to the service's move call, inside its own
        /// transaction scope.
        /// </summary>
        private long OnLineSectionsMoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnLineSectionsMoving")) {
                long nUndoOperation = -1;
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().LineSectionsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nUndoOperation;
            }
        }
        
        /// <summary>
        ///Collection of Line Sections
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Sections of a production line, which can be used for grouping line devices into a logical" +
            " of physical section.")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute("LineSection", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LineSectionCollection_Token1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection> LineSections {
            // Returns the field itself, so callers get null before the first load and the live
            // collection afterwards. On non-resource objects, editing that collection triggers the
            // handlers above.
            get {
                return _fieldLineSections;
            }
        }

        /// <summary>
        ///Provides access to the first production line section.
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public Proxy.Business.Objects.LineSection FirstProductionLineSection {
            // Asks the service for the first production line section on every read. No value is
            // cached.
            get {
                using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.LineSection FirstProductionLineSection")) {
                    Proxy.Business.Objects.LineSection rv = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection contractRv = null;
                    int nTryCount = 0;
                    // With no session, the getter skips the remote call entirely and returns null.
                    if ((SessionInstance != null)) {
                        lock (LockObject) {
                            while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((SessionInstance.IsServiceAlive == false) 
                                                && (SessionInstance.IsInitializing == false))) {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                    }
                                    else {
                                        contractRv = GetChannel().get_FirstProductionLineSectionNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // break is used instead of return so that the contract
                                        // data is converted below, after the lock has been
                                        // released.
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException ex) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException sex) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology:ProxyBiz.LineSection FirstProductionLineSection: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    // A null answer from the service, or running out of retries, yields null.
                    // Otherwise the contract data becomes a proxy through GetOrCreateNonserver,
                    // with this object and true passed along.
                    if ((contractRv != null)) {
                        rv = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LineSection>(SessionInstance, contractRv, this, true);
                    }
                    return rv;
                }
            }
        }

        /// <summary>
        ///Number of Devices in the Line
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public int DeviceCount {
            // Asks the service for the device count on every read. The getter returns 0 when there
            // is no session or the retries run out, so that result cannot be told apart from a
            // real count of zero.
            get {
                using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int DeviceCount")) {
                    int rv = 0;
                    int nTryCount = 0;
                    if ((SessionInstance != null)) {
                        lock (LockObject) {
                            while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (((SessionInstance.IsServiceAlive == false) 
                                                && (SessionInstance.IsInitializing == false))) {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                                    }
                                    else {
                                        rv = GetChannel().get_DeviceCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException ex) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException sex) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology:int DeviceCount: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return rv;
                }
            }
        }
        
        /// <summary>
        /// Tells the service that an association changed, sending the stored association id cast to
        /// int. _aid is set only by the constructors that take one.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology.OnUpdatedAssociation()");
                }
                int nTryCount = 0;
                lock (LockObject) {
                    while ((nTryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
                            }
                            else {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(_aid)));
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, ex, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException sex) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTryCount, sex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// The channel is fetched from SessionManager by contract name and this object's session on
        /// each call instead of being kept in a field, so every remote operation asks the session
        /// afresh.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineTopology GetChannel() {
            return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineTopology)(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineTopology>("ILineTopology", SessionInstance)));
        }
        
        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Create notifications whose AID_Int equals 690 go to the line-section collection, and all
        /// others go to the custom hook. _fieldLineSections must not be null when such a
        /// notification arrives.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            if ((notificationCreate.AID_Int == 690)) {
                _fieldLineSections.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// The collection gets the first chance to claim the deleted sub-object, and the custom
        /// hook is asked only when it returns false. _fieldLineSections is read here without a null
        /// check.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (_fieldLineSections.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Every packet is handed, in order, to OnCustomProcessUpdateNotification. Nothing in this
        /// class reads the version or property id it extracts.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nVersion = packet.Version;
                int nPropertyId = packet.PropertyId_Int;
                OnCustomProcessUpdateNotification(packet);
            }
        }
        
        /// <summary>
        /// The int OID overloads widen the value to long and delegate, so they behave identically
        /// for any int.
        /// </summary>
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Public wrapper that adds logging around InternalFindObject. Errors are logged and
        /// rethrown, and the finally block logs the outcome after the result is chosen. After an
        /// exception foundObject is still null, so a did-not-find entry follows the error entry.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same wrapper shape as FindObject, around InternalFindObjectDeep, but with the whole body
        /// inside a logging context scope.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try {
                    foundObject = InternalFindObjectDeep(nOid);
                    return foundObject;
                }
                catch (System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    if ((foundObject != null)) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        
        /// <summary>
        /// The dictionary is checked first, so a null argument throws before anything is logged.
        /// The finally entry reports the dictionary's count after the walk, which includes any
        /// entries the caller added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if ((dictServerObjects == null)) {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Throws on a null list, then fills it through InternalGetChildSubObjects. Failures are
        /// logged and rethrown, and success is not logged.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same found and not-found
        /// reporting as FindObject.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The finally entry reports rv,
        /// which is still false if the inner call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope logNetContext = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool rv = false;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LineTopology[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try {
                    rv = InternalIsReferencedInHierarchy(nOid);
                    return rv;
                }
                catch (System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rv, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Undo handles only the first property of the operation: its value passes through
        /// OnCustomUndo, and the hook's result is written back into the same UndoProperty. Any
        /// further properties in the operation are not touched here.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            object value = property.Value;
            value = OnCustomUndo(propertyId, value);
            property.Value = value;
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Searches in a fixed order: this object's OID, then the collection's own OID, then inside
        /// the collection, and only then the custom hook. The first match wins, so a hook result is
        /// never used once the collection has matched.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rv;
            try {
                if ((OID_Long == nOid)) {
                    rv = this;
                    return rv;
                }
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if ((_fieldLineSections != null)) {
                    if ((_fieldLineSections.OID_Long == nOid)) {
                        rv = _fieldLineSections;
                        return rv;
                    }
                    result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalFindObject(nOid);
                    if ((result != null)) {
                        rv = result;
                        return rv;
                    }
                }
                result = OnInternalFindObject(nOid);
                rv = result;
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            return rv;
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same search order as InternalFindObject, but it uses the deep search inside the
        /// collection and the deep custom hook.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rv = null;
                if ((OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldLineSections != null)) {
                    if ((_fieldLineSections.OID_Long == nOid)) {
                        return _fieldLineSections;
                    }
                    rv = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalFindObjectDeep(nOid);
                    if ((rv != null)) {
                        return rv;
                    }
                }
                rv = OnInternalFindObjectDeep(nOid);
                return rv;
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Does not compare the id with this object itself. It asks the collection and then the
        /// custom hook, and a null collection goes straight to the hook.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject rv = null;
                if ((_fieldLineSections != null)) {
                    rv = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalFindServerObject(nServerObjectId);
                    if ((rv != null)) {
                        return rv;
                    }
                }
                rv = OnInternalFindServerObject(nServerObjectId);
                return rv;
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// The hierarchy level is raised by one before anything is passed on, so children are
        /// reported one level below the caller's. For example, a call with 0 hands 1 to the
        /// collection and to the hook. Resource collections are skipped, but the hook is still
        /// called.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldLineSections != null) 
                            && (_fieldLineSections.IsResourceObject == false))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then the collection's sub-objects unless the collection is a
        /// resource or named object, then whatever the custom hook adds. This instance therefore
        /// comes before its children in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (((_fieldLineSections != null) 
                            && ((_fieldLineSections.IsResourceObject == false) 
                            && (_fieldLineSections.IsNamedObject == false)))) {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns true as soon as this object, the collection itself or anything inside the
        /// collection has the OID. Otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return true;
                }
                if ((_fieldLineSections != null)) {
                    if ((_fieldLineSections.OID_Long == nOid)) {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLineSections)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LineTopology.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

/*
 * Mirrors one remote barcode settings object on the client. It caches five numbers, three strings,
 * an ordered list of FiducialBarcodeFilter children and one optional FiducialBarcodeCondition
 * child in private fields. Data comes in through LoadData, which the constructors, Reload and
 * LoadDataFromBase call, and through the create, delete and update notifications the session
 * passes to the Process methods. Each property setter sends the new value over the
 * IVisionSystemBarcode channel inside a TransactionScope, retrying under LockObject, and only then
 * records the old value with RollbackManager and stores the new one, so IUndo.Undo can swap it
 * back. List edits go through the ListProxy event handlers, and both paths then ask a
 * FidShapeBarcode parent, when there is one, to reload its rules.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    
    /// <summary>
    /// Description is missing, because it hasn't been defined in the dictionary. Please use the dictionary editor to specify
    /// the descriptive text which will represent this object type.
    /// </summary>
    [Serializable()]
    public sealed class VisionSystemBarcode : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Runs after a Width change has been committed. When the parent is a FidShapeBarcode it
        /// must re-run its business rules at once, because its state may depend on this child's
        /// width; any other parent, or none, is left alone.
        /// </summary>
        private void OnBusinessRuleCheckSetWidth() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Length counterpart of the Width hook: a FidShapeBarcode parent reloads its rules right
        /// after the change, and other parents are skipped by the null result of the as-cast.
        /// </summary>
        private void OnBusinessRuleCheckSetLength() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Called by the SizeTolX setter after its transaction commits; it calls BusinessRuleReload
        /// on the parent directly rather than deferring to commit time as the list handlers do.
        /// </summary>
        private void OnBusinessRuleCheckSetSizeTolX() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Same immediate parent reload for SizeTolY. A null Parent also gives null from the
        /// as-cast, so an object without a parent needs no extra check.
        /// </summary>
        private void OnBusinessRuleCheckSetSizeTolY() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Hook for ModuleSize, kept as a separate method so each property has its own place for
        /// rule handling even though all nine property hooks currently share one body.
        /// </summary>
        private void OnBusinessRuleCheckSetModuleSize() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Hook for Type. It runs outside the transaction scope of the setter, so the parent
        /// reloads only after the new value has been committed locally.
        /// </summary>
        private void OnBusinessRuleCheckSetType() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Hook for OutputFormat; the parent's rules are reloaded once per changed value, because
        /// the setter returns early for an equal value and never reaches this call.
        /// </summary>
        private void OnBusinessRuleCheckSetOutputFormat() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Hook for Reserved, with the same FidShapeBarcode-only reload as the other property
        /// hooks.
        /// </summary>
        private void OnBusinessRuleCheckSetReserved() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Hook for Conditions. It is also reached when the condition is set to null, so the parent
        /// reloads after a removal as well as after a replacement.
        /// </summary>
        private void OnBusinessRuleCheckSetConditions() {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                parentFidshapeBarcode.BusinessRuleReload();
            }
        }
        
        /// <summary>
        /// Unlike the property hooks, the list hooks do not reload the parent at once. They
        /// register it with the session so that it is reloaded when the session commits, which
        /// batches several list edits into one reload.
        /// </summary>
        private void OnBarcodeFiltersAddingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            FidShapeBarcode parentFidshapeBarcode = (Parent as FidShapeBarcode);
            if ((parentFidshapeBarcode != null)) {
                SessionInstance.RequiresReloadOnCommit(parentFidshapeBarcode);
            }
        }
        
        /// <summary>
        /// Shared by the remove, clear, swap and move handlers. It does the same type test as the
        /// adding hook, then casts Parent to ObjectBase to register it for reload on commit.
        /// </summary>
        private void CheckAndReload() {
            if ((Parent as FidShapeBarcode) != null) {
                SessionInstance.RequiresReloadOnCommit((ObjectBase)Parent);
            }
        }

        /// <summary>
        /// Removal of a filter defers the FidShapeBarcode parent's reload to commit time through
        /// CheckAndReload.
        /// </summary>
        private void OnBarcodeFiltersRemovingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            CheckAndReload();
        }
        
        /// <summary>
        /// Clearing the filter list registers the parent for reload on commit, the same as a single
        /// removal.
        /// </summary>
        private void OnBarcodeFiltersClearingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            CheckAndReload();
        }
        
        /// <summary>
        /// Swapping two filters changes their order only, yet the parent is still scheduled for
        /// reload on commit.
        /// </summary>
        private void OnBarcodeFiltersSwappingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            CheckAndReload();
        }
        
        /// <summary>
        /// Moving a filter to another index also schedules the parent's reload on commit.
        /// </summary>
        private void OnBarcodeFiltersMovingBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            CheckAndReload();
        }
        
        /// <summary>
        /// Called by the runtime serializer once the whole object graph has been rebuilt. Session
        /// and parent links are restored here and not in a constructor because deserialization
        /// bypasses the constructors.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session comes from the static slot that the deserializing code is expected to
            // fill before deserializing; without it SessionInstance would stay unset and every
            // later channel call would have no session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by OID_Long; other
            // objects are reached through their parent, not the cache. A null session skips the
            // registration.
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are fixed last, after the session is in place, so any parent setup can
            // already rely on SessionInstance.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Starts at 5, matching the DefaultValue(5) attribute on Width, until LoadData or an
        /// update notification replaces it.
        /// </summary>
        private double _fieldWidth = 5D;
        
        /// <summary>
        /// Length also starts at 5, matching its DefaultValue attribute.
        /// </summary>
        private double _fieldLength = 5D;
        
        /// <summary>
        /// Both tolerances and the module size start at the double default 0, matching their
        /// DefaultValue(0) attributes.
        /// </summary>
        private double _fieldSizeTolX;
        
        private double _fieldSizeTolY;
        
        private double _fieldModuleSize;

        /// <summary>
        /// The string fields start as empty strings, not null, so the Equals calls at the top of
        /// their setters have an instance to call on before the first load.
        /// </summary>
        private string _fieldType = "";

        private string _fieldOutputFormat = "";

        private string _fieldReserved = "";

        /// <summary>
        /// Child filter list. It is created by LoadData or by the notification constructors, and
        /// its change events route every list edit to the server through the OnBarcodeFilters
        /// handlers. For resource objects it is built without those handlers.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter> _fieldBarcodeFilters;
        
        /// <summary>
        /// Owned child condition; null means none is set. The setter, LoadData, Undo and the create
        /// and delete notifications all change it, and each keeps the parent link and sub-object
        /// cache in step.
        /// </summary>
        private FiducialBarcodeCondition _fieldConditions;
        
        /// <summary>
        /// Default Constructor creates an empty instance. It cannot be used until Create()
        /// is called.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystemBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VisionSystemBarcode() {
            // Asks the server to create a new object and loads the returned data. This overload
            // takes no session and relies on the default SessionInstance, which is why the
            // Obsolete attribute points to the session overload for use with several adapters.
            using (new Log4NetRuntimeContextScope("VisionSystemBarcode()")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode()");
                }
                // Counts attempts for the retry loop below. It is passed by ref to the helpers so
                // they can advance it; the loop stops once it reaches MaxNumberOfRetryAttempts.
                int nLoop = 0;
                // LockObject serializes this object's channel calls and field updates against
                // other threads using the same object.
                lock (LockObject) {
                    // If every attempt fails with a communication or socket error, the loop ends
                    // and the constructor returns with nothing loaded; only other exceptions reach
                    // the caller.
                    while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the service is marked as down and the session is not still
                            // initializing, the attempt is spent on an alive check instead of a
                            // call, so a dead service is probed before any real request is sent.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                            }
                            else {
                                // Create returns the data for the new server object, and LoadData
                                // fills the fields, the OID and the filter list from it.
                                LoadData(GetChannel().Create());
                                // This object has been sucessfully called over the channel, hence the service must be alive...
                                SessionInstance.IsServiceAlive = true;
                                // Returning from inside the lock and the using blocks disposes the
                                // logging scope and releases LockObject as control leaves them.
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException CommunicationException1) {
                            // Communication and socket failures are counted in nLoop by the helper
                            // and the loop tries again; they are not rethrown here.
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException SocketException2) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                            continue;
                        }
                        catch (Exception Exception3) {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // so errors that are not about the transport are never retried.
                            Logger.DoLog("VisionSystemBarcode(): Got exception!", Logger.LogLevel.Error, Exception3);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Constructor creates an empty instance but with the specific Session instance 
        /// it cannot be used until Create() is called.
        /// </summary>
        /// <param name="session">
        /// The Session instance that 
        /// </param>
        public VisionSystemBarcode(Session session)
                : 
                base(session) {
            // Same create-and-load sequence as the parameterless constructor, but the base
            // constructor receives the session explicitly, so several sessions on different
            // adapters can coexist.
            using (new Log4NetRuntimeContextScope("VisionSystemBarcode(ProxyArch.Session session)")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode()");
                }
                int nLoop = 0;
                lock (LockObject) {
                    while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                            }
                            else {
                                LoadData(GetChannel().Create());
                                // This object has been sucessfully called over the channel, hence the service must be alive...
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException CommunicationException1) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException SocketException2) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                            continue;
                        }
                        catch (Exception Exception3) {
                            Logger.DoLog("VisionSystemBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, Exception3);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Protected-Internal Constructor. Loads the object from the specified data object.
        /// </summary>
        /// <param name="data">
        /// The data object from which the Object content will be loaded.
        /// </param>
        /// <param name="parent">
        /// The parent object.
        /// </param>
        /// <param name="session">
        /// Every object instance needs to have a Session instance.
        /// </param>
        internal VisionSystemBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data, IObject parent, Session session)
                : 
                base(session) {
            // Builds a proxy from data the server has already sent, with no server call. The
            // parent is set before LoadData so that loading can already see it, and the object is
            // added to the parent's sub-object cache last, once it has its OID.
            SetParent(parent, true, true);
            LoadData(data);
            // Runs after LoadData because the cache entry needs the OID that LoadData sets.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Protected-Internal Constructor. Loads the object from the specified data object.
        /// </summary>
        /// <param name="data">
        /// The data object from which the Object content will be loaded.
        /// </param>
        /// <param name="parent">
        /// The parent object.
        /// </param>
        /// <param name="aid">
        /// The AssociationId of the object containing the VisionSystemBarcode instance.
        /// </param>
        /// <param name="session">
        /// Every object instance needs to have a Session instance.
        /// </param>
        internal VisionSystemBarcode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data, IObject parent, AssociationId aid, Session session)
                : 
                base(session) {
            // Differs from the previous constructor in the SetParent flags and in also storing the
            // association id through which the parent holds this object.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is stored after LoadData and later sent to the server by OnUpdatedAssociation.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This constructor is called when another Object type requests a Create/Delete notification for an embedded
        /// object. It has to provide all mandatory information that would normally be available after the object has
        /// been loaded from the server.
        /// </summary>
        internal VisionSystemBarcode(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
                : 
                base(session, notificationCreate) {
            // Builds the object from a create notification instead of loaded data. The base
            // constructor receives the notification, the type is set by hand, and the filter list
            // is created empty with its handlers attached, because no loaded data exists to fill
            // it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VisionSystemBarcode);
            // A create notification may carry initial property values. They are applied before the
            // filter list exists, which works because the update packets in
            // ProcessUpdateNotification touch only the scalar fields and the condition.
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is tied to the filter association id so that create and delete
            // notifications for filters can be routed to it later.
            _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
            // Marked as loaded, so a later LoadData on a resource object returns early instead of
            // overwriting the state from the notification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This constructor is called when another Object type requests a Create/Delete notification for an embedded
        /// object. It has to provide all mandatory information that would normally be available after the object has
        /// been loaded from the server.
        /// </summary>
        internal VisionSystemBarcode(IObject parent, AssociationId aid, Session session)
                : 
                base(session) {
            // Creates an empty, loaded object for an association with no server data and no
            // notification; the fields keep their initial values until an update notification or
            // LoadData arrives.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.VisionSystemBarcode);
            _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used when the caller only holds the base data type. Data of any other
        /// concrete type is ignored silently rather than causing an exception.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode visionsystembarcodedata = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode);
            if ((visionsystembarcodedata != null)) {
                LoadData(visionsystembarcodedata);
            }
        }
        
        /// <summary>
        /// Copies a server data object into this proxy under LockObject. For the filter list and
        /// the condition it reuses existing child proxies where it can instead of replacing them,
        /// so references held elsewhere stay valid across reloads. IsLoaded is false for the whole
        /// load and true again only at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data) {
            lock (LockObject) {
                // Resource objects are loaded only once; later calls on an already loaded resource
                // object change nothing.
                if ((IsLoaded && IsResourceObject)) {
                    return;
                }
                Logger.DoLog("Loading VisionSystemBarcode with OID: {0}", data.OID_Long);
                // Cleared while loading so that other code checking IsLoaded does not treat a
                // half-filled object as complete.
                IsLoaded = false;
                // A negative OID stands for an object created locally whose real server OID has
                // since been assigned. For example, data.OID_Long of -3 with MapOids mapping -3 to
                // 1042 makes the object use 1042 from here on; negative OIDs without a mapping are
                // kept as they are.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache registration below,
                // both of which depend on it.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registers the object in the session cache under its final OID, so lookups by OID
                // find this instance during the rest of the load.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Scalar values are copied as they arrive, with no range check against the
                // RangeValue attributes.
                _fieldWidth = data.Width;
                _fieldLength = data.Length;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldModuleSize = data.ModuleSize;
                _fieldType = data.Type;
                _fieldOutputFormat = data.OutputFormat;
                _fieldReserved = data.Reserved;
                // The first load creates the list; later loads merge into the existing one so the
                // same ListProxy instance survives reloads.
                if ((_fieldBarcodeFilters == null)) {
                    // A resource object's list gets no association id and no change handlers, so
                    // edits to it are not sent to the server by this class.
                    if ((IsResourceObject)) {
                        _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, false, false);
                    }
                    else {
                        // An ordinary object's list is tied to the filter association id, and each
                        // kind of list edit is routed to the matching OnBarcodeFilters handler.
                        _fieldBarcodeFilters = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
                        _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
                        _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
                        _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
                        _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
                        _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
                    }
                    // A null filter collection in the data leaves the new list empty.
                    if ((data.BarcodeFilters != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter barcodefiltersitem in data.BarcodeFilters) {
                            // Each item is looked up in the session or created as a proxy owned by
                            // the list, then appended with AddInternal, which adds it locally
                            // without going through the change handlers.
                            FiducialBarcodeFilter localfiducialBarcodeFilter = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(SessionInstance, barcodefiltersitem, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false);
                            _fieldBarcodeFilters.AddInternal(localfiducialBarcodeFilter, -1);
                        }
                    }
                }
                else if ((data.BarcodeFilters != null)) {
                    // Maps positions in the incoming data to existing filter proxies that can be
                    // reused. Positions without an entry get a proxy from the session or a new
                    // one.
                    System.Collections.Generic.Dictionary<long, FiducialBarcodeFilter> mapIndexToObjectsOldBarcodeFilters = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(_fieldBarcodeFilters, data.BarcodeFilters);
                    // Sized to the incoming count because exactly one proxy is added for each data
                    // item, in data order.
                    System.Collections.Generic.List<FiducialBarcodeFilter> newListOfObjectBarcodeFilters = new System.Collections.Generic.List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);
                    int loopIndexBarcodeFilters = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter barcodefiltersitem in data.BarcodeFilters) {
                        FiducialBarcodeFilter localfiducialBarcodeFilter = null;
                        // When position loopIndexBarcodeFilters has a reusable proxy, that proxy
                        // is refreshed in place; for example, with three items where only position
                        // 1 is mapped, positions 0 and 2 come from GetOrCreateNonserver.
                        if (mapIndexToObjectsOldBarcodeFilters.ContainsKey(loopIndexBarcodeFilters)) {
                            localfiducialBarcodeFilter = mapIndexToObjectsOldBarcodeFilters[loopIndexBarcodeFilters];
                            localfiducialBarcodeFilter.LoadData(barcodefiltersitem);
                        }
                        else {
                            localfiducialBarcodeFilter = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter, FiducialBarcodeFilter>(SessionInstance, barcodefiltersitem, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false);
                        }
                        newListOfObjectBarcodeFilters.Add(localfiducialBarcodeFilter);
                        loopIndexBarcodeFilters = (loopIndexBarcodeFilters + 1);
                    }
                    // Replaces the list's contents with the rebuilt order in one step; being an
                    // internal operation, it does not go through the change handlers that call the
                    // server.
                    _fieldBarcodeFilters.SyncInternal(newListOfObjectBarcodeFilters);
                }
                else {
                    // A null filter collection on reload empties the existing list, again without
                    // sending anything to the server.
                    _fieldBarcodeFilters.ClearInternal();
                }
                // The condition is matched on both OID and object type. Only an exact match is
                // refreshed in place; a different object is looked up or created as a new proxy.
                if ((data.Conditions != null)) {
                    if (((_fieldConditions != null) 
                                && ((_fieldConditions.OID_Long == data.Conditions.OID_Long) 
                                && (((int)(_fieldConditions.ObjectType)) == data.Conditions.ObjectType_Int)))) {
                        _fieldConditions.LoadData(data.Conditions);
                    }
                    else {
                        // Parent is this object and the association id is the condition
                        // association, so the new proxy is linked the same way the Conditions
                        // setter would link it.
                        _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition, FiducialBarcodeCondition>(SessionInstance, data.Conditions, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spConditions, false);
                    }
                }
                else {
                    // A null condition in the data drops the local reference.
                    _fieldConditions = null;
                }
                // Resource objects also go into the static cache, the same cache the
                // deserialization callback fills.
                if ((IsResourceObject)) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set by hand because the data's own type field is not copied
                // into it in this method.
                UpdateObjectType(ObjectType.VisionSystemBarcode);
                // Extension hook that runs after all fields and children are filled, but before
                // IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current server state for this object, identified by its OID, parent id and
        /// server object id, and loads it with the same retry scheme as the constructors. If all
        /// transport attempts fail, the method returns and the local state stays as it was.
        /// </summary>
        public override void Reload() {
            using (new Log4NetRuntimeContextScope("Reload")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode.Reload()");
                }
                int nLoop = 0;
                lock (LockObject) {
                    while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                            }
                            else {
                                // For a resource object that is already loaded, LoadData returns
                                // at once, so a Reload leaves its fields unchanged.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                // This object has been sucessfully called over the channel, hence the service must be alive...
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException CommunicationException1) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException SocketException2) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                            continue;
                        }
                        catch (Exception Exception3) {
                            Logger.DoLog("VisionSystemBarcode.Reload(): Got exception!", Logger.LogLevel.Error, Exception3);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when a filter is added to BarcodeFilters and tells the server about it before the
        /// session commits. It has no retry loop, so transport errors reach the code that edited
        /// the list.
        /// </summary>
        private long OnBarcodeFiltersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnBarcodeFiltersAdding")) {
                // The handler always returns -1; nothing in this method changes it.
                long ret = -1;
                // Disposing the scope without reaching Commit, because the channel call threw,
                // leaves the transaction uncommitted.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    // Checks that the added item belongs to a matching session before it is sent
                    // to the server.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        // The server receives only the child's OID, so the filter must already
                        // exist on the server.
                        GetChannel().BarcodeFiltersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((FiducialBarcodeFilter)(args.Item)).OID_Long);
                    }
                    transactionScope.Commit();
                }
                // Runs after the transaction commits, so the parent is registered for reload only
                // once the add has succeeded.
                OnBarcodeFiltersAddingBusinessRuleCheck(args);
                return ret;
            }
        }
        
        /// <summary>
        /// Tells the server which filter is being removed by its position in the list, not by its
        /// OID.
        /// </summary>
        private long OnBarcodeFiltersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnBarcodeFiltersRemoving")) {
                long ret = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        // IndexOf runs while the item is still in the list, which suggests the
                        // event fires before the item is removed; after removal it would give -1.
                        GetChannel().BarcodeFiltersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BarcodeFilters.IndexOf(((FiducialBarcodeFilter)(args.Item))));
                    }
                    transactionScope.Commit();
                }
                OnBarcodeFiltersRemovingBusinessRuleCheck(args);
                return ret;
            }
        }
        
        /// <summary>
        /// Clears the whole filter list on the server in one call, then schedules the parent's
        /// reload on commit.
        /// </summary>
        private long OnBarcodeFiltersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnBarcodeFiltersClearing")) {
                long ret = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().BarcodeFiltersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    transactionScope.Commit();
                }
                OnBarcodeFiltersClearingBusinessRuleCheck(args);
                return ret;
            }
        }
        
        /// <summary>
        /// Sends the two positions to exchange, as Value1 and Value2 of the list event.
        /// </summary>
        private long OnBarcodeFiltersSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnBarcodeFiltersSwapping")) {
                long ret = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        // For a swap the event values are passed unchanged, for example 0 and 2 to
                        // exchange the first and third filters.
                        GetChannel().BarcodeFiltersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                OnBarcodeFiltersSwappingBusinessRuleCheck(args);
                return ret;
            }
        }
        
        /// <summary>
        /// Sends a move of one filter from position Value1 to position Value2; the local list order
        /// is handled by ListProxy itself.
        /// </summary>
        private long OnBarcodeFiltersMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnBarcodeFiltersMoving")) {
                long ret = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().BarcodeFiltersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                OnBarcodeFiltersMovingBusinessRuleCheck(args);
                return ret;
            }
        }
        
        #region Property methods
        
        /// <summary>
        /// Width
        /// </summary>
        [RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(5)]
        [Documentation("Width")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width {
            get 
            {
                return _fieldWidth;
            }
            // Sends the new width to the server and stores it only after the call succeeds. The
            // old value is recorded with RollbackManager for undo, and the parent's rules are
            // reloaded after commit. The 0 to 300 range in the attribute is not checked here.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_double Width")) {
                    // double.Equals returns true for an equal value, so setting 5 while Width is 5
                    // makes no server call, records no rollback entry and triggers no rule reload.
                    if (_fieldWidth.Equals(value)) {
                        return;
                    }
                    // All attempts share one transaction scope. It commits after the loop whether
                    // the value was stored or not, and it is not committed when an exception is
                    // rethrown.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        // The server is called before anything changes locally. If
                                        // it throws, the field and the rollback log stay as they
                                        // were, and the attempt is retried or the exception
                                        // propagates.
                                        GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the old value, not the new one, so IUndo.Undo
                                        // can put it back.
                                        RollbackManager.Set(_fieldWidth, PropertyId.VisionSystemBarcode_Width, this);
                                        _fieldWidth = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves both the while loop and the lock in one jump once
                                        // the value is stored; the lock is released as control
                                        // leaves its block.
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:double Width: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        // Reached by the goto after success and also when the while condition
                        // fails after the last attempt, so Commit runs in both cases.
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    // The rule hook runs after the transaction has been disposed, so the parent
                    // sees the committed value.
                    OnBusinessRuleCheckSetWidth();
                }
            }
        }
        
        /// <summary>
        /// Length
        /// </summary>
        [RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(5)]
        [Documentation("Length")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length {
            get 
            {
                return _fieldLength;
            }
            // Length follows the same order as Width: equality check, server call, rollback
            // record, local update, commit, then the parent reload. The 0 to 300 range in the
            // attribute is not checked here.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_double Length")) {
                    if (_fieldLength.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldLength, PropertyId.VisionSystemBarcode_Length, this);
                                        _fieldLength = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:double Length: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetLength();
                }
            }
        }
        
        /// <summary>
        /// SizeTolX
        /// </summary>
        /// <value>
        /// Indicates the value of the data.
        /// </value>
        [RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("SizeTolX")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolX {
            get 
            {
                return _fieldSizeTolX;
            }
            // SizeTolX uses the same server-first update with retry. Its attribute range is 0 to
            // 100, narrower than the 0 to 300 of the size properties, but the setter does not
            // check it.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolX")) {
                    if (_fieldSizeTolX.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeTolX, PropertyId.VisionSystemBarcode_SizeTolX, this);
                                        _fieldSizeTolX = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:double SizeTolX: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetSizeTolX();
                }
            }
        }
        
        /// <summary>
        /// SizeTolY
        /// </summary>
        /// <value>
        /// Indicates the value of the data.
        /// </value>
        [RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("SizeTolY")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolY {
            get 
            {
                return _fieldSizeTolY;
            }
            // SizeTolY is the Y counterpart of SizeTolX with the same order of steps and the same
            // 0 to 100 attribute range.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolY")) {
                    if (_fieldSizeTolY.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeTolY, PropertyId.VisionSystemBarcode_SizeTolY, this);
                                        _fieldSizeTolY = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:double SizeTolY: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetSizeTolY();
                }
            }
        }
        
        /// <summary>
        /// Size of a module (Bar/Dot size)
        /// </summary>
        [RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Size of a module (Bar/Dot size)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ModuleSize {
            get 
            {
                return _fieldModuleSize;
            }
            // ModuleSize uses the same server-first, retried update as the other double
            // properties, and its default is 0 rather than 5.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_double ModuleSize")) {
                    if (_fieldModuleSize.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_ModuleSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldModuleSize, PropertyId.VisionSystemBarcode_ModuleSize, this);
                                        _fieldModuleSize = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:double ModuleSize: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetModuleSize();
                }
            }
        }
        
        /// <summary>
        /// Type of the barcode, used internally by SIPLACE Vision
        /// </summary>
        [RangeValue(1000)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Type of the barcode, used internally by SIPLACE Vision")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string Type {
            get 
            {
                return _fieldType;
            }
            // The string setters follow the double setters. The early return uses string.Equals,
            // which is case- and culture-sensitive by ordinal comparison, so changing only the
            // letter case counts as a change and is sent to the server.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_string Type")) {
                    // A null value never equals the current string, so null is sent to the server
                    // and then stored locally.
                    if (_fieldType.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        // The cast to string only chooses the string overload of
                                        // the channel method; the value itself is unchanged.
                                        GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)(value)));
                                        RollbackManager.Set(_fieldType, PropertyId.VisionSystemBarcode_Type, this);
                                        _fieldType = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:string Type: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetType();
                }
            }
        }
        
        /// <summary>
        /// Pointer to the interface of the FiducialBarcodeFilter collection
        /// </summary>
        [Documentation("Pointer to the interface of the FiducialBarcodeFilter collection")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("FiducialBarcodeFilter", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilterCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FiducialBarcodeFilter> BarcodeFilters {
            // Only a getter exists; callers edit the list in place, and each edit goes through the
            // OnBarcodeFilters handlers. It returns null only if no load or notification has
            // created the list yet.
            get {
                return _fieldBarcodeFilters;
            }
        }
        
        /// <summary>
        /// Format string
        /// </summary>
        [RangeValue(1000)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Format string")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string OutputFormat {
            get {
                return _fieldOutputFormat;
            }
            // OutputFormat is updated with the same equality check, server call, rollback record
            // and post-commit parent reload as Type.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_string OutputFormat")) {
                    if (_fieldOutputFormat.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_OutputFormat_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)(value)));
                                        RollbackManager.Set(_fieldOutputFormat, PropertyId.VisionSystemBarcode_OutputFormat, this);
                                        _fieldOutputFormat = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:string OutputFormat: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetOutputFormat();
                }
            }
        }
        
        /// <summary>
        /// Reserved
        /// </summary>
        [RangeValue(1000)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Reserved for future use")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string Reserved {
            get {
                return _fieldReserved;
            }
            // Reserved is updated the same way as the other string properties.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_string Reserved")) {
                    if (_fieldReserved.Equals(value)) {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        GetChannel().set_Reserved_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)(value)));
                                        RollbackManager.Set(_fieldReserved, PropertyId.VisionSystemBarcode_Reserved, this);
                                        _fieldReserved = value;
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:string Reserved: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    OnBusinessRuleCheckSetReserved();
                }
            }
        }
        
        /// <summary>
        /// Optional conditions which must fit the barcode.
        /// </summary>
        [Documentation("Optional conditions which must fit the barcode.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public FiducialBarcodeCondition Conditions {
            get 
            {
                return _fieldConditions;
            }
            // Replaces the owned condition. The old one is detached from this object, the new one
            // is sent to the server by OID and then attached with parent link and sub-object cache
            // entry, and the old one is recorded for undo.
            set 
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialBarcodeCondition Conditions")) {
                    // When the current condition is null, the guard never returns early, so
                    // setting null over null still calls the server with null.
                    if (((_fieldConditions != null) 
                                && _fieldConditions.Equals(value))) {
                        return;
                    }
                    // Validation runs before the transaction is opened, so a condition from a
                    // mismatched session fails before any server call.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int nLoop = 0;
                        lock (LockObject) {
                            while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                                    }
                                    else {
                                        // The outgoing condition is detached before the channel
                                        // call and only when a different value is coming in;
                                        // assigning the same instance again keeps its parent and
                                        // cache entry.
                                        if (((_fieldConditions != null) 
                                                    && (_fieldConditions != value))) {
                                            _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        // For a new condition, the OID is sent, the old reference
                                        // is recorded for undo, and then the parent link and cache
                                        // entry are set, so the child can find this object as its
                                        // parent.
                                        if ((value != null)) {
                                            GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            RollbackManager.Set(_fieldConditions, PropertyId.VisionSystemBarcode_Conditions, this);
                                            _fieldConditions = value;
                                            // The flags match those the notification constructors
                                            // pass to SetParent on this object itself.
                                            _fieldConditions.SetParent(this, false, true);
                                            _fieldConditions.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Clearing sends null for the OID, and the removed
                                            // condition, which may itself be null, is still
                                            // recorded so undo can restore it.
                                            GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            RollbackManager.Set(_fieldConditions, PropertyId.VisionSystemBarcode_Conditions, this);
                                            _fieldConditions = null;
                                        }
                                        // This object has been sucessfully called over the channel, hence the service must be alive...
                                        SessionInstance.IsServiceAlive = true;
                                        goto LBL_EXIT_LOOP;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException1) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException2) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                                    continue;
                                }
                                catch (Exception Exception3) {
                                    Logger.DoLog("VisionSystemBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Logger.LogLevel.Error, Exception3);
                                    throw;
                                }
                            }
                        }
                        LBL_EXIT_LOOP:;
                        transactionScope.Commit();
                    }
                    // Runs for both replacing and clearing, after the transaction has committed.
                    OnBusinessRuleCheckSetConditions();
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Calls to the server object to handle when an association has been changed..
        /// </summary>
        protected override void OnUpdatedAssociation() {
            // Tells the server that the association holding this object has changed, sending the
            // stored association id as an int. It retries communication and socket failures like
            // the other channel calls and rethrows anything else.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode.OnUpdatedAssociation()");
                }
                int nLoop = 0;
                lock (LockObject) {
                    while (nLoop < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoop);
                            }
                            else {
                                // The stored _aid comes from the constructors that take an
                                // AssociationId; for objects built without one it keeps its
                                // default value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(_aid)));
                                // This object has been sucessfully called over the channel, hence the service must be alive...
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException CommunicationException1) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, CommunicationException1, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException SocketException2) {
                            ReliableChannelHelper.HandleCommunicationError(ref nLoop, SocketException2, SessionInstance);
                            continue;
                        }
                        catch (Exception Exception3) {
                            Logger.DoLog("VisionSystemBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, Exception3);
                            throw;
                        }
                    }
                }
            }
        }

        #region Business Methods
        
        /// <summary>
        /// Looks up the channel on every call by interface name and session, so each server request
        /// goes through whatever channel the session currently holds for that interface.
        /// </summary>
        private IVisionSystemBarcode GetChannel() {
            return SessionManager.GetChannel<IVisionSystemBarcode>("IVisionSystemBarcode", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel object through the IProxy interface for code that works with
        /// proxies generically.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Routes a create notification by its association id: filter creations go to the list, a
        /// condition creation fills the condition field, and any other association goes to the
        /// custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int))) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters:
                    _fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spConditions:
                    // An existing condition with a real OID is kept; a new proxy is created only
                    // when there is none or its OID is still 0, so a duplicate notification does
                    // not replace a condition that is already loaded.
                    if (((_fieldConditions == null) 
                                || (_fieldConditions.OID_Long == 0))) {
                        _fieldConditions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialBarcodeCondition>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Association ids this class does not handle are passed to the overridable
                    // hook instead of being dropped.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Returns true as soon as one owner removes the deleted sub-object: first the filter list,
        /// then the condition, then the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // The list reports whether the OID belonged to one of its filters; only on false is
            // the condition checked.
            if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // A matching condition is removed from the named server parent's sub-object registry,
            // when there is one, and then dropped locally; no server call is made, since the
            // notification reports a deletion that has already happened.
            if (((_fieldConditions != null) 
                        && (_fieldConditions.OID_Long == nDeleteSubObjectOid))) {
                if ((ServerParentNamed != null)) {
                    ServerParentNamed.RemoveSubObject(_fieldConditions);
                }
                _fieldConditions = null;
                return true;
            }
            // Gives subclasses the last chance to claim the OID; its result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet of an update notification to the field named by its property id. The
        /// packet's version is passed along, and SetVersionAndUpdate decides how it affects the
        /// stored value.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Packets are handled in the order they arrive, so a later packet for the same
            // property is applied after an earlier one.
            foreach (NotificationUpdatePacket notificationupdatepacketInstance in notificationUpdate.Packets) {
                int nVersion = notificationupdatepacketInstance.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(notificationupdatepacketInstance.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Width:
                        // NewValue is cast directly to double; a packet carrying a boxed value of
                        // another type would fail at this cast.
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_Width, nVersion, ref _fieldWidth, ((double)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Length:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_Length, nVersion, ref _fieldLength, ((double)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolX:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_SizeTolX, nVersion, ref _fieldSizeTolX, ((double)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolY:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_SizeTolY, nVersion, ref _fieldSizeTolY, ((double)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_ModuleSize:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_ModuleSize, nVersion, ref _fieldModuleSize, ((double)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Type:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_Type, nVersion, ref _fieldType, ((string)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_OutputFormat:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_OutputFormat, nVersion, ref _fieldOutputFormat, ((string)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Reserved:
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_Reserved, nVersion, ref _fieldReserved, ((string)(notificationupdatepacketInstance.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions:
                        // Unlike the Conditions setter, this path sets only the field through
                        // SetVersionAndUpdate and does not change parent links or the sub-object
                        // cache here.
                        this.SetVersionAndUpdate(PropertyId.VisionSystemBarcode_Conditions, nVersion, ref _fieldConditions, ((FiducialBarcodeCondition)(notificationupdatepacketInstance.NewValue)));
                        break;
                    default:
                        // Property ids not handled here go to the custom hook, one packet at a
                        // time.
                        OnCustomProcessUpdateNotification(notificationupdatepacketInstance);
                        break;
                }
            }
        }
        
        /// <summary>
        /// The int overloads in this class widen the OID to long and delegate, so the two overloads
        /// give the same result for any int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return FindObject((long)(nOid));
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs found or not found even
        /// when the search threw, in which case ret is still null and the not-found message follows
        /// the error entry.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject ret = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                ret = InternalFindObject(nOid);
                return ret;
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
            finally {
                if ((ret != null)) {
                    Logger.DoLog("VisionSystemBarcode[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("VisionSystemBarcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Widens to long and calls the long overload of FindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)(nOid));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep; it adds a runtime context scope, which
        /// FindObject does not.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            using (new Log4NetRuntimeContextScope("FindObjectDeep")) {
                IObject ret = null;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try {
                    ret = InternalFindObjectDeep(nOid);
                    return ret;
                }
                catch (Exception Exception1) {
                    Logger.DoLog("VisionSystemBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Exception1);
                    throw;
                }
                finally {
                    if ((ret != null)) {
                        Logger.DoLog("VisionSystemBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                    }
                    else {
                        Logger.DoLog("VisionSystemBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        
        /// <summary>
        /// Collects the server objects below this one into the caller's dictionary. A null
        /// dictionary is rejected before any logging, because the finally block reads its Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if ((dictServerObjects == null)) {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception Exception1) {
                    Logger.DoLog("VisionSystemBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Exception1);
                    throw;
                }
                finally {
                    // Logs the dictionary's total count, which includes entries the caller put in
                    // before this call, not just those added here.
                    Logger.DoLog("VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Adds this object and its non-resource, non-named children to the list; a null list is
        /// rejected up front.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            if ((childObjects == null)) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        /// <summary>
        /// Widens to long and calls the long overload of FindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)(nServerObjectId));
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same found or not-found
        /// logging in its finally block.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject ret = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                ret = InternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
            finally {
                if ((ret != null)) {
                    Logger.DoLog("VisionSystemBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("VisionSystemBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Widens to long and calls the long overload of IsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)(nOid));
        }
        
        /// <summary>
        /// Returns whether the OID is this object or anywhere below it, logging the result in a
        /// finally block; after an exception the logged result is false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool ret = false;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting VisionSystemBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try {
                    ret = InternalIsReferencedInHierarchy(nOid);
                    return ret;
                }
                catch (Exception Exception1) {
                    Logger.DoLog("VisionSystemBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Exception1);
                    throw;
                }
                finally {
                    Logger.DoLog("VisionSystemBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
                }
            }
        }
        #endregion

        #region Undo methods

        /// <summary>
        /// Restores one property from an undo record. It changes only the local field, without
        /// calling the server, and only the first entry of the operation is read.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object origValue = undoProperty.Value;
            // Each case logs the current and recorded values, keeps the current value in a
            // temporary, and then writes the recorded value into the field.
            switch (propertyId) {
                case PropertyId.VisionSystemBarcode_Width:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldWidth.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempwidth = _fieldWidth;
                    // The direct cast to double works because the setters recorded the previous
                    // double with RollbackManager; a null recorded value here would throw.
                    _fieldWidth = ( ( double )( origValue ) );
                    origValue = tempwidth;
                    break;
                case PropertyId.VisionSystemBarcode_Length:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLength.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object templength = _fieldLength;
                    _fieldLength = ( ( double )( origValue ) );
                    origValue = templength;
                    break;
                case PropertyId.VisionSystemBarcode_SizeTolX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolX.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempsizeTolX = _fieldSizeTolX;
                    _fieldSizeTolX = ( ( double )( origValue ) );
                    origValue = tempsizeTolX;
                    break;
                case PropertyId.VisionSystemBarcode_SizeTolY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeTolY.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempsizeTolY = _fieldSizeTolY;
                    _fieldSizeTolY = ( ( double )( origValue ) );
                    origValue = tempsizeTolY;
                    break;
                case PropertyId.VisionSystemBarcode_ModuleSize:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldModuleSize.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempmoduleSize = _fieldModuleSize;
                    _fieldModuleSize = ( ( double )( origValue ) );
                    origValue = tempmoduleSize;
                    break;
                case PropertyId.VisionSystemBarcode_Type:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldType + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object temptype = _fieldType;
                    _fieldType = ( ( string )( origValue ) );
                    origValue = temptype;
                    break;
                case PropertyId.VisionSystemBarcode_OutputFormat:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOutputFormat + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempoutputFormat = _fieldOutputFormat;
                    _fieldOutputFormat = ( ( string )( origValue ) );
                    origValue = tempoutputFormat;
                    break;
                case PropertyId.VisionSystemBarcode_Reserved:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldReserved + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    object tempreserved = _fieldReserved;
                    _fieldReserved = ( ( string )( origValue ) );
                    origValue = tempreserved;
                    break;
                case PropertyId.VisionSystemBarcode_Conditions:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldConditions + "] Orig Value = [" + (origValue != null ? origValue.ToString(): null) + "].", "Undo");
                    // Follows the same steps as the Conditions setter: the current condition is
                    // detached if it differs from the restored one, the restored one is stored,
                    // and it is attached again with parent link and cache entry when not null.
                    if (( ( _fieldConditions != null ) 
                                && ( _fieldConditions != ( ( FiducialBarcodeCondition )( origValue ) ) ) )) {
                        _fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialBarcodeCondition tempconditions = _fieldConditions;
                    // A null recorded value is valid here and restores the state with no
                    // condition.
                    _fieldConditions = ( ( FiducialBarcodeCondition )( origValue ) );
                    if ((_fieldConditions != null)) {
                        _fieldConditions.SetParent(this, false, true);
                        _fieldConditions.AddToServerObjectSubObjectCache(this);
                    }
                    origValue = tempconditions;
                    break;
                default:
                    // Property ids not handled here are passed to the custom undo hook together
                    // with the recorded value.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        #endregion
        #region Internal Find methods
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)(nOid));
        }
        
        /// <summary>
        /// Searches depth first in a fixed order: this object, the filter list itself, the filters
        /// inside it, the condition and its subtree, then the custom hook. The first match wins, so
        /// an OID present twice resolves to the earlier place.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            IObject ret;
            try {
                // The object's own OID is checked first, so asking for it returns this object
                // without touching the children.
                if ((OID_Long == nOid)) {
                    ret = this;
                    return ret;
                }
                IObject findObject = null;
                // The list proxy has an OID of its own and can be returned itself, before its
                // items are searched.
                if ((_fieldBarcodeFilters != null)) {
                    if ((_fieldBarcodeFilters.OID_Long == nOid)) {
                        ret = _fieldBarcodeFilters;
                        return ret;
                    }
                    findObject = ((InternalIObject)(_fieldBarcodeFilters)).InternalFindObject(nOid);
                    if ((findObject != null)) {
                        ret = findObject;
                        return ret;
                    }
                }
                if ((_fieldConditions != null)) {
                    if ((_fieldConditions.OID_Long == nOid)) {
                        ret = _fieldConditions;
                        return ret;
                    }
                    findObject = ((InternalIObject)(_fieldConditions)).InternalFindObject(nOid);
                    if ((findObject != null)) {
                        ret = findObject;
                        return ret;
                    }
                }
                // Returns the hook's result directly, which may be null when nothing matches.
                findObject = OnInternalFindObject(nOid);
                ret = findObject;
                return ret;
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)(nOid));
        }
        
        /// <summary>
        /// Same search order as InternalFindObject, but it recurses with InternalFindObjectDeep
        /// into the children.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject findObject = null;
                if ((OID_Long == nOid)) {
                    return this;
                }
                if ((_fieldBarcodeFilters != null)) {
                    if ((_fieldBarcodeFilters.OID_Long == nOid)) {
                        return _fieldBarcodeFilters;
                    }
                    findObject = ((InternalIObject)(_fieldBarcodeFilters)).InternalFindObjectDeep(nOid);
                    if ((findObject != null)) {
                        return findObject;
                    }
                }
                if ((_fieldConditions != null)) {
                    if ((_fieldConditions.OID_Long == nOid)) {
                        return _fieldConditions;
                    }
                    findObject = ((InternalIObject)(_fieldConditions)).InternalFindObjectDeep(nOid);
                    if ((findObject != null)) {
                        return findObject;
                    }
                }
                findObject = OnInternalFindObjectDeep(nOid);
                return findObject;
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)(nServerObjectId));
        }
        
        /// <summary>
        /// Unlike the other find methods, this one does not compare against this object. It
        /// searches the filter list, then the condition, then the custom hook, and returns the
        /// first non-null result.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject findObject = null;
                if ((_fieldBarcodeFilters != null)) {
                    findObject = ((InternalIObject)(_fieldBarcodeFilters)).InternalFindServerObject(nServerObjectId);
                    if ((findObject != null)) {
                        return findObject;
                    }
                }
                if ((_fieldConditions != null)) {
                    findObject = ((InternalIObject)(_fieldConditions)).InternalFindServerObject(nServerObjectId);
                    if ((findObject != null)) {
                        return findObject;
                    }
                }
                findObject = OnInternalFindServerObject(nServerObjectId);
                return findObject;
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        /// <summary>
        /// Passes the dictionary down to each child that is not a resource object, so server
        /// objects reachable only through resource objects are not collected here.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // Children are reported one level deeper; for example, a call with level 2 passes
                // level 3 to the filter list and the condition.
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldBarcodeFilters != null) 
                            && (_fieldBarcodeFilters.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldBarcodeFilters)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldConditions != null) 
                            && (_fieldConditions.IsResourceObject == false))) {
                    ((InternalIObject)(_fieldConditions)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already incremented level, the same one the children got.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then the subtrees of children that are neither resource nor
        /// named objects, then whatever the hook adds, giving a parent-before-child order.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            try {
                // This object is added on every call; nothing here checks whether the list already
                // holds it.
                childObjects.Add(this);
                if (((_fieldBarcodeFilters != null) 
                            && ((_fieldBarcodeFilters.IsResourceObject == false) 
                            && (_fieldBarcodeFilters.IsNamedObject == false)))) {
                    ((InternalIObject)(_fieldBarcodeFilters)).InternalGetChildSubObjects(childObjects);
                }
                if (((_fieldConditions != null) 
                            && ((_fieldConditions.IsResourceObject == false) 
                            && (_fieldConditions.IsNamedObject == false)))) {
                    ((InternalIObject)(_fieldConditions)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)(nOid));
        }
        
        /// <summary>
        /// Returns true if the OID is this object, the filter list or anything inside it, the
        /// condition or anything inside it, and otherwise the custom hook's answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((OID_Long == nOid)) {
                    return true;
                }
                if ((_fieldBarcodeFilters != null)) {
                    if ((_fieldBarcodeFilters.OID_Long == nOid)) {
                        return true;
                    }
                    if ((((InternalIObject)(_fieldBarcodeFilters)).InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                if ((_fieldConditions != null)) {
                    if ((_fieldConditions.OID_Long == nOid)) {
                        return true;
                    }
                    if ((((InternalIObject)(_fieldConditions)).InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                }
                // Reached only when neither this object nor either child subtree matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception Exception1) {
                Logger.DoLog("VisionSystemBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Exception1);
                throw;
            }
        }
        #endregion
    }
}

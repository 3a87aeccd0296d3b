/*
 * Client-side proxy for one conveyor shuttle option held by a remote service. It keeps local
 * copies of a flag, a list of lane settings and a lazily resolved reference to a static shuttle
 * option. LoadData is the one path that fills this state from a data contract, and the
 * constructors, Reload and LoadDataFromBase all feed it. Every service call goes through
 * GetChannel inside the same retry loop that checks session liveness. Property writes run in a
 * TransactionScope and record old values with RollbackManager so IUndo.Undo can swap them back,
 * and server notifications patch the same fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Non-server object whose identity is its OID within a session. The lane-setting list, the
    /// static option and the flag below are the only state this class adds. The find and traversal
    /// methods walk exactly those two child slots before handing off to the base hooks.
    /// </summary>
    [System.Serializable()]
    public sealed class ConveyorShuttleOption : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Null until LoadData or one of the sub-object constructors creates it, which is why the
        /// find and traversal methods test it for null first. Each non-resource instance carries
        /// the lane-settings association id and has the five OnLaneSettings handlers attached.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting> _fieldLaneSettings;

        /// <summary>
        /// Cached proxy for the static option reference; null means "not resolved yet", not
        /// necessarily "no reference". LoadData resets it to null so the getter resolves it again
        /// from the coupler or the service.
        /// </summary>
        private StaticConveyorShuttleOption _fieldStaticShuttleOption;

        /// <summary>
        /// Holds the OID of the static option separately from the cached proxy. It is readonly, so
        /// the same coupler lives for the whole object and only its contents change through SetOID.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldStaticShuttleOptionId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// Starts as true, matching the DefaultValue(true) attribute on the property, and is
        /// overwritten by LoadData from the data contract.
        /// </summary>
        private bool _fieldUseLaneSettingsOfNeighbourDevice = true;

        /// <summary>
        /// Runs after binary deserialization has rebuilt the object graph. Field values are
        /// restored, but session binding, cache registration and parent links are not, so this
        /// callback re-creates them.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session must be attached first, because the cache registration below reads
            // this._session and the parent fix-up may depend on it.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                // Only resource objects go into the static non-server cache, mirroring what
                // LoadData does for them at the end of a load.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates a new, empty object on the service through Create() and loads the returned
        /// contract. The base is built through its parameterless constructor, so no session is
        /// passed in explicitly.
        /// </summary>
        [System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorShuttleOption() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ConveyorShuttleOption()");
            }
            // retriesLeft counts attempts made, not attempts remaining. The loop ends only on
            // break, on a rethrow, or when retriesLeft reaches MaxNumberOfRetryAttempts. Nothing
            // else in the loop changes it, so the helpers that receive it by ref are what move it
            // forward. If the limit is 0, the body never runs and the object stays unloaded
            // without any exception.
            int retriesLeft = 0;
            while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    // While the service is marked dead and the session is not initializing, no
                    // call is made; the helper probes the connection instead, and the next
                    // iteration re-tests. During initialization the call goes ahead even if the
                    // service is marked dead.
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                    }
                    else {
                        // LoadData must see the server's contract before the object is used, since
                        // it assigns the OID and registers the object in the session cache.
                        this.LoadData(this.GetChannel().Create());
                        // A successful round trip marks the service alive again, so other proxies
                        // sharing this session skip the liveness probe.
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    // Communication and socket failures are handed to the shared helper with the
                    // counter, and the loop tries again; the exception is not rethrown here.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    // Any other exception is logged and rethrown unchanged, so failures that are
                    // not connection problems are never retried.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ConveyorShuttleOption(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Same Create()-and-load sequence as the obsolete constructor, but bound to an explicit
        /// session. This makes it usable when several service connections exist side by side.
        /// </summary>
        public ConveyorShuttleOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ConveyorShuttleOption()");
            }
            int retriesLeft = 0;
            while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                    }
                    else {
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps a contract the caller already holds, such as a child in a parent's load. It makes
        /// no service call. The parent is set before LoadData, and the object is registered in the
        /// parent's sub-object cache after it, once its OID is known.
        /// </summary>
        internal ConveyorShuttleOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the constructor above, but it also records the association id that ties this object
        /// to its parent. OnUpdatedAssociation later sends that id to the service. Note the second
        /// SetParent argument is false here, unlike the plain data constructor.
        /// </summary>
        internal ConveyorShuttleOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a server create notification rather than from a full data
        /// contract. Base construction receives the notification, and any update packets it carries
        /// are applied before the lane-settings list exists.
        /// </summary>
        internal ConveyorShuttleOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because no LoadData runs here to set it.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ConveyorShuttleOption);
            // NotificationUpdate may be null when the create event carries no property values; the
            // update step is then skipped and fields keep their initializer values.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is created empty with the lane-settings association and handlers attached,
            // so later user edits are forwarded to the service. Its contents arrive through later
            // create notifications routed by ProcessCreateNotification.
            this._fieldLaneSettings = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            this._fieldLaneSettings.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsAdding);
            this._fieldLaneSettings.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsRemoving);
            this._fieldLaneSettings.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsClearing);
            this._fieldLaneSettings.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsSwapping);
            this._fieldLaneSettings.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsMoving);
            // Marked loaded without any LoadData call, so a later LoadData on a resource object
            // would return early; a non-resource object can still be refreshed.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates a placeholder sub-object with only a parent and an association id, with no
        /// service call and no data. It ends up loaded, with an empty handler-bound list, the
        /// default flag and no static reference.
        /// </summary>
        internal ConveyorShuttleOption(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ConveyorShuttleOption);
            this._fieldLaneSettings = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
            this._fieldLaneSettings.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsAdding);
            this._fieldLaneSettings.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsRemoving);
            this._fieldLaneSettings.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsClearing);
            this._fieldLaneSettings.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsSwapping);
            this._fieldLaneSettings.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsMoving);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used through the base type. A contract of any other type makes the `as` cast
        /// yield null, and the call silently does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption downCastedData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption);
            if ((downCastedData != null)) {
                this.LoadData(downCastedData);
            }
        }
        
        /// <summary>
        /// Copies a service contract into this proxy under LockObject, so concurrent loads of the
        /// same instance serialize. IsLoaded is false for the duration and becomes true only at the
        /// very end. If anything throws midway, the object stays marked as not loaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data) {
            lock (this.LockObject) {
                // Resource objects are loaded once; repeated loads for them are ignored entirely,
                // including OID mapping and list sync.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ConveyorShuttleOption with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // A negative OID that appears in the session's MapOids is replaced by its mapped
                // value before use, and the contract object itself is modified. Example:
                // data.OID_Long is -5 and MapOids[-5] is 1200, so SetOid(1200) runs and
                // data.OID_Long is 1200 afterwards. Negative OIDs without a mapping pass through
                // unchanged.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the newly-created non-server cache under the final, mapped OID,
                // which is why SetOid must run first.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                this._fieldUseLaneSettingsOfNeighbourDevice = data.UseLaneSettingsOfNeighbourDevice;
                // First load: the list does not exist yet and is built from scratch. Later loads
                // take the reconciliation branch further down instead.
                if ((this._fieldLaneSettings == null)) {
                    // Resource objects get a list without an association id and without change
                    // handlers, so edits to it are not forwarded to the service.
                    if (this.IsResourceObject) {
                        this._fieldLaneSettings = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting>(this.SessionInstance, this, false, false);
                    }
                    else {
                        this._fieldLaneSettings = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false, false);
                        this._fieldLaneSettings.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsAdding);
                        this._fieldLaneSettings.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsRemoving);
                        this._fieldLaneSettings.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsClearing);
                        this._fieldLaneSettings.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsSwapping);
                        this._fieldLaneSettings.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnLaneSettingsMoving);
                    }
                    // A null LaneSettings on first load leaves the new list empty.
                    if ((data.LaneSettings != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting obj in data.LaneSettings) {
                            // Each incoming setting is resolved through the session's instance
                            // helper, which may return an existing proxy for that contract.
                            // AddInternal is used here rather than Add, so the five list events
                            // attached above are not the path taken.
                            ShuttleLaneSetting tmpObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting, ShuttleLaneSetting>(this.SessionInstance, obj, this._fieldLaneSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false);
                            this._fieldLaneSettings.AddInternal(tmpObj);
                        }
                    }
                }
                else if ((data.LaneSettings != null)) {
                    // Reload with data: the helper returns a map from positions in the incoming
                    // list to existing proxies that can be reused. Example: the map is {0: A} and
                    // three settings arrive. Position 0 reloads A in place, positions 1 and 2 are
                    // resolved through GetOrCreateNonserver, and SyncInternal receives [A, p1,
                    // p2].
                    System.Collections.Generic.Dictionary<long, ShuttleLaneSetting> indexedObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting, ShuttleLaneSetting>(this._fieldLaneSettings, data.LaneSettings);
                    System.Collections.Generic.List<ShuttleLaneSetting> newSubObjects = new System.Collections.Generic.List<ShuttleLaneSetting>(data.LaneSettings.Count);
                    int curObjectIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting obj in data.LaneSettings) {
                        ShuttleLaneSetting tmpObj = null;
                        // Reusing and reloading an existing proxy keeps references other code
                        // holds to it valid, instead of replacing it with a new instance.
                        if (indexedObjects.ContainsKey(curObjectIndex)) {
                            tmpObj = indexedObjects[curObjectIndex];
                            tmpObj.LoadData(obj);
                        }
                        else {
                            tmpObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting, ShuttleLaneSetting>(this.SessionInstance, obj, this._fieldLaneSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings, false);
                        }
                        newSubObjects.Add(tmpObj);
                        curObjectIndex++;
                    }
                    // Hands the complete new order to the list in one call, so the list ends with
                    // exactly these items in contract order.
                    this._fieldLaneSettings.SyncInternal(newSubObjects);
                }
                else {
                    // Reached only when the list already exists and the contract has no
                    // LaneSettings; the list is emptied. On a first load, the same null instead
                    // leaves a new empty list.
                    this._fieldLaneSettings.ClearInternal();
                }
                // Only the OID of the static option is taken from the contract. The proxy itself
                // is dropped so the StaticShuttleOption getter resolves it lazily against the new
                // OID.
                this._fieldStaticShuttleOptionId.SetOID(data.StaticShuttleOption_Long, this.SessionInstance);
                this._fieldStaticShuttleOption = null;
                // Second registration for resource objects, in the static cache, matching what the
                // deserialization callback does.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ConveyorShuttleOption);
                // The completion hook runs while the lock is still held and before IsLoaded turns
                // true, so it sees the fully copied state.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current contract from the service by OID, parent id and server
        /// object id, then runs it through LoadData. For a resource object already loaded, LoadData
        /// returns early, so the fetched data is not applied.
        /// </summary>
        public override void Reload() {
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption.Reload()");
            }
            int retriesLeft = 0;
            while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                    }
                    else {
                        // If this call throws a communication or socket error, LoadData is never
                        // reached and the next iteration fetches again.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// ListAdding handler: forwards an add to the service inside its own transaction scope.
        /// Only the item's OID is sent; the position is left to the service.
        /// </summary>
        private long OnLaneSettingsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long newIndex = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Rejects an item that belongs to a different session before the service sees its
                // OID.
                this.ValidateObjectSessionInstances(args.Item);
                // Assumes args.Item is a ShuttleLaneSetting; any other item type makes the cast
                // throw InvalidCastException, the scope is disposed without Commit, and the
                // exception reaches the list.
                this.GetChannel().LaneSettingsAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((ShuttleLaneSetting)(args.Item)).OID_Long);
                scope.Commit();
            }
            // newIndex is never changed, so each of these handlers returns -1.
            return newIndex;
        }
        
        /// <summary>
        /// ListRemoving handler: the service removes by position, not by OID, so the item's current
        /// index is looked up in LaneSettings when the handler runs.
        /// </summary>
        private long OnLaneSettingsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long newIndex = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // The index depends on the list still containing the item when the event fires;
                // removing it first would change the index sent.
                this.GetChannel().LaneSettingsRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, this.LaneSettings.IndexOf(((ShuttleLaneSetting)(args.Item))));
                scope.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// ListClearing handler: a single service call clears the collection server-side; the args
        /// are not read.
        /// </summary>
        private long OnLaneSettingsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long newIndex = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().LaneSettingsClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                scope.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// ListSwapping handler: Value1 and Value2 from the event args are passed through unchanged
        /// as the two positions to swap.
        /// </summary>
        private long OnLaneSettingsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long newIndex = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().LaneSettingsSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// ListMoving handler: Value1 and Value2 are forwarded as-is to the service's move call;
        /// this class does no bounds checking.
        /// </summary>
        private long OnLaneSettingsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args) {
            long newIndex = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                this.GetChannel().LaneSettingsMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
                scope.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// Read-only accessor for the lane-setting list. It can return null before a load or a
        /// sub-object constructor has created the list. Callers edit the returned list, and its
        /// events forward the edits.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the target fixed positions for each lane of the shuttle in case a non SIPLA" +
            "CE station is operated next to the shuttle.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ShuttleLaneSetting", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ShuttleLaneSettingCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ShuttleLaneSetting> LaneSettings {
            get {
                return this._fieldLaneSettings;
            }
        }
        
        /// <summary>
        /// Reference to the static option, resolved lazily: the cached proxy first, then the
        /// session cache by the coupler's OID, and finally the service. The setter writes the
        /// reference on the service first and updates the local state only after that call returns.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the static conveyor shuttle option in the station type, which contain" +
            "s the static data.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public StaticConveyorShuttleOption StaticShuttleOption {
            get {
                int retriesLeft = 0;
                while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                        }
                        else {
                            // A cached proxy ends the loop at once, without any liveness check
                            // result or service call.
                            if ((this._fieldStaticShuttleOption != null)) {
                                break;
                            }
                            // A coupler that holds an OID lets the reference be found in the
                            // session's object cache without a round trip.
                            if (this._fieldStaticShuttleOptionId.IsLoaded) {
                                this._fieldStaticShuttleOption = this.SessionInstance.ObjectCache.GetSubObject<StaticConveyorShuttleOption>(this._fieldStaticShuttleOptionId.OID, false);
                            }
                            // The service is asked only when no OID is known or the cache did not
                            // have the object. Example: the coupler holds 42 but the cache lookup
                            // returns null, so the service call fetches the object and re-sets the
                            // coupler to the returned OID.
                            if ((this._fieldStaticShuttleOptionId.IsEmpty || (this._fieldStaticShuttleOption == null))) {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption data = this.GetChannel().get_StaticShuttleOptionNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                // A null contract means the service has no reference; the field
                                // stays null and the loop still ends through the break below.
                                if ((data != null)) {
                                    this._fieldStaticShuttleOptionId.SetOID(data.OID_Long, this.SessionInstance);
                                    this._fieldStaticShuttleOption = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption, StaticConveyorShuttleOption>(this.SessionInstance, data, this, this.ServerParentNamed);
                                }
                            }
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns null when there is no reference, and also when every attempt failed on
                // connection errors, because the loop then ends without a value.
                return this._fieldStaticShuttleOption;
            }
            // Values that Equals the current proxy are skipped with no service call. Both service
            // writes and the rollback record share one TransactionScope, committed after the retry
            // loop.
            set {
                if (((this._fieldStaticShuttleOption != null) 
                            && this._fieldStaticShuttleOption.Equals(value))) {
                    return;
                }
                // Clearing is allowed only when the coupler holds an OID. Assigning null to an
                // object that has no known reference is ignored rather than sent to the service.
                bool allowNullValue = this._fieldStaticShuttleOptionId.IsLoaded;
                if (((allowNullValue == false) 
                            && (value == null))) {
                    return;
                }
                // Validation runs before the scope is opened, so a value from another session is
                // rejected without starting a transaction.
                this.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retriesLeft = 0;
                    while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                            }
                            else {
                                // Order matters: service first, then coupler, then rollback record
                                // with the old proxy, then the field. A failing service call
                                // leaves all local state unchanged for the retry.
                                if ((value != null)) {
                                    this.GetChannel().set_StaticShuttleOptionRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                    this._fieldStaticShuttleOptionId.SetOID(value.OID_Long, this.SessionInstance);
                                    // RollbackManager stores the previous proxy, possibly null,
                                    // under this property id; IUndo.Undo later receives it back as
                                    // operation[0].
                                    this.RollbackManager.Set(this._fieldStaticShuttleOption, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    this._fieldStaticShuttleOption = value;
                                }
                                else {
                                    // Clearing sends an empty nullable to the service and sets the
                                    // coupler's OID to 0 locally.
                                    this.GetChannel().set_StaticShuttleOption_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                    this._fieldStaticShuttleOptionId.SetOID(0, this.SessionInstance);
                                    this.RollbackManager.Set(this._fieldStaticShuttleOption, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_StaticShuttleOption, this);
                                    // The old proxy is also removed from the named server parent's
                                    // sub-objects. This happens before the field is nulled,
                                    // because the call needs the old reference.
                                    if ((this.ServerParentNamed != null)) {
                                        this.ServerParentNamed.RemoveSubObject(this._fieldStaticShuttleOption);
                                    }
                                    this._fieldStaticShuttleOption = null;
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StaticConveyorShuttleOption StaticShuttleOption: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit runs after the loop ends, whether it ended by break or because the
                    // retry limit was reached.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// The owning station is fetched from the service on every read and is never cached here.
        /// It returns null when the service reports no parent or when all attempts failed on
        /// connection errors.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public StationInLine ParentStationInLine {
            get {
                StationInLine retDataRef = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine retData = null;
                int retriesLeft = 0;
                while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                        }
                        else {
                            retData = this.GetChannel().get_ParentStationInLineNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption:ProxyBiz.StationInLine ParentStationInLine: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // The proxy is built outside the retry loop, so an error here is not retried; the
                // final argument is true here, unlike the lane-setting lookups.
                if ((retData != null)) {
                    retDataRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(this.SessionInstance, retData, this, true);
                }
                return retDataRef;
            }
        }
        
        /// <summary>
        /// Local flag mirrored on the service. Reads are served from the field without any round
        /// trip; writes go to the service first.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case the fixed rail positions of the device where the shuttle hands over the" +
            " boards is already configured in SIPLACE Pro, these settings will be used as lan" +
            "e settings for this shuttle.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseLaneSettingsOfNeighbourDevice {
            get {
                return this._fieldUseLaneSettingsOfNeighbourDevice;
            }
            set {
                // Assigning the value already held does nothing: no transaction, no service call,
                // no rollback record.
                if (this._fieldUseLaneSettingsOfNeighbourDevice.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retriesLeft = 0;
                    while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                            }
                            else {
                                this.GetChannel().set_UseLaneSettingsOfNeighbourDevice_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old value is recorded before the field is overwritten;
                                // reversing these two lines would make Undo restore the new value.
                                this.RollbackManager.Set(this._fieldUseLaneSettingsOfNeighbourDevice, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, this);
                                this._fieldUseLaneSettingsOfNeighbourDevice = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption:bool UseLaneSettingsOfNeighbourDevice: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the service that the association identified by _aid has changed for this object.
        /// _aid is set only by the constructors that take an association id; otherwise it holds
        /// whatever default the base gives it.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption.OnUpdatedAssociation()");
            }
            int retriesLeft = 0;
            while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                    }
                    else {
                        // The association id travels as its integer value; the first argument is
                        // ServerObjectId, and the third argument is ServerObjectId as well.
                        this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// The channel is looked up on every call by contract name and session, so each call uses
        /// whatever channel SessionManager currently holds for this session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorShuttleOption GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorShuttleOption>("IConveyorShuttleOption", this.SessionInstance);
        }
        /// <summary>
        /// IProxy exposes the raw service channel, obtained the same way as for the internal calls.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Routes a server create notification by association id. Lane-setting creations go to the
        /// list, which adds the new child itself, and every other association goes to the custom
        /// hook. This relies on _fieldLaneSettings already existing.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId associationId = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
            if ((associationId == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ConveyorShuttleOption_m_spLaneSettings)) {
                this._fieldLaneSettings.ProcessCreateNotification(notificationCreate);
                return;
            }
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// The list gets the first chance to claim the deleted OID; the custom hook is asked only
        /// when the list reports it did not own it.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (this._fieldLaneSettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each update packet in order, so a later packet for the same property overrides
        /// an earlier one. The version is passed along for the base helpers to use.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                   int version = updatePacket.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_StaticShuttleOption :
                        // For the reference, NewValue must be a boxed long, because unboxing to
                        // another numeric type throws InvalidCastException. The helper updates
                        // both the cached proxy, passed by ref, and the coupler.
                        this.SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_StaticShuttleOption, version, ref this._fieldStaticShuttleOption, this._fieldStaticShuttleOptionId, ((long)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice :
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice, version, ref this._fieldUseLaneSettingsOfNeighbourDevice, ((bool)(updatePacket.NewValue)));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Legacy int overload: the id is widened to long and handled by the long overload, so both
        /// behave the same for ids that fit in an int.
        /// </summary>
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome even when the search throws; in that case retObject is still null, so the "did
        /// not find" message appears before the rethrow.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                retObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retObject;
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                retObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retObject;
        }
        
        /// <summary>
        /// Collects server objects below this one into dictServerObjects, keyed by object with its
        /// hierarchy level as value. A null dictionary is rejected before anything is logged. The
        /// closing log line reports the dictionary's total count, including entries the caller
        /// added before.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Fills childObjects with this object and its child sub-objects. A null list throws
        /// ArgumentNullException before any work; other errors are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Wrapper that searches by server object id rather than OID. The search is delegated
        /// entirely to InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                retObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return retObject;
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Wrapper that reports whether nOid is this object or anything reachable from it. retVal
        /// stays false if the internal call throws, and the finally block logs that false before
        /// the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool retVal = false;
            // Check if debug logging is enabled.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting ConveyorShuttleOption[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
            }
            return retVal;
        }
        
        /// <summary>
        /// Reverses one recorded property change. Only operation[0] is read, so an operation
        /// holding several properties has just its first one applied here. After each case, val
        /// holds the value that was current before the undo.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
            object val = property.Value;
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_StaticShuttleOption :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value " + "] [" + this._fieldStaticShuttleOption + "] Orig Value = [" + val + "].", "Undo");
                    // Compared by reference, not Equals. The current proxy is detached from the
                    // sub-object cache and its parent only when it is being replaced by a
                    // different instance; restoring the same instance keeps its links.
                    if (((this._fieldStaticShuttleOption != null) 
                                && ((object)(this._fieldStaticShuttleOption) != (object)(((StaticConveyorShuttleOption)(val)))))) {
                        this._fieldStaticShuttleOption.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    StaticConveyorShuttleOption valStaticShuttleOptiond__ = this._fieldStaticShuttleOption;
                    this._fieldStaticShuttleOption = ((StaticConveyorShuttleOption)(val));
                    if ((this._fieldStaticShuttleOption != null)) {
                        // The restored proxy is re-attached as this object's child and cached
                        // again, reversing the detach the setter or an earlier undo performed.
                        this._fieldStaticShuttleOption.SetParent(this, false, true);
                        this._fieldStaticShuttleOption.AddToServerObjectSubObjectCache(this);
                    }
                    val = valStaticShuttleOptiond__;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value " + "] [" + this._fieldUseLaneSettingsOfNeighbourDevice.ToString() + "] Orig Value = [" + val + "].", "Undo");
                    bool valUseLaneSettingsOfNeighbourDeviced__ = this._fieldUseLaneSettingsOfNeighbourDevice;
                    this._fieldUseLaneSettingsOfNeighbourDevice = ((bool)(val));
                    val = valUseLaneSettingsOfNeighbourDeviced__;
                    break;
                default:
                    val = this.OnCustomUndo(propertyId, val);
                    break;
            }
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Depth-first search by OID: this object, then the list and its contents, then the static
        /// option and its contents, then the base hook. The first match wins. Example: if nOid
        /// matches an item inside the list, the static option is never visited.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
                if ((this._fieldLaneSettings != null)) {
                    if ((this._fieldLaneSettings.OID_Long == nOid)) {
                        return this._fieldLaneSettings;
                    }
                    // The interface cast reaches the internal search that is part of the
                    // InternalIObject contract.
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalFindObject(nOid);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                if ((this._fieldStaticShuttleOption != null)) {
                    if ((this._fieldStaticShuttleOption.OID_Long == nOid)) {
                        return this._fieldStaticShuttleOption;
                    }
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalFindObject(nOid);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                // Reached only when neither child slot matched; the hook's result, possibly null,
                // is returned as-is.
                retObject = this.OnInternalFindObject(nOid);
                return retObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same order and early returns as InternalFindObject, but each child is asked through its
        /// deep variant and the fallback is the deep hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((this._fieldLaneSettings != null)) {
                    if ((this._fieldLaneSettings.OID_Long == nOid)) {
                        return this._fieldLaneSettings;
                    }
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalFindObjectDeep(nOid);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                if ((this._fieldStaticShuttleOption != null)) {
                    if ((this._fieldStaticShuttleOption.OID_Long == nOid)) {
                        return this._fieldStaticShuttleOption;
                    }
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalFindObjectDeep(nOid);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                retObject = this.OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Unlike the OID searches, this never compares ids itself; it only asks the list and then
        /// the static option, and falls back to the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
                if ((this._fieldLaneSettings != null)) {
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalFindServerObject(nServerObjectId);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                if ((this._fieldStaticShuttleOption != null)) {
                    retObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalFindServerObject(nServerObjectId);
                    if ((retObject != null)) {
                        return retObject;
                    }
                }
                retObject = this.OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Walks into non-resource children only, so resource objects and anything under them are
        /// left out of dictServerObjects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised once before recursing, so both children receive the same
                // deeper level. Example: called with 2, the list and the static option each
                // receive 3. The caller's own value is unchanged, since ints are passed by value.
                nHierarchyLevel++;
                if (((this._fieldLaneSettings != null) 
                            && (this._fieldLaneSettings.IsResourceObject == false))) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldStaticShuttleOption != null) 
                            && (this._fieldStaticShuttleOption.IsResourceObject == false))) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then recurses into children that are neither resource nor named
        /// objects. Such objects are left out together with everything below them.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // Because every call adds its own object, the list gains this object and each
                // visited descendant exactly once per traversal path.
                childObjects.Add(this);
                if (((this._fieldLaneSettings != null) 
                            && ((this._fieldLaneSettings.IsResourceObject == false) 
                            && (this._fieldLaneSettings.IsNamedObject == false)))) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldStaticShuttleOption != null) 
                            && ((this._fieldStaticShuttleOption.IsResourceObject == false) 
                            && (this._fieldStaticShuttleOption.IsNamedObject == false)))) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Boolean counterpart of InternalFindObject with the same visiting order. It returns true
        /// at the first match and otherwise returns the hook's answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((this._fieldLaneSettings != null)) {
                    if ((this._fieldLaneSettings.OID_Long == nOid)) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldLaneSettings)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldStaticShuttleOption != null)) {
                    if ((this._fieldStaticShuttleOption.OID_Long == nOid)) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldStaticShuttleOption)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Creates the object on the service with initial values in one call, instead of Create()
        /// followed by setters. The base is built through its parameterless constructor, so no
        /// session is passed in.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use" +
            " ConveyorShuttleOption(ProxyArch.Session session) if you are connecting to more " +
            "than one adapter.")]
        public ConveyorShuttleOption(StaticConveyorShuttleOption objStaticShuttleOption, System.Nullable<bool> bUseLaneSettingsOfNeighbourDevice) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OI" +
                        "D,bUseLaneSettingsOfNeighbourDevice)");
            }
            // The whole create runs in one transaction scope; Commit runs after the loop,
            // including when the retry limit was reached without a successful create.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int retriesLeft = 0;
                while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption();
                            // A null reference or a null flag leaves that contract field at the
                            // value the new contract object starts with, so the service decides
                            // the default. Example: passing (null, true) sends only the flag.
                            if ((objStaticShuttleOption != null)) {
                                data.StaticShuttleOption_Long = objStaticShuttleOption.OID_Long;
                            }
                            if (bUseLaneSettingsOfNeighbourDevice.HasValue) {
                                data.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }
                            // The contract is rebuilt on every attempt, and the service's reply,
                            // not the request, is what LoadData applies.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
        
        /// <summary>
        /// Session-bound version of the initial-data constructor, with the same contract building,
        /// retry loop and commit order.
        /// </summary>
        public ConveyorShuttleOption(StaticConveyorShuttleOption objStaticShuttleOption, System.Nullable<bool> bUseLaneSettingsOfNeighbourDevice, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ConveyorShuttleOption(objStaticShuttleOption==null?0:objStaticShuttleOption.OI" +
                        "D,bUseLaneSettingsOfNeighbourDevice)");
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int retriesLeft = 0;
                while ((retriesLeft < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retriesLeft);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption();
                            if ((objStaticShuttleOption != null)) {
                                data.StaticShuttleOption_Long = objStaticShuttleOption.OID_Long;
                            }
                            if (bUseLaneSettingsOfNeighbourDevice.HasValue) {
                                data.UseLaneSettingsOfNeighbourDevice = bUseLaneSettingsOfNeighbourDevice.Value;
                            }
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retriesLeft, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"ConveyorShuttleOption(ProxyBiz.StaticConveyorShuttleOption objStaticShuttleOption,bool? bUseLaneSettingsOfNeighbourDevice, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                scope.Commit();
            }
        }
    }
}

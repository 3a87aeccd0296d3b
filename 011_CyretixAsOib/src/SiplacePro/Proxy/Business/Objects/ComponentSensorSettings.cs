/*
 * Keeps a client-side proxy copy of three component sensor settings, a height tolerance class, a
 * height trigger level and a drift compensation flag, in step with a remote service that it
 * reaches through a channel taken from the session. The public constructors ask the service to
 * create the object, optionally with initial values, and pass the returned data contract to
 * LoadData; the internal constructors build it under a parent from data, from a create
 * notification or from an association id. Property setters send each change to the service first,
 * then record the old value with the rollback manager for IUndo, and only then update the local
 * field; update notifications from the service overwrite the fields through the base class
 * instead. Every remote call runs the same retry loop, driven by the session's alive flag and
 * retry limit. The search and hierarchy methods check this object's own OID before they hand off
 * to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serializable so the object can travel inside a serialized object graph; OnDeserialization
    /// below reattaches it to a session afterwards. Every channel call addresses it by its own OID,
    /// its parent's ID and the ServerObjectId.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class ComponentSensorSettings : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Runs after the whole graph has been deserialized and rebuilds the links that
        /// serialization does not carry: the session, the cache entry and the parent references.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // Has to run first, because the session null check and the cache registration below
            // read the session instance set here.
            this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, as in LoadData. With a
            // null session the registration is skipped, but the parent links are still restored.
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parents are restored last, after the object has its session and cache entry.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Local copy of the height tolerance class. It starts as ClassUndefined, which matches the
        /// DefaultValue attribute on the property, and changes only through LoadData, the setter,
        /// update notifications or Undo.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentSensorHeightToleranceClass _fieldComponentSensorHeightClass = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentSensorHeightToleranceClass.ClassUndefined;
        /// <summary>
        /// Local copy of the trigger level. It starts as LevelUndefined, which matches the
        /// property's DefaultValue, and changes through the same four routes as the tolerance
        /// class.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentSensorHeightTriggerLevel _fieldComponentSensorHeightTriggerLevel = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentSensorHeightTriggerLevel.LevelUndefined;
        /// <summary>
        /// Local copy of the drift compensation flag. It starts false, which matches the property's
        /// DefaultValue.
        /// </summary>
        private bool _fieldDeactivateComponentSensorDriftCompensation=false;
        
        /// <summary>
        /// Creates a new object on the service using the base class's default session. Apart from
        /// that it follows the same steps as the session overload below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentSensorSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentSensorSettings() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings()");
            }
            // Retry counter shared with the helper calls below. Each one receives it by reference,
            // so only they move it toward the limit.
            int i = 0;
            // The limit is converted to Int64 for the comparison. With a limit of 3, at most three
            // passes run if each failure raises the counter by one. If the counter reaches the
            // limit, the constructor returns without having loaded any data.
            while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                try {
                    // When the service is marked down and the session is not still initializing,
                    // this pass makes no call. The helper checks the connection instead and may
                    // advance the counter.
                    if (((base.SessionInstance.IsServiceAlive == false) 
                                && (base.SessionInstance.IsInitializing == false))) {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else {
                        // Create returns the server's data for the new object. LoadData copies it
                        // into the fields, sets the OID and registers the object in the cache.
                        this.LoadData(this.GetChannel().Create());
                        // A successful round trip marks the service alive again for every proxy
                        // that shares this session.
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    // Communication failures go to the helper together with the counter, so the
                    // loop either tries again or ends.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    // Socket failures take the same route as communication failures. Only these
                    // two exception types are retried.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                }
                catch (System.Exception ex_2) {
                    // Any other exception is logged as an error and rethrown at once, so the loop
                    // ends with no data loaded.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Preferred public creation path. The object is bound to the given session through the
        /// base constructor before the retry loop starts, so SessionInstance is already the
        /// caller's session inside the loop.
        /// </summary>
        public ComponentSensorSettings(Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings()");
            }
            int i = 0;
            while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                try {
                    if (((base.SessionInstance.IsServiceAlive == false) 
                                && (base.SessionInstance.IsInitializing == false))) {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else {
                        // Same creation call as the parameterless constructor, against the channel
                        // of the session passed in.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                }
                catch (System.Exception ex_2) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Builds the proxy from data that is already known, under a parent. The parent is set
        /// before LoadData runs, and the entry in the parent's sub-object cache is added last, once
        /// LoadData has set the OID. No service call is made.
        /// </summary>
        internal ComponentSensorSettings(Contracts.Data.Business.Objects.ComponentSensorSettings data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session) : 
                base(session) {
            // Both flags true here, while the other internal constructors pass false as the first
            // flag.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the constructor above, but it also keeps the association id that
        /// OnUpdatedAssociation later sends to the service, and it passes false as the first
        /// SetParent flag.
        /// </summary>
        internal ComponentSensorSettings(Contracts.Data.Business.Objects.ComponentSensorSettings data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored only after LoadData. This matters if an override or
            // hook reads it during loading.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a service create notification. No data contract is loaded, so the
        /// three fields keep their undefined or false defaults unless the notification carries an
        /// update.
        /// </summary>
        internal ComponentSensorSettings(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentSensorSettings);
            // An embedded update notification is applied packet by packet, as for later updates,
            // and fills the fields from the service's values.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand, because LoadData, which normally sets the flag, is not called
            // on this path.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an empty proxy for an association under a parent. The fields keep their defaults,
        /// and the object counts as loaded without any data arriving.
        /// </summary>
        internal ComponentSensorSettings(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentSensorSettings);
            _aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for callers that hold only the base data type. Data of any other type, and
        /// null, is ignored silently.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.ComponentSensorSettings tempClass = (data as Contracts.Data.Business.Objects.ComponentSensorSettings);
            if ((tempClass != null)) {
                this.LoadData(tempClass);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy and registers it in the session caches. The lock
        /// keeps two loads of the same object from interleaving.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ComponentSensorSettings data) {
            lock (this.LockObject) {
                // A resource object that is already loaded is never overwritten, so Reload on such
                // an object still makes the service call but leaves the fields unchanged.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                // Logged on every load, not only at debug level, unlike the other start messages.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ComponentSensorSettings with OID: {0}", data.OID);
                // Stays false if anything below throws, so a failed load leaves the object marked
                // as not loaded.
                this.IsLoaded = false;
                // A negative OID is replaced only when the session maps it. For example, with
                // data.OID of -5 and MapOids holding -5 → 1234, the object gets OID 1234, and the
                // data contract itself is changed as well. A negative OID with no mapping is kept
                // as it is.
                if ((data.OID < 0)) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before the base load and the cache registration, which both key
                // on it.
                this.SetOid(data.OID);
                base.LoadData(data);
                // Every loaded object is registered as newly created. Resource objects are added
                // to the static cache as well, below.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
                // The integers are cast straight to the enums without range checks, so a value the
                // enum does not define is stored as it arrives.
                this._fieldComponentSensorHeightClass = ((Types.ComponentSensorHeightToleranceClass)(data.ComponentSensorHeightClass_Int));
                this._fieldComponentSensorHeightTriggerLevel = ((Types.ComponentSensorHeightTriggerLevel)(data.ComponentSensorHeightTriggerLevel_Int));
                this._fieldDeactivateComponentSensorDriftCompensation = data.DeactivateComponentSensorDriftCompensation;
                // The same resource-object rule that OnDeserialization applies.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentSensorSettings);
                // The completion hook receives the raw data before the object is marked loaded, so
                // a hook still sees IsLoaded as false.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current server state of an existing object and reloads it, with the same
        /// retry loop as the constructors.
        /// </summary>
        public override void Reload() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings.Reload()");
            }
            int i = 0;
            while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                try {
                    if (((base.SessionInstance.IsServiceAlive == false) 
                                && (base.SessionInstance.IsInitializing == false))) {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else {
                        // Unlike creation, the object is looked up by its OID, parent ID and
                        // server object ID.
                        Contracts.Data.Business.Objects.ComponentSensorSettings data = this.GetChannel().Reload(base.OID, base.ParentId, this.ServerObjectId);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                }
                catch (System.Exception ex_2) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// The setter keeps this order: service call, rollback record, local field. If the service
        /// call throws, neither the rollback entry nor the local value changes.
        /// </summary>
        [Architecture.Attributes.Documentation("Defines the tolerance for height measurement with the component sensor")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(Types.ComponentSensorHeightToleranceClass.ClassUndefined)]
        public Types.ComponentSensorHeightToleranceClass ComponentSensorHeightClass {
            get {
                return _fieldComponentSensorHeightClass;
            }
            set {
                // Setting the current value does nothing at all: no service call, no rollback
                // entry and no transaction.
                if (this._fieldComponentSensorHeightClass.Equals(value)) {
                    return;
                }
                // The transaction scope wraps the remote change, so the rollback entry recorded
                // below belongs to this session's transaction.
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int i = 0;
                    while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                        try {
                            if (((base.SessionInstance.IsServiceAlive == false) 
                                        && (base.SessionInstance.IsInitializing == false))) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else {
                                // The enum goes over the wire as an int, and the server is updated
                                // before anything changes locally.
                                this.GetChannel().set_ComponentSensorHeightClass_Int(base.OID, base.ParentId, this.ServerObjectId, ((int)(value)));
                                // The old value is recorded before the field is overwritten.
                                // IUndo.Undo later receives this value back through the operation.
                                this.RollbackManager.Set(this._fieldComponentSensorHeightClass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightClass, this);
                                _fieldComponentSensorHeightClass = value;
                                this.SessionInstance.IsServiceAlive = true;
                                // The loop ends with break rather than return, so that the
                                // transaction commit after the loop still runs.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                        }
                        catch (System.Exception ex_2) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings:ProxyBizTypes.ComponentSensorHeightToleranceClass ComponentSensorHeightClass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                            throw;
                        }
                    }
                    // Commit is reached both after a successful break and when the counter reaches
                    // the limit. An exception rethrown from inside the loop leaves the using block
                    // without a commit.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Works the same way as ComponentSensorHeightClass: change on the service first, record
        /// the rollback value, then update the local field, all inside a committed transaction.
        /// </summary>
        [Architecture.Attributes.Documentation("Defines the trigger level of the component sensor: Threshold value of the sensitivi" +
            "ty of the component sensor. Small components need a higher level.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(Types.ComponentSensorHeightTriggerLevel.LevelUndefined)]
        public Types.ComponentSensorHeightTriggerLevel ComponentSensorHeightTriggerLevel {
            get {
                return _fieldComponentSensorHeightTriggerLevel;
            }
            set {
                // Setting an equal value returns at once, with no service call and no rollback
                // entry.
                if (this._fieldComponentSensorHeightTriggerLevel.Equals(value)) {
                    return;
                }
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int i = 0;
                    while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                        try {
                            if (((base.SessionInstance.IsServiceAlive == false) 
                                        && (base.SessionInstance.IsInitializing == false))) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else {
                                // The trigger level also travels as an int, through its own
                                // channel method.
                                this.GetChannel().set_ComponentSensorHeightTriggerLevel_Int(base.OID, base.ParentId, this.ServerObjectId, ((int)(value)));
                                // The rollback entry is keyed by this property's id, which
                                // IUndo.Undo switches on.
                                this.RollbackManager.Set(this._fieldComponentSensorHeightTriggerLevel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel, this);
                                _fieldComponentSensorHeightTriggerLevel = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                        }
                        catch (System.Exception ex_2) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings:ProxyBizTypes.ComponentSensorHeightTriggerLevel ComponentSensorHeightTriggerLevel: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                            throw;
                        }
                    }
                    // Reached after success or when the retry limit runs out, as in the other
                    // setters.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same setter pattern as the two enum properties, but the bool is sent to the service as
        /// it is, with no int conversion.
        /// </summary>
        [Architecture.Attributes.Documentation("Deactivates the drift compensation measuring of the component sensor.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool DeactivateComponentSensorDriftCompensation {
            get {
                return _fieldDeactivateComponentSensorDriftCompensation;
            }
            set {
                if (this._fieldDeactivateComponentSensorDriftCompensation.Equals(value)) {
                    return;
                }
                using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int i = 0;
                    while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                        try {
                            if (((base.SessionInstance.IsServiceAlive == false) 
                                        && (base.SessionInstance.IsInitializing == false))) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                            }
                            else {
                                // The value goes to the server before the rollback entry and the
                                // local field, so a failed call leaves both unchanged.
                                this.GetChannel().set_DeactivateComponentSensorDriftCompensation(base.OID, base.ParentId, this.ServerObjectId, value);
                                this.RollbackManager.Set(this._fieldDeactivateComponentSensorDriftCompensation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation, this);
                                _fieldDeactivateComponentSensorDriftCompensation = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex) {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                        }
                        catch (System.Exception ex_2) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings:bool DeactivateComponentSensorDriftCompensation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                            throw;
                        }
                    }
                    // Commit runs once the loop has ended without an exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Tells the service that this object's association has changed, sending the association id
        /// stored by an internal constructor.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings.OnUpdatedAssociation()");
            }
            int i = 0;
            while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                try {
                    if (((base.SessionInstance.IsServiceAlive == false) 
                                && (base.SessionInstance.IsInitializing == false))) {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                    }
                    else {
                        // The association id is sent as an int. The first argument here is the
                        // ServerObjectId, whereas the property calls pass the OID in that
                        // position.
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, base.ParentId, this.ServerObjectId, ((int)(_aid)));
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex) {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                }
                catch (System.Exception ex_2) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Asks the SessionManager for a typed channel to the service contract of this name in this
        /// session. Every call fetches the channel again rather than holding on to it.
        /// </summary>
        private Contracts.Service.Business.Objects.IComponentSensorSettings GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponentSensorSettings>("IComponentSensorSettings", this.SessionInstance);
        }
        
        /// <summary>
        /// Exposes the raw service channel through IProxy.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Everything in a create notification is left to the custom hook; this class adds nothing
        /// of its own.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId assId = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Deletion of sub-objects is decided entirely by the custom hook, and its result is passed
        /// back.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies property changes pushed by the service. These calls bypass the setters, so they
        /// make no service call and create no rollback entry.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
               // The packet's version goes to the base class with each value, together with the
               // property id.
               int version = packet.Version;
               // The packet carries the property id as an int, cast here to PropertyId to choose
               // the field.
               switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                  case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightClass:
                     // The field is passed by reference so that the base class can overwrite it in
                     // place. NewValue is unboxed to the enum, so its boxed type has to fit that
                     // cast.
                     base.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightClass
                            , version
                            , ref this._fieldComponentSensorHeightClass
                            , ((Types.ComponentSensorHeightToleranceClass)(packet.NewValue)));
                     break;
                  case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel:
                     base.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel
                            , version
                            , ref this._fieldComponentSensorHeightTriggerLevel
                            , ((Types.ComponentSensorHeightTriggerLevel)(packet.NewValue)));
                     break;
                  case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation:
                     // NewValue has to be a boxed bool here, otherwise the cast throws.
                     base.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation
                            , version
                            , ref this._fieldDeactivateComponentSensorDriftCompensation
                            , ((bool)(packet.NewValue)));
                     break;
                  // Property ids this class does not handle are passed on to the custom hook, one
                  // packet at a time.
                  default: 
                     this.OnCustomProcessUpdateNotification(packet);
                     break;
               }
            }
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block always logs the outcome,
        /// including "did not find" when an exception was thrown.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
            Architecture.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                objRet = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // objRet is still null if InternalFindObject threw, so that case is logged as not
                // found before the exception goes on.
                if ((objRet != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return objRet;
        }
        
        /// <summary>
        /// Same wrapper as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            Architecture.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                objRet = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objRet != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return objRet;
        }
        
        /// <summary>
        /// Logging wrapper around InternalGetChildServerObjects. It rejects a null dictionary
        /// before any work, because both the hook and the final log use it.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // The count logged is the size of the whole dictionary, including entries that
                // were already there when the method was called.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Null is rejected up front, because InternalGetChildSubObjects adds to the list straight
        /// away.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-block logging as
        /// FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            Architecture.Interfaces.IObject objRet = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                objRet = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objRet != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return objRet;
        }
        
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The result is always logged, and
        /// it shows false when the call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool bRet = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                bRet = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this.OID);
            }
            return bRet;
        }
        
        /// <summary>
        /// Restores one property from the value recorded by RollbackManager.Set in a setter. Only
        /// the first undo property of the operation is read, and only the local field changes; no
        /// service call is made.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Indexing at 0 requires the operation to hold at least one undo property.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propId) {
                // The log line shows the current value next to the recorded one before the field
                // is replaced.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightClass:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", _fieldComponentSensorHeightClass, "] Orig Value = [", value, "]."), "Undo");
                    object tempComponentSensorHeightClassValObj = _fieldComponentSensorHeightClass;
                    // The recorded value is unboxed to the field's enum type, so it has to be a
                    // value stored for this same property.
                    _fieldComponentSensorHeightClass = ((Types.ComponentSensorHeightToleranceClass)(value));
                    value = tempComponentSensorHeightClassValObj;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", _fieldComponentSensorHeightTriggerLevel, "] Orig Value = [", value, "]."), "Undo");
                    object tempComponentSensorHeightTriggerLevelValObj = _fieldComponentSensorHeightTriggerLevel;
                    _fieldComponentSensorHeightTriggerLevel = ((Types.ComponentSensorHeightTriggerLevel)(value));
                    value = tempComponentSensorHeightTriggerLevelValObj;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", _fieldDeactivateComponentSensorDriftCompensation.ToString(), "] Orig Value = [", value, "]."), "Undo");
                    object tempDeactivateComponentSensorDriftCompensationValObj = _fieldDeactivateComponentSensorDriftCompensation;
                    // Restores the drift compensation flag from the recorded bool.
                    _fieldDeactivateComponentSensorDriftCompensation = ((bool)(value));
                    value = tempDeactivateComponentSensorDriftCompensationValObj;
                    break;
                // Property ids that are not handled here go to OnCustomUndo with the recorded
                // value.
                default:
                    value = this.OnCustomUndo(propId, value);
                    break;
            }
        }
        
        /// <summary>
        /// Search by OID: this object matches itself first, otherwise the hook decides. For
        /// example, nOid equal to this.OID returns this without calling the hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                // The self check comes before the hook, so a hook never sees a request for this
                // object's own OID.
                if ((this.OID == nOid)) {
                    return this;
                }
                Architecture.Interfaces.IObject objRet = null;
                objRet = this.OnInternalFindObject(nOid);
                return objRet;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Same self check as InternalFindObject, followed by the deep-search hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Architecture.Interfaces.IObject objRet = null;
                if ((this.OID == nOid)) {
                    return this;
                }
                objRet = this.OnInternalFindObjectDeep(nOid);
                return objRet;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Has no self check, unlike the OID searches, so a server object is found only through the
        /// hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Architecture.Interfaces.IObject objRet = null;
                objRet = this.OnInternalFindServerObject(nServerObjectId);
                return objRet;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds one to the hierarchy level before calling the hook, so children are counted one
        /// level deeper. A call with level 0 reaches the hook with level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, then lets the hook append further objects, so the list holds
        /// this object ahead of anything the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// True when the OID is this object's own; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if ((this.OID == nOid)) {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Creates the object on the service with initial values, using the base class's default
        /// session. It follows the same steps as the session overload at the end of the file.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentSensorSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ComponentSensorSettings(System.Nullable<Types.ComponentSensorHeightToleranceClass> objComponentSensorHeightClass, System.Nullable<Types.ComponentSensorHeightTriggerLevel> objComponentSensorHeightTriggerLevel, System.Nullable<bool> bDeactivateComponentSensorDriftCompensation) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings((DataContractBizTypes.ComponentSensorHeightToleranceClass)(int)objComponentSensorHeightClass,(DataContractBizTypes.ComponentSensorHeightTriggerLevel)(int)objComponentSensorHeightTriggerLevel,bDeactivateComponentSensorDriftCompensation)");
            }
            // The create runs inside a transaction scope that is committed after the retry loop.
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int i = 0;
                while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                    try {
                        if (((base.SessionInstance.IsServiceAlive == false) 
                                    && (base.SessionInstance.IsInitializing == false))) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else {
                            // A fresh data contract is built on each pass, so a retry sends the
                            // same values again.
                            Contracts.Data.Business.Objects.ComponentSensorSettings data = new Contracts.Data.Business.Objects.ComponentSensorSettings();
                            // Only non-null arguments are copied onto the contract, so a null
                            // argument leaves that member at the contract's own default. For
                            // example, (class, null, true) sets the class and the flag but not the
                            // trigger level.
                            if ((objComponentSensorHeightClass != null)) {
                                data.ComponentSensorHeightClass_Int = ((int)objComponentSensorHeightClass);
                            }
                            if ((objComponentSensorHeightTriggerLevel != null)) {
                                data.ComponentSensorHeightTriggerLevel_Int = ((int)objComponentSensorHeightTriggerLevel);
                            }
                            if ((bDeactivateComponentSensorDriftCompensation != null)) {
                                data.DeactivateComponentSensorDriftCompensation = bDeactivateComponentSensorDriftCompensation.Value;
                            }
                            // The service creates the object from the initial data, and the
                            // returned data is loaded just as Create's result is.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex_2) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings(ProxyBizTypes.ComponentSensorHeightToleranceClass? objComponentSensorHeightClass,ProxyBizTypes.ComponentSensorHeightTriggerLevel? objComponentSensorHeightTriggerLevel,bool? bDeactivateComponentSensorDriftCompensation): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                        throw;
                    }
                }
                // Reached after a successful break or when the retry counter runs out.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Preferred way to create with initial values. It binds to the given session through the
        /// base constructor, then sends the non-null arguments in one create call inside a
        /// committed transaction.
        /// </summary>
        public ComponentSensorSettings(System.Nullable<Types.ComponentSensorHeightToleranceClass> objComponentSensorHeightClass, System.Nullable<Types.ComponentSensorHeightTriggerLevel> objComponentSensorHeightTriggerLevel, System.Nullable<bool> bDeactivateComponentSensorDriftCompensation, Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ComponentSensorSettings((DataContractBizTypes.ComponentSensorHeightToleranceClass)(int)objComponentSensorHeightClass,(DataContractBizTypes.ComponentSensorHeightTriggerLevel)(int)objComponentSensorHeightTriggerLevel,bDeactivateComponentSensorDriftCompensation)");
            }
            using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int i = 0;
                while ((i < System.Convert.ToInt64(base.SessionInstance.MaxNumberOfRetryAttempts))) {
                    try {
                        if (((base.SessionInstance.IsServiceAlive == false) 
                                    && (base.SessionInstance.IsInitializing == false))) {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        }
                        else {
                            Contracts.Data.Business.Objects.ComponentSensorSettings data = new Contracts.Data.Business.Objects.ComponentSensorSettings();
                            if ((objComponentSensorHeightClass != null)) {
                                data.ComponentSensorHeightClass_Int = ((int)objComponentSensorHeightClass);
                            }
                            if ((objComponentSensorHeightTriggerLevel != null)) {
                                data.ComponentSensorHeightTriggerLevel_Int = ((int)objComponentSensorHeightTriggerLevel);
                            }
                            if ((bDeactivateComponentSensorDriftCompensation != null)) {
                                data.DeactivateComponentSensorDriftCompensation = bDeactivateComponentSensorDriftCompensation.Value;
                            }
                            // Same create-with-data call as the default-session overload, against
                            // this session's channel.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex) {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, sex, this.SessionInstance);
                    }
                    catch (System.Exception ex_2) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentSensorSettings(ProxyBizTypes.ComponentSensorHeightToleranceClass? objComponentSensorHeightClass,ProxyBizTypes.ComponentSensorHeightTriggerLevel? objComponentSensorHeightTriggerLevel,bool? bDeactivateComponentSensorDriftCompensation, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_2);
                        throw;
                    }
                }
                // Commit is skipped only when an exception leaves the loop, as in the other
                // transacted paths.
                transactionScope.Commit();
            }
        }
    }
}

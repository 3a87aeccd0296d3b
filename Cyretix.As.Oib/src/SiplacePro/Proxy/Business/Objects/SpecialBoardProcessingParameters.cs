/*
 * Client-side proxy for a non-server sub-object that holds two Z-axis board settings, a flag and a
 * height, and mirrors a remote service object through a channel looked up per session. The
 * constructors either ask the service to create a fresh data object, or build the proxy from given
 * data, from a create notification, or from nothing, and then attach it to a parent and register
 * it in the session's sub-object cache. Every remote call, including each property setter, runs
 * inside one retry loop held under LockObject. That loop forces a liveness check while the service
 * is marked dead, retries communication and socket failures, and rethrows anything else. Server
 * update notifications and undo operations write the backing fields directly, without a service
 * call. Setters record the old value with RollbackManager inside a TransactionScope. Lookups and
 * hierarchy walks check this object's own OID and otherwise defer to the On-prefixed hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Provides settings to influence the board movement during assembly process on the Z-axis 
    /// </summary>
    [global::System.Serializable()]
    public sealed class SpecialBoardProcessingParameters : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        /// Backing field for ActivateZAxisExclusiveHeight. It is written by LoadData, by the setter
        /// after a successful service call, by update notifications and by Undo; the getter only
        /// returns it and never asks the service.
        /// </summary>
        private bool _fieldActivateZAxisExclusiveHeight = default(bool);
        /// <summary>
        /// Backing field for ExclusiveZAxisMovementHeight. No clamping happens in this class:
        /// whatever double the setter receives is sent to the service as is, and notifications and
        /// Undo write their values straight in.
        /// </summary>
        private double _fieldExclusiveZAxisMovementHeight = default(double);
        /// <summary>
        /// IDeserializationCallback interface callback method called by .Net after deserialization is complete
        /// </summary>
        /// <param name="sender">object param which represent an address of the receiver structure</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // Deserialization bypasses the constructors that normally receive a session, so the
            // session is taken from Session.InitializingSessionForDeserialization before anything
            // else uses it. The null check below covers the case where no such session is set.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Set the static non-server object in the ObjectCache.
            if (_session != null && this.IsResourceObject) {
                // Only resource objects are registered in the static cache, keyed by their long
                // OID, so later cache lookups for that OID resolve to this deserialized instance.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Initialize the parent depending on the PropertyStereoType of the object that 
            // is being deserialized on the other (S8) process.
            // If the property stereo type is containment then don't bother to set the parent.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use SpecialBoardProcessingParameters(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use SpecialBoardProcessingParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SpecialBoardProcessingParameters() {
            // Asks the service to create a new data object and loads it into this proxy.
            // SessionInstance here is whatever the implicit base constructor sets up without an
            // explicit session, which is why the Obsolete note limits it to a single adapter.
            using (new Common.Utilities.Log4NetRuntimeContextScope("SpecialBoardProcessingParameters()")) {

                if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters()");

                // nRetry counts attempts. Only ForceCheckAlive and HandleCommunicationError can
                // change it, since they receive it by ref. The loop therefore ends on break after
                // a success, on a rethrown exception, or once those helpers push nRetry to
                // MaxNumberOfRetryAttempts. In that last case the loop itself throws nothing, and
                // the proxy is left unloaded.
                var nRetry = 0;
                lock (this.LockObject) {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // While the session is marked dead and is not initializing, no service
                            // call is attempted. ForceCheckAlive gets the chance to restore the
                            // connection and update nRetry, and continue then re-evaluates the
                            // loop condition.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // Create returns a fresh data object from the service, which LoadData
                            // copies into the fields and caches. IsServiceAlive is set to true
                            // only after both steps succeed.
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            // Communication and socket failures are treated as transient. The
                            // helper handles them, and the loop tries again as long as nRetry
                            // stays below the maximum.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            // Any other exception is logged at error level and rethrown, so
                            // construction fails immediately without further retries.
                            Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// constructor of Proxy object created by a new session
        /// </summary>
        /// <param name="session">input [in]: object param which is a valid session created by the client</param>
        public SpecialBoardProcessingParameters(Architecture.Objects.Session session) : base(session) {
            // Runs the same create-and-load retry loop as the parameterless constructor, but uses
            // the session supplied by the caller, so proxies for several adapters can exist side
            // by side.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SpecialBoardProcessingParameters(ProxyArch.Session session)")) {

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters()");

                var nRetry = 0;
                lock (this.LockObject) {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Constructor of Proxy object created by Client
        /// (The parameter "dummy" is only passed by clients, this constructor is not used
        /// in methods of the generated proxies themselves, in which cases the parent objects
        /// are not registered in the server object graph)
        /// </summary>
        /// <param name="data">object param which is a valid data object </param>
        /// <param name="parent">input [in]: object param which is a non null parent of the proxy object</param>
        /// <param name="session">input [in]: object param which is a valid session created by the client</param>
        internal SpecialBoardProcessingParameters(Contracts.Data.Business.Objects.SpecialBoardProcessingParameters data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Architecture.Objects.Session session) : base(session) {
            // SetParent is called with (true, true) here and with (false, true) in the
            // contained-object constructors. The meaning of the flags lies in the base class.
            this.SetParent(parent, true, true);
            LoadData(data);

            // Registration with the parent's sub-object cache comes last, so the cached instance
            // already carries its OID and its field values from LoadData.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor of contained Proxy object created by Client
        /// </summary>
        /// <param name="data">object param which is a valid data object </param>
        /// <param name="parent">input [in]: object param which is a non null parent of the proxy object</param>
        /// <param name="aid">input [in]: param which is an association id of a parent sub object</param>
        /// <param name="session">input [in]: object param which is a valid session created by the client</param>
        internal SpecialBoardProcessingParameters(Contracts.Data.Business.Objects.SpecialBoardProcessingParameters data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : base(session) {
            // This constructor builds a contained object from existing data; unlike the
            // constructor above, it also records which association of the parent it belongs to.
            this.SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData. OnUpdatedAssociation later sends this
            // id, cast to int, to the service.
            this._aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor of contained Proxy object created by Notification creation
        /// </summary>
        /// <param name="parent">input [in]: object param which is a non null parent of the proxy object</param>
        /// <param name="notificationCreate">input [in]: notification Create created by server</param>
        /// <param name="session">input [in]: object param which is a valid session created by the client</param>
        internal SpecialBoardProcessingParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate) {
            // No data object is loaded here, so the object type is set explicitly; LoadData would
            // otherwise set it itself.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecialBoardProcessingParameters);

            // Create object and set its members from NotificationUpdate that is inside NotificationCreate
            if (notificationCreate.NotificationUpdate != null) {
                // Any update embedded in the create notification is applied through the same
                // per-property switch used for later updates, so the initial values also pass
                // through SetVersionAndUpdate.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded even when the embedded update is null. In that case the
            // fields keep their defaults, false and 0.
            this.IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor of Proxy object which is "empty" to store a Server Object Sub Object of type weak in a type strict
        /// object or in the C# Property Grid.
        /// </summary>
        /// <param name="parent">input [in]: object param which is a non null parent of the proxy object</param>
        /// <param name="aid">input [in]: param which is an association id of a parent sub object</param>
        /// <param name="session">input [in]: object param which is a valid session created by the client</param>
        internal SpecialBoardProcessingParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : base(session) {
            // Holds no data: the fields stay false and 0, yet IsLoaded is set. As a result, a
            // later LoadData on this proxy returns early if it is a resource object.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecialBoardProcessingParameters);
            this._aid = aid;

            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loads the proxy from a data object of the base type, if it is of the matching type
        /// </summary>
        /// <param name="data">object param which is a data object</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // A data object of any other type is ignored silently and leaves the proxy unchanged;
            // a null argument also falls through the as-cast.
            var typedData = data as Contracts.Data.Business.Objects.SpecialBoardProcessingParameters;
            if (typedData != null) {
                LoadData(typedData);
            }
        }

        /// <summary>
        /// Loads the members of the proxy from the data object
        /// </summary>
        /// <param name="data">object param which is a valid data object </param>
        internal void LoadData(Contracts.Data.Business.Objects.SpecialBoardProcessingParameters data) {
            lock (this.LockObject) {
                // Resource objects load only once. After the first successful load, later calls,
                // including those from Reload, return without touching the fields. Other objects
                // are overwritten on every call.
                if (this.IsLoaded && this.IsResourceObject) {
                    return;
                }

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading SpecialBoardProcessingParameters with OID: {0}", data.OID_Long);
                // IsLoaded is cleared during loading, so it reads true only after every step below
                // has run. If any step throws, it stays false.
                this.IsLoaded = false;

                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value, and the data object is changed as well. For example, data.OID_Long
                // of -5 mapped to 1200 leaves both the data and this proxy at 1200. Negative OIDs
                // without an entry are kept.
                if (data.OID_Long < 0L && this.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID has to be set before the cache registration below, because it is the key
                // used there.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // The proxy is registered as newly created before its fields are copied, so any
                // code that reads it from the cache at this point can still see the previous
                // values.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                this._fieldActivateZAxisExclusiveHeight = data.ActivateZAxisExclusiveHeight;
                this._fieldExclusiveZAxisMovementHeight = data.ExclusiveZAxisMovementHeight;

                // Resource objects are also placed in the static non-server cache, matching what
                // the deserialization callback does.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecialBoardProcessingParameters);
                // OnLoadDataComplete runs while the lock is still held and before IsLoaded turns
                // true.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current data by OID, parent id and server object id and hands it to
        /// LoadData, inside the usual retry loop. For a resource object that is already loaded,
        /// LoadData returns early, so the fetched values are not applied.
        /// </summary>
        public override void Reload() {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters.Reload()");

                var nRetry = 0;
                lock (this.LockObject) {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }

                            // All three ids come from this proxy's state. This call therefore only
                            // makes sense after a load has set the OID.
                            var reloadedData = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            LoadData(reloadedData);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region " Properties "

        /// <summary>
        /// When switched the movement of the Z-axis will not overlap with the X, Y, Star-axis within the specified ExclusiveZAxisMovementHeight.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("When switched the movement of the Z-axis will not overlap with the X, Y, Star-axis within the specified ExclusiveZAxisMovementHeight.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public bool ActivateZAxisExclusiveHeight {
            // Returns the cached value without contacting the service.
            get {
                return this._fieldActivateZAxisExclusiveHeight;
            }
            set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool ActivateZAxisExclusiveHeight")) {
                    // Setting the current value again returns before any transaction, lock or
                    // service call.
                    if (this._fieldActivateZAxisExclusiveHeight.Equals(value)) {
                        return;
                    }

                    // The transaction scope wraps the whole retry loop. Commit is reached whenever
                    // the loop exits without an exception, which also happens when the retries run
                    // out without a successful call.
                    using (var tx = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        var nRetry = 0;
                        lock (this.LockObject) {
                            while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                        continue;
                                    }

                                    // The service is called first. The rollback entry and the
                                    // local field change happen only after it returns, so a failed
                                    // call leaves the cached value untouched.
                                    GetChannel().set_ActivateZAxisExclusiveHeight_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // RollbackManager receives the old value before the field is
                                    // overwritten, tagged with this property's id. IUndo.Undo
                                    // later restores it by that id.
                                    RollbackManager.Set(this._fieldActivateZAxisExclusiveHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ActivateZAxisExclusiveHeight, this);
                                    this._fieldActivateZAxisExclusiveHeight = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comEx) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters:bool ActivateZAxisExclusiveHeight: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Describes the height in mm where the Z-Axis moves exclusively, which means there is no overlapping with any other axis movement.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [global::System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Describes the height in mm where the Z-Axis moves exclusively, which means there is no overlapping with any other axis movement.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double ExclusiveZAxisMovementHeight {
            // Returns the cached value without contacting the service.
            get {
                return this._fieldExclusiveZAxisMovementHeight;
            }
            set {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double ExclusiveZAxisMovementHeight")) {
                    // double.Equals compares exact values. So 1.0 and 1.0000001 count as different
                    // and cause a service call, while two NaN values count as equal and return
                    // here.
                    if (this._fieldExclusiveZAxisMovementHeight.Equals(value)) {
                        return;
                    }

                    // As in the other setter, the loop runs inside the transaction, and Commit
                    // follows it unless an exception escapes.
                    using (var tx = new Architecture.Objects.TransactionScope(this.SessionInstance)) {
                        var nRetry = 0;
                        lock (this.LockObject) {
                            while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                        continue;
                                    }

                                    // The service call comes before the rollback entry and the
                                    // field update, so the local value changes only after the
                                    // server has accepted it.
                                    GetChannel().set_ExclusiveZAxisMovementHeight_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The previous height is recorded under this property's id, so
                                    // an undo restores exactly that value locally.
                                    RollbackManager.Set(this._fieldExclusiveZAxisMovementHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ExclusiveZAxisMovementHeight, this);
                                    this._fieldExclusiveZAxisMovementHeight = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException comEx) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                                }
                                catch (System.Exception ex) {
                                    Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters:double ExclusiveZAxisMovementHeight: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit is skipped only when an exception leaves the loop; the using
                        // block then disposes the scope uncommitted.
                        tx.Commit();
                    }
                }
            }
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Tells the service that this sub-object's association changed, sending the stored
        /// association id cast to int, within the same retry loop as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters.OnUpdatedAssociation()");

                var nRetry = 0;
                lock (this.LockObject) {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, comEx, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The channel is looked up from SessionManager on each use, by contract name and this
        /// proxy's session, rather than kept in a field. Each call therefore goes through the
        /// session in effect at that moment.
        /// </summary>
        private Contracts.Service.Business.Objects.ISpecialBoardProcessingParameters GetChannel() {
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ISpecialBoardProcessingParameters>("ISpecialBoardProcessingParameters", this.SessionInstance);
        }

        /// <summary>
        /// IProxy exposes the raw service channel, not this proxy object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }

        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType objectType = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)notificationCreate.AID_Int;

            // Process create notification in the Custom partial of the BaseClass
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a sub-object deletion is handled is decided entirely by the custom hook, and its
        /// result is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in order. Each one carries a property id, a version and a new value.
        /// The two known ids update their fields by ref through SetVersionAndUpdate, and any other
        /// id is passed to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets) {
                int nVersion = notificationPacket.Version;

                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationPacket.PropertyId_Int) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ActivateZAxisExclusiveHeight:
                        // NewValue is unboxed directly, so a packet for this id must carry a boxed
                        // bool, or an InvalidCastException is thrown.
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ActivateZAxisExclusiveHeight, nVersion, ref this._fieldActivateZAxisExclusiveHeight, (bool)notificationPacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ExclusiveZAxisMovementHeight:
                        // Unboxing needs an exact boxed double; a boxed int or float under this id
                        // would throw InvalidCastException.
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ExclusiveZAxisMovementHeight, nVersion, ref this._fieldExclusiveZAxisMovementHeight, (double)notificationPacket.NewValue);
                        break;
                    default:
                        // Process update notification in the Custom partial of the BaseClass
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads widen to long and forward. Every int value fits in a long, so their
        /// results match the long overload.
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs even when the search
        /// throws; objFound is then still null, so "did not find" is logged before the exception
        /// propagates.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters[{1}]:FindObject({0})", nOid, OID_Long);
            try {
                objFound = InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (objFound != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objFound;
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper as FindObject, around the deep search, and also run inside a logging
        /// context scope.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try {
                    objFound = InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex) {
                    Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    if (objFound != null) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                    }
                    else {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return objFound;
            }
        }

        /// <summary>
        /// A null dictionary is rejected before anything else. This matters because the finally
        /// block reads dictServerObjects.Count and would itself throw on null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if (dictServerObjects == null) throw new System.ArgumentNullException(@"dictServerObjects");
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex) {
                    Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // The count logged is the dictionary's total size, which includes any entries
                    // the caller had already put in.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }

        }

        /// <summary>
        /// A null list is rejected. InternalGetChildSubObjects adds this object first and then its
        /// children through the hook.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike FindObject, there is no shortcut on this object's own id; the whole search is
        /// left to the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (objFound != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objFound;
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logs the result in finally. If the inner check throws, the logged value is false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool bIsReferencedInHierarchy = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecialBoardProcessingParameters[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try {
                    bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex) {
                    Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecialBoardProcessingParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
                }

                return bIsReferencedInHierarchy;
            }
        }

        /// <summary>
        /// Only the first UndoProperty of the operation is read. For the two known properties, the
        /// field is set straight back to the recorded value without any service call; for example,
        /// undoing a height set from 5.0 to 12.5 restores 5.0 locally. Any other id goes to
        /// OnCustomUndo.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = undoProperty.Id;
            object objValue = undoProperty.Value;
            switch (nPropertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ActivateZAxisExclusiveHeight:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldActivateZAxisExclusiveHeight + "] Orig Value = [" + objValue + "].", "Undo");
                    object orgValueActivateZAxisExclusiveHeight = this._fieldActivateZAxisExclusiveHeight;
                    // The recorded value must be a boxed bool for this id, or the cast throws.
                    this._fieldActivateZAxisExclusiveHeight = (bool)objValue;
                    objValue = orgValueActivateZAxisExclusiveHeight;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecialBoardProcessingParameters_ExclusiveZAxisMovementHeight:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldExclusiveZAxisMovementHeight + "] Orig Value = [" + objValue + "].", "Undo");
                    object orgValueExclusiveZAxisMovementHeight = this._fieldExclusiveZAxisMovementHeight;
                    // The recorded value must be a boxed double for this id, or the cast throws.
                    this._fieldExclusiveZAxisMovementHeight = (double)objValue;
                    objValue = orgValueExclusiveZAxisMovementHeight;
                    break;
                default:
                    objValue = OnCustomUndo(nPropertyId, objValue);
                    break;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// First checks this object's own OID; otherwise it asks the hook. A search for this
        /// proxy's own OID therefore never reaches the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if (this.OID_Long == nOid) return this;
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self-match shortcut as InternalFindObject before the deep hook is asked.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                if (this.OID_Long == nOid) return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// No self-match here. Finding by server object id is left entirely to the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised by one before the hook is called; for example, a call with 2
                // passes 3 to OnInternalGetChildServerObjects.
                nHierarchyLevel = nHierarchyLevel + 1;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This object is added before its children, so it comes first in what this call
                // appends. No duplicate check is made, so repeated calls with the same list add it
                // again.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // A match on its own OID counts as referenced; otherwise the answer comes from the
                // hook.
                if (this.OID_Long == nOid) return true;
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog(@"SpecialBoardProcessingParameters.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}

/*
 * Keeps a local copy of a placement offset (two double values, X and Y) that lives in a remote
 * service, and pushes changes back to that service. Public constructors, the setters, Reload and
 * OnUpdatedAssociation call a service channel from GetChannel inside a retry loop guarded by
 * LockObject, which first checks the session's liveness flag. The constructors that take offsets
 * and both setters wrap that loop in a TransactionScope and commit it afterwards. Data from the
 * service or from the internal constructors passes through LoadData, which sets the OID, registers
 * the object in the session's object cache and copies the offsets. Changes pushed by the service
 * arrive through ProcessUpdateNotification; setters record old values with RollbackManager, and
 * IUndo.Undo writes a recorded value back into the field.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    //
    // NameSpace: Business.Objects
    //
    /// <summary>Exposes the current placement offset of the SIPLACE.</summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.GC.Collect")]
    [global::System.SerializableAttribute]
    public sealed partial class DIPFPlacementOffset : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        //
        // Fields.
        //
        private double _fieldOffsetX;
        /// <summary>
        /// Backing fields for OffsetX and OffsetY. They change only through LoadData, through a
        /// setter after its remote call succeeds, through update notifications and through Undo.
        /// The constructor that takes only a parent and an association id never loads data, so
        /// there both fields keep the double default of 0.0.
        /// </summary>
        private double _fieldOffsetY;
        /// <summary>Constructor</summary>
        /// <param name="dOffsetX">Offset in X direction in [mm].</param>
        /// <param name="dOffsetY">Offset in Y direction in [mm].</param>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset(
                    global::System.Nullable<double> dOffsetX, global::System.Nullable<double> dOffsetY) {
            // This constructor has no session argument and uses the parameterless base
            // constructor, so SessionInstance, the retry limit and the channel all come from
            // whatever the base class provides. The scope object is created around the whole body
            // and disposed at its end; nothing else reads it.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("DIPFPlacementOffset")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");
                }
                // The transaction scope encloses the whole retry loop. Commit is reached whenever
                // the loop ends without an exception, which covers both a successful break and
                // running out of retries. A rethrown exception leaves the using block without
                // Commit, so the scope is only disposed.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // retry is changed only through the ref arguments passed to the
                    // ReliableChannelHelper calls, never directly here. Those calls therefore
                    // decide when the loop bound is reached; the loop otherwise ends only by break
                    // or by a rethrow.
                    int retry = 0;

                    // LockObject is held for the whole exchange, including the remote call, so
                    // another thread cannot run the setters, Reload or LoadData on this object at
                    // the same time. LoadData takes the same lock again, which works because a C#
                    // lock is re-entrant on the owning thread.
                    lock (LockObject) {
                        while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // When the session is neither alive nor initializing, no call is
                                // made on this pass. ForceCheckAlive may update retry and the
                                // session, and continue then re-tests the loop bound, so the
                                // create call runs only once the session counts as alive or
                                // initializing.
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Only supplied offsets are copied into the contract object. A
                                // null argument leaves that property at whatever the contract type
                                // starts with, so new DIPFPlacementOffset(2.5, null) sends OffsetX
                                // 2.5 and the contract's own initial OffsetY.
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();
                                if(dOffsetX != null) {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if(dOffsetY != null) {
                                    data.OffsetY = dOffsetY.Value;
                                }

                                // The service creates the object from the initial values and
                                // returns its data. LoadData turns that data into this proxy's
                                // OID, cache entries and field values. The liveness flag is set
                                // only after both steps succeed.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(global::System.ServiceModel.CommunicationException sce) {
                                // Communication and socket errors go to the helper with retry
                                // passed by reference, and the loop goes round again unless the
                                // helper throws.
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                            }
                            catch(global::System.Net.Sockets.SocketException se) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                            }
                            catch(global::System.Exception exc) {
                                // Any other exception is logged at error level and rethrown at
                                // once, without a retry and without Commit.
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    tx.Commit();
                }
            }
        }

        /// <summary>Constructor</summary>
        /// <param name="dOffsetX">Offset in X direction in [mm].</param>
        /// <param name="dOffsetY">Offset in Y direction in [mm].</param>
        /// <param name="session">Session object. Represents the session against a SOAP service. Session could be "session-ful" or "session-less".</param>
        public DIPFPlacementOffset(
                    global::System.Nullable<double> dOffsetX, global::System.Nullable<double> dOffsetY,
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            // Same flow as the obsolete offset constructor, but here the session passed to the
            // base constructor supplies SessionInstance, so the retry limit, the liveness flags
            // and the channel are those of that session.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("DIPFPlacementOffset")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retry = 0;

                    lock (LockObject) {
                        while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // A fresh contract object is built on every attempt, so a retry
                                // after a communication error sends the same offsets again.
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();
                                if(dOffsetX != null) {
                                    data.OffsetX = dOffsetX.Value;
                                }
                                if(dOffsetY != null) {
                                    data.OffsetY = dOffsetY.Value;
                                }

                                // If LoadData throws here, the exception reaches the general
                                // catch, is logged and rethrown, and IsServiceAlive is not set on
                                // this path.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(global::System.ServiceModel.CommunicationException sce) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                            }
                            catch(global::System.Net.Sockets.SocketException se) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                            }
                            catch(global::System.Exception exc) {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Also reached when the retry count hits the session limit without success. In
                    // that case LoadData never ran for this object, yet the transaction is still
                    // committed.
                    tx.Commit();
                }
            }
        }


        /// <summary>Gets called after the object is deserialized.</summary>
        /// <param name="sender">The object that initiated the callback.</param>
        /// <exception cref="global::System.Runtime.Serialization.SerializationException">The implementation of OnDeserialization failed.</exception>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session is set first because the cache registration below reads _session and
            // IsResourceObject. Only resource objects are added to the static non-server cache,
            // keyed by OID_Long.
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if(_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after any cache registration.
            SetParentsAfterDeserialization();
        }

        /// <summary>Constructor</summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset() {
            // Unlike the offset constructors, this one opens no TransactionScope. Apart from that
            // it uses the same liveness check, retry loop and error handling.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("DIPFPlacementOffset()")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset()");
                }
                int retry = 0;

                lock (LockObject) {
                    while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // Create takes no arguments, so the offsets come from the service's
                            // reply, and LoadData copies them into the fields.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(global::System.ServiceModel.CommunicationException sce) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch(global::System.Exception exc) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>Constructor</summary>
        /// <param name="session">Session object. Represents the session against a SOAP service. Session could be "session-ful" or "session-less".</param>
        public DIPFPlacementOffset(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This is the session-bound form of the parameterless constructor and likewise runs
            // without a transaction.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("DIPFPlacementOffset(ProxyArch.Session session)")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset()");
                }
                int retry = 0;

                lock (LockObject) {
                    while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // If every attempt fails with communication or socket errors and the
                            // helper does not throw, the constructor returns normally without
                            // LoadData having run.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(global::System.ServiceModel.CommunicationException sce) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch(global::System.Exception exc) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>Constructor for server-based objects.</summary>
        /// <exception cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SessionObjectAllocationFailedException">Thrown when the Session instance fails to add the object.</exception>
        internal DIPFPlacementOffset(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            // This overload passes deserializing: true, unlike the other internal constructors.
            // The parent is set before LoadData, so it is already in place while data is loaded.
            // The object joins the parent's sub-object cache only as the last step.
            SetParent(parent, deserializing: true, silent: true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for server-based objects.</summary>
        /// <exception cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SessionObjectAllocationFailedException">Thrown when the Session instance fails to add the object.</exception>
        internal DIPFPlacementOffset(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            // Same order as the previous constructor, except that deserializing is false.
            SetParent(parent, deserializing: false, silent: true);
            LoadData(data);
            // _aid is assigned after LoadData, so LoadData and its OnLoadDataComplete hook run
            // before the association id is set.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for server-based objects.</summary>
        /// <exception cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SessionObjectAllocationFailedException">Thrown when the Session instance fails to add the object.</exception>
        internal DIPFPlacementOffset(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session, notificationCreate)
        {
            // The base constructor receives the create notification. No LoadData runs here, so the
            // object type is set explicitly. Any embedded update notification fills the offset
            // fields through ProcessUpdateNotification.
            SetParent(parent, deserializing: false, silent: true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DIPFPlacementOffset);

            if(notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded becomes true even when NotificationUpdate is null, and in that case both
            // fields stay at 0.0.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>Constructor for server-based objects.</summary>
        /// <exception cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.SessionObjectAllocationFailedException">Thrown when the Session instance fails to add the object.</exception>
        internal DIPFPlacementOffset(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base (session)
        {
            // Nothing is loaded here. The object gets its type and association id and is marked
            // loaded while both offsets are still 0.0. Values then arrive only through update
            // notifications, setters, or a LoadData call that the resource-object guard does not
            // skip.
            SetParent(parent, deserializing: false, silent: true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DIPFPlacementOffset);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Reference function that calls internal load data function with the correct type.</summary>
        /// <param name="data">The received data of an "ObjectBase" derived type.</param>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // Data of another contract type, or null, makes the as-cast yield null, and the call
            // then does nothing and raises no error.
            var specificTypedData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset;
            if(specificTypedData != null) {
                LoadData(specificTypedData);
            }
        }

        /// <summary>Load data for this object.</summary>
        /// <param name="data">The received data of type "Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset".</param>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data) {
            // Loads are serialized on LockObject. A resource object that is already loaded is
            // never overwritten, so for such an object the data fetched by Reload is dropped here.
            lock (LockObject) {
                if(IsLoaded && IsResourceObject) {
                    return;
                }

                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading DIPFPlacementOffset with OID: {0}", data.OID_Long);
                // IsLoaded stays cleared while loading. If any step below throws, it remains false
                // because the final assignment is never reached.
                IsLoaded = false;

                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped OID, and the incoming data object itself is changed. Example:
                // data.OID_Long -7 with MapOids[-7] = 4021 makes SetOid receive 4021. A negative
                // OID without an entry is used as it is.
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                // base.LoadData runs after the OID is set and before the object is registered as
                // newly created under that OID.
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The offsets are copied straight into the fields, with no RollbackManager record
                // and no service call, unlike the setters.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;

                // Resource objects also go into the static non-server cache, the same registration
                // that OnDeserialization performs.
                if(IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DIPFPlacementOffset);

                // The hook runs while IsLoaded is still false; IsLoaded becomes true only after it
                // returns.
                this.OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>Reloads object attributes. "Values" will be overwritten by the current data.</summary>
        public override void Reload() {
            // Fetches current data by OID, parent id and server object id and passes it through
            // LoadData, without a transaction. Because of LoadData's guard, a resource object that
            // is already loaded keeps its current values.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset.Reload()");
                }
                int retry = 0;

                lock (LockObject) {
                    while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // The reply goes straight to LoadData, so an OID in the reply that
                            // differs from the current one, or a negative OID mapped through
                            // MapOids, replaces this object's OID.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(global::System.ServiceModel.CommunicationException sce) {
                            // Failures are handled as in the constructors: communication and
                            // socket errors lead to another pass, and any other exception is
                            // rethrown.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch(global::System.Exception exc) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>The attribute specifies the offset in X direction in [mm]. Value range is [-10000..10000].</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-10000, 10000)]
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in X direction in [mm].")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            // Returns the cached field without contacting the service. The value reflects the last
            // load, successful set, update notification or undo.
            get {
                return _fieldOffsetX;
            }

            set {
                using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX")) {
                    // double.Equals is used, so an unchanged value returns before any transaction
                    // or service call. Equals also treats NaN as equal to NaN and 0.0 as equal to
                    // -0.0. Example: with the field at 1.5, setting 1.5 returns at once.
                    if(_fieldOffsetX.Equals(value))
                        return;

                    // The transaction covers the remote set and the rollback record made right
                    // after it.
                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retry = 0;

                        lock (LockObject) {
                            while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                        continue;
                                    }

                                    // Order matters: the service is updated first, then the old
                                    // value is recorded with RollbackManager, and only then is the
                                    // field changed. If the remote call throws, neither the record
                                    // nor the field changes. Example: field 2.0 and value 3.5
                                    // sends 3.5, records 2.0 under DIPFPlacementOffset_OffsetX,
                                    // then stores 3.5.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(global::System.ServiceModel.CommunicationException sce) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                                }
                                catch(global::System.Net.Sockets.SocketException se) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                                }
                                catch(global::System.Exception exc) {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset:double OffsetX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        // Commit runs once the loop ends by break or by exhausted retries. If
                        // retries run out, the field keeps its old value and this code raises no
                        // exception.
                        tx.Commit();
                    }
                }
            }
        }

        /// <summary>The attribute specifies the offset in Y direction in [mm]. Value range is [-10000..10000].</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-10000, 10000)]
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset in Y direction in [mm].")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get {
                return _fieldOffsetY;
            }

            set {
                using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetY")) {
                    // Mirrors the OffsetX setter for the Y field and its own property id; both
                    // setters share the same order of remote call, rollback record and field
                    // update.
                    if(_fieldOffsetY.Equals(value))
                        return;

                    using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tx = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retry = 0;

                        lock (LockObject) {
                            while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                        continue;
                                    }

                                    // The record uses DIPFPlacementOffset_OffsetY, the id that
                                    // Undo and ProcessUpdateNotification match to find
                                    // _fieldOffsetY. A mismatched id here would make undo restore
                                    // the wrong field.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(global::System.ServiceModel.CommunicationException sce) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                                }
                                catch(global::System.Net.Sockets.SocketException se) {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                                }
                                catch(global::System.Exception exc) {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset:double OffsetY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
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
        /// Reports a change of association to the service, sending _aid converted to int along with
        /// the object ids. It uses the same liveness check and retry loop but no transaction, and
        /// nothing is loaded back.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset.OnUpdatedAssociation()");
                }
                int retry = 0;

                lock (LockObject) {
                    while(retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // A successful call marks the session alive; a failure follows the
                            // same retry and rethrow rules as the other calls.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(global::System.ServiceModel.CommunicationException sce) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, sce, SessionInstance);
                        }
                        catch(global::System.Net.Sockets.SocketException se) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                        }
                        catch(global::System.Exception exc) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The channel is requested from SessionManager on every call, by contract name and by the
        /// current SessionInstance. Each service call therefore uses the channel of whatever
        /// session the object holds at that moment, including one set during deserialization.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDIPFPlacementOffset GetChannel() {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDIPFPlacementOffset>("IDIPFPlacementOffset", SessionInstance);
        }
        /// <summary>
        /// Exposes the same typed channel through IProxy as an untyped object.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>Processes create notifications using a Notification derived class.</summary>
        /// <param name="notificationCreate">The notification describing the created object.</param>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // The whole notification is passed to OnCustomProcessCreateNotification; this class
            // applies none of its values itself.
            var aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>Called if a sub object is deleted.</summary>
        /// <param name="nDeleteSubObjectOid">OID of the sub object that is about to be deleted.</param>
        /// <returns>If the reference to the sub object can be removed, the return value is true; otherwise, false.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // Whether the reference to the deleted sub-object may be removed is decided entirely
            // by the custom hook's return value.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>Processes update notifications using a NotificationUpdate derived class.</summary>
        /// <param name="notificationUpdate">The notification describing the updated properties. These properties can reside on the "derived" class level.</param>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Each packet is handled on its own. PropertyId_Int picks the field, and the packet's
            // version goes to SetVersionAndUpdate together with the field by reference, so that
            // helper decides whether the field is overwritten. An empty Packets list changes
            // nothing.
            foreach (var packet in notificationUpdate.Packets) {
                int version = packet.Version;

                switch(packet.PropertyId_Int) {
                    case (int)global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetX: {
                        // NewValue is unboxed with a cast to double, which needs a boxed double. A
                        // boxed int such as 5 would raise InvalidCastException instead of being
                        // converted.
                        SetVersionAndUpdate<double>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                    }
                    break;
                    case (int)global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetY: {
                        SetVersionAndUpdate<double>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                    }
                    break;
                    // Property ids this class does not own are passed on, one packet at a time, to
                    // OnCustomProcessUpdateNotification.
                    default: {
                        OnCustomProcessUpdateNotification(packet);
                    }
                    break;
                }
            }
        }

        /// <summary>Finds an object by using the given OID.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens to long, which never loses a value; for example, -3 becomes
            // -3L.
            return FindObject((long)nOid);
        }

        /// <summary>Finds an object by using the given OID.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            // foundObject starts as null so that the finally block can log either outcome. After
            // an exception it is still null, so the not-found message follows the error log.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try {
                foundObject = InternalFindObject(nOid);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                if(foundObject != null) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>Finds an object by using the given OID. This method looks up all the objects.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same widening as the other obsolete int overloads, forwarding to the long form.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>Finds an object by using the given OID. This method looks up all the objects.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Same logging pattern as FindObject, but the search goes through
            // InternalFindObjectDeep, which also checks this object's own OID before its hook.
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try {
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch(global::System.Exception exc) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
                finally {
                    if(foundObject != null) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return foundObject;
            }
        }

        /// <summary>Gets an object hierarchy of server objects rooted at the instance processing this method.</summary>
        /// <param name="bOnlyIncludeLoaded">If this value is true, the call won't load server objects, otherwise it makes sure that all of the objects are loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level. The method increases by one per call.</param>
        /// <param name="dictServerObjects">The server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // The null check comes before the try because the finally block reads
                // dictServerObjects.Count, which would fail on null.
                if(dictServerObjects == null)
                {
                    throw new global::System.ArgumentNullException("dictServerObjects");
                }

                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try {
                    // The caller's nHierarchyLevel is passed by value, so the increment inside
                    // InternalGetChildServerObjects never reaches the caller.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch(global::System.Exception exc) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
                finally {
                    // The count logged is the dictionary's total after the call, including entries
                    // that were already there.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>Gets an object hierarchy of server and sub objects rooted at the instance processing this method.</summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Null is rejected up front. Unlike the other wrappers, no debug start message is
            // written.
            if(childObjects == null)
            {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Finds a server object by using the given OID.</summary>
        /// <param name="nServerObjectId">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>Finds a server object by using the given OID.</summary>
        /// <param name="nServerObjectId">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            // Unlike FindObject, there is no comparison with this object's own id. The lookup is
            // left entirely to OnInternalFindServerObject through InternalFindServerObject.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

            if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally {
                if(foundObject != null) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>Determines whether the object is referenced in any object in the hierarchy.</summary>
        /// <returns>"true" if an object is referenced in the hierarchy; "false", if an object is not referenced.</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>Determines whether the object is referenced in any object in the hierarchy.</summary>
        /// <returns>"true" if an object is referenced in the hierarchy; "false", if an object is not referenced.</returns>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (var methodName = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                // bIsReferenced starts as false, so the finally log reports false when an
                // exception was thrown.
                bool bIsReferenced = false;

                if(global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DIPFPlacementOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try {
                    bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch(global::System.Exception exc) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                }
                finally {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
                }
                return bIsReferenced;
            }
        }
        /// <summary>
        /// Only the first entry of the operation is read; its Id chooses the field. The recorded
        /// value is written straight into that field without a service call, a transaction or a new
        /// rollback record. Example: a record of 2.0 for OffsetX while the field holds 3.5 sets the
        /// field back to 2.0.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            var undoData = operation[0];
            var propertyId = undoData.Id;
            object originalValue = undoData.Value;

            switch(propertyId) {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetX: {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + originalValue + "].", "Undo");

                    object helperValue = _fieldOffsetX;
                    // The cast unboxes the recorded value and needs a boxed double.
                    _fieldOffsetX = (double)originalValue;
                    originalValue = helperValue;
                }
                break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DIPFPlacementOffset_OffsetY: {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + originalValue + "].", "Undo");

                    object helperValue = _fieldOffsetY;
                    _fieldOffsetY = (double)originalValue;
                    originalValue = helperValue;
                }
                break;
                default: {
                    // Ids other than the two offsets are passed to OnCustomUndo together with the
                    // recorded value.
                    originalValue = OnCustomUndo(propertyId, originalValue);
                }
                break;
            }
        }


        /// <summary>Finds an object by using the given OID.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>Finds an object by using the given OID.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            // A match with this object's own OID returns before any hook runs, so the object
            // always finds itself.
            try {
                if(OID_Long == nOid) {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Finds an object by using the given OID. This method looks up all the objects.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>Finds an object by using the given OID. This method looks up all the objects.</summary>
        /// <param name="nOid">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            // The deep search also checks this object's own OID before delegating to
            // OnInternalFindObjectDeep.
            try {
                if(OID_Long == nOid) {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Finds a server object by using the given OID.</summary>
        /// <param name="nServerObjectId">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>Finds a server object by using the given OID.</summary>
        /// <param name="nServerObjectId">Lookup OID.</param>
        /// <returns>Interface to found object or "null".</returns>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                // Server ids are resolved by the hook alone; this object's OID is not compared.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Gets an object hierarchy of server objects rooted at the instance processing this method.</summary>
        /// <param name="bOnlyIncludeLoaded">If this value is true, the call won't load server objects, otherwise it makes sure that all of the objects are loaded.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level. The method increases by one per call.</param>
        /// <param name="dictServerObjects">The server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level rises by one before the hook, so a caller passing 0 gives the hook 1.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Gets an object hierarchy of server and sub objects rooted at the instance processing this method.</summary>
        /// <param name="childObjects">Child objects.</param>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This object is added before anything the hook adds, so it comes first in the
                // list. The list is not checked for duplicates, so repeated calls add this object
                // again.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>Determines whether the object is referenced in any object in the hierarchy.</summary>
        /// <returns>"true" if an object is referenced in the hierarchy; "false", if an object is not referenced.</returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>Determines whether the object is referenced in any object in the hierarchy.</summary>
        /// <returns>"true" if an object is referenced in the hierarchy; "false", if an object is not referenced.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // This object's own OID counts as referenced and returns true before the hook
                // runs.
                if(OID_Long == nOid) {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(global::System.Exception exc) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DIPFPlacementOffset.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

    }
}

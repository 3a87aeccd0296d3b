/*
 * Keeps a client-side copy of one device connection record (last connect time, line control server
 * ident and machine ID) in step with a remote service reached through a channel that
 * SessionManager resolves per session. An instance gets its values in one of four ways: a service
 * Create or Reload call, a data object handed in by the caller, a create or update notification,
 * or binary deserialization, followed by OnDeserialization. Property setters send the new value to
 * the service first, then record the old value with RollbackManager inside a TransactionScope, and
 * only then change the local field; Undo swaps a recorded value back locally. Service calls share
 * one bounded retry loop driven by SessionInstance (IsServiceAlive, IsInitializing,
 * MaxNumberOfRetryAttempts). The lookup and hierarchy methods test this object's own OID and hand
 * everything else to the base class's On... hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	
	
    /// <summary>
    /// Marked serializable and implementing IDeserializationCallback, so that a deserialized
    /// instance can reattach itself to a session and cache after the whole object graph has been
    /// rebuilt.
    /// </summary>
    [global::System.SerializableAttribute()]
    public sealed class DeviceConnectionInfo : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo{
        


        /// <summary>
        /// Runs once the object graph is complete. Setting the session must come first, because the
        /// cache registration below reads _session.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache. If no session could be
            // set, registration is skipped and only the parents are restored.
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parent links are restored last, after the session and cache are in place.
            this.SetParentsAfterDeserialization();
        }
/// <summary>
/// Holds the default DateTime until a load, notification, setter or undo assigns it.
/// </summary>
private global::System.DateTime _fieldLastConnect;
        /// <summary>
        /// Both string fields start empty rather than null. A load or notification may later store
        /// whatever the incoming data holds.
        /// </summary>
        private string _fieldLineControlServerIdent = "";
        private string _fieldMachineID = "";

        /// <summary>
        /// Asks the service to create a new record and loads the result, using the SessionInstance
        /// the base class supplies when no session is passed.
        /// </summary>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use DeviceConn" +
            "ectionInfo(ProxyArch.Session session) if you are connecting to more than one ad" +
            "apter.")]
        public DeviceConnectionInfo() {
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    			global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo()");
            
            // iCounter bounds the retry loop. It is passed by reference to the
            // ReliableChannelHelper calls, and the loop has no increment of its own. If it reaches
            // MaxNumberOfRetryAttempts, the loop ends and the constructor returns without having
            // called LoadData.
            int iCounter = 0;
            while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // When the service is not known to be alive and the session is not
                    // initializing, a liveness check is forced. The continue then restarts the
                    // loop, so on this path iCounter moves only through what ForceCheckAlive does
                    // with it.
                    if (!(SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						continue;
					}
					// Create returns the service's data object, and LoadData copies its OID and
					// fields into this proxy.
					LoadData(GetChannel().Create());
					// IsServiceAlive is set only after the call succeeded, which lets later calls
					// skip the forced liveness check.
					SessionInstance.IsServiceAlive = true;
					return ;
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    // Communication and socket failures go to the helper along with the counter
                    // and the session, and the loop then tries again.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    // Any other exception is logged at error level and rethrown with throw;, which
                    // keeps its original stack trace and ends the loop.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } // wend
        }

        /// <summary>
        /// Does the same create-and-load as the parameterless constructor, but against the session
        /// passed in, so it works when more than one session exists.
        /// </summary>
        public DeviceConnectionInfo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    			global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo()");
            
            int iCounter = 0;
            while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!(SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return ;
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } // wend
        }
        
        // Constructor for DeviceConnectionInfo 
        internal DeviceConnectionInfo(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Unlike the other internal constructors, this one passes true as the second SetParent
            // argument. The parent is set before LoadData runs.
            SetParent(parent, true, true);
            // Copies the supplied data directly and makes no service call.
            LoadData(data);
			
            // check cache for already existing server objects for which this object is an attached subobject. In this case the notification processing will not be invoked so we need to add the reference here
            AddToServerObjectSubObjectCache(parent);
			
        }
        
        // Constructor for DeviceConnectionInfo (and Association Info)
        internal DeviceConnectionInfo(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The parent is set, then the data is loaded, and only then is the association id
            // stored in _aid.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
			
            // check cache for already existing server objects for which this object is an attached subobject. In this case the notification processing will not be invoked so we need to add the reference here
            AddToServerObjectSubObjectCache(parent);
			
        }
        
        // Constructor for DeviceConnectionInfo (and Association Info & Notifications)
        internal DeviceConnectionInfo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            // Builds the object from a create notification and makes no service call.
            SetParent(parent, false, true);
            // The object type is set here because no LoadData call runs on this path.
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DeviceConnectionInfo);
            // Field values arrive only if the create notification carries an update. Otherwise all
            // three fields keep their defaults.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set after the update is applied. For a resource object this makes any
            // later LoadData return early.
            IsLoaded = true;
			
            // check cache for already existing server objects for which this object is an attached subobject. In this case the notification processing will not be invoked so we need to add the reference here
            AddToServerObjectSubObjectCache(parent);
			
        }

        // Constructor for DeviceConnectionInfo (and Association Info)
        internal DeviceConnectionInfo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Creates an association-bound object with no data at all: the fields stay at their
            // defaults, yet IsLoaded is already true.
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DeviceConnectionInfo);
            _aid = aid;
            IsLoaded = true;
			
            // check cache for already existing server objects for which this object is an attached subobject. In this case the notification processing will not be invoked so we need to add the reference here
            AddToServerObjectSubObjectCache(parent);
			
        }
		

        /// <summary>
        /// Entry point for base-typed data. Data of any other type fails the as-cast and is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo obj = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo;
			if ((obj != null))
            	LoadData(obj);

        }
        
        /// <summary>
        /// Copies service data into this proxy while holding the Monitor on LockObject. The
        /// try/finally releases the lock on every exit path, including the early return and any
        /// exception.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo data) {
			object lockObject = LockObject;
            global::System.Threading.Monitor.Enter(lockObject);
            try {
                // A resource object that is already loaded is never overwritten. That includes
                // calls from Reload, which then leaves the fields as they were.
                if (IsLoaded && IsResourceObject) return;
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading DeviceConnectionInfo with OID: {0}", data.OID);
                // IsLoaded stays false while the copy is in progress. If anything below throws, it
                // remains false.
                IsLoaded = false;

                // A negative OID is looked up in the session's MapOids. If an entry exists, the
                // mapped id is written back into the data object itself. For example, with an
                // entry -5 → 1234, data.OID becomes 1234. A negative id with no entry is kept as
                // it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The final OID is set before base.LoadData and before both cache registrations,
                // so that all of them key on the mapped id.
                this.SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
			// The three fields are copied without change checks or RollbackManager entries, so a
			// load is never undoable.
			_fieldLastConnect = data.LastConnect;
            _fieldLineControlServerIdent = data.LineControlServerIdent;
            _fieldMachineID = data.MachineID;
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set before OnLoadDataComplete, so the hook sees a fully typed
                // and populated object.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DeviceConnectionInfo);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
            finally {
                global::System.Threading.Monitor.Exit(lockObject);
            }
		}

        /// <summary>
        /// Fetches current data for this object by OID, ParentId and ServerObjectId, and passes it
        /// through LoadData under the same retry rules as the constructors.
        /// </summary>
        public override void Reload() {
			if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    			global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo.Reload()");
            
            int iCounter = 0;
            while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!(SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						continue;
					}
                    // The fetched data is loaded only once the service has returned it. A failure
                    // here leaves the current fields untouched.
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DeviceConnectionInfo data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
					return ;
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Exception e) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            } // wend

        }

        /// <summary>
        /// Time of the last connection. Setting it writes through to the service and records an
        /// undo entry.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time of the last connection to the device.")]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.DateTime LastConnect {
			get {
				return _fieldLastConnect;
			}
			set {
                // Setting an equal value returns at once, with no service call, no transaction and
                // no undo entry.
                if (_fieldLastConnect.Equals(value)) return;
				// All the work happens inside a TransactionScope. If an exception escapes the
				// loop, the scope is disposed without Commit being called.
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!(SessionInstance.IsServiceAlive
                                        || SessionInstance.IsInitializing)) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						        continue;
					        }
                            // The service is updated first. If that call throws, neither
                            // RollbackManager nor the local field has been changed yet.
                            GetChannel().set_LastConnect(OID, this.ParentId, this.ServerObjectId, value);
                            // The old value is recorded before the field is overwritten. This
                            // recorded value is what IUndo.Undo later puts back.
                            RollbackManager.Set(_fieldLastConnect, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LastConnect, this);
				            _fieldLastConnect = value;
					        SessionInstance.IsServiceAlive = true;
						    // The loop exits with break rather than return, so that scope.Commit
						    // below still runs.
						    break;
                        }
                        catch (global::System.ServiceModel.CommunicationException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Exception e) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo:System.DateTime LastConnect: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // wend
	                // Reached after a successful break, and also when iCounter hits the retry
	                // limit without the service call having succeeded.
	                scope.Commit();
				}
			}
		}

        /// <summary>
        /// Identifies the line control server. It follows the same write-through, record-old-value,
        /// then update order as LastConnect.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Identification string of the line control server, which had the connection to the dev" +
            "ice.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string LineControlServerIdent {
			get {
				return _fieldLineControlServerIdent;
			}
			set {
                // Static string.Equals compares ordinally and treats two nulls as equal, so
                // setting null when the field is already null does nothing.
                if (string.Equals(_fieldLineControlServerIdent, value)) return;
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!(SessionInstance.IsServiceAlive
                                        || SessionInstance.IsInitializing)) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						        continue;
					        }
                            // The value is sent to the service before RollbackManager or the field
                            // is touched.
                            GetChannel().set_LineControlServerIdent(OID, this.ParentId, this.ServerObjectId, value);
                            RollbackManager.Set(_fieldLineControlServerIdent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LineControlServerIdent, this);
				            _fieldLineControlServerIdent = value;
					        SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        catch (global::System.ServiceModel.CommunicationException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Exception e) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo:string LineControlServerIdent: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // wend
	                // The commit happens only once the retry loop has been left, whether by
	                // success or by exhausting the counter.
	                scope.Commit();
				}
			}
		}

        /// <summary>
        /// The station's machine ID, with the same setter flow as the two other properties.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("MachineID of the station.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string MachineID {
			get {
				return _fieldMachineID;
			}
			set {
                // An unchanged value skips the transaction and the service call entirely.
                if (string.Equals(_fieldMachineID, value)) return;
				using(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int iCounter = 0;
                    while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!(SessionInstance.IsServiceAlive
                                        || SessionInstance.IsInitializing)) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						        continue;
					        }
                            GetChannel().set_MachineID(OID, this.ParentId, this.ServerObjectId, value);
                            // The previous machine ID is recorded for undo before the new one is
                            // stored locally.
                            RollbackManager.Set(_fieldMachineID, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_MachineID, this);
				            _fieldMachineID = value;
					        SessionInstance.IsServiceAlive = true;
						    break;
                        }
                        catch (global::System.ServiceModel.CommunicationException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                        }
                        catch (global::System.Exception e) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo:string MachineID: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    } // wend
	                scope.Commit();
				}
			}
		}

        /// <summary>
        /// Tells the service that this object's association changed, sending _aid cast to its
        /// integer value, under the same retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
    			global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo.OnUpdatedAssociation()");
            
            int iCounter = 0;
            while (iCounter < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!(SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCounter);
						continue;
					}
                    // Only the service is informed. No local field changes here.
                    GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
					return ;
                }
                catch (global::System.ServiceModel.CommunicationException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iCounter , e, SessionInstance);
                }
                catch (global::System.Exception e) {
			        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
                }
            } // wend

        }

        /// <summary>
        /// The channel is resolved from SessionManager on every call, using the contract name and
        /// the current SessionInstance, and this object never caches it.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDeviceConnectionInfo GetChannel()
        {
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDeviceConnectionInfo>("IDeviceConnectionInfo", SessionInstance);
        }
        
        /// <summary>
        /// Exposes that same per-session channel through IProxy.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
		
		/// <summary>
		/// internal method to process create set notifications
		/// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// check the notification create for attributes to be handled
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            // Everything in a create notification is handed to the custom hook, and no fields are
            // set here.
            OnCustomProcessCreateNotification(notificationCreate);
        }
		
		
		/// <summary>
		/// The return value is exactly what the custom delete hook reports.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification (int nDeleteSubObjectOid) {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in the order received. These changes touch neither the service nor
		/// RollbackManager, so they cannot be undone.
		/// </summary>
		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
		
			// loop through all update properties
			foreach(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets) {
				// The packet's version is passed along with the string properties.
				int nVersionNew = np.Version;

				// check for property set notifications that requires special handling 
				// and forward other property values to base class for default handling.
                switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)np.PropertyId_Int) {
                    // LastConnect is assigned straight from DateTimeValue, without a version
                    // check, whereas the two string properties go through SetVersionAndUpdate.
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LastConnect:
				        _fieldLastConnect = np.DateTimeValue;
					    break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LineControlServerIdent:
                        // The field is passed by ref, so SetVersionAndUpdate can decide, using the
                        // property id and nVersionNew, whether to replace it.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LineControlServerIdent,
                                nVersionNew, ref _fieldLineControlServerIdent, (string)np.NewValue);
					    break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_MachineID:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_MachineID,
                                nVersionNew, ref _fieldMachineID, (string)np.NewValue);
					    break;
                    // Any property id that does not belong to this type goes to the custom update
                    // hook.
                    default:
                        OnCustomProcessUpdateNotification(np);
                        break;
				}
			}
		}
		
		/// <summary>
		/// A logging wrapper around InternalFindObject.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
			    // Only this "starting" message depends on IsDebugEnabled. The result messages in
			    // finally are written on every call.
			    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindObject({0})", nOid, this.OID);
			}
			
            try {
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (global::System.Exception e) {
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
            finally {
				// The finally block also runs when an exception is thrown, and retVal is then
				// null, so a "did not find" message is logged before the exception propagates.
				if (retVal != null) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
				}
				else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
		}

		/// <summary>
		/// The same wrapper as FindObject, delegating to InternalFindObjectDeep.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }

            try {
                retVal = InternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (retVal != null) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
		}

        /// <summary>
        /// A logging wrapper that fills dictServerObjects through InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {

            // The null check comes first, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new global::System.ArgumentNullException("dictServerObjects");

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            
            try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception e) {
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
            finally {
				// The count logged is the dictionary's total after the call, including any entries
				// it already held.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."
                                    , bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}

        /// <summary>
        /// Collects this object and its subobjects into the caller's list through
        /// InternalGetChildSubObjects.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {

            if (childObjects == null) throw new global::System.ArgumentNullException("childObjects");

            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
        }

		/// <summary>
		/// A logging wrapper around InternalFindServerObject, with the same finally-block logging
		/// as FindObject.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }

            try {
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
            finally {
                if (retVal != null) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
		}

        /// <summary>
        /// Reports whether nOid is this object or is referenced below it. The finally block logs
        /// false when an exception is thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool retVal = false;

            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DeviceConnectionInfo[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            
            try {
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
			}
            finally {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeviceConnectionInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID);
            }
        }

		#region Undo-/Redo-Operation
		/// <summary>
		/// Only the first UndoProperty in the operation is used. The stored value and the current
		/// field are swapped. For example, if LastConnect is T2 and the undo value is T1, the field
		/// becomes T1 and undoValue ends up holding T2. No service call is made.
		/// </summary>
		void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = up.Id;
            object undoValue = up.Value;
			
            switch (propId) {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LastConnect:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName
                                        + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldLastConnect
                                        + "] Orig Value = [" + undoValue + "].", "Undo");
                    object objLastConnect = _fieldLastConnect;
                    // The cast must match the property's type. A boxed value of another type would
                    // raise an InvalidCastException here.
                    _fieldLastConnect = ((global::System.DateTime)(undoValue));
                    undoValue = objLastConnect;
				    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_LineControlServerIdent:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName
                                        + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldLineControlServerIdent
                                        + "] Orig Value = [" + undoValue + "].", "Undo");
                    object objLineControlServerIdent = _fieldLineControlServerIdent;
                    // The string case swaps in the same way, and a null undo value is stored as
                    // null.
                    _fieldLineControlServerIdent = ((string)(undoValue));
                    undoValue = objLineControlServerIdent;
				    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DeviceConnectionInfo_MachineID:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName
                                        + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldMachineID
                                        + "] Orig Value = [" + undoValue + "].", "Undo");
                    object objMachineID = _fieldMachineID;
                    _fieldMachineID = ((string)(undoValue));
                    undoValue = objMachineID;
					break;
				default:
					// Properties not declared here are left to the custom undo hook.
					undoValue = OnCustomUndo(propId, undoValue);
					break;
			}
		}
		#endregion

		/// <summary>
		/// Matches this object's own OID first, and only otherwise asks OnInternalFindObject.
		/// </summary>
		public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if (this.OID == nOid) {
                    return this;
                }
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The same self-check comes first, then OnInternalFindObjectDeep.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                if (this.OID == nOid) {
                    return this;
                }
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// There is no self-check here. The lookup by server object id is left entirely to
        /// OnInternalFindServerObject.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is passed by value, so the increment affects only this call. For
                // example, a caller passing 0 hands 1 to the hook and still holds 0 afterwards.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

		public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
			try {
				// This object is added before its subobjects, so on an empty list it becomes the
				// first entry.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
            catch (global::System.Exception e) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
		}

		/// <summary>
		/// Returns true at once on a self-match. Otherwise the answer comes from
		/// OnInternalIsReferencedInHierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (this.OID == nOid) {
                    return true;
                }
				return OnInternalIsReferencedInHierarchy(nOid);
			}
        	catch (global::System.Exception e) {
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"DeviceConnectionInfo.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}
#pragma warning restore 1591

/*
 * VisionSystem is a client-side proxy for an object whose state lives on a remote service, reached
 * through a typed channel fetched per call from SessionManager. Public constructors ask the
 * service to create the object, optionally seeded with a StaticVisionSystem OID. Internal
 * constructors rebuild it from data or create notifications received under a parent. LoadData
 * copies returned data into local state and registers the instance in the session's object cache.
 * The single StaticVisionSystem reference is held as a cached instance plus a Coupler holding its
 * OID: the getter resolves it lazily, the setter writes through to the service and records
 * rollback, and Undo restores it. Each remote call repeats one retry loop, and the search and
 * hierarchy methods visit this object, then the StaticVisionSystem child, then the On... hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using SiplacePro.Proxy;

    /// <summary>
    /// Serializable so the proxy can be serialized; after deserialization the
    /// IDeserializationCallback implementation reattaches it to a session and rebuilds parent
    /// links.
    /// </summary>
    [Serializable]
    public sealed class VisionSystem : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo {
        /// <summary>
        /// Cached StaticVisionSystem instance; null means not yet resolved, and LoadData clears it
        /// so the next getter call resolves it again from the OID in the Coupler.
        /// </summary>
        StaticVisionSystem _fieldStaticVisionSystem;
        /// <summary>
        /// Holds the OID of the referenced StaticVisionSystem apart from the instance; its IsLoaded
        /// and IsEmpty flags decide whether the getter reads the object cache or calls the service.
        /// </summary>
        readonly Coupler _fieldStaticVisionSystemId = new Coupler();
        #region Constructors

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of VisionSystem. The OID will be assigned by the server. Is not mapped.
        /// </summary>
        /// <param name="objStaticVisionSystem">The StaticVisionSystem parameter is a potential value for the StaticVisionSystem property.</param>
        /// <remarks>Please use VisionSystem(ProxyArch.Session session) with more than one SPI connection.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem
            ) {
            // The debug message is a fixed text and is only built when debug logging is enabled.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
            }
            // The scope wraps the whole retry loop, so Commit runs only after the loop has
            // finished; an exception rethrown from inside leaves the scope without committing.
            using (var myScope = new TransactionScope(SessionInstance)) {
                // The loop has no increment of its own: nRetryAttempt only moves through the ref
                // parameter passed to ForceCheckAlive or HandleCommunicationError.
                for (var nRetryAttempt = 0;
                     nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                     ) {
                    try {
                        // While the session is marked dead and not initializing, no service call
                        // is made; ForceCheckAlive probes the connection and may advance the
                        // counter, and continue restarts the attempt.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // A fresh data contract is built on every attempt, so a failed attempt
                        // leaves nothing behind for the next one.
                        var data = new Contracts.Data.Business.Objects.VisionSystem();
                        if (objStaticVisionSystem != null) {
                            // Only the OID of the StaticVisionSystem is sent; a null argument
                            // leaves the contract's default value in place.
                            data.StaticVisionSystem = objStaticVisionSystem.OID;
                        }
                        // The server creates the object and returns its data with the
                        // server-assigned OID, which LoadData then adopts.
                        Contracts.Data.Business.Objects.VisionSystem dataVisionSystem = GetChannel().CreateWithInitialData(data);
                        LoadData(dataVisionSystem);
                        // A successful round trip marks the session alive again, so later calls
                        // skip the liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException ex) {
                        // Communication and socket failures are handed to the helper, which
                        // updates the attempt counter and session state before the loop tries
                        // again.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    } catch (Exception ex) {
                        Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // for
                myScope.Commit();
            } // using
        } // public VisionSystem
        /// <summary>
        /// Initializes a new instance of VisionSystem. The OID will be assigned by the server. Is not mapped.
        /// </summary>
        /// <param name="objStaticVisionSystem">The StaticVisionSystem parameter is a potential value for the StaticVisionSystem property.</param>
        /// <param name="session">The session your VisionSystem instance belongs to. On this session, the Create-Method of your object is invoked.</param>
        public VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem, ProxyArch.Objects.Session session
            ) : base(session) {
            // Same creation path as the obsolete overload, but base(session) binds the proxy to
            // the given session, so SessionInstance, the channel and the cache all come from that
            // session.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
            }
            // Creation and its retries run inside a transaction scope on the bound session,
            // committed after the loop.
            using (var myScope = new TransactionScope(SessionInstance)) {
                for (var nRetryAttempt = 0;
                     nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                     ) {
                    try {
                        // Skips the service call while the session is marked dead and not
                        // initializing; the probe may advance the retry counter.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        var data = new Contracts.Data.Business.Objects.VisionSystem();
                        if (objStaticVisionSystem != null) {
                            data.StaticVisionSystem = objStaticVisionSystem.OID;
                        }
                        // The returned data carries the server-assigned OID, which LoadData
                        // registers in this session's cache.
                        Contracts.Data.Business.Objects.VisionSystem dataVisionSystem = GetChannel().CreateWithInitialData(data);
                        LoadData(dataVisionSystem);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    } catch (System.ServiceModel.CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                    } catch (Exception ex) {
                        // Unexpected exceptions are logged with this overload's signature and
                        // rethrown without committing the scope.
                        Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // for
                myScope.Commit();
            } // using
        } // public VisionSystem
        #endregion Public Constructors

        #endregion Constructors

        #region Public Methods

        #region Method Deserialize

        /// <summary>
        /// Runs after deserialization: it binds to the session marked for deserialization,
        /// re-registers resource objects in the static cache under their OID, then restores parent
        /// links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Registration is skipped when no session was found or the object is not a resource
            // object.
            if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID, this);
            SetParentsAfterDeserialization();
        }

        #endregion Method Deserialize

        #region Method Constructor

        /// <summary>
        /// Initializes a new instance of VisionSystem. The OID will be assigned by the server. Is not mapped.
        /// </summary>
        /// <remarks>Please use VisionSystem(ProxyArch.Session session) with more than one SPI connection.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VisionSystem(
            ) {
            // Parameterless creation on the default session; unlike the seeded overloads it opens
            // no TransactionScope.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem()");
            }
            // Same retry pattern, but success leaves with return instead of break since nothing
            // follows the loop.
            for (var nRetryAttempt = 0;
                 nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                 ) {
                try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // Create takes no initial data, so the reference to a StaticVisionSystem
                    // starts as whatever the server returns.
                    Contracts.Data.Business.Objects.VisionSystem data = GetChannel().Create();
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (System.ServiceModel.CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("VisionSystem(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // for
        }
        /// <summary>
        /// Initializes a new instance of VisionSystem. The OID will be assigned by the server. Is not mapped.
        /// </summary>
        /// <param name="session">The session your VisionSystem instance belongs to. On this session, the Create-Method of your object is invoked.</param>
        public VisionSystem(ProxyArch.Objects.Session session
            ) : base(session) {
            // Parameterless creation bound to the given session through base(session); the service
            // call and cache registration use that session.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem()");
            }
            for (var nRetryAttempt = 0;
                 nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                 ) {
                try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // The data from Create is loaded at once, so OID and the StaticVisionSystem
                    // OID reflect the server's new object.
                    Contracts.Data.Business.Objects.VisionSystem data = GetChannel().Create();
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                } catch (System.ServiceModel.CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                } catch (Exception ex) {
                    Logger.DoLog("VisionSystem(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            } // for
        }

        /// <summary>
        /// Builds the proxy from data already received for a parent; it differs from the other
        /// internal constructors only in passing true as the first SetParent flag, then loads the
        /// data and registers in the parent's sub-object cache.
        /// </summary>
        internal VisionSystem(Contracts.Data.Business.Objects.VisionSystem data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session) {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor but also stores the association id, which
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal VisionSystem(Contracts.Data.Business.Objects.VisionSystem data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification passed to the base; it applies the nested
        /// update notification when present and sets IsLoaded directly instead of calling LoadData.
        /// </summary>
        internal VisionSystem(ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate) {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.VisionSystem);
            // The update part is optional; without it the reference fields keep their initial
            // empty state.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder bound to a parent and association id without any data; IsLoaded is
        /// set so it is treated as loaded.
        /// </summary>
        internal VisionSystem(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session) {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.VisionSystem);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Method Constructor

        #region Method LoadDataFromBase

        /// <summary>
        /// Accepts generic base data and loads it only when it is VisionSystem data; data of any
        /// other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var dataVisionSystem = data as Contracts.Data.Business.Objects.VisionSystem;
            if (dataVisionSystem != null) {
                LoadData(dataVisionSystem);
            }
        }
        #endregion Method LoadDataFromBase

        #region Method LoadData

        /// <summary>
        /// The lock serializes loads on this instance, so concurrent loads cannot interleave the
        /// IsLoaded reset and the cache updates.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.VisionSystem data) {
            lock (LockObject) {
                // A resource object that is already loaded is never overwritten, so Reload and
                // later loads leave its state unchanged.
                if ((IsLoaded && IsResourceObject)) {
                    return;
                }
            Logger.DoLog("Loading VisionSystem with OID: {0}", data.OID);
                // Cleared first so notifications stay off while fields are half updated.
                IsLoaded = false;
                // OID was negative. An appropriate ObjNew has been invoked. 
                // Server has created the instance and returns with the new 
                // OID. Now we replace the dummy OID with the actual OID 
    
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                  data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be set before the cache registrations below, which key the instance
                // by OID.
                SetOid(data.OID);
                base.LoadData(data);
                // Registers the instance as a newly created object under its now final OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The Coupler takes the new reference OID and the cached instance is dropped, so
                // the getter resolves the reference fresh instead of returning a stale object.
                _fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem,
                                              SessionInstance);
                _fieldStaticVisionSystem = null;
                // Resource objects are also kept in the static cache, matching the registration
                // done after deserialization.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.VisionSystem);
                // DataManager will raise notifications only if IsLoaded is true
                OnLoadDataComplete(data);
                // Now that every data has been loaded and initialized the IsLoaded flag will be set.  
                IsLoaded = true;
            }
        }
        #endregion Method LoadData

        #region Method Reload
        /// <summary>
        /// This reloads the VisionSystem from the server.
        /// </summary>
        public override void Reload() {
            // Fetches the current data by OID, ParentId and ServerObjectId and feeds it to
            // LoadData, which ignores it for an already loaded resource object.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem.Reload()");
            }
          // Same retry loop as the constructors; the counter moves only through the helper calls.
          for (var nRetryAttempt = 0;
                 nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                 ) {
            try {
              if ((SessionInstance.IsServiceAlive ==false) && (SessionInstance.IsInitializing == false)) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                continue;
              }
              // ParentId and ServerObjectId let the service locate this object inside its server
              // object.
              Contracts.Data.Business.Objects.VisionSystem data = GetChannel().Reload(OID, ParentId, ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
              return;
            } catch (System.ServiceModel.CommunicationException ex) {
                 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
            } catch (System.Net.Sockets.SocketException ex) {
                 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
          } // for

        }


        #endregion Method Reload

        #endregion Public Methods

        #region Properties

        #region Property StaticVisionSystem

        /// <summary>
        /// Gets/Sets StaticVisionSystem. The Type of the value is ProxyBiz.StaticVisionSystem.
        /// The value is to be set while creating a new VisionSystem but 
        /// it might be modified afterwards. 
        /// There is no permanent NULL value. 
        /// </summary>
        [Model(true)]
        public StaticVisionSystem StaticVisionSystem {
            // Resolution order: the cached instance, then the session's object cache by the
            // Coupler's OID, then the service; the first that yields an object wins.
            get {
                
                
                for (var nRetryAttempt = 0;
                 nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                 ) {
                        try {
                      // The liveness check comes before the cached-value check, so even a cached
                      // reference waits for the probe while the session is marked dead.
                      if ((SessionInstance.IsServiceAlive ==false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        continue;
                      }
                    // Only invoke service if value isn't already there
                    if (null != _fieldStaticVisionSystem) {
                        break;
                    }
                    // Only a loaded Coupler has an OID worth looking up; a cache miss leaves the
                    // field null and falls through to the service.
                    if (_fieldStaticVisionSystemId.IsLoaded) {
                        _fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID,false);
                    }
                    
                    // The service is asked only when no OID is known or the cache had no instance
                    // for it.
                    if (_fieldStaticVisionSystemId.IsEmpty || _fieldStaticVisionSystem == null) {
                          Contracts.Data.Business.Objects.StaticVisionSystem result = GetChannel().get_StaticVisionSystemNi(OID, ParentId, ServerObjectId);
                          SessionInstance.IsServiceAlive = true;
                          // A null result leaves both the Coupler and the field unchanged, so the
                          // getter returns null and asks the service again on the next call.
                          if (result != null) {
                              _fieldStaticVisionSystemId.SetOID(result.OID,SessionInstance);
                              // Wraps the returned data in a proxy with this object as parent,
                              // reusing an existing instance when there is one, and stores it so
                              // later calls return it directly.
                              _fieldStaticVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.StaticVisionSystem, StaticVisionSystem>(SessionInstance, result, this, ServerParentNamed);
                          }
                    }

                    // Any path that gets here without an exception ends the retries, whether or
                    // not a reference was found.
                    break;
                          } catch (System.ServiceModel.CommunicationException ex) {
                               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                          } catch (System.Net.Sockets.SocketException ex) {
                               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        } catch (Exception ex) {
                                
                              Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                } // for
                return _fieldStaticVisionSystem;
            }
            // The setter writes through to the service first and only then updates the Coupler,
            // rollback record and cached instance.
            set {
                
                // Returns early when the value equals the cached instance, or when the value is
                // null and the Coupler holds no loaded OID; a null cached instance with a loaded
                // Coupler still goes on to the service.
                if (((null != _fieldStaticVisionSystem && _fieldStaticVisionSystem.Equals(value) == true) || ((_fieldStaticVisionSystemId.IsLoaded == false) && null == value ))) {
                    return;
                }
                // Checks that the new value belongs to a compatible session before any service
                // call.
                ValidateObjectSessionInstances(value);
              // The service update and the local bookkeeping run inside one transaction scope,
              // committed after the loop.
              using (var myScope = new TransactionScope(SessionInstance)) {
                for (var nRetryAttempt = 0;
                     nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                     ) {
                  try {
                    if ((SessionInstance.IsServiceAlive ==false) && (SessionInstance.IsInitializing == false)) {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                      continue;
                    }                    
                    if (value != null) {
                      // A non-null value is sent by OID through the Ref variant of the setter
                      // call.
                      GetChannel().set_StaticVisionSystemRef(OID, ParentId, ServerObjectId, value.OID);
                        // RollbackManager.Set below must see the previous instance, so the field
                        // is overwritten only after it.
                        _fieldStaticVisionSystemId.SetOID(value.OID,SessionInstance);                      
                      RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.VisionSystem_StaticVisionSystem, this);
                        _fieldStaticVisionSystem = value;
                    } else {
                      // Clearing uses a different service call with null and sets the Coupler to
                      // OID 0.
                      GetChannel().set_StaticVisionSystem(OID, ParentId, ServerObjectId, null);
                        _fieldStaticVisionSystemId.SetOID(0,SessionInstance);
                      RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.VisionSystem_StaticVisionSystem, this);
                        // The old instance is detached from the named server parent, if any, so it
                        // no longer shows up as a sub-object there.
                        if (ServerParentNamed != null) { 
                          ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
                        }
                        _fieldStaticVisionSystem = null;
                    }
                    // Reached only after the service call succeeded, so the session is known to be
                    // alive.
                    SessionInstance.IsServiceAlive = true;
                    break;
                          } catch (System.ServiceModel.CommunicationException ex) {
                               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                          } catch (System.Net.Sockets.SocketException ex) {
                               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
                        } catch (Exception ex) {
                                
                              Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                // Commits the transaction with the rollback entry recorded above.
                myScope.Commit();
              } // using
            } //set
        } //StaticVisionSystem
        #endregion Property StaticVisionSystem

        #endregion Properties

        #region Internal Methods

        #region Method OnUpdatedAssociation

        /// <summary>
        /// Tells the service that this object's association changed, passing the stored association
        /// id as an int.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem.OnUpdatedAssociation()");
            }
          for (var nRetryAttempt = 0;
                 nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts;
                 ) {
            try {
              if ((SessionInstance.IsServiceAlive ==false) && (SessionInstance.IsInitializing == false)) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                continue;
              }
              // ServerObjectId is passed as the first argument and again as the third.
              GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
              SessionInstance.IsServiceAlive = true;
              return;
            } catch (System.ServiceModel.CommunicationException ex) {
                 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
            } catch (System.Net.Sockets.SocketException ex) {
                 ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ex, SessionInstance);
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
          } // for
        }
        /// <summary>
        /// The channel is fetched from SessionManager on every call under the "IVisionSystem" key
        /// for this instance's session, so each call uses that session's current channel.
        /// </summary>
        Contracts.Service.Business.Objects.IVisionSystem GetChannel() {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IVisionSystem>("IVisionSystem", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel that the proxy methods use.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// No built-in handling here; the whole notification goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
                OnCustomProcessCreateNotification(notificationCreate);
        } // ProcessCreateNotification


        /// <summary>
        /// Whether a deleted sub-object was handled is decided entirely by the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Handles each packet in order; a packet for the StaticVisionSystem property updates the
        /// version and the reference from its NewValue, and any other property goes to the custom
        /// hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets) {
                int nVersion = notificationUpdatePacket.Version;
              var propId = (ProxyTypes.PropertyId) notificationUpdatePacket.PropertyId_Int;
                switch (propId) {
                  case PropertyId.VisionSystem_StaticVisionSystem :
                        // NewValue is cast to int and used as the new OID for the Coupler and the
                        // cached instance.
                        SetVersionAndUpdateReference<ProxyBiz.StaticVisionSystem>(PropertyId.VisionSystem_StaticVisionSystem, nVersion, ref _fieldStaticVisionSystem, _fieldStaticVisionSystemId, (int) notificationUpdatePacket.NewValue);
                     break;
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                } // switch
            } // foreach
        } // ProcessUpdateNotification
        #endregion Method OnUpdatedAssociation

        #region Method FindObject

        /// <summary>
        /// Logging wrapper around InternalFindObject; the finally block logs even on exception,
        /// where objectFound is still null and "did not find" is logged before the rethrow.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                objectFound = InternalFindObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (objectFound != null) {
                    Logger.DoLog("VisionSystem[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                } else {
                    Logger.DoLog("VisionSystem[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }
        #endregion Method FindObject

        #region Method FindObjectDeep

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep with the same logging rules as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                objectFound = InternalFindObjectDeep(nOid);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (objectFound != null) {
                    Logger.DoLog("VisionSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                } else {
                    Logger.DoLog("VisionSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }


        #endregion Method FindObjectDeep

        #region Method GetChildServerObjects
        /// <summary>
        /// A null dictionary is rejected before any work; the finally block logs the dictionary's
        /// entry count whether the walk succeeded or failed.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("VisionSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        #endregion Method GetChildServerObjects

        #region Method GetChildSubObjects
        /// <summary>
        /// Validates the list and delegates to InternalGetChildSubObjects, logging and rethrowing
        /// any failure.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Method GetChildSubObjects

        #region Method FindServerObject
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; a failed search is logged as not found
        /// before the rethrow.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
            ProxyArch.Interfaces.IObject objectFound = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
               objectFound = InternalFindServerObject(nServerObjectId);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (objectFound != null) {
                    Logger.DoLog("VisionSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                } else {
                    Logger.DoLog("VisionSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objectFound;
        }
        #endregion Method FindServerObject

        #region Method IsRederencedInHierarchy
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs false
        /// when an exception interrupted the check.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool bResult = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting VisionSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                bResult = InternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("VisionSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
            }
            return bResult;
        }
        #endregion Method IsRederencedInHierarchy

        #region Method UndoInternal

        /// <summary>
        /// Only the first property of the undo operation is read.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation) {
            ProxyArch.Rollback.UndoProperty property = operation[0];
            PropertyId propId = property.Id;
                object valueOrig = property.Value;
                switch (propId) {
                    case PropertyId.VisionSystem_StaticVisionSystem: {
                        // Logs the current and the original reference before restoring.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldStaticVisionSystem + "] Orig Value = [" + valueOrig +  "].", new object[]{"Undo"});
                        // value changed is old associated value
                        if (_fieldStaticVisionSystem != null && ((object) _fieldStaticVisionSystem) != (StaticVisionSystem)valueOrig) {
                            // The current instance is detached from its cache and parent only when
                            // it is a different object from the one being restored.
                            _fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        var value = _fieldStaticVisionSystem;
                        // The Coupler is not changed here; only the cached instance and its parent
                        // links are restored.
                        _fieldStaticVisionSystem = (StaticVisionSystem) valueOrig;
                        if (_fieldStaticVisionSystem != null) {
                            // A restored instance is re-parented to this object and re-registered
                            // in the sub-object cache, undoing the detach done when it was
                            // replaced.
                            _fieldStaticVisionSystem.SetParent(this, false, true);
                            _fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
                        }
                        valueOrig = value;
                        break;
                    } // case
                    default:
                        // Properties other than StaticVisionSystem are undone by the custom hook.
                        valueOrig = OnCustomUndo(propId, valueOrig);
                        break;
                } // switch
        } // Undo
        #endregion Method UndoInternal

        #region Method InternalFindObject
        /// <summary>
        /// Search order: this object's OID, then the StaticVisionSystem subtree, then the child's
        /// own OID, and last the OnInternalFindObject hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if (OID == nOid) {
                    return this;
                }
                ProxyArch.Interfaces.IObject objectFound = null;
                if (_fieldStaticVisionSystem != null) {
                    // The child's own search runs before its OID is compared here, so a match
                    // inside the child is returned first.
                    objectFound = ((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalFindObject(nOid);
                    if (objectFound != null) {
                        return objectFound;
                    }
                if (((ProxyArch.Interfaces.IObject)_fieldStaticVisionSystem).OID == nOid) {
                  return _fieldStaticVisionSystem;
                    }
                }
            objectFound = OnInternalFindObject(nOid);
                return objectFound;
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }

        #endregion Method InternalFindObject

        #region Method InternalFindObjectDeep

        /// <summary>
        /// Deep variant with the same order as InternalFindObject, but delegating to the child's
        /// deep search and the deep hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                ProxyArch.Interfaces.IObject objectFound = null;
                if (OID == nOid) {
                    return this;
                }
                if (_fieldStaticVisionSystem != null) {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
                    if (objectFound != null) {
                        return objectFound;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldStaticVisionSystem).OID == nOid) {
                        return _fieldStaticVisionSystem;
                    }
                }

            objectFound = OnInternalFindObjectDeep(nOid);
                return objectFound;
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }


        #endregion Method InternalFindObjectDeep

        #region Method InternalFindServerObject
        /// <summary>
        /// Unlike InternalFindObject, this object's own id is not compared; only the
        /// StaticVisionSystem child and then the hook are searched.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                ProxyArch.Interfaces.IObject objectFound = null;
                if (_fieldStaticVisionSystem != null) {
                    objectFound = ((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);
                    if (objectFound != null) {
                        return objectFound;
                    }
                }
            objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }
        #endregion Method InternalFindServerObject

        #region Method InternalGetChildServerObjects

        /// <summary>
        /// The level goes up by one before descending, so a call with level 0 passes 1 to the child
        /// and to the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if (_fieldStaticVisionSystem != null) {
                    // A resource-object child is not walked, so its server objects are not
                    // collected here.
                    if (_fieldStaticVisionSystem.IsResourceObject == false) {
                        ((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }
        #endregion Method InternalGetChildServerObjects

        #region Method InternalGetChildSubObjects

        /// <summary>
        /// Adds this object first, then the child's subtree unless the child is a resource or named
        /// object, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (_fieldStaticVisionSystem != null) {
                    if (_fieldStaticVisionSystem.IsResourceObject == false && _fieldStaticVisionSystem.IsNamedObject == false) {
                        ((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);
                    }
                }
            OnInternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }
        #endregion Method InternalGetChildSubObjects

        #region Method InternalIsReferencedInHierarchy

        /// <summary>
        /// True when the OID is this object's, is found in the StaticVisionSystem subtree or is the
        /// child's own; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (OID == nOid) {
                    return true;
                }
                if (_fieldStaticVisionSystem != null) {
                    if (((ProxyArch.Interfaces.InternalIObject) _fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                if (((ProxyArch.Interfaces.IObject)_fieldStaticVisionSystem).OID == nOid) {
                  return true;
                }
                }
            return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                 Logger.DoLog("VisionSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                 throw;
            }
        }
        #endregion Method InternalIsReferencedInHierarchy

        #endregion Internal Methods
    } // VisionSystem
} // SiplacePro:Cyretix:As:Oib

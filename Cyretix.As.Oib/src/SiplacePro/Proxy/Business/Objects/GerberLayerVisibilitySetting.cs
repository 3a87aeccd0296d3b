/*
 * Mirrors one server-side Gerber layer visibility setting on the client, keeping its single
 * visibility value in step with the server over a typed service channel. Constructors and Reload
 * fetch data from the channel and pass it through LoadData, which fixes the OID, registers the
 * object in the session's object cache and copies the visibility. The Visibility setter calls the
 * server first, then records the old value for rollback and updates the local copy. Update
 * notifications and IUndo change the local field directly without calling the server. Each remote
 * call shares one pattern: hold LockObject, check the session is alive, and retry communication
 * failures up to the session's limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Marked serializable so the object can be serialized; after deserialization it is rebound to
    /// a session and cache through IDeserializationCallback, because those links are not restored
    /// by deserialization itself.
    /// </summary>
    [Serializable()]
    public sealed class GerberLayerVisibilitySetting : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, Architecture.Interfaces.IUndo {
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // Rebinds to the session used during deserialization; this must happen before the
            // cache step below, which reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static non-server cache, keyed by their long
            // OID, so later lookups in this session find this instance.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, once the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();
        }
        #region Fields

        /// <summary>
        /// Local copy of the server value; it starts as Visible to match the DefaultValue attribute
        /// until LoadData or a notification overwrites it.
        /// </summary>
        private ProxyBizTypes.GerberLayerVisibility _fieldVisibility = ProxyBizTypes.GerberLayerVisibility.Visible;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that creates a new GerberLayerVisibilitySetting object
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerVisibilitySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerVisibilitySetting()
            : base() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting()");
            }

            // currentRetry is passed by ref to the helper calls so they can change it; the loop
            // ends on success (break), on any non-communication exception (rethrown), or once
            // currentRetry reaches MaxNumberOfRetryAttempts, in which case the constructor returns
            // without loading data.
            int currentRetry = 0;
            lock (LockObject) {
                // Holding LockObject for the whole retry loop keeps other calls on this object out
                // until the create finishes or gives up.
                while (currentRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // A dead session that is not still initializing is probed with
                        // ForceCheckAlive instead of calling the channel; during initialization
                        // the call is attempted even if the service is not yet flagged alive.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetry);
                        } else {
                            // Asks the server to create the object and loads the returned data; a
                            // successful call also marks the session's service alive again.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException ex) {
                        // WCF communication errors and socket errors share one handler that gets
                        // the retry counter and session, so both kinds count against the same
                        // retry limit.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Exception ex) {
                        // Any other exception is logged and rethrown at once, with no retry.
                        Logger.DoLog("GerberLayerVisibilitySetting(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor that creates a new GerberLayerVisibilitySetting object
        /// </summary>
        public GerberLayerVisibilitySetting(ProxyArch.Objects.Session session)
            : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting()");
            }

            // Same create-and-retry loop as the parameterless constructor, but bound to the given
            // session, so it works with more than one adapter.
            int currentRetry = 0;
            lock (LockObject) {
                while (currentRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetry);
                        } else {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Exception ex) {
                        Logger.DoLog("GerberLayerVisibilitySetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor that creates a GerberLayerVisibilitySetting object from the data provided
        /// </summary>
        /// <param name="data">An object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting</param>
        /// <param name="parent">Parent of this object</param>
        internal GerberLayerVisibilitySetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            // Builds the proxy from data already fetched with the parent. Unlike the association
            // variant below, it passes true as the first flag to SetParent, and it does not set an
            // association id.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that creates a GerberLayerVisibilitySetting object from the data provided
        /// </summary>
        /// <param name="data">An object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting</param>
        /// <param name="parent">Parent of this object</param>
        internal GerberLayerVisibilitySetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting data, IObject parent, ProxyTypes.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session) {
            // The association variant passes false as the first SetParent flag and keeps the
            // association id that OnUpdatedAssociation later sends to the server.
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is set after LoadData and before the object is added to the parent's sub-object
            // cache.
            _aid = aid;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for the GerberLayerVisibilitySetting class used only for create operations
        /// that creates a new GerberLayerVisibilitySetting object from the data provided
        /// </summary>
        /// <param name="parent">Parent of this object</param>
        internal GerberLayerVisibilitySetting(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate) {
            // Builds the proxy from a create notification instead of from loaded data; the object
            // type is set here because LoadData is not called.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.GerberLayerVisibilitySetting);
            // A create notification may carry initial property values; these are applied through
            // the normal update path so versions are tracked the same way.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand, since no LoadData call sets the flag on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for the GerberLayerVisibilitySetting class that creates a new instance
        /// </summary>
        /// <param name="parent">Parent of this object (this object will be parent of the data)</param>
        internal GerberLayerVisibilitySetting(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session)
            : base(session) {
            // Creates an empty local instance with an association id and no server data, so
            // Visibility keeps its default of Visible.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.GerberLayerVisibilitySetting);
            _aid = aid;
            // Marked loaded by hand, since no LoadData call sets the flag on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Lets base-class code pass a generic data object; data of any other contract type is
        /// ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting;
            if (objectData != null) {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Method that loads the data into this GerberLayerVisibilitySetting object fromthe data available 
        /// in the proxy framework
        /// </summary>
        /// <param name="data">An object of type Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting data) {
            lock (LockObject) {
                // A resource object that is already loaded is not reloaded, so later LoadData or
                // Reload calls leave it unchanged; non-resource objects are always refreshed.
                if (IsLoaded == true && IsResourceObject) {
                    return;
                }

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GerberLayerVisibilitySetting with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are replaced and is set to true only at the
                // end; if a step throws, the object is left marked not loaded.
                IsLoaded = false;
                // Negative OIDs are temporary ids. If the session has mapped one to a real id, the
                // data object itself is rewritten; for example -5 mapped to 1200 makes both
                // data.OID_Long and this object's OID 1200. Unmapped negative OIDs are kept as
                // they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before caching, so the cache entries
                // below use the final id.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The integer from the contract is cast straight to the enum without a range
                // check, so an unknown number is stored as it arrives.
                _fieldVisibility = (ProxyBizTypes.GerberLayerVisibility)data.Visibility_Int;
            
                // Resource objects are also registered in the static cache, the same registration
                // OnDeserialization performs.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                UpdateObjectType(ProxyTypes.ObjectType.GerberLayerVisibilitySetting);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Replaces local state with a fresh copy from the server, using the same lock, alive check
        /// and retry loop as the constructors.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting.Reload()");
            }

            int currentRetry = 0;
            lock (LockObject) {
                while (currentRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetry);
                        } else {
                            // The server finds the object by its own OID, the parent OID and the
                            // owning server object id; the reply goes through LoadData, so an
                            // already-loaded resource object ignores it.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting reloadData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(reloadData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Exception ex) {
                        Logger.DoLog("GerberLayerVisibilitySetting.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        

        /// <summary>
        /// Defins the visibility.
        /// </summary>
        [Model(true), Documentation("Defins the visibility."), PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(ProxyBizTypes.GerberLayerVisibility.Visible)]
        public ProxyBizTypes.GerberLayerVisibility Visibility {
            get { return _fieldVisibility; }

            set {
                // Setting the current value again does nothing: no transaction, no server call and
                // no rollback entry.
                if(_fieldVisibility.Equals(value)) {
                    return;
                }

                // The whole change runs inside one transaction scope on the session; the scope is
                // disposed by the using block whether or not Commit is reached.
                using(TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int currentRetry = 0;
                    lock (LockObject) {
                        while (currentRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetry);
                                } else {
                                    // The server is updated first. If this call throws, the
                                    // rollback entry and the local field below are left untouched,
                                    // so local state never gets ahead of the server.
                                    this.GetChannel().set_Visibility_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    
                                    // The old value is given to the rollback manager under this
                                    // property id before the field changes; IUndo.Undo later
                                    // receives that value back.
                                    RollbackManager.Set(_fieldVisibility, ProxyTypes.PropertyId.GerberLayerVisibilitySetting_Visibility, this);
                                    this._fieldVisibility = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException ex) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                                    HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                            } catch (System.Net.Sockets.SocketException ex) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                                    HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                            } catch (System.Exception ex) {
                                Logger.DoLog("GerberLayerVisibilitySetting:ProxyBizTypes.GerberLayerVisibility Visibility: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit runs once the loop ends, whether by success or by running out of
                    // retries; an exception from the generic catch leaves the block first and
                    // skips it.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the server that this object's association id has changed, using the same lock,
        /// alive check and retry loop as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting.OnUpdatedAssociation()");
            }

            int currentRetry = 0;
            lock (LockObject) {
                while (currentRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetry);
                        } else {
                            // The current _aid is sent as an integer together with the object's
                            // ids.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.
                            HandleCommunicationError(ref currentRetry, ex, SessionInstance);
                    } catch (System.Exception ex) {
                        Logger.DoLog("GerberLayerVisibilitySetting.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a channel typed to this object's service contract, keyed by the contract name and
        /// bound to this object's session; every remote call in the class goes through it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGerberLayerVisibilitySetting GetChannel() {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGerberLayerVisibilitySetting>("IGerberLayerVisibilitySetting", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy member that exposes the raw service channel to framework code.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }
        #endregion

        #region Internal Methods

        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // The association number is read but not used here; handling of the notification is
            // left entirely to the custom hook.
            int association = notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// This object has no generated sub-objects, so deciding whether a deleted OID was its
        /// child is left to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in order; each carries a version number used when updating the
        /// matching field.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;

                switch (packet.PropertyId_Int) {
                    // Visibility updates go through SetVersionAndUpdate, which receives the field
                    // by ref together with the packet version and the new value cast to the enum.
                    case (int)ProxyTypes.PropertyId.GerberLayerVisibilitySetting_Visibility: SetVersionAndUpdate(ProxyTypes.PropertyId.GerberLayerVisibilitySetting_Visibility, version, ref _fieldVisibility, (ProxyBizTypes.GerberLayerVisibility)packet.NewValue); break;

                    // Packets for any other property id are passed to the custom hook instead of
                    // being dropped.
                    default: OnCustomProcessUpdateNotification(packet); break;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            // The int overload widens the id to long and forwards it, so both overloads share the
            // same lookup and logging.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging; the finally block logs the
        /// result whether or not a match was found.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // Exceptions are logged and rethrown; foundObject is then still null, so the finally
            // block logs "did not find Object".
            try {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (foundObject != null) {
                    Logger.DoLog("GerberLayerVisibilitySetting[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("GerberLayerVisibilitySetting[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging wrapper as FindObject, delegating to InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (foundObject != null) {
                    Logger.DoLog("GerberLayerVisibilitySetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("GerberLayerVisibilitySetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Adds server objects found below this object to the caller's dictionary, together with
        /// their hierarchy level; a null dictionary is rejected before anything is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) { 
                throw new ArgumentNullException("dictServerObjects"); 
            }

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                // Logs the dictionary's total count, which includes entries the caller added
                // before this call.
                Logger.DoLog("GerberLayerVisibilitySetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects this object and its sub-objects into the caller's list; a null list is rejected
        /// at once.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            if (childObjects == null) { 
                throw new System.ArgumentNullException("childObjects"); 
            }

            try {
                InternalGetChildSubObjects(childObjects);
                return;
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject; unlike FindObject, it never matches
        /// this object itself, since the lookup goes straight to the hook.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (foundObject != null) {
                    Logger.DoLog("GerberLayerVisibilitySetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("GerberLayerVisibilitySetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
        /// result, or false if the call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool foundObject = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GerberLayerVisibilitySetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try {
                foundObject = InternalIsReferencedInHierarchy(nOid);
                return foundObject;
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("GerberLayerVisibilitySetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, foundObject, OID_Long);
            }
        }
        #endregion

        #region IUndo Members

        /// <summary>
        /// Undoes a single property change, reading only the first entry, so the operation must
        /// contain at least one property.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
            UndoProperty property = operation[0];

            PropertyId propertyId = property.Id;
            object valueToSet = property.Value;

            switch (propertyId) {
                // For Visibility, logs the current and recorded values, then writes the recorded
                // value back into the field by casting it to the enum; no server call is made.
                case ProxyTypes.PropertyId.GerberLayerVisibilitySetting_Visibility: { Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldVisibility + "] Orig Value = [" + valueToSet + "].", "Undo"); object temp = _fieldVisibility; _fieldVisibility = (ProxyBizTypes.GerberLayerVisibility)valueToSet; valueToSet = temp; break; }

                 // Property ids this class does not know are passed to OnCustomUndo with the
                 // recorded value.
                 default: valueToSet = OnCustomUndo(propertyId, valueToSet); break;
            }
        }

        #endregion

        #region Other
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object by OID before asking the hook, so searching for its own id returns
        /// this without calling the hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if(OID_Long == nOid) {
                    return this;
                }

                return OnInternalFindObject(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same self-match as InternalFindObject, with the hook searching deeper in the hierarchy.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                if(OID_Long == nOid) {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// No self-match here: only the hook decides which server object, if any, matches the id.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                return OnInternalFindServerObject(nServerObjectId);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
            
            // The level is raised by one before the hook runs, so children are recorded one level
            // below the level the caller passed in; for example a call with 0 gives the hook 1.
            nHierarchyLevel += 1;
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            try {
            // This object is added before its sub-objects, so it comes ahead of anything the hook
            // appends.
            childObjects.Add(this);
            OnInternalGetChildSubObjects(childObjects);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// An OID equal to this object's own id counts as referenced at once; any other id is
        /// checked by the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
            if(OID_Long == nOid) { 
                return true; 
            }
            return OnInternalIsReferencedInHierarchy(nOid);
            } catch (System.Exception ex) {
                Logger.DoLog("GerberLayerVisibilitySetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

/*
 * ValidPlacementOption is the client-side proxy for a non-server object that owns an ordered list
 * of ValidHeadOption items. It fills itself from a service data contract, from a create
 * notification, or empty with an association id. After loading, edits made through the list raise
 * events whose handlers repeat the same change on the service channel inside a transaction. The
 * lookup and traversal methods search this object first, then the owned list, then an overridable
 * hook. Most entry points take LockObject, and service calls run in a retry loop that watches the
 * session's alive flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    #endregion
    
    /// <summary>
    /// Specifies all placement options of a component shape.
    /// </summary>
    [Serializable()]
    public sealed class ValidPlacementOption : NonServerObjectBase, IDeserializationCallback, IUndo, IProxy {
        // Owned collections
        private ListProxy<ValidHeadOption> _fieldValidHeadOptions;
        
        
        /// <summary>
        /// The session must be set before the cache lookup, because `_session` is read next.
        /// Resource objects go back into the static non-server cache under their OID, as LoadData
        /// does. Parent links are restored last, once the object is bound to a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((this._session != null) && this.IsResourceObject) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Parameterless constructor. Constructs and initializes instance of ValidPlacementOption.
        /// </summary>
        /// <remarks>It is not supported when more than one adapter is connected.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidPlacementOption(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidPlacementOption() {
            // The debug check avoids building the log message when debug logging is off.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption()");
            }
            // retryCount is passed by ref to the helpers, so they decide how fast it grows. The
            // loop ends on a successful Create (break), when retryCount reaches
            // MaxNumberOfRetryAttempts, or when an unexpected exception is rethrown. Running out
            // of attempts raises nothing from the loop itself and leaves the object unloaded.
            int retryCount = 0;
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // The Create call is skipped and ForceCheckAlive is asked to wait only
                        // when the service is not alive and the session is not initializing.
                        // During initialization the call goes ahead even if the service is not yet
                        // marked alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            //Wait till Service has been initialized and then retry.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        } else {
                            // Create returns the data contract for a new object, and LoadData
                            // applies it. The service is marked alive only after both succeed.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException) {
                        // Communication and socket failures count as retryable: the helper handles
                        // them and the loop tries again while attempts remain.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception e) {
                        // Any other exception is logged and rethrown, ending construction without
                        // a retry.
                        Logger.DoLog("ValidPlacementOption(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Constructs and initializes instance of ValidPlacementOption.
        /// </summary>
        /// <param name="session">Session instance this object is bound to.</param>
        /// <remarks>Overloaded constructor which takes Session object instance is used when more than one adapters are connected.</remarks>
        public ValidPlacementOption(Session session) : 
                base(session) {
            // This overload behaves the same as the parameterless constructor, except that
            // SessionInstance is the session handed to the base class. It therefore works when
            // several adapters are connected.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption(ProxyArch.Session session)");
            }
            int retryCount = 0;
            // The lock and retry loop match the parameterless constructor: only
            // CommunicationException and SocketException are retried.
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            //Wait till Service has been initialized and then retry.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        } else {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception e) {
                        Logger.DoLog("ValidPlacementOption(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the proxy from data already fetched from the service, with no channel call. The
        /// parent is attached first. Cache registration runs after LoadData, so the object carries
        /// its loaded OID when it is registered.
        /// </summary>
        internal ValidPlacementOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption data, IObject parent, Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor, but also records the association id.
        /// OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal ValidPlacementOption(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption data, IObject parent, AssociationId aid, Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a create notification instead of a data contract, and LoadData is
        /// not called. Update packets are applied before the owned list exists, so custom update
        /// handling here cannot rely on ValidHeadOptions.
        /// </summary>
        internal ValidPlacementOption(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.ValidPlacementOption);
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Create owned collections
            this._fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
            this._fieldValidHeadOptions.ListAdding += new ListChangeEvent(this.OnValidHeadOptionsAdding);
            this._fieldValidHeadOptions.ListRemoving += new ListChangeEvent(this.OnValidHeadOptionsRemoving);
            this._fieldValidHeadOptions.ListClearing += new ListChangeEvent(this.OnValidHeadOptionsClearing);
            this._fieldValidHeadOptions.ListSwapping += new ListChangeEvent(this.OnValidHeadOptionsSwapping);
            this._fieldValidHeadOptions.ListMoving += new ListChangeEvent(this.OnValidHeadOptionsMoving);
            
            // Marking the object loaded here means that a later LoadData returns at once if the
            // object is a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an empty, already-loaded object tied to a parent and an association id. No
        /// service call and no data load take place.
        /// </summary>
        internal ValidPlacementOption(IObject parent, AssociationId aid, Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.ValidPlacementOption);
            // Create owned collection
            this._fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
            this._fieldValidHeadOptions.ListAdding += new ListChangeEvent(this.OnValidHeadOptionsAdding);
            this._fieldValidHeadOptions.ListRemoving += new ListChangeEvent(this.OnValidHeadOptionsRemoving);
            this._fieldValidHeadOptions.ListClearing += new ListChangeEvent(this.OnValidHeadOptionsClearing);
            this._fieldValidHeadOptions.ListSwapping += new ListChangeEvent(this.OnValidHeadOptionsSwapping);
            this._fieldValidHeadOptions.ListMoving += new ListChangeEvent(this.OnValidHeadOptionsMoving);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region Methods to be used on non-server objects
        /// <summary>
        /// Data of any other contract type is ignored without error; only a ValidPlacementOption
        /// contract reaches LoadData.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption dataOfCurrentClass = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption;
            if (dataOfCurrentClass != null)
            {
                LoadData(dataOfCurrentClass);
            }
        }
        #endregion
        
        /// <summary>
        /// Applies a data contract to this proxy under LockObject, creating or synchronising the
        /// owned list. Constructors, Reload and LoadDataFromBase all reach it, so any change here
        /// affects all three.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption data) {
            lock (LockObject) {
                Logger.DoLog("Loading ValidPlacementOption with OID: {0}", data.OID_Long);
                // A resource object that is already loaded keeps its state, and the data is
                // discarded. This also means Reload has no effect on such an object. Non-resource
                // objects are reloaded on every call.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                // The object reads as not loaded while its fields are being replaced, and is
                // marked loaded again only at the end.
                IsLoaded = false;
                // Swap Oids if we are in newly created space.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration uses the final OID, after any mapping.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Load owned collections
                if (_fieldValidHeadOptions == null) {
                    if (IsResourceObject) 
                    {
                        _fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, false, false);
                    } else {
                        _fieldValidHeadOptions = new ListProxy<ValidHeadOption>(SessionInstance, this, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false, false);
                        this._fieldValidHeadOptions.ListAdding += new ListChangeEvent(this.OnValidHeadOptionsAdding);
                        this._fieldValidHeadOptions.ListRemoving += new ListChangeEvent(this.OnValidHeadOptionsRemoving);
                        this._fieldValidHeadOptions.ListClearing += new ListChangeEvent(this.OnValidHeadOptionsClearing);
                        this._fieldValidHeadOptions.ListSwapping += new ListChangeEvent(this.OnValidHeadOptionsSwapping);
                        this._fieldValidHeadOptions.ListMoving += new ListChangeEvent(this.OnValidHeadOptionsMoving);
                    }
                    if (data.ValidHeadOptions != null) {
                        // Each incoming item is resolved through GetOrCreateNonserver and appended
                        // in the incoming order.
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption dataResource in data.ValidHeadOptions) {
                            ValidHeadOption collectionResource = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption, Business.Objects.ValidHeadOption>(SessionInstance, dataResource, _fieldValidHeadOptions, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false);
                            _fieldValidHeadOptions.AddInternal(collectionResource, -1);
                        }
                    }
                } else {
                    // Later loads on an existing list keep matched item instances rather than
                    // rebuilding the list.
                    if (data.ValidHeadOptions != null) {
                        // The returned dictionary is keyed by position in the incoming list. Each
                        // entry holds an existing proxy that is refreshed in place instead of
                        // being resolved again.
                        Dictionary<long, ValidHeadOption> newObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption, Business.Objects.ValidHeadOption>(_fieldValidHeadOptions, data.ValidHeadOptions);
                        List<ValidHeadOption> newSetOfObjects = new List<ValidHeadOption>(data.ValidHeadOptions.Count);
                        int i = 0;
                        // For example, with three incoming items and keys 0 and 2 in the map,
                        // items 0 and 2 are the existing proxies reloaded with their data, and
                        // item 1 comes from GetOrCreateNonserver. SyncInternal then receives all
                        // three in incoming order.
                        foreach (Contracts.Data.Business.Objects.ValidHeadOption dataResource in data.ValidHeadOptions) {
                            ValidHeadOption collectionResource = null;
                            if (newObjects.ContainsKey(i)) {
                                collectionResource = newObjects[i];
                                collectionResource.LoadData(dataResource);
                            } else {
                                collectionResource = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption, Business.Objects.ValidHeadOption>(SessionInstance, dataResource, _fieldValidHeadOptions, AssociationId.ValidPlacementOption_m_spValidHeadOptions, false);
                            }
                            newSetOfObjects.Add(collectionResource);
                            ++i;
                        }
                        _fieldValidHeadOptions.SyncInternal(newSetOfObjects);
                    } else {
                        // Incoming collection is null, clear existing
                        _fieldValidHeadOptions.ClearInternal();
                    }
                }
                
                // Resource objects are also kept in the static non-server cache, matching what
                // OnDeserialization does.
                if(IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(ObjectType.ValidPlacementOption);
                // The completion hook sees the data while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Sends a reload command to the SiPlace Adapter.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption.Reload()");
            }
            int retryCount = 0;
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            //Wait till Service has been initialized and then retry.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        } else {
                            var returnValue = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(returnValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception e) {
                        Logger.DoLog("ValidPlacementOption.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }                    
                }
            }
        }
        
        #region Helper methods to replicate collection events on server
        /// <summary>
        /// Forwards an addition to the service by the item's OID. The item is checked for a
        /// matching session before the call. Commit is reached only if the channel call does not
        /// throw; otherwise the scope is disposed without committing. The handler always returns
        /// -1.
        /// </summary>
        private long OnValidHeadOptionsAdding(object sender, ListChangeArgs args) {
            long newIndex = -1;
            using (TransactionScope autoTransaction = new TransactionScope(this.SessionInstance)) {
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject) {
                    // The cast requires the added item to be a ValidHeadOption and fails for any
                    // other type.
                    GetChannel().ValidHeadOptionsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ValidHeadOption)(args.Item)).OID_Long);
                }
                autoTransaction.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// Forwards a removal to the service by position, not by OID. The index is read from the
        /// current list, so it reflects the item's position at the moment the event is raised.
        /// </summary>
        private long OnValidHeadOptionsRemoving(object sender, ListChangeArgs args) {
            long newIndex = -1;
            using (TransactionScope autoTransaction = new TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ValidHeadOptionsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.ValidHeadOptions.IndexOf(((ValidHeadOption)(args.Item))));
                }
                autoTransaction.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// Forwards a clear of the whole list to the service within a committed transaction scope,
        /// returning -1.
        /// </summary>
        private long OnValidHeadOptionsClearing(object sender, ListChangeArgs args) {
            long newIndex = -1;
            using (TransactionScope autoTransaction = new TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ValidHeadOptionsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                autoTransaction.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// Value1 and Value2 from the event arguments are passed through unchanged as the two
        /// positions to swap on the service side.
        /// </summary>
        private long OnValidHeadOptionsSwapping(object sender, ListChangeArgs args) {
            long newIndex = -1;
            using (TransactionScope autoTransaction = new TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ValidHeadOptionsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                autoTransaction.Commit();
            }
            return newIndex;
        }
        
        /// <summary>
        /// Value1 and Value2 are passed through unchanged as the move's source and destination on
        /// the service side.
        /// </summary>
        private long OnValidHeadOptionsMoving(object sender, ListChangeArgs args) {
            long newIndex = -1;
            using (TransactionScope autoTransaction = new TransactionScope(this.SessionInstance)) {
                lock (LockObject) {
                    GetChannel().ValidHeadOptionsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                autoTransaction.Commit();
            }
            return newIndex;
        }
        #endregion
        
        #region Public members
        /// <summary>
        /// Collection of Oib.SiplacePro.ValidHeadOption objects
        /// </summary>
        /// <remarks>Used to store all valid placement options of a component shape.</remarks>
        [Documentation("Specifies all placement options of a component shape.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ValidHeadOption", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ValidHeadOptionCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ValidHeadOption> ValidHeadOptions {
            // The value is null until LoadData or one of the notification or association
            // constructors creates the list. For example, it stays null if the parameterless
            // constructor runs out of retries.
            get {
                return _fieldValidHeadOptions;
            }
        }
        #endregion
        
        #region Internal members
        /// <summary>
        /// Tells the service that the association recorded in `_aid` changed, sending it as an int.
        /// It uses the same lock and retry loop as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption.OnUpdatedAssociation()");
            }
            int retryCount = 0;
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            //Wait till Service has been initialized and then retry.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        } else {
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(_aid)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, this.SessionInstance);
                    }
                    catch (System.Exception e) {
                        Logger.DoLog("ValidPlacementOption.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }                    
                }
            }
        }
        
        /// <summary>
        /// Resolves the channel from SessionManager by contract name for this object's session on
        /// every call. No channel is stored in the object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidPlacementOption GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidPlacementOption>("IValidPlacementOption", SessionInstance);
        }

        /// <summary>
        /// Exposes the same per-session channel that GetChannel returns.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // A notification whose numeric AID equals the hash code of the owned list's
            // association id belongs to the list and is passed to it alone. All other
            // notifications go to the custom hook.
            if (notificationCreate.AID_Int==AssociationId.ValidPlacementOption_m_spValidHeadOptions.GetHashCode()) {
                _fieldValidHeadOptions.ProcessCreateNotification(notificationCreate);
                return;
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // The owned list is asked first. A true result means the sub-object was found and
            // handled there, so the hook is skipped.
            if (_fieldValidHeadOptions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Every packet goes to the custom hook. This class maps no property ids itself.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nVersion = packet.Version;
                int nPropertyId = packet.PropertyId_Int;
                OnCustomProcessUpdateNotification(packet);
            };
        }
        
        /// <summary>
        /// Each obsolete int overload in this class widens the id to long and calls the long
        /// version, so behaviour is identical.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block runs on success and on failure,
        /// so after an exception it also logs "did not find", since foundObject is still null.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                foundObject = this.InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Logger.DoLog("ValidPlacementOption[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("ValidPlacementOption[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObjectDeep with the same logging pattern as FindObject, including the
        /// "did not find" line after an exception.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                foundObject = this.InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Logger.DoLog("ValidPlacementOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("ValidPlacementOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// A null dictionary is rejected before anything is logged. The finally block logs the
        /// dictionary's size, including entries that were already present before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                Logger.DoLog("ValidPlacementOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// A null list is rejected up front. Otherwise the traversal is delegated, and its errors
        /// are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wraps InternalFindServerObject with the same logging pattern as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                foundObject = this.InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Logger.DoLog("ValidPlacementOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                } else {
                    Logger.DoLog("ValidPlacementOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy and logs the result in finally. After an exception
        /// the logged result is false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool fIsReferenced = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting ValidPlacementOption[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                fIsReferenced = this.InternalIsReferencedInHierarchy(nOid);
                return fIsReferenced;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                Logger.DoLog("ValidPlacementOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, fIsReferenced, this.OID_Long);
            }
        }
        
        /// <summary>
        /// Only the first property of the undo operation is handled. Its value is replaced by
        /// whatever OnCustomUndo returns.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            value = OnCustomUndo(id, value);
            undoProperty.Value = value;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// The search order is: this object, the list's own OID, the list's contents, then the
        /// hook, and the first match wins. For example, an id equal to the list's OID returns the
        /// list itself, not an item in it.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject foundObject;
            try {
                if (this.OID_Long == nOid) {
                    foundObject = this;
                    return foundObject;
                }
                IObject objectToBeSearch = null;
                if (_fieldValidHeadOptions != null) {
                    if (_fieldValidHeadOptions.OID_Long == nOid) {
                        foundObject = (IObject)_fieldValidHeadOptions;
                        return foundObject;
                    }
                    objectToBeSearch = ((InternalIObject)_fieldValidHeadOptions).InternalFindObject(nOid);
                    if (objectToBeSearch != null)
                    {
                        foundObject = objectToBeSearch;
                        return foundObject;
                    }
                }
                objectToBeSearch = OnInternalFindObject(nOid);
                foundObject = objectToBeSearch;
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the list is searched through its deep lookup.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldValidHeadOptions != null)
                {
                    if (_fieldValidHeadOptions.OID_Long == nOid)
                    {
                        return (IObject)_fieldValidHeadOptions;
                    }
                    result = ((InternalIObject)_fieldValidHeadOptions).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidPlacementOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the other lookups, this object's OID and the list's OID are not compared. Only
        /// the list's contents and the hook are searched.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try {
                IObject result = null;
                if (_fieldValidHeadOptions != null) {
                    result = ((InternalIObject)_fieldValidHeadOptions).InternalFindServerObject(nServerObjectId);
                    if (result != null) {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised once before descending, so the list and the hook both see the
        /// caller's level plus one. For example, a call with 0 passes 1 to both. Resource lists are
        /// skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if ((_fieldValidHeadOptions != null) && (! _fieldValidHeadOptions.IsResourceObject)) {
                    ((InternalIObject)_fieldValidHeadOptions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// This object is added before its descendants, so callers get a parent-first order. The
        /// list is skipped if it is a resource or a named object, but the hook still runs.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                childObjects.Add(this);
                if ((_fieldValidHeadOptions != null) 
                            && ((! _fieldValidHeadOptions.IsResourceObject) && (! _fieldValidHeadOptions.IsNamedObject))) {
                    ((InternalIObject)_fieldValidHeadOptions).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("ValidPlacementOption.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks the same targets in the same order as InternalFindObject, returning true at the
        /// first match and otherwise the hook's answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldValidHeadOptions != null)
                {
                    if (_fieldValidHeadOptions.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldValidHeadOptions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ValidPlacementOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}

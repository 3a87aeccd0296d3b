/*
 * Client-side proxy for a placing-area object that owns a string-keyed dictionary of
 * SpecificSupportPinPositionConfig objects and keeps it in step with a remote service reached
 * through the IPlacingAreaSpecificSupportPinPositionConfig channel. An instance comes from one of
 * three sources: the service creates it, it is built from a data contract the service returned, or
 * it is built from a create notification. Each source either runs LoadData or builds the
 * dictionary directly, then registers the object in the session's object cache. Local dictionary
 * edits raise Adding, Removing and Clearing events, and this class forwards them to the service
 * inside a transaction; server notifications flow the other way into the dictionary. Lookup and
 * traversal methods check this object first, then the dictionary, then overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable proxy that plugs into the session's object model through NonServerObjectBase;
    /// IDeserializationCallback restores session and cache state after deserialization, and IUndo
    /// feeds rollback values through the base class.
    /// </summary>
    [Serializable]
    public sealed class PlacingAreaSpecificSupportPinPositionConfig : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing store for SpecificSupportPinPositionConfigurations; stays null until a
        /// constructor or the first LoadData builds it, which is why every lookup and traversal
        /// method below checks it for null first.
        /// </summary>
        private DictionaryProxy<string, SpecificSupportPinPositionConfig> _fieldSpecificSupportPinPositionConfigurations;

        /// <summary>
        /// Runs after the whole object graph has been deserialized, so the fields are filled but
        /// the session link and parent links are not yet valid.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be attached first, because the cache registration below goes
            // through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the static non-server cache, which matches
            // what LoadData does for them.
            if (_session != null && IsResourceObject)
            {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are rebuilt last, once the object is reachable through its session
            // again.
            SetParentsAfterDeserialization();
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PlacingAreaSpecificSupportPinPositionConfig()
        {
            // The check avoids building the log message when debug logging is off.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig()");
            }

            // retries is passed by reference to the helpers so they can advance it; the loop ends
            // on a break after success, on a rethrow, or when retries reaches
            // MaxNumberOfRetryAttempts.
            int retries = 0;
            // The whole create-and-load sequence runs under LockObject, so no other locked member
            // of this instance can see a half-loaded state.
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // the create call is skipped and a liveness check runs instead, after
                        // which the loop starts again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // The service creates the object and returns its data contract, which
                        // LoadData turns into this proxy's state and dictionary.
                        LoadData(GetChannel().Create());
                        // A successful round trip marks the service alive again for the rest of
                        // the session.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication and socket failures count as retryable and go through the
                        // shared error handler instead of escaping.
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    { 
                        // Any other exception is logged and rethrown unchanged, which ends the
                        // retry loop at once.
                        Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same create-through-service sequence as the parameterless constructor, but bound to the
        /// given session, so it works when more than one adapter connection exists.
        /// </summary>
        public PlacingAreaSpecificSupportPinPositionConfig(Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session)");
            }

            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness check is made against the session passed in, through
                        // SessionInstance set by the base constructor.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // Create is called on the channel of this session, so the new object lives
                        // on that session's service.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the service already returned, without a service call; the parent is set
        /// before LoadData so that loading and cache registration see the final owner.
        /// </summary>
        internal PlacingAreaSpecificSupportPinPositionConfig(Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data, IObject parent, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Registers this object among the sub-objects of the parent's server object, so
            // notifications and searches through the parent can reach it.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also records which association of the parent this
        /// object sits in; OnUpdatedAssociation later sends _aid to the service.
        /// </summary>
        internal PlacingAreaSpecificSupportPinPositionConfig(Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification instead of a data contract, so the
        /// dictionary is set up here rather than in LoadData.
        /// </summary>
        internal PlacingAreaSpecificSupportPinPositionConfig(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);

            // A create notification can carry an update for the new object, and it is applied
            // before the dictionary exists; ProcessUpdateNotification only passes packets to the
            // custom hook, so it does not touch the dictionary.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }


            List<bool> partTypesToSkip = new List<bool>(); 
            partTypesToSkip.Add(false); 
            // The dictionary is tied to the association id and wired to the three handlers below,
            // so later local edits are sent to the service.
            _fieldSpecificSupportPinPositionConfigurations = new Architecture.Collections.DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, partTypesToSkip);
            _fieldSpecificSupportPinPositionConfigurations.DictionaryAdding += OnSpecificSupportPinPositionConfigurationsAdding;
            _fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving += OnSpecificSupportPinPositionConfigurationsRemoving;
            _fieldSpecificSupportPinPositionConfigurations.DictionaryClearing += OnSpecificSupportPinPositionConfigurationsClearing;
            // IsLoaded is set here because LoadData never runs on this path.
            IsLoaded = true;


            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded proxy inside the given association of the parent, with
        /// no data contract and no service call; the dictionary starts empty.
        /// </summary>
        internal PlacingAreaSpecificSupportPinPositionConfig(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);

            List<bool> partTypesToSkip = new List<bool>(); 
            partTypesToSkip.Add(false); 
            _fieldSpecificSupportPinPositionConfigurations = new Architecture.Collections.DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, partTypesToSkip);
            _fieldSpecificSupportPinPositionConfigurations.DictionaryAdding += OnSpecificSupportPinPositionConfigurationsAdding;
            _fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving += OnSpecificSupportPinPositionConfigurationsRemoving;
            _fieldSpecificSupportPinPositionConfigurations.DictionaryClearing += OnSpecificSupportPinPositionConfigurationsClearing;
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Entry point used by the base class with a general data contract; data of any other
        /// contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var iData = data as Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig;
            if (iData != null)
            {
                LoadData(iData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy and reconciles the dictionary; the constructors,
        /// Reload and LoadDataFromBase all call it.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PlacingAreaSpecificSupportPinPositionConfig data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading PlacingAreaSpecificSupportPinPositionConfig with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never reloaded, so repeated Reload
                // calls on it return without changes.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false while loading and is set back to true only at the end; if a
                // step throws, it stays false.
                IsLoaded = false;
                // A negative OID is a temporary id; when the session has mapped it to a permanent
                // one, the mapped id is written into the contract before use, for example -7
                // mapped to 1042 makes this object OID 1042.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                SetOid(data.OID_Long);
                base.LoadData(data);

                // The object is registered under its final OID before the children are loaded, so
                // lookups made while loading the children can already find it.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // A null dictionary means first load: the dictionary is created and filled
                // straight from the contract.
                if (_fieldSpecificSupportPinPositionConfigurations == null)
                {
                    List<bool> partTypesToSkip = new List<bool>(); 
                    partTypesToSkip.Add(false); 
                    // A resource object's dictionary is created without an association id or event
                    // handlers, so edits to it are not forwarded to the service by this class.
                    if (IsResourceObject)
                    {
                        _fieldSpecificSupportPinPositionConfigurations = new Architecture.Collections.DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, false, partTypesToSkip);
                    }
                    else
                    {
                        _fieldSpecificSupportPinPositionConfigurations = new Architecture.Collections.DictionaryProxy<string, SpecificSupportPinPositionConfig>(SessionInstance, this, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false, partTypesToSkip);
                        _fieldSpecificSupportPinPositionConfigurations.DictionaryAdding += OnSpecificSupportPinPositionConfigurationsAdding;
                        _fieldSpecificSupportPinPositionConfigurations.DictionaryRemoving += OnSpecificSupportPinPositionConfigurationsRemoving;
                        _fieldSpecificSupportPinPositionConfigurations.DictionaryClearing += OnSpecificSupportPinPositionConfigurationsClearing;
                    }

                    if (data.SpecificSupportPinPositionConfigurations != null)
                    {
                        foreach (var item in data.SpecificSupportPinPositionConfigurations)
                        {
                            var key = item.Key;
                            var value = item.Value;
                            // Each contract value is resolved to a proxy instance through the
                            // session helper, in the context of the dictionary and its
                            // association, before it is stored under its key.
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig, SpecificSupportPinPositionConfig>(SessionInstance, value, _fieldSpecificSupportPinPositionConfigurations, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false);
                            // AddInternal fills the local dictionary; the handlers that call the
                            // service are wired to the DictionaryAdding event, not to this call.
                            _fieldSpecificSupportPinPositionConfigurations.AddInternal(key, newItem, -1L);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing dictionary with the incoming one instead
                    // of rebuilding it, so existing entry instances can be kept.
                    if (data.SpecificSupportPinPositionConfigurations != null)
                    {
                        Dictionary<string, SpecificSupportPinPositionConfig> itemsToBeRemoved;
                        Dictionary<string, Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig> itemsToBeAdded;
                        // The helper compares both dictionaries and returns the entries to drop,
                        // with the entries to be replaced in itemsToBeAdded.
                        itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldSpecificSupportPinPositionConfigurations, data.SpecificSupportPinPositionConfigurations, out itemsToBeAdded);
                        foreach (var item in data.SpecificSupportPinPositionConfigurations)
                        {
                            var key = item.Key;
                            var value = item.Value;
                            // The proxy instance is resolved for every incoming entry, including
                            // ones whose key is kept as is.
                            var newItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig, SpecificSupportPinPositionConfig>(SessionInstance, value, _fieldSpecificSupportPinPositionConfigurations, AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations, false);
                            // A key not yet present is simply added. With {"A","B"} locally and
                            // {"A","C"} incoming, "C" is added here, and "A" is replaced only if
                            // the helper listed it in itemsToBeAdded.
                            if (!_fieldSpecificSupportPinPositionConfigurations.ContainsKey(key))
                            {
                                _fieldSpecificSupportPinPositionConfigurations.AddInternal(key, newItem, -1L);
                                continue;
                            }
                            // Replacement removes and re-adds the key, so the entry ends up
                            // holding the newly resolved instance.
                            if (itemsToBeAdded.ContainsKey(key))
                            {
                                _fieldSpecificSupportPinPositionConfigurations.RemoveInternal(key);
                                _fieldSpecificSupportPinPositionConfigurations.AddInternal(key, newItem, -1L);
                                continue;
                            }
                        }

                        // Removal of stale keys comes after the adds; in the example, "B" goes
                        // here if the helper returned it in itemsToBeRemoved.
                        foreach (var item in itemsToBeRemoved)
                        {
                            _fieldSpecificSupportPinPositionConfigurations.RemoveInternal(item.Key);
                        }

                        // Each dropped non-null value gets the dictionary set as its parent again
                        // and is registered again in the sub-object cache under it.
                        foreach (var item in itemsToBeRemoved)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldSpecificSupportPinPositionConfigurations, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldSpecificSupportPinPositionConfigurations);
                            }
                        }
                    }
                    else
                    {
                        // A contract with no dictionary empties the local one.
                        _fieldSpecificSupportPinPositionConfigurations.ClearInternal();
                    }
                }

                // Resource objects are also stored in the static non-server cache, which
                // OnDeserialization repeats after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                UpdateObjectType(ObjectType.PlacingAreaSpecificSupportPinPositionConfig);
                // OnLoadDataComplete runs before IsLoaded is set, so code in that hook still sees
                // the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data for this object from the service, identified by its OID, parent id
        /// and server object id, and applies it through LoadData with the same retry loop as the
        /// constructors.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig.Reload()");
            }

            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        var newData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // On a resource object that is already loaded, LoadData returns at once,
                        // so the fetched data is not applied.
                        LoadData(newData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Handler for DictionaryAdding: sends the new key and the value's OID to the service
        /// before the local dictionary holds the entry.
        /// </summary>
        private long OnSpecificSupportPinPositionConfigurationsAdding(object sender, DictionaryChangeArgs args)
        {
            // The handlers always return -1.
            long key = -1L;
            // The service call runs inside a session transaction that commits only after the call
            // returns; if it throws, Commit is skipped and disposing the scope ends the
            // transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Checks that the added value belongs to a session this object can use, before
                // anything is sent.
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // Only the OID of the value crosses the wire, so the value has to be an object
                    // the service already knows.
                    GetChannel().SpecificSupportPinPositionConfigurationsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key, ((SpecificSupportPinPositionConfig)args.Value).OID_Long);
                }
                transaction.Commit();
            }
            return key;
        }

        /// <summary>
        /// Handler for DictionaryRemoving: tells the service to drop the entry with this key, using
        /// the same transaction-then-lock order as the add handler.
        /// </summary>
        private long OnSpecificSupportPinPositionConfigurationsRemoving(object sender, DictionaryChangeArgs args)
        {
            long key = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().SpecificSupportPinPositionConfigurationsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (string)args.Key);
                }
                transaction.Commit();
            }
            return key;
        }

        /// <summary>
        /// Handler for DictionaryClearing: asks the service to empty the whole dictionary in one
        /// call.
        /// </summary>
        private long OnSpecificSupportPinPositionConfigurationsClearing(object sender, DictionaryChangeArgs args)
        {
            long key = -1L;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().SpecificSupportPinPositionConfigurationsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                transaction.Commit();
            }
            return key;
        }

        #region SpecificSupportPinPositionConfigurations
        /// <summary>
        /// All support pin position specific settings of the placement area 
        /// </summary>
        [Documentation("All support pin position specific settings of the placement area")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionTypeAttribute("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.SpecificSupportPinPositionConfigCollection_Token1)]
        [CollectionType("SpecificSupportPinPositionConfig", 
            CollectionTypeAttribute.PartType.Key,
            1, ObjectStereotype.Object, PropertyId.SpecificSupportPinPositionConfigCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<String, SpecificSupportPinPositionConfig> SpecificSupportPinPositionConfigurations
        {
            // Returns the live dictionary, which is null until loading or a constructor has
            // created it; edits through it go through the handlers above unless this is a resource
            // object.
            get { return _fieldSpecificSupportPinPositionConfigurations; }
        }

        #endregion SpecificSupportPinPositionConfigurations

        #region Association
        /// <summary>
        /// Sends the association id this object was placed under to the service, with the same
        /// retry loop as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig.OnUpdatedAssociation()");
            }

            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // (int)_aid carries the association set by the constructor that received
                        // it; the other constructors leave _aid as set by the base class.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion // Association

        #region Helper Methods

        /// <summary>
        /// The channel is looked up from the session manager on every call, keyed by the interface
        /// name and this object's session.
        /// </summary>
        private IPlacingAreaSpecificSupportPinPositionConfig GetChannel()
        {
            return SessionManager.GetChannel<IPlacingAreaSpecificSupportPinPositionConfig>("IPlacingAreaSpecificSupportPinPositionConfig", SessionInstance);
        }


        /// <summary>
        /// Exposes the raw service channel through IProxy.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // Helper Methods
        #region Notifications
        /// <summary>
        /// Create notifications for the dictionary association are handed to the dictionary; any
        /// other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if (notificationCreate.AID_Int == (int)AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations)
            {
                _fieldSpecificSupportPinPositionConfigurations.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns true when the dictionary or the custom hook handled the deletion, checked in
        /// that order; the dictionary has to exist, since it is used without a null check.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldSpecificSupportPinPositionConfigurations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This class has no scalar properties of its own to update, so every update packet is
        /// passed to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(updatePacket);
            }
        }
        #endregion Notifications

        #region FindObject

        /// <summary>
        /// The int overload widens to long without loss and uses the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Public lookup wrapper: the search itself is done by InternalFindObject, and this method
        /// adds logging only.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the outcome on both return and exception; after an
                // exception foundObject is still null, so the not-found message is written after
                // the error entry.
                if (foundObject != null)
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion

        #region FindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, built the same way as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Collects server objects below this one into dictServerObjects, mapped to hierarchy
        /// levels by the internal method; the null check comes first because the finally block
        /// reads the dictionary's Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is the size of the whole dictionary, including entries that were in it
                // before the call.
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion //GetChildServerObjects

        #region GetChildSubObjects
        /// <summary>
        /// Collects this object and its sub-objects into childObjects through
        /// InternalGetChildSubObjects; a null list is rejected before any work.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildSubObjects

        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, built the same way as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long); 
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
        /// result, which is false if an exception was thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingAreaSpecificSupportPinPositionConfig[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }


        #endregion

        #region Rollback
        /// <summary>
        /// Only the first property of the undo operation is handled; its value goes through the
        /// base custom-undo hook and the returned value is written back into the operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;
            object value = prop.Value;
            value = base.OnCustomUndo(propId, value);
            prop.Value = value;
        }
        #endregion // Rollback


        #region InternalFindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Search order: this object, then the dictionary itself by OID, then the dictionary's
        /// contents, then the OnInternalFindObject hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                IObject retVal = null;
                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    if (_fieldSpecificSupportPinPositionConfigurations.OID_Long == nOid)
                    {
                        return _fieldSpecificSupportPinPositionConfigurations;
                    }
                    retVal = ((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalFindObject(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Same search order as InternalFindObject, but the dictionary and the hook are asked for
        /// their deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject retVal = null;
                if (OID_Long == nOid)
                    return this;

                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    if (_fieldSpecificSupportPinPositionConfigurations.OID_Long == nOid)
                    {
                        return _fieldSpecificSupportPinPositionConfigurations;
                    }
                    retVal = ((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalFindObjectDeep(nOid);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalFindObjectDeep

        #region InternalFindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This object is not compared here; the search goes straight to the dictionary and then to
        /// the hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject retVal = null;

                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    retVal = ((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// nHierarchyLevel is a by-value copy, raised by one before descending so the dictionary
        /// and hook record their objects one level below the caller; the caller's count is
        /// unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                // A resource dictionary is skipped, so server objects reached only through it are
                // not collected.
                if (_fieldSpecificSupportPinPositionConfigurations != null && !_fieldSpecificSupportPinPositionConfigurations.IsResourceObject)
                {
                    ((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion // InternalGetChildServerObjects

        #region InternalGetChildSubObjects
        /// <summary>
        /// This object is added first, so it comes before its descendants in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                // Resource and named dictionaries are not descended into; the hook runs in either
                // case.
                if (_fieldSpecificSupportPinPositionConfigurations != null && !_fieldSpecificSupportPinPositionConfigurations.IsResourceObject && !_fieldSpecificSupportPinPositionConfigurations.IsNamedObject)
                    ((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalGetChildSubObjects(childObjects);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true as soon as this object, the dictionary or anything inside the dictionary
        /// has the given OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                if (_fieldSpecificSupportPinPositionConfigurations != null)
                {
                    if (_fieldSpecificSupportPinPositionConfigurations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject) _fieldSpecificSupportPinPositionConfigurations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingAreaSpecificSupportPinPositionConfig.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

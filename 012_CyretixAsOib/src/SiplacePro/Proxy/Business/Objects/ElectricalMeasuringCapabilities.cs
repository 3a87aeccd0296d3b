/*
 * Keeps a client-side proxy of a service-held object whose one piece of state is a dictionary from
 * electrical component type to capability objects. The two public constructors ask the service to
 * create the object, and the internal constructors build it from contract data or from a create
 * notification; every path either goes through LoadData or sets up the dictionary directly. Local
 * dictionary edits reach the service through the Adding, Removing and Clearing handlers, each
 * inside a TransactionScope, while server notifications flow the other way into the dictionary.
 * The search and enumeration methods walk this object, then the dictionary, then the OnInternal or
 * OnCustom hooks. The notification, undo and search methods share _fieldCapabilities, so it must
 * exist before they run.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region __ using(s) _____________________________________________________________________________
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Threading;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBus = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using ReliableChannels = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
    #endregion __ using(s) __________________________________________________________________________

    #region public class ElectricalMeasuringCapabilities __________________________________________
    /// <summary>
    /// Processing capabilities for the electrical measuring components.
    /// </summary>
    [Serializable]
    public sealed class ElectricalMeasuringCapabilities : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields and Properties _________________________________________________________
        /// <summary>
        /// Holds the capability map; created lazily by LoadData on first load or directly by the
        /// notification and association-id constructors, and reused on later loads so existing
        /// entries are reconciled rather than rebuilt.
        /// </summary>
        private DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability> _fieldCapabilities;

        /// <summary>
        /// Map of capabilites per electrical component type.
        /// </summary>
        [Documentation("Map of capabilites per electrical component type.")]
        [Model(true)]
        [CollectionType("ElectricalComponentType", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Enum, ProxyTypes.PropertyId.ElectricalMeasuringCapabilityCollection_Token1)]
        [CollectionType("ElectricalMeasuringCapability", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ElectricalMeasuringCapabilityCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability> Capabilities
        {
            get
            {
                // Returns the live dictionary proxy, not a copy; it stays null until one of the
                // construction paths has created it.
                return _fieldCapabilities;
            }
        }
        #endregion

        #region IDeserializationCallback
        /// <summary>
        /// Runs after binary deserialization. It binds the object to the session used for
        /// deserialization, puts resource objects back into the static non-server cache under their
        /// OID, and then repairs parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the null check on _session and the cache call
            // below both depend on it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered here, which matches the IsResourceObject branch
            // at the end of LoadData that also calls AddStaticNonServer.
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entry exist.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Construction _________________________________________________________________
        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalMeasuringCapabilities(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalMeasuringCapabilities()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities()");
            }

            // Counts retries. ForceCheckAlive and HandleCommunicationError both receive this
            // counter by ref and may advance it, which is what lets the loop end when the service
            // stays unreachable.
            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is marked down and the session is not initializing, the
                    // create call is skipped. The alive check runs instead, and continue re-tests
                    // the loop condition with the possibly updated counter.
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        ReliableChannels.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Asks the service to create a new object and loads the returned contract data
                    // into this instance. That assigns the OID, builds the dictionary and
                    // registers the object in the session cache.
                    LoadData(GetChannel().Create());

                    // A successful round trip marks the service alive again, so later calls on the
                    // session skip the alive check.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    // Communication and socket failures are handed to the shared error handler
                    // with the counter, so the loop can try again up to MaxNumberOfRetryAttempts.
                    ReliableChannels.HandleCommunicationError(ref retries, exCE, SessionInstance);
                }
                catch (SocketException exSE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exSE, SessionInstance);
                }
                catch (Exception exception)
                {
                    // Any other exception is logged and rethrown, which aborts construction at
                    // once without further retries.
                    Logger.DoLog("ElectricalMeasuringCapabilities(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        /// <param name="session">the session</param>
        public ElectricalMeasuringCapabilities(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities(ProxyArch.Session session)");
            }

            // Uses the same retry scheme as the parameterless constructor, but SessionInstance
            // here is the session passed to the base constructor rather than the default one.
            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        ReliableChannels.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Same create-and-load step as the parameterless constructor. A failure with a
                    // communication or socket error is retried, and any other error is rethrown
                    // after logging.
                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exCE, SessionInstance);
                }
                catch (SocketException exSE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exSE, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        /// <param name="data">the object containing the data.</param>
        /// <param name="parent">the parent object.</param>
        /// <param name="session">the session</param>
        internal ElectricalMeasuringCapabilities(ContractsData.Business.Objects.ElectricalMeasuringCapabilities data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent is attached before LoadData runs, so the data load and any child creation
            // happen with the parent link already in place.
            SetParent(parent, false, true);
            LoadData(data);

            // Registration in the sub-object cache comes after LoadData, so by then SetOid has
            // already given this object its OID.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        /// <param name="data">the object containing the data.</param>
        /// <param name="parent">the parent object.</param>
        /// <param name="aid">the association id.</param>
        /// <param name="session">the session</param>
        internal ElectricalMeasuringCapabilities(ContractsData.Business.Objects.ElectricalMeasuringCapabilities data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // The association id is stored after loading and is later sent to the service by
            // OnUpdatedAssociation.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        /// <param name="parent">the parent object.</param>
        /// <param name="notificationCreate">The notification create information.</param>
        /// <param name="session">the session</param>
        internal ElectricalMeasuringCapabilities(IObject parent, ContractsData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification. The base constructor receives the
            // notification, and no request to the service is made.
            SetParent(parent, false, true);

            // The object type is set explicitly because this path never runs LoadData, which
            // normally sets it.
            UpdateObjectType(ProxyTypes.ObjectType.ElectricalMeasuringCapabilities);

            // Update the object.
            if (null != notificationCreate.NotificationUpdate)
            {
                // Applies any property packets that arrived with the create notification. This
                // runs before the dictionary exists, so it relies on ProcessUpdateNotification not
                // touching _fieldCapabilities.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Builds the dictionary the same way as the non-resource branch of LoadData: with the
            // association id and with all three change handlers attached, so later local edits are
            // sent to the service.
            var parentList = new List<bool>();
            parentList.Add(false);
            _fieldCapabilities = new DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, parentList);
            // These handlers turn local add, remove and clear operations on the dictionary into
            // service calls.
            _fieldCapabilities.DictionaryAdding += new DictionaryChangeEvent(OnCapabilitiesAdding);
            _fieldCapabilities.DictionaryRemoving += new DictionaryChangeEvent(OnCapabilitiesRemoving);
            _fieldCapabilities.DictionaryClearing += new DictionaryChangeEvent(OnCapabilitiesClearing);

            // The object is on the server, no need to read data from server.
            IsLoaded = true;

            // Registered only after the dictionary exists, so the cached object is complete when
            // it is first found through the cache.
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// ElectricalMeasuringCapabilities constructor.
        /// </summary>
        /// <param name="parent">the parent object.</param>
        /// <param name="aid">the association id.</param>
        /// <param name="session">the session</param>
        internal ElectricalMeasuringCapabilities(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            // Creates an empty, already-loaded object under a parent and association. The
            // dictionary starts with no entries and gets filled later by notifications or edits.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ElectricalMeasuringCapabilities);

            var parentList = new List<bool>();
            parentList.Add(false);
            // Identical in setup to the notification constructor's dictionary, including the
            // change handlers.
            _fieldCapabilities = new DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, parentList);
            _fieldCapabilities.DictionaryAdding += new DictionaryChangeEvent(OnCapabilitiesAdding);
            _fieldCapabilities.DictionaryRemoving += new DictionaryChangeEvent(OnCapabilitiesRemoving);
            _fieldCapabilities.DictionaryClearing += new DictionaryChangeEvent(OnCapabilitiesClearing);

            _aid = aid;
            
            // The object is on the server, no need to read data from server.
            IsLoaded = true;

            // As in the other internal constructors, cache registration comes last, after the
            // parent, the type and _aid are set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// LoadDataFromBase method.
        /// </summary>
        /// <param name="data">the object containing the data.</param>
        internal override void LoadDataFromBase(ContractsData.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast means data of any other contract type is silently ignored and leaves
            // this object unchanged.
            var specificData = data as ContractsData.Business.Objects.ElectricalMeasuringCapabilities;
            if (specificData != null)
            {
                LoadData(specificData);
            }
        }

        /// <summary>
        /// LoadData method.
        /// </summary>
        /// <param name="data">the object containing the data.</param>
        internal void LoadData(ContractsData.Business.Objects.ElectricalMeasuringCapabilities data)
        {
            // The whole load runs under the object's LockObject via Monitor. The try/finally
            // ensures the lock is released on early return and on exceptions.
            var sync = LockObject;
            Monitor.Enter(sync);
            try
            {
                // This log call is not guarded by IsDebugEnabled, so it is issued on every load.
                Logger.DoLog("Loading ElectricalMeasuringCapabilities with OID: {0}", data.OID_Long);

                // Once a resource object has loaded, later loads are ignored, so its contents
                // never get refreshed through this method.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false while loading and is set back to true only at the end. If a
                // step throws, the object remains marked as not loaded.
                IsLoaded = false;

                // Negative OIDs are replaced with their mapped value when the session has one. For
                // example, if MapOids maps -5 to 1200, data.OID_Long becomes 1200 before SetOid.
                // The caller's data object is changed in place.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before base.LoadData and before the cache call below, which
                // both use it.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registers the object in the session cache under the OID it has just been given.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // A null dictionary means this is the first load, so it is built from scratch.
                // Otherwise the existing dictionary is reconciled with the incoming data.
                if (null == _fieldCapabilities)
                {
                    var parentList = new List<bool>();
                    parentList.Add(false);

                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so edits to it are never forwarded to the service by this class.
                    if (IsResourceObject)
                    {
                        _fieldCapabilities = new DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, false, parentList);
                    }
                    else
                    {
                        _fieldCapabilities = new DictionaryProxy<ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, parentList);
                        _fieldCapabilities.DictionaryAdding += new DictionaryChangeEvent(OnCapabilitiesAdding);
                        _fieldCapabilities.DictionaryRemoving += new DictionaryChangeEvent(OnCapabilitiesRemoving);
                        _fieldCapabilities.DictionaryClearing += new DictionaryChangeEvent(OnCapabilitiesClearing);
                    }

                    // On a first load, a null Capabilities_Int just leaves the new dictionary
                    // empty.
                    if (null != data.Capabilities_Int)
                    {
                        foreach (var pair in data.Capabilities_Int)
                        {
                            // Keys travel as integers in the contract and are cast back to the
                            // enum. For example, a key of 2 becomes the ElectricalComponentType
                            // member whose underlying value is 2.
                            var key = (ProxyBus::Types.ElectricalComponentType)pair.Key;

                            var childData = pair.Value;
                            // Each child capability is fetched or created through the helper, with
                            // the dictionary as its parent and the same association id, before it
                            // is stored under its key.
                            var child = ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.Business.Objects.ElectricalMeasuringCapability, ElectricalMeasuringCapability>(SessionInstance, childData, _fieldCapabilities, ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);

                            // Each child is stored with AddInternal and an OID argument of -1L.
                            _fieldCapabilities.AddInternal(key, child, -1L);
                        }
                    }
                }
                else
                {
                    // On a reload, incoming entries are merged into the existing dictionary rather
                    // than replacing it.
                    if (null != data.Capabilities_Int)
                    {
                        Dictionary<ProxyBus::Types.ElectricalComponentType, ContractsData::Business.Objects.ElectricalMeasuringCapability> dataKeyExistentInLocalButNotInServer;
                        // The helper compares the local dictionary with the incoming map. It
                        // returns the local entries to remove and outputs, in
                        // dataKeyExistentInLocalButNotInServer, the keys whose local entries are
                        // replaced below.
                        var localKeyExistentInDataButNotInServer = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldCapabilities, data.Capabilities_Int, out dataKeyExistentInLocalButNotInServer);

                        // For each incoming entry, a key missing locally is added, and a key
                        // listed in the helper's out dictionary is replaced. Any other key that
                        // already exists locally is left unchanged.
                        foreach (var pair in data.Capabilities_Int)
                        {
                            var key = (ProxyBus::Types.ElectricalComponentType)pair.Key;

                            var childData = pair.Value;
                            var child = ObjectInstanceHelper.GetOrCreateNonserver<ContractsData.Business.Objects.ElectricalMeasuringCapability, ElectricalMeasuringCapability>(SessionInstance, childData, _fieldCapabilities, ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);

                            if (!_fieldCapabilities.ContainsKey(key))
                            {
                                _fieldCapabilities.AddInternal(key, child, -1L);
                            }
                            else if (dataKeyExistentInLocalButNotInServer.ContainsKey(key))
                            {
                                // The entry is replaced by removing and re-adding it, so the
                                // stored child becomes the object obtained from the incoming data.
                                _fieldCapabilities.RemoveInternal(key);
                                _fieldCapabilities.AddInternal(key, child, -1L);
                            }
                            else
                            {
                                if (_fieldCapabilities.ContainsKey(key))
                                {
                                    //Concurrency conflict, object already existent in DictionaryProxy->NonServerObject, no changes are made to avoid conflicts.
                                    continue;
                                }
                            }
                        }

                        // Entries chosen for removal by the helper are dropped from the dictionary
                        // only after the merge loop has finished.
                        foreach(var entry in localKeyExistentInDataButNotInServer)
                        {
                            _fieldCapabilities.RemoveInternal(entry.Key); 
                        }
                        // In a second pass, the removed values that are not null get the
                        // dictionary set as their parent and are registered again in the
                        // sub-object cache.
                        foreach(var entry in localKeyExistentInDataButNotInServer)
                        {
                            if(null != entry.Value)
                            {
                                entry.Value.SetParent(_fieldCapabilities, false, true);
                                entry.Value.AddToServerObjectSubObjectCache(_fieldCapabilities);
                            }
                        }
                    }
                    else
                    {
                        // On a reload, a null Capabilities_Int clears every local entry. This
                        // differs from the first load, where null simply produces an empty
                        // dictionary.
                        _fieldCapabilities.ClearInternal();
                    }
                }

                // Resource objects are also kept in the static non-server cache, the same cache
                // that OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ProxyTypes.ObjectType.ElectricalMeasuringCapabilities);

                // The hook receives the raw contract data after the dictionary is settled and
                // before IsLoaded becomes true.
                OnLoadDataComplete(data);

                // Reached only when every step above has succeeded.
                IsLoaded = true;
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Reload method.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities.Reload()");
            }

            int retries = 0;
            // Same retry scheme as the constructors: a service marked down triggers the alive
            // check, communication and socket errors are retried, and other errors are rethrown.
            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        ReliableChannels.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // Fetches the current state using this object's OID together with its parent
                    // id and server object id, then merges it through LoadData. For a resource
                    // object that has already loaded, that merge is a no-op.
                    var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exCE, SessionInstance);
                }
                catch (SocketException exSE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exSE, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Capabilities OnAdding method.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="args">the arguments</param>
        /// <returns>the object id of new object created.</returns>
        private long OnCapabilitiesAdding(object sender, DictionaryChangeArgs args)
        {
            // Handles the dictionary's Adding event and sends the new entry to the service inside
            // a session transaction.
            var nNewOid = -1L;

            using (var transaction = new TransactionScope(SessionInstance))
            {
                // Checks that the added value belongs to this object's session before anything is
                // sent.
                ValidateObjectSessionInstances(args.Value);

                // The key is sent as its integer value and the value by its OID. A value that is
                // not an ElectricalMeasuringCapability makes the cast throw before the call.
                GetChannel().Capabilities_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId,
                    (int)args.Key,
                    ((ElectricalMeasuringCapability)args.Value).OID_Long);                
                // If the service call throws, Commit is skipped, and disposing the scope ends the
                // transaction without committing.
                transaction.Commit();
            }

            return nNewOid;
        }

        /// <summary>
        /// Capabilities OnRemoving method.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="args">the arguments</param>
        /// <returns>the object id of new object created.</returns>
        private long OnCapabilitiesRemoving(object sender, DictionaryChangeArgs args)
        {
            // Handles the Removing event by sending only the integer form of the key inside a
            // transaction.
            var nNewOid = -1L;

            using (var transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().Capabilities_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId,
                    (int)args.Key); 
                transaction.Commit();
            }

            return nNewOid;
        }

        /// <summary>
        /// Capabilities OnClearing method.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="args">the arguments</param>
        /// <returns>the object id of new object created.</returns>
        private long OnCapabilitiesClearing(object sender, DictionaryChangeArgs args)
        {
            // Handles the Clearing event with a single service call that carries no keys.
            var nNewOid = -1L;

            using (var transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().Capabilities_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId); 
                transaction.Commit();
            }

            return nNewOid;
        }
        #endregion Construction

        #region General ______________________________________________________________________
        /// <summary>
        /// OnUpdatedAssociation method.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports the association id stored in _aid to the service, using the same retry loop
            // as the constructors.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities.OnUpdatedAssociation()");
            }

            int retries = 0;
            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                    {
                        ReliableChannels.ForceCheckAlive(SessionInstance, ref retries);
                        continue;
                    }

                    // The association id is sent as an int, alongside the server object id and the
                    // parent id.
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException exCE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exCE, SessionInstance);
                }
                catch (SocketException exSE)
                {
                    ReliableChannels.HandleCommunicationError(ref retries, exSE, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// GetChannel method.
        /// </summary>
        /// <returns>the channel.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalMeasuringCapabilities GetChannel()
        {
            // Fetches the channel from the session manager on every call, keyed by the service
            // interface name and this object's session.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalMeasuringCapabilities>("IElectricalMeasuringCapabilities", SessionInstance);
        }

        /// <summary>
        /// GetProxy method.
        /// </summary>
        /// <returns>the proxy.</returns>
        object IProxy.GetProxy()
        {
            // Exposes the same channel that all of this class's service calls use.
            return GetChannel();
        }
        #endregion General

        #region Object Graph _________________________________________________________________
        /// <summary>
        /// INTERNAL_ProcessCreateNotification method.  
        /// </summary>
        /// <param name="notificationCreate">The create notification information.</param>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The create notification's association id decides where it goes: capability
            // notifications go to the dictionary, and all others go to the custom hook.
            var aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            if (aid == ProxyTypes.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities)
            {
                // _fieldCapabilities is used without a null check, so it must have been created
                // before a matching notification arrives.
                _fieldCapabilities.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process DeleteSubObject Notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The oid of the object to be removed.</param>
        /// <returns>True if the object is processed, false otherwise.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance to handle the deletion. The custom hook runs
            // only when the dictionary reports that it did not handle it.
            if (_fieldCapabilities.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// INTERNAL_ProcessUpdateNotification method. 
        /// </summary>
        /// <param name="notificationUpdate">The update notification information.</param>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Every update packet is passed to the custom hook. This class has no scalar
            // properties of its own to update.
            foreach (var update in notificationUpdate.Packets)
            {
                Int64 nVersion = update.Version;
                var propId = (ProxyTypes.PropertyId)update.PropertyId_Int;
                OnCustomProcessUpdateNotification(update);
            }
        }

        /// <summary>
        /// FindObject method.
        /// </summary>
        /// <param name="nOid">the object id to find.</param>
        /// <returns>the object if it's found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen the id to long, which never loses a value, and forward to
            // the long version.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// FindObject method.
        /// </summary>
        /// <param name="nOid">the object id to find.</param>
        /// <returns>the object if it's found.</returns>
        public override IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. Because foundObject is still null when an
            // exception occurs, the finally block logs "did not find" right after the error entry,
            // and the exception is then rethrown.
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // The actual search order (self, dictionary, dictionary contents, hook) lives in
                // InternalFindObject.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // This result logging runs on every call, not only when debug logging is enabled.
                if (null != foundObject)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// FindObjectDeep method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>the object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// FindObjectDeep method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>the object.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same logging wrapper as FindObject, but delegating to the deep search.
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (null != foundObject)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// GetChildServerObjects method.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">whether to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">the hierarchy level.</param>
        /// <param name="dictServerObjects">the dictionary of serverobjects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary argument is rejected before any logging or traversal happens.
            if (null == dictServerObjects)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The traversal adds entries into the caller's dictionary. The finally log reports
                // its total Count, which includes entries that were already present.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// GetChildSubObjects method.
        /// </summary>
        /// <param name="childObjects">the list of child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The caller's list is required because InternalGetChildSubObjects appends to it and
            // does not create one.
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject method.
        /// </summary>
        /// <param name="nServerObjectId">the object id to search for.</param>
        /// <returns>the object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// FindServerObject method.
        /// </summary>
        /// <param name="nServerObjectId">the object id to search for.</param>
        /// <returns>the object.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same logging wrapper pattern, delegating to InternalFindServerObject.
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (null != foundObject)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// IsReferencedInHierarchy method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>true if found otherwhise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// IsReferencedInHierarchy method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>true if found otherwhise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Wraps InternalIsReferencedInHierarchy. bFound stays false when an exception occurs,
            // so the finally log reports false before the exception is rethrown.
            bool bFound = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalMeasuringCapabilities[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
            }

            return bFound;
        }
        #endregion Object Graph

        #region IUndo ________________________________________________________________________
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the undo operation is read and updated here.
            UndoProperty property = operation[0];
            ProxyTypes.PropertyId propertyId = property.Id;
            object objValue = property.Value;

            // This class has no properties of its own to restore, so the value is only passed
            // through the custom hook.
            objValue = OnCustomUndo(propertyId, objValue);

            // The hook's result is written back into the undo property, so callers that read the
            // operation afterwards see the adjusted value.
            property.Value = objValue;
        }
        #endregion

        #region Object Graph (Depricated)
        /// <summary>
        /// FindObject method.
        /// </summary>
        /// <param name="nOid">the object id to find.</param>
        /// <returns>the object if it's found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// FindObject method.
        /// </summary>
        /// <param name="nOid">the object id to find.</param>
        /// <returns>the object if it's found.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object, then the dictionary proxy itself, then the
                // dictionary's contents, then the hook. For example, an id equal to
                // _fieldCapabilities.OID_Long returns the dictionary, not an entry in it.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject foundObject = null;

                if (null != _fieldCapabilities)
                {
                    if (_fieldCapabilities.OID_Long == nOid)
                    {
                        return _fieldCapabilities;
                    }

                    // The dictionary search is reached through the InternalIObject interface. A
                    // null result falls through to the hook instead of ending the search.
                    foundObject = ((InternalIObject)_fieldCapabilities).InternalFindObject(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }

                // The hook's answer, which may be null, is the final result when nothing above
                // matched.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// FindObjectDeep method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>the object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// FindObjectDeep method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>the object.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;

                // Same order as InternalFindObject, except that the dictionary is asked for its
                // deep search.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (null != _fieldCapabilities)
                {
                    if (_fieldCapabilities.OID_Long == nOid)
                    {
                        return _fieldCapabilities;
                    }

                    foundObject = ((InternalIObject)_fieldCapabilities).InternalFindObjectDeep(nOid);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }


                // Reached only when neither this object nor the dictionary holds the id.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject method.
        /// </summary>
        /// <param name="nServerObjectId">the object id to search for.</param>
        /// <returns>the object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// FindServerObject method.
        /// </summary>
        /// <param name="nServerObjectId">the object id to search for.</param>
        /// <returns>the object.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                // This object's own id is not compared here; only the dictionary and the hook are
                // searched for a server object.
                if (null != _fieldCapabilities)
                {
                    foundObject = ((InternalIObject)_fieldCapabilities).InternalFindServerObject(nServerObjectId);
                    if (null != foundObject)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// GetChildServerObjects method.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">whether to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">the hierarchy level.</param>
        /// <param name="dictServerObjects">the dictionary of serverobjects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increment level
                nHierarchyLevel++;

                // Children are searched one level deeper than the caller asked for. For example, a
                // call with level 2 passes 3 to the dictionary and to the hook. The increment
                // changes only the local copy, and resource dictionaries are skipped.
                if ((null != _fieldCapabilities) && !_fieldCapabilities.IsResourceObject)
                {
                    ((InternalIObject)_fieldCapabilities).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook always runs, whether or not the dictionary was traversed.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// GetChildSubObjects method.
        /// </summary>
        /// <param name="childObjects">the list of child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always listed first, before any of its children.
                childObjects.Add(this);

                // A dictionary that is a resource object or a named object is not descended into,
                // so its entries are left out of the list.
                if ((null != _fieldCapabilities) && !(_fieldCapabilities.IsResourceObject || _fieldCapabilities.IsNamedObject))
                {
                    ((InternalIObject)_fieldCapabilities).InternalGetChildSubObjects(childObjects);
                }

                // The hook is called after the dictionary, so any entries it adds come after the
                // dictionary's entries.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// IsReferencedInHierarchy method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>true if found otherwhise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// IsReferencedInHierarchy method.
        /// </summary>
        /// <param name="nOid">the object id to search for.</param>
        /// <returns>true if found otherwhise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true as soon as the id matches this object, the dictionary proxy or
                // anything under the dictionary. Otherwise the custom hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (null != _fieldCapabilities)
                {
                    if (_fieldCapabilities.OID_Long == nOid)
                    {
                        return true;
                    }

                    // Recurses into the dictionary through the InternalIObject interface, the same
                    // way the other internal searches do.
                    if (((InternalIObject)_fieldCapabilities).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ElectricalMeasuringCapabilities.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion Object Graph (Depricated)
    }
    #endregion public class ElectricalMeasuringCapabilities
}

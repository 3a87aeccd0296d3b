/*
 * Client-side proxy for one feeder inventory held by a remote service, together with its ordered
 * list of inventory data rows. Data reaches the object in one of three ways: from the service,
 * where Create or Reload results pass through LoadData; from a create notification; or from
 * deserialization. LoadData merges incoming rows into the list proxy and reuses row proxies it
 * already holds. When the list was created with an association id, it raises adding, removing,
 * clearing, swapping and moving events, and the private handlers turn each one into a channel call
 * inside a transaction scope. Calls that fetch data run in a retry loop under LockObject, which
 * probes the session's liveness and counts attempts through ReliableChannelHelper. The lookup and
 * hierarchy methods check this object, then the list, then a custom hook, in that order.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable and implements IDeserializationCallback, so a deserialized instance
    /// rebinds to a session, its cache and its parents in OnDeserialization. IUndo and IProxy are
    /// implemented explicitly further down.
    /// </summary>
    [Serializable]
    public sealed class FeederInventory : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing store for the FeederInventoryData property. It stays null until a constructor or
        /// the first LoadData creates it, which is why every lookup method tests it for null.
        /// Whether its change events reach the service depends on where it was built: the
        /// notification and association constructors and the non-resource LoadData path attach all
        /// five handlers, and the resource path attaches none.
        /// </summary>
        private ListProxy<FeederInventoryData> _fieldFeederInventoryData;

        /// <summary>
        /// Creates inventories on the service for the given feeder types in one attempt, without
        /// the probe-and-retry loop the other service calls use. The array must not be null. An
        /// empty array still reaches the service, with an empty OID list.
        /// </summary>
        public void CreateInventories(Identity[] identitiesFeederTypes)
        {
            using (new Log4NetRuntimeContextScope("CreateInventories"))
            {
                // Only the long OIDs are sent, in the same order as the identities. For identities
                // with OIDs 10 and 11, the channel receives [10, 11].
                var feederTypeIds = new List<long>(identitiesFeederTypes.Length);
                foreach (Identity feederIdentity in identitiesFeederTypes)
                {
                    feederTypeIds.Add(feederIdentity.OID_Long);
                }

                lock (LockObject)
                {
                    // The scope is opened inside the lock. Commit is reached only if the channel
                    // call returns, so an exception disposes the scope uncommitted and propagates
                    // to the caller.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        GetChannel().CreateInventories_Long(OID_Long, ParentId_Long, ServerObjectId, feederTypeIds.ToArray());
                        transactionScope.Commit();
                    }
                }
            }
        }

        #region IDeserializationCallback methods

        /// <summary>
        /// Runs once the object graph has been deserialized. The session is set first because the
        /// cache registration and parent restoration that follow both read it. The null check on
        /// _session skips cache registration when no session was set.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Add current object to static non-server object cache if not already exist
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parent links are restored last, after any cache registration.
            SetParentsAfterDeserialization();
        }

        #endregion

        // Should not ask for a new session because there are not always more than one session, so session passing should be optional
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederInventory()
        {
            // Asks the service for a new inventory and loads it. Each pass either probes liveness,
            // when the service is marked dead and the session is not initializing, or calls
            // Create. This loop never advances the counter itself; only the helper methods do,
            // through the ref parameter. The loop therefore ends on success (break), on a
            // non-communication exception (logged and rethrown), or once the helpers have raised
            // the count to MaxNumberOfRetryAttempts.
            using (new Log4NetRuntimeContextScope("FeederInventory()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FeederInventory()");
                }
                int nRepeatCount = 0;

                lock (LockObject)
                {
                    while (nRepeatCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // After the probe, continue starts a new pass without calling Create,
                            // so IsServiceAlive is read again before the next attempt.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepeatCount);
                                continue;
                            }

                            // Create and LoadData run in the same try, so a communication error
                            // raised during either one is retried from the Create call.
                            var data = GetChannel().Create();
                            LoadData(data);
                            // A successful call marks the service alive, so later calls on this
                            // session skip the probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication errors are handed to the helper with the counter
                            // by reference, and the loop then tries again unless the count has
                            // reached the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket errors take the same retry path as WCF communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once, ending the loop
                            // without another attempt.
                            Logger.DoLog("FeederInventory(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same create-and-load loop as the parameterless constructor. The base
        /// constructor binds the given session first, so SessionInstance, GetChannel and the retry
        /// limit all come from that session.
        /// </summary>
        public FeederInventory(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("FeederInventory(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FeederInventory(ProxyArch.Session session)");
                }
                int nRepeatCount = 0;

                lock (LockObject)
                {
                    while (nRepeatCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepeatCount);
                                continue;
                            }

                            var data = GetChannel().Create();
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederInventory(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps contract data already received from the service, without any channel call. The
        /// parent is set before LoadData, and the sub-object cache entry is added after it, once
        /// LoadData has assigned the OID.
        /// </summary>
        internal FeederInventory(Contracts.Data.Business.Objects.FeederInventory data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same steps as the constructor above. It also records the association id later sent by
        /// OnUpdatedAssociation, assigning _aid after LoadData has run.
        /// </summary>
        internal FeederInventory(Contracts.Data.Business.Objects.FeederInventory data, IObject parent,
            AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification without calling LoadData. Any update packets
        /// embedded in the notification go through ProcessUpdateNotification, which in this class
        /// only forwards them to the custom hook, so the list not yet existing at that point does
        /// not matter.
        /// </summary>
        internal FeederInventory(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent);
            UpdateObjectType(ObjectType.FeederInventory);

            // Resource data must always be loaded when proxy is created!
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list starts empty here and is wired with its association id and all five
            // handlers. Rows can arrive later through ProcessCreateNotification.
            _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false);
            _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
            _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
            _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
            _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
            _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;
            // IsLoaded is set directly because no contract data is loaded on this path. A later
            // LoadData on a resource object would then return early.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty inventory that is already marked loaded and tied to an association id.
        /// Its list is wired like the one in the notification constructor, and nothing is fetched
        /// from the service.
        /// </summary>
        internal FeederInventory(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent);
            UpdateObjectType(ObjectType.FeederInventory);

            _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false);
            _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
            _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
            _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
            _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
            _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;
            this._aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Accepts the generic base contract and forwards only when it is a FeederInventory
        /// contract. A null value or any other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objectData = data as Contracts.Data.Business.Objects.FeederInventory;

            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Merges service data into this proxy under LockObject. A resource object loads only once:
        /// any call made after IsLoaded is set returns before touching anything. IsLoaded is
        /// cleared while loading and set again only at the very end, so an exception partway
        /// through leaves it false.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.FeederInventory data)
        {
            lock (LockObject)
            {
                // The data argument must not be null, since its OID is read here first.
                Logger.DoLog(("Loading FeederInventory with OID: {0}"), data.OID_Long);

                // Only load data once for non-server objects
                if (IsLoaded && IsResourceObject)
                    return;

                IsLoaded = false;

                // A negative OID found in the session's MapOids is replaced in the contract object
                // itself before SetOid. For example, with MapOids[-5] = 1200, data.OID_Long -5
                // becomes 1200 and the proxy takes OID 1200. A negative OID without a mapping is
                // used as it is.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                SetOid(data.OID_Long);

                base.LoadData(data);

                // On every load that gets this far, the object is registered as newly created in
                // the session cache under the OID just set.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // First load: the list is built, and then filled in the order the service sent the
                // rows.
                if (_fieldFeederInventoryData == null)
                {
                    // The resource path creates the list without an association id and attaches no
                    // handlers. Edits to that list therefore produce no channel calls from this
                    // class.
                    if (IsResourceObject)
                    {
                        // Collections are created without SetParent, so complete association path to present object
                        _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, false);
                    }
                    else
                    {
                        // Non-resource path: all five handlers are attached, so each list edit is
                        // sent to the service.
                        _fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false);
                        _fieldFeederInventoryData.ListAdding += OnFeederInventoryDataAdding;
                        _fieldFeederInventoryData.ListRemoving += OnFeederInventoryDataRemoving;
                        _fieldFeederInventoryData.ListClearing += OnFeederInventoryDataClearing;
                        _fieldFeederInventoryData.ListSwapping += OnFeederInventoryDataSwapping;
                        _fieldFeederInventoryData.ListMoving += OnFeederInventoryDataMoving;
                    }

                    // A null row collection on the first load leaves the new list empty.
                    if (data.FeederInventoryData != null)
                    {
                        foreach (Contracts.Data.Business.Objects.FeederInventoryData item in data.FeederInventoryData)
                        {
                            // Each row is resolved through ObjectInstanceHelper against this list
                            // and the association id, then appended with AddInternal in incoming
                            // order.
                            FeederInventoryData newRow = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, item, _fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
                            _fieldFeederInventoryData.AddInternal(newRow);
                        }
                    }
                }
                else
                {
                    // On later loads, existing row proxies are kept where possible. The helper
                    // returns a map from positions in the incoming rows to proxies already held in
                    // the list. Mapped rows are reloaded in place, and other positions are
                    // resolved through GetOrCreateNonserver.
                    if (data.FeederInventoryData != null)
                    {
                        // Example: for three incoming rows and a map with keys 0 and 2, rows 0 and
                        // 2 are reused and reloaded, and row 1 is resolved anew. This gives a new
                        // collection of three rows.
                        var oidList = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(_fieldFeederInventoryData, data.FeederInventoryData);
                        var newCollection = new List<FeederInventoryData>(data.FeederInventoryData.Count);
                        // counter is the position of item within data.FeederInventoryData, so it
                        // must advance once per item to stay aligned with the map's keys.
                        int counter = 0;

                        foreach (Contracts.Data.Business.Objects.FeederInventoryData item in data.FeederInventoryData)
                        {
                            FeederInventoryData newRow = null;

                            if (oidList.ContainsKey(counter))
                            {
                                newRow = oidList[counter];
                                newRow.LoadData(item);
                            }
                            else
                            {
                                newRow = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, item, _fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
                            }

                            newCollection.Add(newRow);
                            counter++;
                        }

                        // The rebuilt collection, in incoming order, replaces the list's contents
                        // through SyncInternal.
                        _fieldFeederInventoryData.SyncInternal(newCollection);
                    }
                    else
                    {
                        // A null row collection on reload empties an existing list, whereas on the
                        // first load it leaves the new list empty.
                        _fieldFeederInventoryData.ClearInternal();
                    }
                }

                // Add current object to static non-server object cache if not already exist
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                // The object type is set after the list is built. OnLoadDataComplete then runs
                // before IsLoaded is set, so the hook still sees IsLoaded as false.
                UpdateObjectType(ObjectType.FeederInventory);

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this inventory again by OID, parent id and server object id, and merges the
        /// result through LoadData. It uses the same liveness probe and retry rules as the
        /// constructors. For a resource object that is already loaded, LoadData returns early, so
        /// the fetched data is not applied.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FeederInventory.Reload()");
                }
                int nRepeatCount = 0;

                lock (LockObject)
                {
                    while (nRepeatCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepeatCount);
                                continue;
                            }

                            // Fetch and merge share one try, so a communication error in either
                            // one repeats the whole fetch.
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederInventory.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the list's adding event. It checks the item's session, then sends the item's OID
        /// to the service inside a transaction that commits only if the call returns. The item must
        /// be a FeederInventoryData, or the cast throws.
        /// </summary>
        private long OnFeederInventoryDataAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFeederInventoryDataAdding"))
            {
                long oChangeOid = -1;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    // Validation runs before the lock is taken and before the channel call.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().FeederInventoryDataAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((FeederInventoryData)args.Item).OID_Long);
                    }

                    transactionScope.Commit();
                }

                // Every handler returns -1, because oChangeOid is never reassigned in any of them.
                return oChangeOid;
            }
        }

        /// <summary>
        /// Handles the list's removing event. Unlike adding, which sends an OID, removal sends the
        /// item's position in FeederInventoryData, looked up at the moment the event fires.
        /// </summary>
        private long OnFeederInventoryDataRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFeederInventoryDataRemoving"))
            {
                long oChangeOid = -1;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().FeederInventoryDataRemove_Long(OID_Long, ParentId_Long, ServerObjectId, FeederInventoryData.IndexOf((FeederInventoryData)args.Item));
                    }

                    transactionScope.Commit();
                }

                return oChangeOid;
            }
        }

        /// <summary>
        /// Handles the list's clearing event. Only the owner's ids are sent, since no item is
        /// involved.
        /// </summary>
        private long OnFeederInventoryDataClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFeederInventoryDataClearing"))
            {
                long oChangeOid = -1;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().FeederInventoryDataClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transactionScope.Commit();
                }

                return oChangeOid;
            }
        }

        /// <summary>
        /// Handles the list's swapping event. Value1 and Value2 are passed to the service
        /// unchanged, with no range check in this class.
        /// </summary>
        private long OnFeederInventoryDataSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFeederInventoryDataSwapping"))
            {
                long oChangeOid = -1;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().FeederInventoryDataSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }

                return oChangeOid;
            }
        }

        /// <summary>
        /// Handles the list's moving event. Value1 and Value2 are passed to the service unchanged,
        /// as in the swap handler.
        /// </summary>
        private long OnFeederInventoryDataMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnFeederInventoryDataMoving"))
            {
                long oChangeOid = -1;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().FeederInventoryDataMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }

                return oChangeOid;
            }
        }

        #region Property FeederInventoryData

        /// <summary>
        ///  Property: 		This property is readonly. Get a list of all FeederInventoryData, use the "Method: CreateFeederInventoryData" to create new items and insert them in this list.
        ///
        /// </summary>

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("IFeederInventoryDataCollection")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FeederInventoryData", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederInventoryDataCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<FeederInventoryData> FeederInventoryData
        {
            // Returns the field as it is. It is null until a constructor or LoadData has created
            // the list, for example when a create loop exhausts its attempts before loading.
            get
            {
                return _fieldFeederInventoryData;
            }
        }

        #endregion

        /// <summary>
        /// Asks the service whether the given feeder type is in this inventory, sending the feeder
        /// type's long OID. The argument must derive from ObjectBase; otherwise the cast throws,
        /// and the outer catch logs and rethrows that exception.
        /// </summary>
        public bool IsFeederTypeInInventory(IFeederType ifeederType)
        {
            using (new Log4NetRuntimeContextScope("IsFeederTypeInInventory_Long"))
            {
                try
                {
                    var oid = ((Architecture.BaseClasses.ObjectBase)ifeederType).OID_Long;
                    // retBool keeps its initial false unless a channel call returns a value.
                    var retBool = false;
                    int nRepeatCount = 0;
                    // This loop has no catch-all of its own. Any exception other than the two
                    // communication types leaves the loop and the lock and reaches the outer
                    // catch.
                    lock (LockObject)
                    {
                        while (nRepeatCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepeatCount);
                                    continue;
                                }

                                retBool = GetChannel().IsFeederTypeInInventory_Long(OID_Long, ParentId_Long, ServerObjectId, oid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                            }
                        }
                    }

                    return (retBool);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.IsFeederTypeInInventory(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Tells the service that the association recorded in _aid has changed, sending its value
        /// as an int. It uses the same probe-and-retry loop as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting FeederInventory.OnUpdatedAssociation()");
                }
                int nRepeatCount = 0;

                lock (LockObject)
                {
                    while (nRepeatCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRepeatCount);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRepeatCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederInventory.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get interface of service channel
        /// </summary>
        /// <returns></returns>
        private IFeederInventory GetChannel()
        {
            // The channel is resolved from SessionManager on each call, using the key
            // "IFeederInventory" and this proxy's session. Every service call therefore uses
            // whichever channel the session holds at that moment.
            return (SessionManager.GetChannel<IFeederInventory>("IFeederInventory", SessionInstance));
        }

        /// <summary>
        /// Use this method to get the WCF proxy class. Be aware that you have to adjust the open and close timeout and the maximum string length of the service proxy in the configuration file.
        /// </summary>
        /// <returns>WCF service proxy</returns>
        Object IProxy.GetProxy()
        {
            // Explicit IProxy member that returns the same channel GetChannel resolves, typed as
            // Object.
            return this.GetChannel();
        }

        /// <summary>
        /// Processes create notification for this FeederInventory and all child objects
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Only notifications for the FeederInventoryData association are routed to the list.
            // Any other association id goes to the custom hook.
            if (notificationCreate.AID_Int == 85)
            {
                // Association id for: m_spFeederInventoryData
                _fieldFeederInventoryData.ProcessCreateNotification(notificationCreate);
                return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
            return;
        }

        #region IObject methods

        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // The list is asked first. The custom hook sees the OID only when the list reports
            // that it did not handle it.
            if (_fieldFeederInventoryData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return (true);

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // No property is handled by this class itself: each packet goes to the custom hook, in
            // packet order.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                var propertyId = packet.PropertyId_Int;

                OnCustomProcessUpdateNotification(packet);
                continue;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 keeps every value, so this overload behaves exactly like the
            // long one.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when the
        /// search throws. In that case retObj is still null, so "did not find" is logged after the
        /// error, and the exception then propagates.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject retObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(("Starting FeederInventory[{1}]:FindObject({0})"), nOid, OID_Long);
            }

            try
            {
                retObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog(("FeederInventory[{2}].FindObject({0}) found object type: {1}"), nOid, retObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(("FeederInventory[{1}].FindObject({0}) did not find Object"), nOid, OID_Long);
                }
            }

            return retObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, but for the deep search and inside a runtime context
        /// scope.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retObj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(("Starting FeederInventory[{1}]:FindObjectDeep({0})"), nOid, OID_Long);
                }

                try
                {
                    retObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (retObj != null)
                    {
                        Logger.DoLog(("FeederInventory[{2}].FindObjectDeep({0}) found object type: {1}"), nOid, retObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog(("FeederInventory[{1}].FindObjectDeep({0}) did not find Object"), nOid, OID_Long);
                    }
                }

                return retObj;
            }
        }

        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded,
                                                          Int32 nHierarchyLevel,
                                                          Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The dictionary is checked before any logging, so a null argument throws before
                // anything is logged.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(("Starting FeederInventory[{2}]:GetChildServerObjects({0},{1})"), bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The logged count is the dictionary's total, which includes entries present
                    // before this call.
                    Logger.DoLog(("FeederInventory[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."), bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Rejects a null list, then appends this object and its sub-objects to the caller's list
        /// through the internal method.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, searching by server object id through
        /// InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject retObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(("Starting FeederInventory[{1}]:FindServerObject({0})"), nServerObjectId, OID_Long);
            }

            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederInventory.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Logger.DoLog(("FeederInventory[{2}].FindServerObject({0}) found object type: {1}"), nServerObjectId, retObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(("FeederInventory[{1}].FindServerObject({0}) did not find Object"), nServerObjectId, OID_Long);
                }
            }

            return retObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Delegates to InternalIsReferencedInHierarchy. If that call throws, the finally log still
        /// runs and reports false before the exception propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean referenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(("Starting FeederInventory[{1}]:IsReferencedInHierarchy({0})"), nOid, OID_Long);
                }

                try
                {
                    referenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederInventory.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(("FeederInventory[{2}].IsReferencedInHierarchy({0}) returning: {1}"), nOid, referenced, OID_Long);
                }

                return referenced;
            }
        }

        #endregion

        #region IUndo methods

        /// <summary>
        /// Applies only the first property of the undo operation. Its value passes through
        /// OnCustomUndo, and the result is written back into the operation. Properties after index
        /// 0 are not touched here.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            var operationProperty = operation[0];
            var id = operationProperty.Id;
            var value = operationProperty.Value;

            value = OnCustomUndo(id, value);

            operationProperty.Value = value;
        }
        #endregion

        #region InternalIObject methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Search order: this object's OID, then the list's own OID, then the list's contents, then
        /// OnInternalFindObject. The first match wins. For example, an nOid equal to the list's OID
        /// returns the list itself rather than any row.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject retObj = null;

                if (_fieldFeederInventoryData != null)
                {
                    if (_fieldFeederInventoryData.OID_Long == nOid)
                    {
                        return _fieldFeederInventoryData;
                    }
                    else
                    {
                        retObj = ((InternalIObject)_fieldFeederInventoryData).InternalFindObject(nOid);
                        if (retObj != null)
                            return retObj;
                    }
                }


                // Reached only when neither this object nor the list matched, including when the
                // list is null.
                retObj = OnInternalFindObject(nOid);
                return retObj;
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same search order as InternalFindObject, but it recurses into the list with the deep
        /// variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject retObj = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldFeederInventoryData != null)
                {
                    if (_fieldFeederInventoryData.OID_Long == nOid)
                    {
                        return _fieldFeederInventoryData;
                    }
                    else
                    {
                        retObj = ((InternalIObject)_fieldFeederInventoryData).InternalFindObjectDeep(nOid);
                        if (retObj != null)
                            return retObj;
                    }
                }


                retObj = OnInternalFindObjectDeep(nOid);
                return retObj;
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Does not compare this object's own ids; it asks only the list and then the hook. A null
        /// list goes straight to the hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject retObj = null;

                if (_fieldFeederInventoryData != null)
                {
                    retObj = ((InternalIObject)_fieldFeederInventoryData).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                        return retObj;
                }


                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded,
                                                          Int32 nHierarchyLevel,
                                                          Dictionary<Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {

            try
            {
                // The level is raised by one before recursion. A call with level 2 passes 3 both
                // to the list and to the hook.
                nHierarchyLevel = nHierarchyLevel + 1;

                // A resource list is skipped, but the hook runs either way.
                if (_fieldFeederInventoryData != null && !_fieldFeederInventoryData.IsResourceObject)
                {
                    ((InternalIObject)_fieldFeederInventoryData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {

            // This object is appended first, then the list's sub-objects unless the list is a
            // resource or named object, then whatever the hook adds. This method does not clear
            // the caller's list, so results accumulate across calls.
            try
            {
                // Add ourselves
                childObjects.Add(this);

                // Add member FeederInventoryData
                if (_fieldFeederInventoryData != null && !_fieldFeederInventoryData.IsResourceObject && !_fieldFeederInventoryData.IsNamedObject)
                {
                    ((InternalIObject)_fieldFeederInventoryData).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true on the first match among this object's OID, the list's OID and the list's
        /// hierarchy. Otherwise the hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldFeederInventoryData != null)
                {
                    if (_fieldFeederInventoryData.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldFeederInventoryData).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {

                Logger.DoLog("FeederInventory.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        #endregion
    }
}

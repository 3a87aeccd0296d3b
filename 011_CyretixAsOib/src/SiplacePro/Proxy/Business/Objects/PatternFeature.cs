/*
 * Client-side proxy for a pattern feature object held by a remote service: it caches two sizes, a
 * color, a point-pair distance and a list of edgel sub-objects, and sends changes to the service
 * over a channel looked up per session. Constructors either ask the service to create a new object
 * and load the returned data, or wrap data or a create notification that arrives through a parent
 * object. Setters call the service first inside a transaction scope and only then record the old
 * value with the rollback manager, which IUndo.Undo later uses to restore the cached field.
 * Incoming update, create and delete notifications patch the cached fields and the edgel list
 * without a round trip, and the Find methods search this object, its edgel list and the custom
 * hooks in a fixed order.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Net.Sockets;
    using global::System.Runtime.Serialization;
    using global::System.ServiceModel;
    using global::System.Threading;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Functions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using BusinessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Sealed and serializable. Deserialization does not run any constructor, so the
    /// IDeserializationCallback implementation below restores the session, cache registration and
    /// parent links instead.
    /// </summary>
    [Serializable]
    public sealed class PatternFeature :
        NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
        /// <summary>
        /// Cached color; set by LoadData, by an update notification, by a successful setter call or
        /// by Undo.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Edgel list proxy. It is created once, either in a notification or association
        /// constructor or lazily in the first LoadData, and later loads reuse and resync the same
        /// instance.
        /// </summary>
        private ListProxy<PatternFeatureEdgel> _fieldEdgels;
        /// <summary>
        /// Cached sizes and distance start at 0 and keep that value until LoadData, a notification,
        /// a setter or Undo writes them.
        /// </summary>
        private double _fieldSizeX = 0d;
        private double _fieldSizeY = 0d;
        private double _fieldPointPairDistance = 0d;

        /// <remarks>
        /// In environments with muti-adapter configuration, please use
        /// <see cref="PatternFeature(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/>/> or
        /// <see cref="PatternFeature(double?,double?,System.Drawing.Color?,double?,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/>
        /// since you have to supply the session instance in that case.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use PatternFeature(ProxyArch.Session session) if you are connecting to more " +
            "than one adapter.")]
        public PatternFeature(
            double? dSizeX,
            double? dSizeY,
            Color? objColor,
            double? dPointPairDistance)
        {
            // Uses the SessionInstance supplied by the base class's default construction, because
            // no session is passed here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
            }

            // The whole create call runs in one transaction scope, which is committed only when
            // the retry loop ends without an exception.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // retryCount is passed by ref to both helpers, which may advance it; the loop ends
                // on a successful break or once the count reaches MaxNumberOfRetryAttempts.
                var retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session marks the service as down and is not initializing,
                        // ForceCheckAlive probes it and adjusts retryCount, and continue restarts
                        // the attempt without building any data.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        // Only the arguments that carry a value are copied; a null argument leaves
                        // the data object's own default for that field, so for example passing
                        // only dSizeX = 5 sends SizeX 5 and defaults for the rest.
                        var data = new BusinessData.PatternFeature();
                        if (dSizeX.HasValue)
                        {
                            data.SizeX = dSizeX.Value;
                        }

                        if (dSizeY.HasValue)
                        {
                            data.SizeY = dSizeY.Value;
                        }

                        if (objColor.HasValue)
                        {
                            data.Color = objColor.Value;
                        }

                        if (dPointPairDistance.HasValue)
                        {
                            data.PointPairDistance = dPointPairDistance.Value;
                        }

                        // The service builds the object from the initial data and returns its
                        // state, which LoadData turns into OID, cached fields and the edgel list.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // Marking the service alive after a success lets later calls skip the
                        // liveness probe in the check above.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        // Transport failures are retried: the helper updates retryCount by ref and
                        // the loop runs again until the limit is reached.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception x)
                    {
                        // Any other exception is logged and rethrown at once with no retry, so
                        // Commit below is skipped.
                        Logger.DoLog(
                            "PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance): Got exception!",
                            Logger.LogLevel.Error,
                            x);
                        throw;
                    }
                }

                // Reached after a break or after the loop runs out of attempts; in the second case
                // no data has been loaded when Commit runs.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Use this constructor if you are connecting to more than one Iot.OibDriver.
        /// </summary>
        /// <remarks>
        /// In single Iot.OibDriver environments, you can also use
        /// <see cref="PatternFeature()"/>/> or
        /// <see cref="PatternFeature(double?,double?,System.Drawing.Color?,double?)"/>
        /// since they use the first <see cref="Session"/> instance in the
        /// <see cref="SessionManager"/> class.
        /// </remarks>
        public PatternFeature(
            double? dSizeX,
            double? dSizeY,
            Color? objColor,
            double? dPointPairDistance,
            Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature(dSizeX,dSizeY,objColor,dPointPairDistance)");
            }

            // Same create-with-initial-data flow as the overload above, but SessionInstance is the
            // session given to the base constructor, so the channel and retry limits come from
            // that session.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                var retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A down service that is not initializing is probed first; continue skips
                        // the create so no data is built for a dead channel.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }

                        // Null arguments are skipped, keeping the data object's defaults for those
                        // fields.
                        var data = new BusinessData.PatternFeature();
                        if (dSizeX.HasValue)
                        {
                            data.SizeX = dSizeX.Value;
                        }

                        if (dSizeY.HasValue)
                        {
                            data.SizeY = dSizeY.Value;
                        }

                        if (objColor.HasValue)
                        {
                            data.Color = objColor.Value;
                        }

                        if (dPointPairDistance.HasValue)
                        {
                            data.PointPairDistance = dPointPairDistance.Value;
                        }

                        // Create and load happen in one step; IsServiceAlive is set only after
                        // both succeed.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        // Communication and socket errors are both routed to the retry helper,
                        // which advances retryCount.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception x)
                    {
                        // Unexpected exceptions are logged and rethrown without committing the
                        // scope.
                        Logger.DoLog(
                            "PatternFeature(double? dSizeX,double? dSizeY,System.Drawing.Color? objColor,double? dPointPairDistance, ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error,
                            x);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        #region SerializationSupport

        /// <summary>
        /// Runs after the object graph has been deserialized. SetSessionInstance uses the session
        /// the Session class exposes for deserialization, and the null check covers the case where
        /// no such session is available.
        /// </summary>
        void
            IDeserializationCallback.OnDeserialization(
                object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by the OID that
            // came back with the serialized state.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session has been set.
            SetParentsAfterDeserialization();
        }

        #endregion SerializationSupport

        #region Constructors

        /// <remarks>
        /// In environments with muti-adapter configuration, please use
        /// <see cref="PatternFeature(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/>/> or
        /// <see cref="PatternFeature(double?,double?,System.Drawing.Color?,double?,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/>
        /// since you have to supply the session instance in that case.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use PatternFeature(ProxyArch.Session session) if you are connecting to more " +
            "than one adapter.")]
        public
            PatternFeature()
        {
            // Unlike the overloads that take sizes, this one has no transaction scope and asks the
            // service for a default object through Create.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature()");
            }

            var retryCount = 0;
            // Same retry scheme: transport errors advance retryCount through the helper, other
            // errors are logged and rethrown.
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Create returns the new object's data, and LoadData sets OID, fields and the
                    // edgel list from it.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception x)
                {
                    Logger.DoLog("PatternFeature(): Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
            }
        }

        /// <summary>
        /// Use this constructor if you are connecting to more than one Iot.OibDriver.
        /// </summary>
        /// <remarks>
        /// In single Iot.OibDriver environments, you can also use
        /// <see cref="PatternFeature()"/>/> or
        /// <see cref="PatternFeature(double?,double?,System.Drawing.Color?,double?)"/>
        /// since they use the first <see cref="Session"/> instance in the
        /// <see cref="SessionManager"/> class.
        /// </remarks>
        public
            PatternFeature(
            Session session)
            : base(session)
        {
            // Session-aware counterpart of the parameterless constructor; every service call goes
            // through the channel of the given session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature()");
            }

            var retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A dead service that is not initializing is probed before any create attempt.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // The object is created with the service's defaults and loaded in one step.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    // Transport errors count as a retry; after MaxNumberOfRetryAttempts the loop
                    // stops without loading.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception x)
                {
                    Logger.DoLog(
                        "PatternFeature(ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error,
                        x);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data that arrived as part of a parent's data, with no service call. The parent is
        /// set before LoadData, and the sub-object cache entry is added after LoadData has set the
        /// OID.
        /// </summary>
        internal PatternFeature(
            BusinessData.PatternFeature data,
            IObject parent,
            Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the overload above, but the association id that links this object to its parent
        /// is recorded, and SetParent gets false as its second argument instead of true.
        /// </summary>
        internal PatternFeature(
            BusinessData.PatternFeature data,
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is what OnUpdatedAssociation later sends to the service as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification, with no service call.
        /// </summary>
        internal PatternFeature(
            IObject parent,
            NotificationCreateSubObject notificationCreate,
            Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PatternFeature);

            // Update packets in the notification are applied before the edgel list exists; the
            // switch in ProcessUpdateNotification touches only scalar fields, so the list is not
            // needed yet.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list is bound to the edgel association and its five hooks are attached, so later
            // user edits to Edgels are sent to the service.
            _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
            _fieldEdgels.ListAdding += OnEdgelsAdding;
            _fieldEdgels.ListRemoving += OnEdgelsRemoving;
            _fieldEdgels.ListClearing += OnEdgelsClearing;
            _fieldEdgels.ListSwapping += OnEdgelsSwapping;
            _fieldEdgels.ListMoving += OnEdgelsMoving;

            // IsLoaded is set directly because LoadData is not called on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty, association-bound proxy with no data and no service call; no OID is set
        /// here.
        /// </summary>
        internal PatternFeature(
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PatternFeature);

            // Same list binding and hooks as in the notification constructor, so edits are
            // forwarded from the start.
            _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
            _fieldEdgels.ListAdding += OnEdgelsAdding;
            _fieldEdgels.ListRemoving += OnEdgelsRemoving;
            _fieldEdgels.ListClearing += OnEdgelsClearing;
            _fieldEdgels.ListSwapping += OnEdgelsSwapping;
            _fieldEdgels.ListMoving += OnEdgelsMoving;

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        #region Load Data

        /// <summary>
        /// Data of any other type is ignored, so a mismatched base object leaves this proxy as it
        /// was.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var objectData = data as BusinessData.PatternFeature;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Loads the given data into this object.
        /// </summary>
        internal void LoadData(BusinessData.PatternFeature data)
        {
            // Every load runs under LockObject, so two loads into the same proxy never interleave
            // their field and list updates.
            lock (LockObject)
            {
                // An already loaded resource object is never reloaded, so it keeps its first
                // state; every other object reloads each time.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog(
                    "Loading PatternFeature with OID: {0}", data.OID);
                // IsLoaded stays false while fields and the list are replaced and becomes true
                // again only at the end.
                IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids; if found, the data is
                // rewritten before SetOid, e.g. -3 mapped to 4711 gives this proxy OID 4711. An
                // unmapped negative OID is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);

                // The base part is loaded first, then the object is registered in the
                // newly-created cache under the OID set above.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldColor = data.Color;
                _fieldPointPairDistance = data.PointPairDistance;

                // A null list means first load: the list is created and filled; otherwise the
                // existing list is resynced.
                if (_fieldEdgels == null)
                {
                    // Resource objects get a list with no association and no hooks, so edits to it
                    // are not forwarded to the service.
                    if (IsResourceObject)
                    {
                        _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource objects get the association-bound list with the same five
                        // hooks as the notification constructors.
                        _fieldEdgels = new ListProxy<PatternFeatureEdgel>(SessionInstance, this, AssociationId.PatternFeature_m_spEdgels, false, false);
                        _fieldEdgels.ListAdding += OnEdgelsAdding;
                        _fieldEdgels.ListRemoving += OnEdgelsRemoving;
                        _fieldEdgels.ListClearing += OnEdgelsClearing;
                        _fieldEdgels.ListSwapping += OnEdgelsSwapping;
                        _fieldEdgels.ListMoving += OnEdgelsMoving;
                    }

                    // Null edgel data on first load leaves the new list empty.
                    if (data.Edgels != null)
                    {
                        foreach (var pD in data.Edgels)
                        {
                            // Each edgel is taken from the session's cache or created, then
                            // appended at index -1 in the order the data lists them.
                            var item = ObjectInstanceHelper.GetOrCreateNonserver<BusinessData.PatternFeatureEdgel, PatternFeatureEdgel>(SessionInstance, pD, _fieldEdgels, AssociationId.PatternFeature_m_spEdgels, false);
                            _fieldEdgels.AddInternal(item, -1);
                        }
                    }
                }
                else
                {
                    if (data.Edgels != null)
                    {
                        // Keys of the returned dictionary are positions in data.Edgels; a position
                        // found there reuses that proxy and reloads it in place, and any other
                        // position goes through GetOrCreateNonserver.
                        var dictNewAndChangedOidsToObjects = CollectionHelper.GetNewIndexesAndObjects<BusinessData.PatternFeatureEdgel, PatternFeatureEdgel>(_fieldEdgels, data.Edgels);
                        var listProxies = new List<PatternFeatureEdgel>(data.Edgels.Count);
                        var index = 0;
                        // Example: with three incoming edgels and keys {0, 2}, positions 0 and 2
                        // reuse existing proxies loaded from the new data, and position 1 is
                        // fetched from the cache or created.
                        foreach (var pD in data.Edgels)
                        {
                            PatternFeatureEdgel item = null;
                            if (dictNewAndChangedOidsToObjects.ContainsKey(index))
                            {
                                item = dictNewAndChangedOidsToObjects[index];
                                item.LoadData(pD);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<BusinessData.PatternFeatureEdgel, PatternFeatureEdgel>(SessionInstance, pD, _fieldEdgels, AssociationId.PatternFeature_m_spEdgels, false);
                            }

                            listProxies.Add(item);
                            index++;
                        }

                        // The rebuilt list, in data order, is handed to SyncInternal in one call.
                        _fieldEdgels.SyncInternal(listProxies);
                    }
                    else
                    {
                        // Null edgel data on a reload clears the existing list, unlike a first
                        // load where it just stays empty.
                        _fieldEdgels.ClearInternal();
                    }
                }

                // Resource objects also go into the static cache, in addition to the newly-created
                // cache entry made above.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // Type update and the completion hook run before IsLoaded becomes true, so the
                // hook sees IsLoaded still false.
                UpdateObjectType(ObjectType.PatternFeature);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion Load Data

        #region Actions

        /// <summary>
        /// Fetches fresh state by OID, parent id and server object id and passes it to LoadData.
        /// For an already loaded resource object, LoadData returns early, so Reload leaves it as it
        /// was.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature.Reload()");
            }

            var retryCount = 0;
            // Same retry scheme as the constructors, but there is no transaction scope around the
            // reload.
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // The returned data replaces the cached fields and resyncs the edgel list
                    // through LoadData.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception x)
                {
                    Logger.DoLog("PatternFeature.Reload(): Got exception!", Logger.LogLevel.Error, x);
                    throw;
                }
            }
        }

        #endregion Actions

        #region Collection Implementations

        /// <summary>
        /// Hook the list calls when an edgel is added. It checks that the edgel belongs to this
        /// object's session, then tells the service by the edgel's OID. Unlike the setters it makes
        /// one attempt with no retry; an exception skips Commit and reaches the list's caller. The
        /// list receives -1 in every case.
        /// </summary>
        private int OnEdgelsAdding(
            object sender,
            ListChangeArgs args)
        {
            var ret = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                // The edgel is identified by OID, so it must already have one from its own
                // creation or load.
                GetChannel().EdgelsAdd(
                    OID, ParentId, ServerObjectId, ((PatternFeatureEdgel)args.Item).OID);
                transactionScope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Sends the removal by position: the index comes from Edgels.IndexOf, so the item must
        /// still be in the list when this hook runs. One attempt, no retry; the list receives -1.
        /// </summary>
        private int OnEdgelsRemoving(
            object sender,
            ListChangeArgs args)
        {
            var ret = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().EdgelsRemove(
                    OID, ParentId, ServerObjectId, Edgels.IndexOf((PatternFeatureEdgel)args.Item));
                transactionScope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Tells the service to clear the whole edgel list in one call; the list receives -1.
        /// </summary>
        private int OnEdgelsClearing(
            object sender,
            ListChangeArgs args)
        {
            var ret = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().EdgelsClear(
                    OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Passes Value1 and Value2 from the change args to the service unchanged; one attempt
        /// inside a transaction scope, and the list receives -1.
        /// </summary>
        private int OnEdgelsSwapping(
            object sender,
            ListChangeArgs args)
        {
            var ret = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().EdgelsSwap(
                    OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Move is forwarded with Value1 and Value2 as given by the list, one attempt, and the list
        /// receives -1.
        /// </summary>
        private int OnEdgelsMoving(
            object sender,
            ListChangeArgs args)
        {
            var ret = -1;

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().EdgelsMove(
                    OID, ParentId, ServerObjectId, args.Value1, args.Value2);
                transactionScope.Commit();
            }

            return ret;
        }

        #endregion Collection Implementations

        #region Properties

        /// <summary>
        /// Length of the feature
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Documentation("Length of the feature")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            // Reads return the cached value only; no service call is made.
            get
            {
                return _fieldSizeX;
            }

            set
            {
                // An equal value returns early, so there is no service call, rollback entry or
                // transaction. double.Equals treats NaN as equal to NaN, so setting NaN twice is
                // also skipped.
                if (value.Equals(_fieldSizeX))
                {
                    return;
                }

                // RangeValue is metadata here: the setter itself does not check the 0 to 1000
                // range and sends any value to the service.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Order matters: the service is updated first, then the old value goes
                            // to RollbackManager, then the field changes; a failing service call
                            // leaves both the cache and the rollback log as they were.
                            GetChannel().set_SizeX(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldSizeX, PropertyId.PatternFeature_SizeX, this);
                            _fieldSizeX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Transport errors retry the whole service call plus rollback step; a
                            // later success records the old value only once.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Logger.DoLog(
                                "PatternFeature:double SizeX: Got exception!",
                                Logger.LogLevel.Error,
                                x);
                            throw;
                        }
                    }

                    // Commit runs after a successful set or after retries run out without one.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Width of the feature.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Documentation("Width of the feature.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            // Returns the cached width; no round trip.
            get
            {
                return _fieldSizeY;
            }

            set
            {
                // Same early return on equal values as SizeX, with the same NaN rule from
                // double.Equals.
                if (value.Equals(_fieldSizeY))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Service first, then the rollback record of the old width, then the
                            // cache, so the three stay consistent when the call throws.
                            GetChannel().set_SizeY(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldSizeY, PropertyId.PatternFeature_SizeY, this);
                            _fieldSizeY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures are retried through the helper
                            // until MaxNumberOfRetryAttempts.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            // Other exceptions are logged and rethrown, so the transaction scope
                            // is left without Commit.
                            Logger.DoLog(
                                "PatternFeature:double SizeY: Got exception!",
                                Logger.LogLevel.Error,
                                x);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Color of the feature.
        /// </summary>
        [Documentation("Color of the feature.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            // Returns the cached color.
            get
            {
                return _fieldColor;
            }

            set
            {
                // Color.Equals compares the value along with the name and known-color state, so a
                // named color and an ARGB color with the same components are not equal and still
                // trigger a service call.
                if (value.Equals(_fieldColor))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The service gets the new color before the old one is stored for
                            // rollback and the field is replaced.
                            GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldColor, PropertyId.PatternFeature_Color, this);
                            _fieldColor = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Transport failures advance retryCount in the helper and the loop
                            // tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            // Anything else is logged and rethrown at once, with no retry.
                            Logger.DoLog(
                                "PatternFeature:System.Drawing.Color Color: Got exception!",
                                Logger.LogLevel.Error,
                                x);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Distance of points of each point pair
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(0)]
        [Documentation("Distance of points of each point pair")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PointPairDistance
        {
            // Returns the cached distance.
            get
            {
                return _fieldPointPairDistance;
            }

            set
            {
                // Equal values, NaN included, return early with no transaction or rollback record.
                if (value.Equals(_fieldPointPairDistance))
                {
                    return;
                }

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Same service, rollback and cache order as the other setters; the
                            // range attribute is not checked here.
                            GetChannel().set_PointPairDistance(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldPointPairDistance, PropertyId.PatternFeature_PointPairDistance, this);
                            _fieldPointPairDistance = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            // Transport errors retry through the helper.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            // Other errors are logged and rethrown, leaving the scope without
                            // Commit.
                            Logger.DoLog(
                                "PatternFeature:double PointPairDistance: Got exception!",
                                Logger.LogLevel.Error,
                                x);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Vector of edgels (point pairs).
        /// </summary>
        [Documentation("Vector of edgels (point pairs).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("PatternFeatureEdgel", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<PatternFeatureEdgel> Edgels
        {
            // Get-only: the list instance is created in a constructor or the first LoadData and
            // later loads resync it rather than replace it. Edits through it reach the hooks only
            // when it was built with the edgel association.
            get => _fieldEdgels;
        }

        #endregion Properties

        #region Association Notification

        /// <summary>
        /// Tells the service that this object's association changed, sending _aid as an int. It
        /// uses the usual retry scheme but no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PatternFeature.OnUpdatedAssociation()");
            }

            var retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Service contract
                    GetChannel().AssociationChanged_Int(
                        ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    // A successful call marks the service alive, as in the other retry loops.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    // Transport errors are retried through the helper; other exceptions are logged
                    // and rethrown.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception x)
                {
                    Logger.DoLog(
                        "PatternFeature.OnUpdatedAssociation(): Got exception!",
                        Logger.LogLevel.Error,
                        x);
                    throw;
                }
            }
        }

        #endregion Association Notification

        #region IProxy Implementation

        /// <summary>
        /// The channel is looked up by contract name for this object's session on every call, so
        /// all service calls in this class go through SessionInstance's connection.
        /// </summary>
        private IPatternFeature GetChannel()
        {
            return SessionManager.GetChannel<IPatternFeature>(
                "IPatternFeature", SessionInstance);
        }

        /// <summary>
        /// Exposes the same per-session channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Implementation

        #region Notification Implementation

        /// <summary>
        /// Only create notifications for the edgel association are handled here, by handing them to
        /// the list; every other association id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                case AssociationId.PatternFeature_m_spEdgels:
                    _fieldEdgels.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as the edgel list claims the deleted OID; otherwise the custom hook
        /// decides. The list must exist here, as it is dereferenced without a null check.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(
            int nDeleteSubObjectOid)
        {
            if (_fieldEdgels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in order, so if two packets target the same property the later one
        /// is applied last.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                var version = notificationUpdatePacket.Version;
                var propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                switch (propertyId)
                {
                    case PropertyId.PatternFeature_SizeX:
                        // The double properties go through SetVersionAndUpdate with the packet's
                        // version. NewValue is unboxed straight to double, so a packet for these
                        // ids must carry a boxed double; a boxed int or float would throw
                        // InvalidCastException.
                        SetVersionAndUpdate(propertyId, version, ref _fieldSizeX, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.PatternFeature_SizeY:
                        SetVersionAndUpdate(propertyId, version, ref _fieldSizeY, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.PatternFeature_Color:
                        // Color is taken from ColorValue and written directly, without
                        // SetVersionAndUpdate or a version.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;

                    case PropertyId.PatternFeature_PointPairDistance:
                        SetVersionAndUpdate(propertyId, version, ref _fieldPointPairDistance, (double)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        // Property ids not listed here are passed to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion Notification Implementation

        #region Internal Find

        /// <summary>
        /// Public wrapper: logs the start at debug level only, delegates to InternalFindObject,
        /// logs and rethrows errors, and in finally always logs the outcome. After an exception
        /// objFound is still null, so the finally log reports "did not find".
        /// </summary>
        public override IObject
            FindObject(
            int nOid)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting PatternFeature[{1}]:FindObject({0})",
                    nOid, OID);
            }

            try
            {
                objFound = InternalFindObject(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.FindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog(
                        "PatternFeature[{2}].FindObject({0}) found object type: {1}",
                        nOid, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(
                        "PatternFeature[{1}].FindObject({0}) did not find Object",
                        nOid, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, around the deep search.
        /// </summary>
        public override IObject FindObjectDeep(
            int nOid)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting PatternFeature[{1}]:FindObjectDeep({0})",
                    nOid, OID);
            }

            try
            {
                objFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.FindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog(
                        "PatternFeature[{2}].FindObjectDeep({0}) found object type: {1}",
                        nOid, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(
                        "PatternFeature[{1}].FindObjectDeep({0}) did not find Object",
                        nOid, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// A null dictionary is rejected before any logging. The finally log reports the
        /// dictionary's total count, which includes entries the caller put in before this call.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting PatternFeature[{2}]:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(
                    bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
            finally
            {
                Logger.DoLog(
                    "PatternFeature[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then delegates; errors are logged and rethrown, with no start or
        /// result logging.
        /// </summary>
        public override void GetChildSubObjects(
            List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, searching by server object id.
        /// </summary>
        public override IObject FindServerObject(
            int nServerObjectId)
        {
            IObject objFound = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting PatternFeature[{1}]:FindServerObject({0})",
                    nServerObjectId, OID);
            }

            try
            {
                objFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
            finally
            {
                if (objFound != null)
                {
                    Logger.DoLog(
                        "PatternFeature[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId, objFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog(
                        "PatternFeature[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId, OID);
                }
            }

            return objFound;
        }

        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; the finally log shows false when an
        /// exception was thrown, since isReferenced keeps its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(
            int nOid)
        {
            var isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting PatternFeature[{1}]:IsReferencedInHierarchy({0})",
                    nOid, OID);
            }

            try
            {
                isReferenced = InternalIsReferencedInHierarchy(
                    nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
            finally
            {
                Logger.DoLog(
                    "PatternFeature[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                    nOid, isReferenced, OID);
            }

            return isReferenced;
        }

        /// <summary>
        /// Search order: this object, then inside the edgel list, then the list itself by its own
        /// OID, then the custom hook. Whatever the list's own search returns wins over a match on
        /// the list's OID.
        /// </summary>
        public override IObject InternalFindObject(
            int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldEdgels != null)
                {
                    var objFound = ((InternalIObject)_fieldEdgels).InternalFindObject(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }

                    if (((IObject)_fieldEdgels).OID == nOid)
                    {
                        return _fieldEdgels;
                    }
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but the deep search is asked of the edgel list.
        /// </summary>
        public override IObject InternalFindObjectDeep(
            int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldEdgels != null)
                {
                    var objFound = ((InternalIObject)_fieldEdgels).InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }

                    if (((IObject)_fieldEdgels).OID == nOid)
                    {
                        return _fieldEdgels;
                    }
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        /// <summary>
        /// There is no check against this object's own id here; only the edgel list's search and
        /// then the custom hook are consulted.
        /// </summary>
        public override IObject InternalFindServerObject(
            int nServerObjectId)
        {
            try
            {
                if (_fieldEdgels != null)
                {
                    var objFound = ((InternalIObject)_fieldEdgels).InternalFindServerObject(nServerObjectId);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                }

                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is increased once before descending, so children report one level
                // deeper than the caller passed; e.g. called with 2, the list gets 3. The
                // increment is local, as the int is passed by value.
                nHierarchyLevel++;

                // A list marked as a resource object is skipped.
                if (_fieldEdgels != null && !((IObject)_fieldEdgels).IsResourceObject)
                {
                    ((InternalIObject)_fieldEdgels).InternalGetChildServerObjects(
                        bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(
            List<IObject> childObjects)
        {
            try
            {
                // This object is added first, then the list's sub-objects unless the list is a
                // resource or named object, then whatever the custom hook adds.
                childObjects.Add(this);

                if (_fieldEdgels != null
                    && !((IObject)_fieldEdgels).IsResourceObject
                    && !((IObject)_fieldEdgels).IsNamedObject)
                {
                    ((InternalIObject)_fieldEdgels).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, returning true instead of the found object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(
            int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldEdgels != null)
                {
                    if (((InternalIObject)_fieldEdgels).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((IObject)_fieldEdgels).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception x)
            {
                Logger.DoLog(
                    "PatternFeature.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    x);
                throw;
            }
        }

        #endregion Internal Find

        #region IUndo

        /// <summary>
        /// Only the first property in the operation is read. Each case logs the current and stored
        /// values and writes the stored value back into the cached field, with no service call, so
        /// only the local cache is reverted.
        /// </summary>
        void IUndo.Undo(
            UndoOperation operation)
        {
            var undoProperty = operation[0];

            var propertyId = undoProperty.Id;
            var orignalValue = undoProperty.Value;

            // Set the rollback value as the current value & cache the current 
            // value since it will become the new rollback value
            switch (propertyId)
            {
                case PropertyId.PatternFeature_SizeX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
                            + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + orignalValue + "].", "Undo");

                        object temp = _fieldSizeX;
                        // The cast requires the stored value to be a boxed double, as the SizeX
                        // setter passed to RollbackManager.Set.
                        _fieldSizeX = (double)orignalValue;
                        orignalValue = temp;
                    }

                    break;

                case PropertyId.PatternFeature_SizeY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
                            + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + orignalValue + "].", "Undo");

                        object temp = _fieldSizeY;
                        // Same revert as SizeX, for the width field.
                        _fieldSizeY = (double)orignalValue;
                        orignalValue = temp;
                    }

                    break;

                case PropertyId.PatternFeature_Color:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
                            + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + orignalValue + "].", "Undo");

                        object temp = _fieldColor;
                        // The stored value must be a boxed Color, as the Color setter recorded it.
                        _fieldColor = (Color)orignalValue;
                        orignalValue = temp;
                    }

                    break;

                case PropertyId.PatternFeature_PointPairDistance:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
                            + propertyId + "] Value ] [" + _fieldPointPairDistance + "] Orig Value = [" + orignalValue + "].", "Undo");

                        object temp = _fieldPointPairDistance;
                        // Reverts the cached distance from its stored boxed double.
                        _fieldPointPairDistance = (double)orignalValue;
                        orignalValue = temp;
                    }

                    break;

                default:
                    // Property ids this class does not own are passed to OnCustomUndo with the
                    // stored value.
                    orignalValue = OnCustomUndo(propertyId, orignalValue);
                    break;
            }
        }

        #endregion IUndo
    }
}

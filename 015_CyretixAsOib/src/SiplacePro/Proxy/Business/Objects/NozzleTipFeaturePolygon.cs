/*
 * Keeps a client-side copy of one polygon-shaped nozzle tip feature and sends every change to the
 * server through a service channel. An instance is built in one of four ways: from the server (the
 * public constructors call Create and then LoadData), from data or a create notification handed
 * over by a parent, as an empty object under a parent, or by deserialization. LoadData fills the
 * scalar fields and the polygon-point list and registers the object in the session's object cache.
 * Property setters update the server first, record the old value with RollbackManager and only
 * then change the field, all under LockObject inside a transaction scope, and Undo writes recorded
 * values back. Five list handlers forward point edits to the server, server notifications come
 * back through the Process methods, and the Find and GetChild walks visit this object, then the
 * point list, then overridable hooks.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.ProxyExAttributes;
using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using CyretixOibSiplaceproProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EDMDataMigration;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Nozzle tip feature.
    /// </summary>
    [Serializable]
    public sealed class NozzleTipFeaturePolygon : CyretixOibSiplaceproProxy.BaseClasses.NonServerObjectBase, IDeserializationCallback, CyretixOibSiplaceproProxy.Interfaces.IProxy, CyretixOibSiplaceproProxy.Interfaces.IUndo
    {
        #region Private members

        /// <summary>
        /// Starts as the default System.Drawing.Color value. It only takes a real value from
        /// LoadData, from a Color update notification or from the Color setter.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// Stays null until a constructor or LoadData builds it. For non-resource objects the list
        /// is tied to the points association and has the five change handlers attached, so edits
        /// made through the list are forwarded to the server.
        /// </summary>
        private CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint> _fieldPolygonPoints;
        /// <summary>
        /// The string fields start empty rather than null. The setters call Equals on the current
        /// value, so a fresh object can be compared safely.
        /// </summary>
        private string _fieldName = "";
        private string _fieldUsage = "";
        /// <summary>
        /// Defaults here match the DefaultValue attributes on the properties. LoadData overwrites
        /// all of them with the server's values.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        /// <summary>
        /// Tolerance defaults are 0.2 for X and 0.05 for Y. An object built from a create
        /// notification that carries no update packets keeps these values.
        /// </summary>
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;

        /// <summary>
        /// Runs after the whole object graph has been deserialized. The object is first attached to
        /// the session marked as initializing for deserialization, because every later step reads
        /// SessionInstance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(CyretixOibSiplaceproProxy.Objects.Session.InitializingSessionForDeserialization);

            // Resource objects are looked up by OID in the session's static non-server cache, so
            // they are registered there again. Other sub-objects are not re-registered at this
            // point. The null check covers the case where no initializing session is set.
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parents are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor : creates a new NozzleTipFeaturePolygon that will load data from server
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipFeaturePolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleTipFeaturePolygon()
        {
            // This constructor takes no session and so works on whatever SessionInstance the base
            // class provides. Otherwise it follows the same create-and-load retry pattern as the
            // session-taking constructor.
            using (new Log4NetRuntimeContextScope("NozzleTipFeaturePolygon()"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon()");
                }

                // Counts attempts for the retry loop. It is passed by reference to the helper
                // calls, which decide how it advances.
                int nAttempts = 0;

                Contracts.Service.Business.Objects.INozzleTipFeaturePolygon channel;

                // The lock is held for the whole retry loop, so a setter or list handler on the
                // same object cannot interleave with the creation.
                lock (LockObject)
                {
                    // The loop ends either through break after a successful Create and LoadData,
                    // or when nAttempts reaches the session's limit. If the limit is reached
                    // without success, no server data has been loaded.
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session believes the service is down and is not starting
                            // up, the channel is not tried. The helper probes the service, and the
                            // loop starts over with the updated attempt count.
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }

                            channel = GetChannel();
                            // The server creates the object and returns its data. LoadData then
                            // fixes the OID, caches the object and fills its fields and points
                            // from that data.
                            Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data = channel.Create();
                            LoadData(data);

                            // The service is marked reachable only after a full round trip has
                            // succeeded, so later callers skip the alive probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException x)
                        {
                            // Communication and socket failures count as transient. The helper
                            // handles the error and may advance nAttempts, and then the loop tries
                            // again.
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            // Any other exception is logged with its context and rethrown
                            // unchanged, which leaves the retry loop at once.
                            Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor : creates a new NozzleTipFeaturePolygon that will load data from server
        /// </summary>
        public NozzleTipFeaturePolygon(CyretixOibSiplaceproProxy.Objects.Session session)
             : base(session)
        {
            // Same create-and-load sequence as the parameterless constructor, but built on the
            // given session through base(session).
            using (new Log4NetRuntimeContextScope("NozzleTipFeaturePolygon(ProxyArch.Session session)"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon()");
                }

                int nAttempts = 0;

                Contracts.Service.Business.Objects.INozzleTipFeaturePolygon channel;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }

                            channel = GetChannel();
                            Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data = channel.Create();
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor : for a non server object (a simple type/class) that contains other attributes and/or collections (for example a sub object structure like Management object)
        /// and will be embedded within the Client.
        /// If parameter parent is supplied, then it will also automatically be set as a child object of that parent (parent's sub-objects).
        /// </summary>
        internal NozzleTipFeaturePolygon(Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data, CyretixOibSiplaceproProxy.Interfaces.IObject parent, CyretixOibSiplaceproProxy.Objects.Session session)
            : base(session)
        {
            // Builds a sub-object from data its parent already holds. The parent is set before
            // LoadData, and the object joins its parent's server-object sub-object cache only
            // after LoadData has assigned its OID. This is the only constructor that passes true
            // as the second SetParent argument.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor : for a non server object (a simple type/class) that contains other attributes and/or collections (for example a sub object structure like Management object)
        /// and will be embedded within the Client.
        /// If parameter parent is supplied, then it will also automatically be set as a child object of that parent (parent's sub-objects).
        /// </summary>
        internal NozzleTipFeaturePolygon(Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data, CyretixOibSiplaceproProxy.Interfaces.IObject parent, AssociationId aid, CyretixOibSiplaceproProxy.Objects.Session session)
             : base(session)
        {
            // Same as the previous constructor, but it also stores the association the object
            // hangs under. _aid is what OnUpdatedAssociation later sends to the server.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor : for creating new NozzleTipFeaturePolygon internally (.net architecture)
        /// </summary>
        internal NozzleTipFeaturePolygon(CyretixOibSiplaceproProxy.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
                                                    CyretixOibSiplaceproProxy.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a server create notification instead of a data contract. The
            // parent and object type are set first, then any update packets bundled with the
            // notification are applied, and then an empty point list with handlers is created.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleTipFeaturePolygon);

            // A create notification may arrive without values. In that case the fields keep their
            // declared defaults, for example SizeTolX 0.2 and FeatureIsBright true.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // The list starts empty. Points arrive later through create notifications that
            // ProcessCreateNotification routes to this list.
            _fieldPolygonPoints = new CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;

            // IsLoaded is set without calling LoadData, so the object counts as complete on the
            // strength of the notification alone.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Internal constructors
        /// <summary>
        /// Constructor : for creating new NozzleTipFeaturePolygon internally (.net architecture)
        /// </summary>
        internal NozzleTipFeaturePolygon(
                CyretixOibSiplaceproProxy.Interfaces.IObject parent, AssociationId aid,
                CyretixOibSiplaceproProxy.Objects.Session session)
            : base(session)
        {
            // Creates a new, empty object under the given parent and association, with no server
            // call and no OID set in this code. Its point list is wired to the server in the same
            // way as on the other non-resource paths.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.NozzleTipFeaturePolygon);

            _fieldPolygonPoints = new CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);
            _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
            _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
            _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
            _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
            _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;

            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Loading data
        /// <summary>
        /// Used by shared loading code that only knows the base data type. Data of any other
        /// concrete type, or null, is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.NozzleTipFeaturePolygon sData = data as Contracts.Data.Business.Objects.NozzleTipFeaturePolygon;
            if (null != sData)
            {
                LoadData(sData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject, so setters and handlers, which
        /// take the same lock, do not interleave with a load. The order matters: the OID is fixed
        /// first, base data is loaded, the object is cached under that OID, and only then are
        /// fields and points filled.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data)
        {
            lock (LockObject)
            {
                // Do not load multiple times for non-server objects
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded keeps its current state, including
                    // its OID, cache entry and points. Non-resource objects are loaded again on
                    // every call.
                    return;
                }

                // Logged at every call, not only when debug logging is on.
                Common.Proxy.Logging.Logger.DoLog("Loading NozzleTipFeaturePolygon with OID: {0}", data.OID_Long);

                // IsLoaded stays false during the load and turns true only at the end. An
                // exception part-way through therefore leaves the object marked as not loaded.
                IsLoaded = false;
                // Negative OIDs that the session has a mapping for are replaced. For example, if
                // data.OID_Long is -7 and MapOids maps -7 to 512, the data is rewritten to 512
                // before SetOid, so both the object and the cache use 512. A negative OID with no
                // mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                base.LoadData(data);

                // Add to cache after setting oid
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Scalar fields are copied directly rather than through the setters, so loading
                // makes no server call and adds no rollback entry.
                _fieldName = data.Name;
                _fieldUsage = data.Usage;
                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldColor = data.Color;

                // The first load builds the list. Later loads reconcile the existing list, so
                // point objects already in it can be reused instead of replaced.
                if (null == _fieldPolygonPoints)
                {
                    // Resource objects get a list with no association id and no change handlers,
                    // so edits to their points are not sent to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldPolygonPoints = new CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldPolygonPoints = new CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false, false);

                        _fieldPolygonPoints.ListAdding += OnPolygonPointsAdding;
                        _fieldPolygonPoints.ListRemoving += OnPolygonPointsRemoving;
                        _fieldPolygonPoints.ListClearing += OnPolygonPointsClearing;
                        _fieldPolygonPoints.ListSwapping += OnPolygonPointsSwapping;
                        _fieldPolygonPoints.ListMoving += OnPolygonPointsMoving;
                    }

                    // When the data carries no points, the new list simply stays empty.
                    if (null != data.PolygonPoints)
                    {
                        foreach (Contracts.Data.Business.Objects.PolygonPoint d in data.PolygonPoints)
                        {
                            // Each incoming point is fetched from the session or created, bound to
                            // this list and the points association, and then appended with
                            // AddInternal in data order.
                            PolygonPoint o = CyretixOibSiplaceproProxy.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(
                                SessionInstance, d, _fieldPolygonPoints, AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false);
                            _fieldPolygonPoints.AddInternal(o);
                        }
                    }
                }
                else if (null != data.PolygonPoints)
                {
                    // The helper pairs positions in the incoming data with point objects already
                    // in the list. For example, with three incoming points and a dictionary
                    // holding keys 0 and 2, points 0 and 2 reload their existing objects, point 1
                    // is created anew, and the three-element list goes to SyncInternal.
                    Dictionary<long, PolygonPoint> dictNewIndexesAndobjects = CyretixOibSiplaceproProxy.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldPolygonPoints, data.PolygonPoints);
                    // Capacity equals the incoming count, because exactly one object is added for
                    // each incoming point.
                    List<PolygonPoint> collNewCollection = new List<PolygonPoint>(data.PolygonPoints.Count);

                    // Process new collection
                    long index = 0;
                    // index tracks positions in the incoming data. It advances on every item,
                    // matched or not, so it stays aligned with the dictionary keys.
                    foreach (Contracts.Data.Business.Objects.PolygonPoint d in data.PolygonPoints)
                    {
                        PolygonPoint o = null;
                        if (dictNewIndexesAndobjects.ContainsKey(index))
                        {
                            // Update existing object
                            o = dictNewIndexesAndobjects[index];
                            o.LoadData(d);
                        }
                        else
                        {
                            // Create new object
                            o = CyretixOibSiplaceproProxy.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(
                                SessionInstance, d, _fieldPolygonPoints, AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints, false);
                        }
                        collNewCollection.Add(o);

                        index++;
                    }

                    // The list is brought in line with the rebuilt sequence, so point order
                    // follows the order of the server's data.
                    _fieldPolygonPoints.SyncInternal(collNewCollection);
                }
                else
                {
                    // A null point collection empties an existing list. On a first load, by
                    // contrast, a new list is simply left empty.
                    _fieldPolygonPoints.ClearInternal();
                }

                // Resource objects are also registered in the static non-server cache, as in
                // OnDeserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.NozzleTipFeaturePolygon);
                // The type is set and the completion hook runs before IsLoaded turns true, so the
                // hook still sees the object as loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload object from server (note that object must be a SERVER object)
        /// </summary>
        public override void Reload()
        {
            // Fetches this object's current data and passes it to LoadData, using the same retry
            // loop as the constructors. For a resource object that is already loaded, LoadData
            // returns early, so the fetched data has no effect.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon.Reload()");
                }

                int nAttempts = 0;

                Contracts.Service.Business.Objects.INozzleTipFeaturePolygon channel;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }

                            channel = GetChannel();
                            // The OID, parent id and server object id together address this
                            // sub-object on the server. LoadData then reconciles the point list
                            // rather than rebuilding it.
                            Contracts.Data.Business.Objects.NozzleTipFeaturePolygon data = channel.Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Server event handlers : calls sent to server sent by client, server will then send notifications
        /// <summary>
        /// Forwards an add on the point list to the server. The item is checked against this
        /// object's session before the call, and only the item's OID is sent.
        /// </summary>
        private long OnPolygonPointsAdding(object sender, CyretixOibSiplaceproProxy.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsAdding"))
            {
                // Each list handler returns -1 as its tracking value to the list.
                long nNoTracking = -1;
                // The list handlers have no retry loop. An exception from the channel leaves the
                // block before Commit, so the transaction is not committed and the exception
                // propagates to whoever changed the list.
                using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PolygonPoint)args.Item).OID_Long);
                    }

                    transactionScope.Commit();
                }
                return nNoTracking;
            }
        }

        /// <summary>
        /// Forwards a removal. The server receives the item's position, looked up with
        /// PolygonPoints.IndexOf while the handler runs, rather than its OID.
        /// </summary>
        private long OnPolygonPointsRemoving(object sender, CyretixOibSiplaceproProxy.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsRemoving"))
            {
                long nNoTracking = -1;
                using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.PolygonPoints.IndexOf((PolygonPoint)args.Item));
                    }

                    transactionScope.Commit();
                }
                return nNoTracking;
            }
        }
        /// <summary>
        /// Sends one clear call for the whole list, not one removal per point.
        /// </summary>
        private long OnPolygonPointsClearing(object sender, CyretixOibSiplaceproProxy.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsClearing"))
            {
                long nNoTracking = -1;
                using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transactionScope.Commit();
                }
                return nNoTracking;
            }
        }
        /// <summary>
        /// Value1 and Value2 come from the list's change arguments and are passed to the server's
        /// swap call unchanged.
        /// </summary>
        private long OnPolygonPointsSwapping(object sender, CyretixOibSiplaceproProxy.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsSwapping"))
            {
                long nNoTracking = -1;
                using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }
                return nNoTracking;
            }
        }
        /// <summary>
        /// Passes Value1 and Value2 through to the server's move call in the same way as for
        /// swapping.
        /// </summary>
        private long OnPolygonPointsMoving(object sender, CyretixOibSiplaceproProxy.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPolygonPointsMoving"))
            {
                long nNoTracking = -1;
                using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }
                return nNoTracking;
            }
        }
        #endregion

       
        #region Properties
        /// <summary>
        /// Name of the feature
        /// </summary>
        [ProxyAttributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue((string)"")]
        [ProxyAttributes.Documentation("Name of the feature")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string Name
        {
            get { return _fieldName; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    // An equal value returns before any transaction, lock or server call. Equals
                    // is called on the current field, so that field must not be null here.
                    if (_fieldName.Equals(value))
                        return;

                    // The transaction scope wraps the retry loop, and Commit is reached only when
                    // no exception leaves the loop.
                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    // Order matters: the server is updated first, then the old
                                    // value goes to RollbackManager, and then the field changes.
                                    // If the server call throws, no rollback entry exists and the
                                    // field keeps its old value. For example, changing Name from
                                    // "A" to "B" records "A" under NozzleTipFeaturePolygon_Name,
                                    // which Undo can restore.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldName, PropertyId.NozzleTipFeaturePolygon_Name, this);
                                    _fieldName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:string Name: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Name of the feature
        /// </summary>
        [ProxyAttributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue((string)"")]
        [ProxyAttributes.Documentation("Name of the feature")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public string Usage
        {
            get { return _fieldUsage; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Usage"))
                {
                    // Same steps as Name (compare, server call, rollback record, assignment), with
                    // Usage's own property id for rollback and undo.
                    if (_fieldUsage.Equals(value))
                        return;

                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    GetChannel().set_Usage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The rollback entry uses NozzleTipFeaturePolygon_Usage, which
                                    // is the key the Undo switch matches to restore _fieldUsage.
                                    RollbackManager.Set(_fieldUsage, PropertyId.NozzleTipFeaturePolygon_Usage, this);
                                    _fieldUsage = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:string Usage: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Specifies if lead is brighter than background (contrast)
        /// </summary>
        [System.ComponentModel.DefaultValue((bool)true)]
        [ProxyAttributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool FeatureIsBright
        {
            get { return _fieldFeatureIsBright; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool FeatureIsBright"))
                {
                    // bool.Equals compares values, so writing the current value again makes no
                    // server call.
                    if (_fieldFeatureIsBright.Equals(value))
                        return;

                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Recorded only after the server accepted the new value, as in
                                    // the other setters.
                                    RollbackManager.Set(_fieldFeatureIsBright, PropertyId.NozzleTipFeaturePolygon_FeatureIsBright, this);
                                    _fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:bool FeatureIsBright: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
        /// </summary>
        [ProxyAttributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue((double)0.2D)]
        [ProxyAttributes.Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolX
        {
            get { return _fieldSizeTolX; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so either
                    // repeat skips the server. The range in the attribute is not checked here, and
                    // the value goes to the server as given.
                    if (_fieldSizeTolX.Equals(value))
                        return;

                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                                    // The rollback entry holds the previous double, which Undo
                                    // later unboxes with a double cast.
                                    RollbackManager.Set(_fieldSizeTolX, PropertyId.NozzleTipFeaturePolygon_SizeTolX, this);
                                    _fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:double SizeTolX: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).
        /// </summary>
        [ProxyAttributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue((double)0.05D)]
        [ProxyAttributes.Documentation("Permissible width tolerance of a nozzle tip feature permitted by the vision system (in mm's).")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeTolY
        {
            get { return _fieldSizeTolY; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
                {
                    // Same steps as SizeTolX. On a fresh object, writing 0.05 leaves the value
                    // unchanged and costs no server call.
                    if (_fieldSizeTolY.Equals(value))
                        return;

                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                                    RollbackManager.Set(_fieldSizeTolY, PropertyId.NozzleTipFeaturePolygon_SizeTolY, this);
                                    _fieldSizeTolY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:double SizeTolY: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Changes an object's color
        /// </summary>
        [System.ComponentModel.DefaultValue((string)null)]
        [ProxyAttributes.Documentation("Changes an object's color")]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get { return _fieldColor; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // Color.Equals compares the ARGB value together with the color's name and
                    // kind. Color.Red and Color.FromArgb(255, 255, 0, 0) are therefore not equal,
                    // and switching between them still calls the server.
                    if (_fieldColor.Equals(value))
                        return;

                    using (var transactionScope = new CyretixOibSiplaceproProxy.Objects.TransactionScope(SessionInstance))
                    {

                        int nAttempts = 0;
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The boxed previous Color is recorded, and Undo casts it back
                                    // to System.Drawing.Color.
                                    RollbackManager.Set(_fieldColor, PropertyId.NozzleTipFeaturePolygon_Color, this);
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:System.Drawing.Color Color: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Collection of oPlygon Points. A NozzlePolygon is always closed, because point 0 and point N-1 are connected implicitly.NozzlePolygons should not be self-intersecting.
        /// </summary>
        [ProxyAttributes.Documentation("Collection of oPlygon Points. A NozzlePolygon is always closed, because point 0 and point N-1 are connected implicitly.NozzlePolygons should not be self-intersecting.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.CollectionType("PolygonPoint", ProxyAttributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PolygonPointCollection_Token1)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public CyretixOibSiplaceproProxy.Collections.ListProxy<PolygonPoint> PolygonPoints
        {
            // There is no setter. Callers edit the points through the list itself. For a
            // non-resource object the list's handlers forward each change, while a resource
            // object's list has no handlers.
            get { return _fieldPolygonPoints; }
        }

        /// <summary>
        /// Retrieve nozzle tip feature type.
        /// </summary>
        [ProxyAttributes.Model(false)]
        public ProxyBizTypes.NozzleTipFeatureType FeatureType
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.NozzleTipFeatureType FeatureType"))
                {
                    // The value is not stored locally, so every read asks the server. Undefined
                    // comes back when there is no session, or when the loop ends without a
                    // successful call.
                    ProxyBizTypes.NozzleTipFeatureType returnValue = ProxyBizTypes.NozzleTipFeatureType.Undefined;

                    int nAttempts = 0;
                    // Without a session no retry limit can be read, so the getter returns
                    // Undefined at once.
                    if (null != SessionInstance)
                    {
                        lock (LockObject)
                        {
                            while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                                    {
                                        CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                        continue;
                                    }

                                    // The server's int is cast to the enum as it is, so a number
                                    // with no matching member comes back as that numeric value.
                                    returnValue = (ProxyBizTypes.NozzleTipFeatureType)GetChannel().get_FeatureType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException x)
                                {
                                    CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                                }
                                catch (Exception x)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon:ProxyBizTypes.NozzleTipFeatureType FeatureType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
        }

        #endregion

        #region OnUpdatedAssociation methods
        /// <summary>
        /// Method called when an association is updated through a CreateComplete function. In this case it just communicates to the server
        /// the association and the current object pointed to by it, so it can be created on the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server which association this object belongs to, using the usual retry
            // loop. _aid holds the value given to the constructors that take an AssociationId.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon.OnUpdatedAssociation()");
                }

                int nAttempts = 0;

                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (false == SessionInstance.IsServiceAlive && false == SessionInstance.IsInitializing)
                            {
                                CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                continue;
                            }

                            // The association id is converted to int for the call.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException x)
                        {
                            CyretixOibSiplaceproProxy.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, x, SessionInstance);
                        }
                        catch (Exception x)
                        {
                            Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Each call asks the session manager for the channel by service name and current session,
        /// and this class keeps no channel field. Code inside retry loops therefore gets the
        /// channel afresh on every attempt.
        /// </summary>
        private Contracts.Service.Business.Objects.INozzleTipFeaturePolygon GetChannel()
        {
            return CyretixOibSiplaceproProxy.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleTipFeaturePolygon>
                ("INozzleTipFeaturePolygon", SessionInstance);
        }
        #endregion

        #region IProxy methods

        object CyretixOibSiplaceproProxy.Interfaces.IProxy.GetProxy()
        {
            // Exposes the same channel that this class uses for its own calls.
            return GetChannel();
        }

        #endregion

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // A create notification whose AID_Int equals this fixed value is handed to the point
            // list, which builds the new point. Every other create notification goes to the custom
            // hook.
            if (1223 == notificationCreate.AID_Int)
            {
                this._fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The point list gets the first chance to handle the deletion, and the custom hook
            // runs only if the list reports false. The list must already exist when this is
            // called.
            if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. Each known property goes through
            // SetVersionAndUpdate with the packet's version, which updates the field by reference.
            // Unknown property ids go to the custom hook.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.NozzleTipFeaturePolygon_Name: { this.SetVersionAndUpdate<string>(PropertyId.NozzleTipFeaturePolygon_Name, nVersion, ref _fieldName, (string)packet.NewValue); break; }
                    case PropertyId.NozzleTipFeaturePolygon_Usage: { this.SetVersionAndUpdate<string>(PropertyId.NozzleTipFeaturePolygon_Usage, nVersion, ref _fieldUsage, (string)packet.NewValue); break; }
                    case PropertyId.NozzleTipFeaturePolygon_FeatureIsBright: { this.SetVersionAndUpdate<bool>(PropertyId.NozzleTipFeaturePolygon_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, (bool)packet.NewValue); break; }
                    case PropertyId.NozzleTipFeaturePolygon_SizeTolX: { this.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeaturePolygon_SizeTolX, nVersion, ref _fieldSizeTolX, (double)packet.NewValue); break; }
                    case PropertyId.NozzleTipFeaturePolygon_SizeTolY: { this.SetVersionAndUpdate<double>(PropertyId.NozzleTipFeaturePolygon_SizeTolY, nVersion, ref _fieldSizeTolY, (double)packet.NewValue); break; }
                    // Color packets carry their value in ColorValue rather than NewValue and are
                    // written straight to the field, with no version passed along.
                    case PropertyId.NozzleTipFeaturePolygon_Color: { this._fieldColor = packet.ColorValue; break; }
                    default: { OnCustomProcessUpdateNotification(packet); break; }
                }
            }
        }

        #region Object methods
        /// <summary>
        /// Find object from OID by looking from the top of this object (useful for non-server objects)
        /// </summary>
        /// <param name = "nOid" >OID to find</param>
        /// <returns>Found object otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long and delegate, so both forms give the same
            // result.
            return FindObject((long)nOid); 
        }
        /// <summary>
        /// Find object from OID by looking from the top of this object (useful for non-server objects)
        /// </summary>
        /// <param name = "nOid" >OID to find</param>
        /// <returns>Found object otherwise null</returns>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging. An exception is logged and rethrown, and the
            // finally block then logs "did not find", because ret is still null.
            CyretixOibSiplaceproProxy.Interfaces.IObject ret = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                ret = InternalFindObject(nOid);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
            finally
            {
                if (null != ret)
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return ret;
        }

        /// <summary>
        /// Find object from OID by looking down from the top until the TreeObject is reached, then down from that TreeObject using primary keys until all
        /// objects are checked (useful if there are non-server objects included in the object structure)
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Found object otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Find object from OID by looking down from the top until the TreeObject is reached, then down from that TreeObject using primary keys until all
        /// objects are checked (useful if there are non-server objects included in the object structure)
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Found object otherwise null</returns>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Same logging wrapper, around the deep search.
                CyretixOibSiplaceproProxy.Interfaces.IObject ret = null;

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }

                try
                {
                    ret = InternalFindObjectDeep(nOid);
                }
                catch (Exception x)
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    if (null != ret)
                    {
                        Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Get all Server Objects below this object
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<CyretixOibSiplaceproProxy.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before any logging or walking. The internal walk
                // fills the dictionary in place, and its count is logged afterwards even if the
                // walk throws.
                if (null == dictServerObjects)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception x)
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Get all the child sub objects
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<CyretixOibSiplaceproProxy.Interfaces.IObject> childObjects)
        {
            // childObjects is filled in place by the internal walk, starting with this object
            // itself.
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }
        /// <summary>
        /// Find Server object that this object belongs to
        /// (can be no parents and not in any hierarchies = null, parents = null,
        /// in many hierarchies at once = first matching object in one of hierarchies until found)
        /// </summary>
        /// <param name = "nServerObjectId" >Server object to find</param>
        /// <returns>Found server object otherwise null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Find Server object that this object belongs to
        /// (can be no parents and not in any hierarchies = null, parents = null,
        /// in many hierarchies at once = first matching object in one of hierarchies until found)
        /// </summary>
        /// <param name = "nServerObjectId" >Server object to find</param>
        /// <returns>Found server object otherwise null</returns>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Same log-and-rethrow wrapper around InternalFindServerObject.
            CyretixOibSiplaceproProxy.Interfaces.IObject ret = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
            finally
            {
                if (null != ret)
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, this.OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return ret;
        }
        /// <summary>
        /// Check if this object is referenced inside the whole server object hierarchy (i.e. parents and parents of parents, etc...)
        /// </summary>
        /// <param name="nOid">OID of object to check if referenced in hierarchy</param>
        /// <returns>True if object is referenced in hierarchy, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Check if this object is referenced inside the whole server object hierarchy (i.e. parents and parents of parents, etc...)
        /// </summary>
        /// <param name="nOid">OID of object to check if referenced in hierarchy</param>
        /// <returns>True if object is referenced in hierarchy, otherwise false</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // The finally log reports the result, which is still false if an exception was
                // thrown.
                bool ret = false;

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Common.Proxy.Logging.Logger.DoLog("Starting NozzleTipFeaturePolygon[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }

                try
                {
                    ret = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception x)
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                    throw;
                }
                finally
                {
                    Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this.OID_Long);
                }
                return ret;
            }
        }
        #endregion

        #region Undo functionality
        void CyretixOibSiplaceproProxy.Interfaces.IUndo.Undo(CyretixOibSiplaceproProxy.Rollback.UndoOperation operation)
        {
            // Only the first property in the undo operation is applied. For the known ids, the
            // switch writes the recorded value back into the field with no server call.
            CyretixOibSiplaceproProxy.Rollback.UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.NozzleTipFeaturePolygon_Name:
                    {
                        // The log shows the current and recorded values. A null recorded value
                        // prints as empty text.
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldName +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        string tmp = _fieldName;
                        // The recorded value must be a string or null for this cast to succeed.
                        _fieldName = (string)value;
                        value = tmp;
                        break;
                    }
                case PropertyId.NozzleTipFeaturePolygon_Usage:
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUsage +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        string tmp = _fieldUsage;
                        _fieldUsage = (string)value;
                        value = tmp;
                        break;
                    }
                case PropertyId.NozzleTipFeaturePolygon_FeatureIsBright:
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFeatureIsBright +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        bool tmp = _fieldFeatureIsBright;
                        // For value-type properties, a null recorded value would throw at the
                        // unboxing cast, so their rollback entries must carry a boxed bool or
                        // double.
                        _fieldFeatureIsBright = (bool)value;
                        value = tmp;
                        break;
                    }
                case PropertyId.NozzleTipFeaturePolygon_SizeTolX:
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolX +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        double tmp = _fieldSizeTolX;
                        _fieldSizeTolX = (double)value;
                        value = tmp;
                        break;
                    }
                case PropertyId.NozzleTipFeaturePolygon_SizeTolY:
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolY +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        double tmp = _fieldSizeTolY;
                        _fieldSizeTolY = (double)value;
                        value = tmp;
                        break;
                    }
                case PropertyId.NozzleTipFeaturePolygon_Color:
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                            "Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor +
                            "] Orig Value = [" + (null != value ? value.ToString() : null) + "].", "Undo");
                        System.Drawing.Color tmp = _fieldColor;
                        // The recorded value must be a boxed System.Drawing.Color.
                        _fieldColor = (System.Drawing.Color)value;
                        value = tmp;
                        break;
                    }
                default:
                    // Property ids that this switch does not list go to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }
        #endregion
        #region Internal methods : should not be used by normal client code
        
        /// <summary>
        /// Used internally for finding specific object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]    
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Used internally for finding specific object
        /// </summary>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Search order is this object, then the point list itself, then anything the list
            // finds inside it, then the hook. For example, a point's OID is answered by the list's
            // search and never reaches the hook, as long as the list finds it.
            CyretixOibSiplaceproProxy.Interfaces.IObject ret;
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                CyretixOibSiplaceproProxy.Interfaces.IObject retDummy = null;
                if (null != _fieldPolygonPoints)
                {
                    // The list has an OID of its own, so the list itself can be the object
                    // returned.
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    retDummy = ((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
                    if (null != retDummy)
                    {
                        return retDummy;
                    }
                }

                retDummy = OnInternalFindObject(nOid);
                ret = retDummy;
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Used internally for finding specific object
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]    
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Used internally for finding specific object
        /// </summary>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject, but the list is asked with its deep search and the
            // fallback is the deep hook.
            try
            {
                CyretixOibSiplaceproProxy.Interfaces.IObject ret = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (null != _fieldPolygonPoints)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    ret = ((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if (null != ret)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindObjectDeep(nOid);
                return ret;
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// Used internally for finding specific object (includes server objects only)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]    
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Used internally for finding specific object (includes server objects only)
        /// </summary>
        public override CyretixOibSiplaceproProxy.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the other searches, neither this object's OID nor the list's OID is compared.
            // Only the list's contents and the hook are searched.
            try
            {
                CyretixOibSiplaceproProxy.Interfaces.IObject ret = null;

                if (null != _fieldPolygonPoints)
                {

                    ret = ((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if (null != ret)
                    {
                        return ret;
                    }
                }

                ret = OnInternalFindServerObject(nServerObjectId);
                return ret;
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// Used internally for getting all child server objects, provides ability to only include objects that have been loaded already
        /// as well as stop at a certain hierarchy level (<0 for all levels)
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<CyretixOibSiplaceproProxy.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so both the list and the hook see
                // the child level. For example, a call with 0 passes 1 to each.
                nHierarchyLevel++;

                if (null != _fieldPolygonPoints)
                {
                    // A resource list is not walked for server objects.
                    if (false == _fieldPolygonPoints.IsResourceObject)
                    {
                        ((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }

        /// <summary>
        /// Used internally for getting all child sub objects (sub objects includes non-server objects as well)
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<CyretixOibSiplaceproProxy.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the result lists each parent before
                // the objects below it.
                childObjects.Add(this);

                if (null != _fieldPolygonPoints)
                {
                    // Resource lists and named lists are both left out of the sub-object walk,
                    // while the server-object walk skips only resource lists.
                    if (false == _fieldPolygonPoints.IsResourceObject && false == _fieldPolygonPoints.IsNamedObject)
                    {
                        ((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }
        /// <summary>
        /// Recursively (tree) moves child objects (include non-server objects as well)
        /// and call overriden method that checks if the current object is an object that can be referenced by the given OID
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Recursively (tree) moves child objects (include non-server objects as well)
        /// and call overriden method that checks if the current object is an object that can be referenced by the given OID
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same order as InternalFindObject but with a yes or no answer: this object, the
                // list, the list's contents, and then the hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (null != _fieldPolygonPoints)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((CyretixOibSiplaceproProxy.Interfaces.InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception x)
            {
                Common.Proxy.Logging.Logger.DoLog("NozzleTipFeaturePolygon.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, x);
                throw;
            }
        }
        #endregion
    }
}

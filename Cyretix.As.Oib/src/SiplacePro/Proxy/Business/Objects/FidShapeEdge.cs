/*
 * Client-side proxy for one edge-shaped fiducial record held by a remote service, keeping local
 * copies of four values: a contrast flag, a name, a length in X and its tolerance. The public
 * constructors ask the service to create the record, while the internal ones build the proxy from
 * data or a creation notification already received. Each setter sends the new value to the service
 * first, then records the old value with the RollbackManager and only then updates the local
 * field, all inside a transaction scope and a retry loop held under LockObject. Update
 * notifications and undo operations write the fields directly without calling the service. The
 * lookup and child-enumeration methods check this object's own OID and pass everything else to the
 * base class's hooks, wrapping each call in logging.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using FidShapeEdgeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so it can be persisted; after deserialization the IDeserializationCallback hook
    /// reattaches it to a session, the static cache and its parents. All service traffic goes
    /// through a typed channel fetched per call.
    /// </summary>
    [Serializable]
    public sealed class FidShapeEdge : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Members

        /// <summary>
        /// Every default below matches the DefaultValue attribute on its property (false, "", 2,
        /// 0.2), so a proxy built without LoadData reports those values.
        /// </summary>
        private bool _fieldFeatureIsBright = false;
        private string _fieldName = "";
        private double _fieldSizeX = 2;
        private double _fieldSizeTolX = 0.2;
        #endregion


        #region Constructors

        /// <summary>
        /// Relies on the session the parameterless base constructor picks, so it only works when a
        /// single session exists.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeEdge()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge()");
            }
            // retryCount is changed only by the by-reference calls to ForceCheckAlive and
            // HandleCommunicationError, so those helpers decide when the loop gives up.
            int retryCount = 0;
            // Holding LockObject across the whole retry loop keeps other calls on this object out
            // until the create either succeeds or the attempts run out.
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // the loop checks liveness and retries instead of calling the service.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            // Create() has the service make a new record and returns its data,
                            // which LoadData then copies into this proxy.
                            LoadData(GetChannel().Create());
                            // A successful round trip marks the service alive again for every
                            // other call sharing this session.
                            SessionInstance.IsServiceAlive = true;
                            return;

                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // Communication and socket failures are handed to the retry helper and the
                        // loop tries again; any other exception is logged and rethrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FidShapeEdge(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same create-on-service sequence as the obsolete constructor, but bound to the given
        /// session, so it works when several sessions exist.
        /// </summary>
        public FidShapeEdge(ProxyArch.Session session)
            : base(session)

        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge()");
            }
            // If the retry limit is reached without success the loop ends with no exception and
            // the constructor returns with nothing loaded.
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            // Only a successful Create and LoadData returns; failures fall into
                            // the catch blocks below and the loop continues.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                            
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FidShapeEdge(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data the service has already sent, with no service call; it is
        /// registered in its parent's sub-object cache once the values are loaded.
        /// </summary>
        internal FidShapeEdge(FidShapeEdgeData data, IObject parent, ProxyArch.Session session)
            : base(session)

        {
            // The second flag is true here and false in the other internal constructors; what it
            // selects is decided inside SetParent.
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also stores the association id that
        /// OnUpdatedAssociation later reports to the service.
        /// </summary>
        internal FidShapeEdge(FidShapeEdgeData data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)

        {
            SetParent(parent, false, true);
            LoadData(data);

            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a creation notification: the fields keep their defaults unless the
        /// notification carries an update, whose packets are then applied through
        /// ProcessUpdateNotification.
        /// </summary>
        internal FidShapeEdge(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)

        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeEdge);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set here without LoadData running, so the object counts as loaded even
            // if no values arrived.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty proxy that holds only its parent and association id; the fields keep
        /// their declared defaults.
        /// </summary>
        internal FidShapeEdge(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)

        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeEdge);

            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
  
        #region Internals

        /// <summary>
        /// Entry point used when the data is typed as the common base; data of any other type is
        /// silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            FidShapeEdgeData d = data as FidShapeEdgeData;
            if (d != null)
            {
                LoadData(d);
            }
        }

        /// <summary>
        /// Copies service data into the proxy under LockObject and registers the object in the
        /// session's caches; IsLoaded stays false until every step has finished.
        /// </summary>
        internal new void LoadData(FidShapeEdgeData data)
        {
            lock (LockObject)
            {
                // A resource object is loaded only once; later loads, including Reload, leave its
                // values as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                
                Logger.DoLog("Loading FidShapeEdge with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // Negative OIDs are temporary ones; if the session has a mapping, the permanent
                // OID replaces it in the data itself, e.g. -5 mapped to 1200 makes both the data
                // and this proxy use 1200.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before the base load and the cache calls below, since they
                // key on OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldFeatureIsBright = data.FeatureIsBright;
                _fieldName = data.Name;
                _fieldSizeX = data.SizeX;
                _fieldSizeTolX = data.SizeTolX;

                // Resource objects are also kept in the static cache so they can be found by OID
                // across the session.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.FidShapeEdge);
                // OnLoadDataComplete runs after the four fields are copied, so it sees the new
                // values.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Runs after deserialization: it attaches the object to the session that is being
        /// initialized, adds resource objects back to the static cache and restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // If no session is initializing, the cache step is skipped but the parents are still
            // restored.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Methods 

        /// <summary>
        /// Fetches fresh data for this object from the service and reloads it, using the same retry
        /// loop as the constructors.
        /// </summary>
        public override void Reload()
        {   
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge.Reload()");
            }
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            // The object is identified by its own OID, its parent's OID and the
                            // server object id together.
                            FidShapeEdgeData dataFidShapeEdge = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // For an already loaded resource object, LoadData returns early, so a
                            // reload does not change its values.
                            LoadData(dataFidShapeEdge);
                            SessionInstance.IsServiceAlive = true;
                            return;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FidShapeEdge.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting this property sends the change to the service in its own transaction scope.
        /// </summary>
        [Model(true)]
        [Documentation("Direction of contrast TRUE means bright PCB, dark background")]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        public bool FeatureIsBright
        {
            get
            {
                return _fieldFeatureIsBright;
            }
            set
            {
                // An unchanged value returns at once, with no transaction, no service call and no
                // rollback entry.
                if (_fieldFeatureIsBright.Equals(value))
                {
                    return;
                }
                // If an exception escapes the loop, Commit below is skipped and the scope is
                // disposed without it.
                using (ProxyArch.TransactionScope transScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                    // The service call comes first, so if it throws, neither the
                                    // rollback record nor the local field changes.
                                    GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value is recorded before the field is overwritten,
                                    // so a rollback or undo can restore it.
                                    RollbackManager.Set(_fieldFeatureIsBright, PropertyId.FidShapeEdge_FeatureIsBright, this);
                                    _fieldFeatureIsBright = value;
                                    SessionInstance.IsServiceAlive = true;
                                    // break, not return, so the loop exits and the transaction
                                    // scope is committed below.
                                    break;

                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FidShapeEdge:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // This line is also reached when the retry limit runs out, in which case
                    // nothing has been sent and the field keeps its old value.
                    transScope.Commit();
                }
            }
        }

        /// <summary>
        /// Same set sequence as FeatureIsBright; the 125 in RangeValue is not checked in this
        /// setter, and the value goes to the service as given.
        /// </summary>
        [Model(true)]
        [Documentation("Name of the edge")]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [RangeValue(125)]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                // Equals is called on the stored string, so setting the same text again, e.g. "E1"
                // over "E1", does nothing.
                if (_fieldName.Equals(value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                    // The service sees the new name before the local copy changes;
                                    // the rollback entry keeps the previous name.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldName, PropertyId.FidShapeEdge_Name, this);
                                    _fieldName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FidShapeEdge:string Name: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }

        /// <summary>
        /// Length of the edge. The 0 to 300 range in RangeValue is not checked here; the value is
        /// passed to the service unchanged.
        /// </summary>
        [Model(true)]
        [Documentation("Size in X means length of the edge.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(2)]
        [RangeValue(0,300)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
            set
            {
                // double.Equals compares exact values, so 2 over 2 returns at once, while
                // 2.0000001 over 2 goes to the service.
                if (_fieldSizeX.Equals(value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                    // The order is the same as in the other setters: service, then
                                    // rollback record, then local field.
                                    GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSizeX, PropertyId.FidShapeEdge_SizeX, this);
                                    _fieldSizeX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FidShapeEdge:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }

        /// <summary>
        /// Tolerance for SizeX, stored separately; the setter does not compare it with SizeX, so
        /// any pair of values is sent as given.
        /// </summary>
        [Model(true)]
        [Documentation("Tolearnce of the Size in X (length of the edge).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0.2)]
        [RangeValue(0,300)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                // An unchanged tolerance returns without opening a transaction.
                if (_fieldSizeTolX.Equals(value))
                {
                    return;
                }
                using (ProxyArch.TransactionScope transScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                    // The tolerance change is sent on its own and is not combined
                                    // with a SizeX change.
                                    GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSizeTolX, PropertyId.FidShapeEdge_SizeTolX, this);
                                    _fieldSizeTolX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;

                            }
                            catch (System.ServiceModel.CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FidShapeEdge:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        #endregion

        /// <summary>
        /// Tells the service that the association stored in _aid has changed, with the same retry
        /// and liveness handling as Reload.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge.OnUpdatedAssociation()");
            }
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                            // The association id enum is sent as an int.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            return;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FidShapeEdge.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #region WCF stuff

        /// <summary>
        /// The channel is fetched from SessionManager by interface name for this object's session
        /// on every call, so each retry attempt does a new lookup.
        /// </summary>
        private IFidShapeEdge GetChannel()
        {
            return SessionManager.GetChannel<IFidShapeEdge>("IFidShapeEdge", SessionInstance);
        }

        #endregion

        #region IProxy

        /// <summary>
        /// Exposes the raw service channel, not this proxy, to callers that work through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion IProxy

        /// <summary>
        /// All handling of create notifications is left to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);            
        }

        /// <summary>
        /// Whether the deleted sub-object was handled is decided entirely by the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order; each known property id writes its field through
        /// SetVersionAndUpdate with the packet's version, without a service call or a rollback
        /// entry.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket note in notificationUpdate.Packets)
            {
                int version = note.Version;
                switch ((PropertyId)note.PropertyId_Int)
                {
                    case PropertyId.FidShapeEdge_FeatureIsBright:
                        // The cast throws if NewValue is boxed as any other type, which stops
                        // processing of the remaining packets.
                        SetVersionAndUpdate(PropertyId.FidShapeEdge_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)note.NewValue);
                        break;
                    case PropertyId.FidShapeEdge_Name:
                        SetVersionAndUpdate(PropertyId.FidShapeEdge_Name, version, ref _fieldName, (string)note.NewValue);
                        break;
                    case PropertyId.FidShapeEdge_SizeX:
                        SetVersionAndUpdate(PropertyId.FidShapeEdge_SizeX, version, ref _fieldSizeX, (double)note.NewValue);
                        break;
                    case PropertyId.FidShapeEdge_SizeTolX:
                        SetVersionAndUpdate(PropertyId.FidShapeEdge_SizeTolX, version, ref _fieldSizeTolX, (double)note.NewValue);
                        break;
                    // Property ids this class does not handle go to the custom hook, so extra
                    // properties can be handled there.
                    default:
                        OnCustomProcessUpdateNotification(note);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads widen the id with Convert.ToInt64, which cannot fail, and forward to
        /// the long versions.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// Wraps InternalFindObject with logging; the result is logged in finally even without
        /// debug logging, and after an exception it is logged as not found before the exception
        /// goes on.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                ret = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("FidShapeEdge[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEdge[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return ret;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// Same wrapping as FindObject, but over the deep lookup; the finally block logs the
        /// outcome whether or not the lookup succeeded.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                ret = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("FidShapeEdge[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEdge[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return ret;
        }

        /// <summary>
        /// A null dictionary is rejected before anything is logged or searched; the count logged in
        /// finally includes entries the dictionary already held.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                 // The hierarchy level passed here is raised by one inside
                 // InternalGetChildServerObjects before it reaches the hook.
                 InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeEdge[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// A null list is rejected at once; otherwise this object and its sub-objects are appended
        /// to the list the caller passed in.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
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
                Logger.DoLog("FidShapeEdge.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Convert.ToInt64(nServerObjectId)));
        }

        /// <summary>
        /// Wraps InternalFindServerObject with the same logging in finally as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject ret = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                ret = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ret != null)
                {
                    Logger.DoLog("FidShapeEdge[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FidShapeEdge[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return ret;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// The result, defaulting to false, is logged in finally, so a failing check logs false
        /// before the exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool ret = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FidShapeEdge[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                ret = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("FidShapeEdge[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
            }
            return ret;
        }

        /// <summary>
        /// Restores one property from the first entry of the undo operation by swapping the stored
        /// value into the field; the service is not called. For example, with SizeX at 3 and a
        /// stored value of 2, the field becomes 2.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only operation[0] is read; any further entries in the operation are not used here.
            UndoProperty opprop = operation[0];
            PropertyId propId = opprop.Id;
            object property_value = opprop.Value;

            switch (propId)
            { 
                 
                case PropertyId.FidShapeEdge_FeatureIsBright:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (property_value != null ? property_value.ToString() : null) + "].", "Undo");
                    object itemp;
                    itemp = _fieldFeatureIsBright;
                    // The cast must match the property's type; a stored value of another type
                    // throws InvalidCastException.
                    _fieldFeatureIsBright = (bool)property_value;
                    property_value = itemp;
                    break;
                }
                case PropertyId.FidShapeEdge_Name:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + (property_value != null ? property_value.ToString() : null) + "].", "Undo");
                    object itemp;
                    itemp = _fieldName;
                    _fieldName = (string)property_value;
                    property_value = itemp;
                    break;
                }
                case PropertyId.FidShapeEdge_SizeX:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (property_value != null ? property_value.ToString() : null) + "].", "Undo");
                    object itemp;
                    itemp = _fieldSizeX;
                    _fieldSizeX = (double)property_value;
                    property_value = itemp;
                    break;
                }
                case PropertyId.FidShapeEdge_SizeTolX:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (property_value != null ? property_value.ToString() : null) + "].", "Undo");
                    object itemp;
                    itemp = _fieldSizeTolX;
                    _fieldSizeTolX = (double)property_value;
                    property_value = itemp;
                    break;
                }

                // Property ids not handled here are undone by OnCustomUndo, which receives the
                // stored value.
                default:
                    property_value = this.OnCustomUndo(propId, property_value);
                    break;
            }     
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// Returns this object when the OID is its own; otherwise the search continues in the hook,
        /// e.g. for its children.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return (IObject)this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// Same self-check as InternalFindObject, but misses go to the deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return (IObject)this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Convert.ToInt64(nServerObjectId)));
        }

        /// <summary>
        /// Unlike the other lookups there is no check against this object's own id; the result
        /// comes entirely from the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook runs, so a call with 0 gives the hook 1; the
                // caller's own variable is not changed.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This object is added before the hook runs, so it comes ahead of anything the hook
        /// appends.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                childObjects.Add((IObject)this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// An OID equal to this object's own counts as referenced; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FidShapeEdge.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

/*
 * Keeps a local client-side copy of a two-coordinate point whose authoritative state lives on a
 * remote service, and reaches that service through an IPoint2d channel. The public constructors
 * ask the service to create the object, optionally with initial X and Y. The internal constructors
 * build the proxy from data or notifications that a parent already holds, without calling the
 * service. Every service call uses the same retry loop, and results flow into the fields only
 * through LoadData, the X/Y setters, update notifications or Undo. The setters send the new value
 * to the service first, then record the old value with RollbackManager for IUndo.Undo. The search
 * and hierarchy methods check this object's own OID and pass everything else to OnInternal* hooks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Ext = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types.S88;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    /// <summary>
    /// Description: 2D point with X and Y coordinate
    /// </summary>
    [Serializable()]
    public sealed class Point2d : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region Internal member variables

        /// <summary>
        /// Cached X value, in mm according to the Documentation attribute on X. The getter returns
        /// it without a service call, so it stays stale until LoadData, the setter, an update
        /// notification or Undo writes it.
        /// </summary>
        private double _fieldX = default(double);
        private double _fieldY = default(double);
        #endregion Internal member variables

        #region Constructors

        /// <summary>
        /// Has no session argument, so SessionInstance is whatever base() provides. It creates the
        /// object on the service inside a transaction scope and loads the returned data into this
        /// proxy.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
                    "Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Point2d(double? dX, double? dY) : base()
        {
            // The start message is built and logged only when debug logging is on. The error log
            // in the catch below is written at any level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d(dX,dY)" );
            }
            // Commit is reached only after the loop exits. An exception that is not a
            // communication error leaves the using block without calling Commit.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // The loop counter is passed by ref to the ReliableChannelHelper calls, so those
                // helpers can change how many attempts remain.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        // Check if the Session instance is still valid and if not throw an appropriate exception
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The service is flagged as not alive and the session is not
                            // initializing, so this attempt only checks the connection and the
                            // loop moves on to the next iteration without creating anything.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                                             {
                            // Only arguments that have a value are copied onto the request, so a
                            // null dX or dY leaves that coordinate as the data contract's own
                            // initial value.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d();
                            if (dX.HasValue)
                                data.X = dX.Value;
                            if (dY.HasValue)
                                data.Y = dY.Value;
                            // Create new instance
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // After a successful call the service is marked alive, so later calls
                            // take the direct branch instead of ForceCheckAlive.
                            SessionInstance.IsServiceAlive = true;
                            // break rather than return, so execution falls through to
                            // transactionScope.Commit.
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Check communication and retry
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Check communication and retry
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than CommunicationException or SocketException is
                        // logged and rethrown at once, with no retry.
                        Logger.DoLog("Point2d(double? dX,double? dY): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same creation path as the obsolete constructor, but the base class is bound to the given
        /// session, so the channel and caches used are that session's.
        /// </summary>
        public Point2d(double? dX, double? dY,Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d(dX,dY)" );
            }
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        // Check if the Session instance is still valid and if not throw an appropriate exception
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                                             {
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d();
                            if (dX.HasValue)
                                data.X = dX.Value;
                            if (dY.HasValue)
                                data.Y = dY.Value;
                            // Create new instance
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Check communication and retry
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Check communication and retry
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Point2d(double? dX,double? dY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Runs after binary deserialization has restored the private fields, including X and Y. It
        /// binds the proxy to the session set up for deserialization, re-registers resource objects
        /// in that session's static cache and rebuilds the parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Guards against the deserialization session being null, in which case nothing is
            // added to a cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an object on the service with its default values. It uses no transaction scope,
        /// so a successful attempt simply returns.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
                    "Point2d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Point2d() : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d()" );
            }
            // Retry for error recovery.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // Check if the Session instance is still valid and if not throw an appropriate exception
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The service creates the instance and returns its data contract, and
                        // LoadData fills OID, fields and caches from it.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Point2d(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound version of the parameterless constructor, with the same retry loop and no
        /// transaction scope.
        /// </summary>
        public Point2d(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d()" );
            }
            // Retry for error recovery.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // Check if the Session instance is still valid and if not throw an appropriate exception
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Point2d(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Used when a parent already has this point's data. No service call is made, and the
        /// second argument to SetParent is true here but false in the other internal constructors.
        /// </summary>
        internal Point2d(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also stores the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal Point2d(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a create notification instead of a data contract. X and Y come only from the
        /// nested update notification when one is present, otherwise they stay 0.0 from the field
        /// initializers, and the object is marked loaded either way.
        /// </summary>
        internal Point2d(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Point2d);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a loaded proxy with X and Y at 0.0 and only an association id set. It uses no
        /// data and makes no service call.
        /// </summary>
        internal Point2d(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.Point2d);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
 
        /// <summary>
        /// Entry point for base-typed data. A null value or an object of another type fails the as
        /// cast and is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var tmp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d;
            if (tmp != null)
            {
                LoadData(tmp);
            }
        }

        /// <summary>
        /// The single place where a data contract becomes proxy state. It runs under LockObject, so
        /// concurrent loads on the same instance are serialized.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point2d data)
        {
            lock (LockObject)
            {
                // Reload guard
                if (IsLoaded && IsResourceObject)
                    return;

                // Logs unconditionally, unlike the debug-gated start messages elsewhere.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Point2d with OID: {0}", data.OID );
                // IsLoaded stays false while loading and becomes true only at the end. If any step
                // below throws, the object is left marked not loaded.
                IsLoaded = false;


                // A negative OID is translated through the session's MapOids when an entry exists.
                // For example, with MapOids holding -3 mapped to 1207, data.OID becomes 1207,
                // while a negative OID with no entry is kept as is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before cache registration, so both see
                // the mapped value.
                SetOid(data.OID);

                base.LoadData(data);

                // Add the new created instance to the cache to avoid unnecessary calls in future.
                // LoadData can be called on an existing instance twice. At first when the instance
                // is created and at second if Reload() is called. In both cases the new instance should
                // be added to the cache, because it will be a new instance only on the first call.
                // On the second call it is already added to the cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

	            // Fields are overwritten directly, so no rollback entry is recorded for changes
	            // that arrive through a load.
	            _fieldX = data.X;
	            _fieldY = data.Y;

                // All resource objects added to static cache
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // Sets the object type at the end of every load, whatever base.LoadData did.
                UpdateObjectType(ObjectType.Point2d);

                // Hook for extra load logic. It sees the fully populated fields while IsLoaded is
                // still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data for this OID, parent and server object and passes it through
        /// LoadData. Because of the reload guard, a resource object that is already loaded keeps
        /// its old values and discards the fetched data.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d.Reload()" );
            }
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // Check if the Session instance is still valid and if not throw an appropriate exception
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Point2d.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// The setter sends the value to the service inside a transaction scope. Local state
        /// changes only after the service call has returned.
        /// </summary>
        [DefaultValue(0), Documentation("Point in X (mm)")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double X 
        {
            get { return _fieldX; }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Re-assigning
                // NaN, or switching the sign of zero, therefore makes no service call.
                if (_fieldX.Equals(value))
                    return; // Same Value -> nothing to do

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            // Check if the Session instance is still valid and if not throw an appropriate exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The service call comes first. If it throws, the rollback entry
                                // and the local field are both left untouched.
                                GetChannel().set_X(OID, ParentId, ServerObjectId, value);

                                // Records the old value under Point2d_X so a later IUndo.Undo for
                                // that property can put it back.
                                RollbackManager.Set(_fieldX, PropertyId.Point2d_X, this);
                                _fieldX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Check communication and retry
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Check communication and retry
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Point2d:double X: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Mirrors X for the Y coordinate, with the same equality short-circuit, the same order of
        /// service call, rollback record and field write, and its own PropertyId.
        /// </summary>
        [DefaultValue(0), Documentation("Point in Y (mm)")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double Y 
        {
            get { return _fieldY; }
            set
            {
                if (_fieldY.Equals(value))
                    return; // Same Value -> nothing to do

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            // Check if the Session instance is still valid and if not throw an appropriate exception
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                GetChannel().set_Y(OID, ParentId, ServerObjectId, value);

                                RollbackManager.Set(_fieldY, PropertyId.Point2d_Y, this);
                                _fieldY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Check communication and retry
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Check communication and retry
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Point2d:double Y: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        #endregion Properties


        /// <summary>
        /// Tells the service that this object's association changed, sending the stored association
        /// id as an int. It uses the same retry loop but no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d.OnUpdatedAssociation()" );
            }
            // Retry for error recovery.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // Check if the Session instance is still valid and if not throw an appropriate exception
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Check communication and retry
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Point2d.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up the channel through SessionManager on every call, by interface name and the
        /// current session. The proxy does not cache it.
        /// </summary>
        private IPoint2d GetChannel()
        {
            return SessionManager.GetChannel<IPoint2d>("IPoint2d", SessionInstance);
        }

        #region Methods

        #region IProxy Members

        /// <summary>
        /// Exposes the raw service channel for this session through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Members

        #region Public methods

        /// <summary>
        /// Hands the create notification to OnCustomProcessCreateNotification, which is the only
        /// place the notification is passed on.
        /// </summary>
        internal override void ProcessCreateNotification(Ext.NotificationCreateSubObject notificationCreate)
        {
            var aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete notifications are handled entirely by the custom hook, and its bool result is
        /// passed through.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, with its version, through SetVersionAndUpdate. Known
        /// properties write straight into the backing fields without a service call or rollback
        /// entry, and unknown property ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Ext.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Point2d_X:
                        // NewValue is unboxed with a (double) cast, so a packet carrying a boxed
                        // value of any other type, such as an int, throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.Point2d_X, nVersion, ref _fieldX, (double)packet.NewValue);
                        break;
                    case PropertyId.Point2d_Y:
                        SetVersionAndUpdate(PropertyId.Point2d_Y, nVersion, ref _fieldY, (double)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The found or not-found lines in finally are
        /// written without the debug check, even when the search throws.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d["+OID+"]:FindObject(" + nOid+")" ); 
            }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Point2d["+OID+"].FindObject("+nOid+") found object type: "+ foundObject.GetType().Name ); 
                }
                else
                {
                    Logger.DoLog("Point2d["+OID+"].FindObject("+nOid+") did not find Object" ); 
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same unconditional result
        /// logging in finally.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d["+OID+"]:FindObjectDeep(" + nOid+")" ); 
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Point2d["+OID+"].FindObjectDeep("+nOid+") found object type: "+ foundObject.GetType().Name ); 
                }
                else
                {
                    Logger.DoLog("Point2d["+OID+"].FindObjectDeep("+nOid+") did not find Object" ); 
                }
            }
            return foundObject;
        }

        /// <summary>
        /// A null dictionary throws before the try, so that error is not logged by this method.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d["+OID+"]:GetChildServerObjects(" + bOnlyIncludeLoaded+","+nHierarchyLevel+")" ); 
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs even after an exception and reports however many entries the dictionary
                // holds at that point.
                Logger.DoLog("Point2d["+OID+"]:GetChildServerObjects("+bOnlyIncludeLoaded+","+nHierarchyLevel+") returning " + dictServerObjects.Count + " objects." ); 
            }
        }
        /// <summary>
        /// Collects this object and its sub-objects into the caller's list through
        /// InternalGetChildSubObjects, logging and rethrowing any failure.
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
                Logger.DoLog("Point2d.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. This object's own id is not compared
        /// here, so the result depends entirely on the hook.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d["+OID+"]:FindServerObject(" + nServerObjectId+")" ); 
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Point2d["+OID+"].FindServerObject("+nServerObjectId+") found object type: "+ foundObject.GetType().Name ); 
                }
                else
                {
                    Logger.DoLog("Point2d["+OID+"].FindServerObject("+nServerObjectId+") did not find Object" ); 
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The returned bool is logged in
        /// finally, and it is false if the search threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool foundObject = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point2d["+OID+"]:IsReferencedInHierarchy(" + nOid+")" ); 
            }
            try
            {
                foundObject = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Point2d["+OID+"].IsReferencedInHierarchy("+nOid+") returning: " + foundObject ); 
            }
            return foundObject;
        }
        #endregion Public methods

        #region IUndo Members

        /// <summary>
        /// Reads only the first UndoProperty in the operation and writes its value straight into
        /// the matching field. No service call is made and no new rollback entry is recorded.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;
            object val = prop.Value;

            switch (propId)
            {
                case PropertyId.Point2d_X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldX + "] Orig Value = [" + val + "].", "Undo");
                    var tempX = _fieldX;
                    // The stored value is unboxed as double, matching what the setter recorded
                    // through RollbackManager.Set.
                    _fieldX = (double)val;
                    val = tempX;
                    break;
                case PropertyId.Point2d_Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldY + "] Orig Value = [" + val + "].", "Undo");
                    var tempY = _fieldY;
                    _fieldY = (double)val;
                    val = tempY;
                    break;
                default:

					// Property ids other than X and Y are delegated to the custom undo hook.
					val = this.OnCustomUndo(propId, val);

					break;
            }
        }

        #endregion IUndo Members

        
        #region internal Methods

        /// <summary>
        /// Returns this object when the OID matches, otherwise whatever OnInternalFindObject
        /// returns, which may be null.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObject = null;

                foundObject = OnInternalFindObject(nOid);

                return foundObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same self check as InternalFindObject, then it delegates to the deep-search hook
        /// instead.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                // Search in myself
                if (OID == nOid)
                {
                    return this;
                }

                foundObject = 
					OnInternalFindObjectDeep(nOid);

                return foundObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the lookup to OnInternalFindServerObject and returns its result, which may be
        /// null.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                foundObject =
					OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The level is incremented on the local copy before the hook runs. A call with level 2
        /// reaches the hook as 3, and the caller's value is unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This object is appended before the hook adds anything, so it appears in the list ahead
        /// of any sub-objects the hook contributes.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Point2d.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        #region Search functions for all associations

        /// <summary>
        /// Reports true when the OID is this object's own, otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) { try{  
            if (OID == nOid)
            {
                return true;
            }
            
			return OnInternalIsReferencedInHierarchy(nOid);

		} catch (Exception ex) {
				Logger.DoLog("Point2d.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
		} }



        #endregion Search functions for all associations
        #endregion internal Methods


        #endregion Methods
    }
}

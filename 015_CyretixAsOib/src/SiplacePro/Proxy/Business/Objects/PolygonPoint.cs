/*
 * Client-side proxy for one polygon point: it keeps cached X and Y doubles and mirrors them to a
 * server through an IPolygonPoint channel obtained from SessionManager. The public constructors
 * create the point on the server and fill the proxy through LoadData, while the internal
 * constructors build it from data or notifications already received for a parent. Every server
 * call runs the same loop under LockObject: check that the session is alive, call the channel,
 * mark the service alive, and retry on communication or socket errors up to the session's retry
 * limit. The property setters record the old value with RollbackManager, which IUndo.Undo later
 * swaps back, while update notifications write the fields directly. The find, child-collection and
 * hierarchy queries check this point's own OID and then defer to the base class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using Cyretix.As.Oib.Common.Utilities;
   using Cyretix.As.Oib.Common.Proxy.Logging;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using Cyretix.As.Oib.SiplacePro.Contracts.Service;
   using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;    
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Procedures;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using PolygonPointData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint;
   using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
   /// <summary>
   /// Cartesian point definition of a polygon.
   /// </summary>
   [Serializable]
   public sealed class PolygonPoint : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
   {
        /// <summary>
        /// Local copy of the X coordinate. The setter changes it only after the server call
        /// succeeds, while LoadData, update notifications and Undo write it directly without
        /// contacting the server.
        /// </summary>
        private double _fieldX;
        /// <summary>
        /// Local copy of the Y coordinate, kept under the same rules as _fieldX.
        /// </summary>
        private double _fieldY;
        /// <summary>
        /// Method: Creates a new object of type PolygonPoint on server.
        /// <br></br>
        /// <br></br>Parent Element: N/A
        /// <br></br>Used Elements: N/A
        /// <br></br>
        /// <br></br><b>The session instance is not part of this constructor signature, because it uses the default session instance.</b><br></br>If you use more than one SPI adaper and you want to create more than one IPolygon, you might want to consider creating an IPolygon with a particular session instance as in the constructor overload with "ProxyArch.Session session" parameter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolygonPoint(double? dX,double? dY)
        {
            // No session argument is passed here, so SessionInstance is whatever the parameterless
            // base constructor set up, and every SessionInstance use below refers to it.
            using (new Log4NetRuntimeContextScope("PolygonPoint"))
            {
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint(dX,dY)");
                    // Creation runs inside a transaction on the session. Commit is reached only if
                    // the retry loop ends without an exception, so a thrown error leaves the scope
                    // uncommitted when it is disposed.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // Counts attempts. Only the ReliableChannelHelper calls receive it, by
                        // ref, so ending the loop after repeated failures depends on those helpers
                        // advancing it.
                        int nRetryAttemptCnt = 0;
                        // Holds LockObject for the whole retry loop so other threads cannot touch
                        // this proxy during creation. LoadData takes the same lock again, which
                        // works because C# locks are re-entrant on the same thread.
                        lock (LockObject)
                        {
                            // The loop ends on a break after a successful call, on a rethrown
                            // non-communication exception, or when the counter reaches
                            // MaxNumberOfRetryAttempts.
                            while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is marked dead and not initializing, no
                                    // create is sent. ForceCheckAlive probes the service instead,
                                    // and continue rechecks the loop condition with the updated
                                    // counter.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                        continue;
                                    }

                                    // A null argument leaves that property at whatever the data
                                    // object's constructor sets. For example, PolygonPoint(null,
                                    // 2.5) assigns only Y explicitly.
                                    PolygonPointData data = new PolygonPointData();
                                    if (dX != null)
                                        data.X = dX.Value;
                                    if (dY != null)
                                        data.Y = dY.Value;
                                    // The server returns the created object's data, including its
                                    // OID. LoadData copies it into the fields and registers the
                                    // proxy in the session's object cache.
                                    this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                    // A successful round trip marks the session alive, so later
                                    // calls skip the ForceCheckAlive branch.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Communication failures go to the helper together with the
                                    // counter, and the loop tries again instead of propagating the
                                    // error.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged and rethrown unchanged, which
                                    // ends the loop and skips the transaction commit.
                                    Logger.DoLog("PolygonPoint(double? dX,double? dY): Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached only when no exception escaped the loop, which includes the case
                        // where the retry limit ended it.
                        transactionScope.Commit();
                    }
                }
                finally
                {
                }
            }
        }
        /// <summary>
        /// Method: Creates a new object of type PolygonPoint on server.
        /// <br></br>
        /// <br></br>Parent Element: N/A
        /// <br></br>Used Elements: N/A
        /// </summary>
        public PolygonPoint(double? dX,double? dY,Session session)
             : base(session)
        {
            // Same create sequence as the overload without a session. Here SessionInstance is the
            // session passed to the base constructor, so proxies for different adapters can
            // coexist.
            using (new Log4NetRuntimeContextScope("PolygonPoint"))
            {                
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint(dX,dY)");
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryAttemptCnt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                        continue;
                                    }

                                    PolygonPointData data = new PolygonPointData();
                                    if (dX != null)
                                        data.X = dX.Value;
                                    if (dY != null)
                                        data.Y = dY.Value;
                                    // GetChannel resolves the channel for this proxy's own
                                    // session, so the create goes to the adapter given in the
                                    // constructor.
                                    this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PolygonPoint(double? dX,double? dY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
                finally
                {
                }
            }
        }
        #region event handlers

        /// <summary>
        /// Runs after deserialization and re-establishes the session, the static cache registration
        /// and the parent links, in that order.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            // The initializing session is attached first, because the cache registration below
            // reads _session.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            
            // Only resource objects go into the static cache, matching the rule in LoadData. A
            // null session skips registration.
            if (this._session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);                
            }
        
            // Parent links are restored last, once the object has its session and cache entry.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region C'tors

        /// <summary>
        /// Method: Creates a new object of type PolygonPoint on server.
        /// <br></br>
        /// <br></br>Parent Element: N/A
        /// <br></br>Used Elements: N/A
        /// <br></br>
        /// <br></br><b>The session instance is not part of this constructor signature, because it uses the default session instance.</b><br></br>If you use more than one SPI adaper and you want to create more than one IPolygon, you might want to consider creating an IPolygon with a particular session instance as in the constructor overload with "ProxyArch.Session session" parameter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolygonPoint() 
        {

            // Unlike the coordinate constructors, this overload opens no TransactionScope around
            // the create.
            using (new Log4NetRuntimeContextScope("PolygonPoint()"))
            {
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint()");
                    int nRetryAttemptCnt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                    continue;
                                }

                                // Create takes no data, so the coordinates come back from the
                                // server and LoadData copies them into the fields.
                                this.LoadData(this.GetChannel().Create());
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PolygonPoint(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                }
            }
            
        }
        /// <summary>
        /// Method: Creates a new object of type PolygonPoint on server.
        /// <br></br>
        /// <br></br>Parent Element: N/A
        /// <br></br>Used Elements: N/A
        /// </summary>
        public PolygonPoint(Session session) 
             : base(session)
        {
            // Session-specific twin of the parameterless constructor, with the same retry loop and
            // likewise no transaction.
            using (
                new Log4NetRuntimeContextScope(
                    "PolygonPoint(ProxyArch.Session session)"))
            {
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint()");
                    int nRetryAttemptCnt = 0;
                    lock (this.LockObject)
                    {
                        while (nRetryAttemptCnt < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                    continue;
                                }

                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PolygonPoint(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                }
            }
        }

        #endregion

        #region internal C'tors

        /// <summary>
        /// Method: Creates a new object of type PolygonPoint on server.
        /// </summary>
        internal PolygonPoint(PolygonPointData data, IObject parent, Session session)
             : base(session)
        {
            // Builds a proxy from data already fetched for a parent, without any server call. The
            // parent is set before LoadData, and the sub-object cache entry is added last, after
            // the OID is in place.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        internal PolygonPoint(PolygonPointData data, IObject parent, AssociationId aid, Session session)
             : base(session)
        {
            // Same sequence as the previous constructor, except that false is passed as
            // SetParent's second argument and the association id is kept.
            SetParent(parent, false, true);
            LoadData(data);
            // OnUpdatedAssociation reads _aid later and sends it to the server as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        // This constructor is called when the server sends a notification create for sub-object
        internal PolygonPoint(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
             : base(session, notificationCreate)
        {
            // The base constructor receives the notification. Its nested update, if any, is
            // applied field by field through ProcessUpdateNotification.
            SetParent(parent, false, true);
            // The object type is set explicitly here because no LoadData call runs in this
            // constructor.
            UpdateObjectType(ObjectType.PolygonPoint);
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // The proxy is marked loaded even when the notification carried no update, in which
            // case X and Y stay at 0.0.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal PolygonPoint(IObject parent, AssociationId aid, Session session)
             : base(session)
        {
            // Creates an empty proxy for an association and marks it loaded. X and Y stay 0.0
            // until an update notification or Reload fills them.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PolygonPoint);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion C'tors

        #region Internal methods.
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            // The as cast turns a null argument, or data of any other type, into a silent no-op
            // rather than an error.
            PolygonPointData castedData = data as PolygonPointData;
            if (castedData != null)
                LoadData(castedData);
        }
        /// <summary>
        /// Central entry point for server data, used by the public constructors, Reload and the
        /// data-based internal constructors.
        /// </summary>
        internal void LoadData(PolygonPointData data)
        {
            lock (LockObject)
            {
                // A resource object loads only once. Later calls, including those from Reload,
                // return without touching its fields.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading PolygonPoint with OID: {0}", data.OID_Long);
                // Cleared while loading, so the flag is false whenever the fields are partly
                // updated. It is set true again only at the end.
                IsLoaded = false;
                // A negative OID that the session has remapped is replaced by the mapped value,
                // and the data object itself is changed. For example, data with OID -7 and
                // MapOids[-7] = 1042 is stored as 1042.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID is set before caching, because both cache calls below key on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldX = data.X;
                _fieldY = data.Y;

                // Resource objects also go into the static cache, which is the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ObjectType.PolygonPoint);
                // Runs after the fields and caches are updated, so the hook sees the completed
                // state.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }            
        }

        /// <summary>
        /// Fetches current data by this object's OID, parent id and server object id, then reloads
        /// it through LoadData, using the same retry loop as creation and no transaction.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint.Reload()");
                    int nRetryAttemptCnt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                    continue;
                                }

                                PolygonPointData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // LoadData returns early for a loaded resource object, so Reload
                                // leaves such an object's fields unchanged.
                                LoadData(data);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PolygonPoint.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                }
            }
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Property: X coordinate (length). Default: 0.0.<br/>
        /// For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        public double X
        {
            get
            {
                return _fieldX;
            }
            // Writes through to the server first. Only after that succeeds is the old value
            // recorded for rollback and the cached field replaced.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double X"))
                {
                    try
                    {
                        // Uses double.Equals, so assigning the current value makes no server call,
                        // adds no rollback entry and opens no transaction. This includes NaN over
                        // NaN and -0.0 over 0.0, both of which count as equal.
                        if (_fieldX.Equals(value))
                            return;
                        using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                        {
                            int nRetryAttemptCnt = 0;
                            lock (LockObject)
                            {
                                while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                            continue;
                                        }

                                        // If this call throws, neither the rollback record nor
                                        // _fieldX changes, so the proxy still holds the last value
                                        // the server accepted.
                                        GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Records the old value while _fieldX still holds it.
                                        // Moving this after the assignment would record the new
                                        // value, and undo would then change nothing.
                                        RollbackManager.Set(_fieldX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolygonPoint_X, this);
                                        _fieldX = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("PolygonPoint:double X: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                            // Commits only after the loop ends without an exception.
                            transactionScope.Commit();
                        }
                    }
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Property: Y coordinate (width). Default: 0.0.<br/>
        /// For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        public double Y
        {
            get
            {
                return _fieldY;
            }
            // Same write-through sequence as the X setter, using the Y channel call and the
            // PolygonPoint_Y rollback id.
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Y"))
                {
                    try
                    {
                        if (_fieldY.Equals(value))
                            return;
                        using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                        {
                            int nRetryAttemptCnt = 0;
                            lock (LockObject)
                            {
                                while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                            continue;
                                        }

                                        GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // Must come before the assignment so that RollbackManager
                                        // receives the previous Y.
                                        RollbackManager.Set(_fieldY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolygonPoint_Y, this);
                                        _fieldY = value;
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch (System.ServiceModel.CommunicationException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException ex)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.DoLog("PolygonPoint:double Y: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                            transactionScope.Commit();
                        }
                    }
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Called after a property which is used as an association has been updated. For more details read 
        /// documentation for AssociationAttribute.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that the association identified by _aid changed, using the usual
            // retry loop and no transaction.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DoLog("Starting PolygonPoint.OnUpdatedAssociation()");
                    int nRetryAttemptCnt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttemptCnt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttemptCnt);
                                    continue;
                                }

                                // _aid is sent as an int. Only the constructors that take an
                                // AssociationId set it.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttemptCnt, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("PolygonPoint.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                }
            }
        }
        #endregion
       
        #region Private Members
        /// <summary>
        /// The proxy stores no channel. Each call asks SessionManager for the IPolygonPoint channel
        /// of this object's session, so a proxy always talks through its own session.
        /// </summary>
        private IPolygonPoint GetChannel()
        {
            return SessionManager.GetChannel<IPolygonPoint>(
                "IPolygonPoint", SessionInstance);
        }
        #endregion

        #region IProxy Members

        /// <summary>
        /// Exposes the same channel as GetChannel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion // IProxy Members,
        #region Notification Creation Methods
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // The create notification is handled entirely by the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
             // Whether a deleted sub-object is handled is decided by the custom hook, and its
             // result is returned unchanged.
             return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Notification Update Methods
        /// <summary>
        /// Update the object properties with the given Notification updates
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet carries one property change, and packets are applied in the order given.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;

                // Only PolygonPoint_X and PolygonPoint_Y are handled here. Any other id goes to
                // OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                case PropertyId.PolygonPoint_X: // double

                    // The field is passed by ref together with the packet version, so
                    // SetVersionAndUpdate can write _fieldX directly, bypassing the setter and
                    // RollbackManager. NewValue must be a boxed double, or the cast throws.
                    this.SetVersionAndUpdate(PropertyId.PolygonPoint_X, version, ref _fieldX, (double)packet.NewValue);
                    break;
                case PropertyId.PolygonPoint_Y: // double

                    // Same handling as X, applied to _fieldY.
                    this.SetVersionAndUpdate(PropertyId.PolygonPoint_Y, version, ref _fieldY, (double)packet.NewValue);
                    break;
                default:
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }
        #endregion

        #region Find-Methods
        /// <summary>
        /// Tries to find a object which has the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int id widens to long without loss and goes to the long overload. Every int
            // overload below does the same.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Tries to find a object which has the given OID.
        /// </summary>
        public override IObject FindObject(long nOid) 
        {
            // Stays null if the search throws, so the finally block then logs a miss before the
            // exception propagates.
            IObject foundObject = null;            

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PolygonPoint[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // All matching logic lives in InternalFindObject, and this wrapper only adds
                // logging.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("PolygonPoint[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("PolygonPoint[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return foundObject;
        }
        /// <summary>
        /// Tries to find current object or an child object which has the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Tries to find current object or an child object which has the given OID.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep inside a
            // named log scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject foundObject = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PolygonPoint[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PolygonPoint.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (foundObject != null)
                        Logger.DoLog("PolygonPoint[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("PolygonPoint[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }

                return foundObject;
            }
        }
        #endregion

        #region GetChildObjects
        // Internal method which filles child nodes into given dictionary
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before the try, so the finally block, which reads
                // dictServerObjects.Count, never runs on a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PolygonPoint[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    // The level passed here is raised by one inside InternalGetChildServerObjects
                    // before the hook adds anything.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PolygonPoint.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PolygonPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front because InternalGetChildSubObjects adds to the list
            // without checking.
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
                Logger.DoLog("PolygonPoint.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // GetChildObjects

        #region FindServerObject
        /// <summary>
        /// Tries to find a server object which has the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Tries to find a server object which has the given OID.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) 
        {
            // Same logging wrapper as FindObject, delegating to InternalFindServerObject.
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting PolygonPoint[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("PolygonPoint[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("PolygonPoint[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return foundObject;
        }
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Checks whether an object with the given OID is found in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        // Internal method which checks whether an object with the given OID is found in the hierarchy
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Returns false when nothing matches. The finally block logs the result even when
                // the check throws, and in that case it logs false.
                bool bFound = false;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting PolygonPoint[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    bFound = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PolygonPoint.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PolygonPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
                }
                return bFound;
            }
        }
        #endregion

        #region Undo
        // Internal method to undo a value
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, for both the property id and the
            // value to restore. Any other entries are ignored.
            UndoProperty property = operation[0];
            PropertyId modifiedPropertyId = property.Id;
            Object origVal = property.Value;
            // For a known id, the stored value is swapped back into the field without any server
            // call or new rollback record.
            switch (modifiedPropertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolygonPoint_X:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + modifiedPropertyId.ToString() + "] Value ] [" + _fieldX.ToString() + "] Orig Value = [" + (origVal == null? null : origVal.ToString()) + "].", "Undo");
                    // For example, if X was 1.0 and the setter changed it to 2.5, the recorded 1.0
                    // is written back to _fieldX and origVal then holds 2.5.
                    object preValptPolygonPoint_X = _fieldX;
                    // The unboxing cast needs origVal to be a boxed double. A null or a value of
                    // another type throws.
                    _fieldX = (double)origVal;
                    origVal = preValptPolygonPoint_X;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PolygonPoint_Y:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + modifiedPropertyId.ToString() + "] Value ] [" + _fieldY.ToString() + "] Orig Value = [" + (origVal == null? null : origVal.ToString()) + "].", "Undo");
                    object preValptPolygonPoint_Y = _fieldY;
                    _fieldY = (double)origVal;
                    origVal = preValptPolygonPoint_Y;
                    break;
                default:
                    // Other property ids are passed to OnCustomUndo together with the stored
                    // value.
                    origVal = OnCustomUndo((PropertyId)modifiedPropertyId, origVal);
                    break;
            }
        }
        #endregion

        #region Internal FindObject Methods
        /// <summary>
        /// Internal method to find an object which has the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Internal method to find an object which has the given OID.
        /// </summary>
        public override IObject InternalFindObject(long nOid) 
        {
            try
            {
                // A match on this point's own OID returns the point without consulting the hook.
                if (OID_Long == nOid)
                    return this;

                // Otherwise the search is left entirely to OnInternalFindObject.
                return OnInternalFindObject(nOid); 
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Internal method to find an object which has the given OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Internal method to find an object which has the given OID.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) 
        {
            try
            {
                // A deep search also returns this point on an OID match before the deep hook runs.
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid); 
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // Internal FindObject Methods

        #region Internal GetChildMethods
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Internal method to find a server object which has the given OID.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this does not compare against any of the point's own
                // ids. The result comes only from the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // Internal method which filles child nodes into given dictionary
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only what the
                // hook sees. A call with level 2 passes 3, and the caller's variable stays 2.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The point adds itself before the hook runs, so it comes before anything the hook
                // appends. Calling this twice on the same list adds it twice.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion // Internal GetChildMethods

        #region Internal IsReferencedInHierarchy
        /// <summary>
        /// Internal method which checks whether an object with the given OID is found in the hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Internal method which checks whether an object with the given OID is found in the hierarchy
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The point's own OID counts as referenced. Otherwise the hook decides.
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PolygonPoint.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    } // end of public class
} // end of namespace

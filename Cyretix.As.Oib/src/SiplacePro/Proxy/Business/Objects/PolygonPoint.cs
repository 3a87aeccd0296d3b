using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// PolygonPoint
    /// </summary>
    [System.Serializable]
    public sealed class PolygonPoint : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region private field memebers
        /// <summary>
        /// Both coordinates are cached locally and only ever change after the service has accepted
        /// the new value, through a load, an update notification or an undo. Readers of X and Y
        /// never contact the service.
        /// </summary>
        private double _fieldX;
        private double _fieldY;
        #endregion

        #region constructors and destructors
        /// <summary>
		/// Initializes a new instance of the PolygonPoint class. Use this constructor only if you are connecting to one SPI adapter.
		/// Please use the constructor with the Session argument if you are connecting to more than one adapter.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolygonPoint(double? dX, double? dY)
        {
            // This constructor uses the parameterless base, so SessionInstance is whatever the
            // base supplies when no session is given. The session overload below is otherwise
            // identical.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint(dX,dY)");
            }
            // The create runs inside a transaction scope, and Commit is only reached once the
            // retry loop has finished. An exception rethrown from the loop leaves the scope
            // through Dispose without Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The retry counter is shared between the alive check and the error handlers. Both
                // receive it by ref, so the loop is bounded by MaxNumberOfRetryAttempts however
                // the attempts fail.
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    // If the counter reaches the maximum without a successful call, the loop
                    // simply exits. No exception is thrown from here in that case.
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                // The service is marked dead and this is not an initialization, so
                                // no call is attempted. ForceCheckAlive is left to advance the
                                // counter, and continue goes back to the loop bound check.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            Contracts.Data.Business.Objects.PolygonPoint initialData =
                                new Contracts.Data.Business.Objects.PolygonPoint();
							// A null coordinate is left at the contract's own default instead of
							// being sent as a value. For example, (5.0, null) sends X = 5.0 and Y
							// untouched.
							if ( dX != null )
							{
								initialData.X = dX.Value;
							}
							if ( dY != null )
							{
								initialData.Y = dY.Value;
							}

                            // The service returns the created data, and LoadData takes its OID and
                            // coordinates from that reply, not from the values passed in.
                            LoadData(this.GetChannel().CreateWithInitialData(initialData));
                            // Alive is restored only after a call has succeeded, so later
                            // operations skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures are handed to the helper, which
                            // receives the counter by ref. The loop then retries while the bound
                            // allows.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception E)
                        {
                            // Any other exception is logged and rethrown at once, without
                            // retrying.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint(double? dX,double? dY): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
		/// Initializes a new instance of the PolygonPoint class.
		/// </summary>
        public PolygonPoint(double? dX, double? dY, ProxyArch.Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint(dX,dY)");
            }
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                continue;
                            }

                            Contracts.Data.Business.Objects.PolygonPoint initialData =
                                new Contracts.Data.Business.Objects.PolygonPoint();
							if ( dX != null )
							{
								initialData.X = dX.Value;
							}
							if ( dY != null )
							{
								initialData.Y = dY.Value;
							}

                            LoadData(this.GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                        }
                        catch (Exception E)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint(double? dX,double? dY, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                            throw;
                        }
                    }
                }

                scope.Commit();
            }
        }

        /// <summary>
		/// Override the default deserialization so that objects will be deserialized in a cache safe manner.
		/// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be set before the cache is touched, because _session is read on
            // the very next line.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered in the static cache after deserialization.
                // Other points are not put in any cache here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
		/// Initializes a new instance of the PolygonPoint class. Use this constructor only if you are connecting to one SPI adapter.
		/// Please use the constructor with the Session argument if you are connecting to more than one adapter.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PolygonPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PolygonPoint()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint()");
            }
            // Unlike the coordinate constructors, this create runs without a transaction scope.
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        // The service chooses the initial coordinates, and LoadData copies them
                        // from the reply.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                        throw;
                    }
                }
            }
        }

        /// <summary>
		/// Initializes a new instance of the PolygonPoint class.
		/// </summary>
        public PolygonPoint(ProxyArch.Session session) : base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint()");
            }
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This builds a proxy from data already fetched, so the service is not called. The parent
        /// is set before loading, and the object is added to the parent's sub-object cache only
        /// after its OID is known.
        /// </summary>
        internal PolygonPoint(Contracts.Data.Business.Objects.PolygonPoint data, IObject parent, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This matches the constructor above but also records the association id. _aid is assigned
        /// after LoadData, so it is not available while the data is loading.
        /// </summary>
        internal PolygonPoint(Contracts.Data.Business.Objects.PolygonPoint data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This builds the proxy from a create notification. Coordinates are only filled when the
        /// notification carries an update part; otherwise they keep their default of 0.0.
        /// </summary>
        internal PolygonPoint(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PolygonPoint);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The object is flagged loaded even when no update part arrived, so a later LoadData
            // on a resource object returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This creates a loaded but empty placeholder for an association. OID and coordinates come
        /// only from later loads or notifications.
        /// </summary>
        internal PolygonPoint(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PolygonPoint);

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region OnLoadData methods
        /// <summary>
        /// Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.PolygonPoint internalData = data as Contracts.Data.Business.Objects.PolygonPoint;
            if (internalData != null)
            {
                LoadData(internalData);
            }
        }

        /// <summary>
        /// Every step runs under the object's lock, so readers on other threads never see a
        /// half-loaded OID and coordinate pair.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PolygonPoint data)
        {
            lock (LockObject)
            {
                //Never load the data of a resource object if we have already loaded it
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PolygonPoint with OID: {0}", data.OID_Long);

                // IsLoaded stays false from here until the very end. If any step below throws, the
                // object is left flagged as not loaded.
                IsLoaded = false; //flag still loading

                //during initial create we return negative oids
                //this should be mapped to the actual OID
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The replacement is written back into the data object itself, so
                    // base.LoadData and the caches all see the real OID. For example, a temporary
                    // -3 mapped to 1200 is stored as 1200. A negative OID with no mapping is kept
                    // as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before the cache calls below, because they are keyed by
                // OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                // The object is registered as newly created before its coordinates are copied. The
                // cache entry therefore exists before the fields are filled.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldX = data.X;
                _fieldY = data.Y;

                //add this to our resource cache as necessary
                if (IsResourceObject == true)
                {
                    // Resource objects are also kept in the static cache, so deserialization and
                    // later lookups return this same instance.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.PolygonPoint);

                // The completion hook runs before IsLoaded becomes true, so any handler there
                // still sees the object as loading.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        #endregion

        #region methods (if any)
        /// <summary>
		/// public void Reload()
		/// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint.Reload()");
            }
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        // The reload is addressed by OID, parent id and server object id together.
                        // The reply replaces both coordinates through LoadData, but resource
                        // objects that are already loaded are left unchanged by that guard.
                        Contracts.Data.Business.Objects.PolygonPoint data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData((Contracts.Data.Business.Objects.PolygonPoint)data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region public field properties
        /// <summary>
        /// X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [Documentation("X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double X
        {
            get
            {
                return _fieldX;
            }
            set
            {
                // Setting the current value makes no service call and records no rollback entry.
                // Double.Equals treats NaN as equal to NaN, so assigning NaN twice also does
                // nothing.
                if (_fieldX.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                // The order matters. The service is updated first, then the old
                                // value is recorded for rollback, and only then is the field
                                // changed. If the service call fails, neither the field nor the
                                // rollback log is touched.
                                GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The value passed to RollbackManager is the one before the
                                // change, and IUndo.Undo later writes it back into _fieldX.
                                RollbackManager.Set(_fieldX, PropertyId.PolygonPoint_X, this);
                                _fieldX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint:double X: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }

                    // Commit is reached after the retry loop ends, so it also runs when the
                    // retries are exhausted and the value was never sent.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        [Model(true)]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Y
        {
            get
            {
                return _fieldY;
            }
            set
            {
                if (_fieldY.Equals(value))
                {
                    return;
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    continue;
                                }

                                // The same order as for X applies: service first, then the
                                // rollback record of the old value, then the local field.
                                GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                RollbackManager.Set(_fieldY, PropertyId.PolygonPoint_Y, this);
                                _fieldY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint:double Y: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }
        #endregion

        #region Service Calling helper methods

        /// <summary>
        /// OnUpdatedAssociation().
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint.OnUpdatedAssociation()");
            }
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //if the service endpoint is not alive, spin and wait for it to get alive (only if not initializing)
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            continue;
                        }

                        //since we are already calling this through the network, no need to call the base
                        //as it would call OnUpdatesAssociation() as well!
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The channel is looked up by contract name and session on every call. A session switch is
        /// therefore picked up without caching anything in this object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPolygonPoint GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPolygonPoint>("IPolygonPoint", SessionInstance);
        }

        #endregion

        #region Notification helpers
        /// <summary>
        /// This returns the raw service channel rather than the proxy object itself.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            ObjectType type = (ObjectType)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes a delete notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of the object to be deleted (if it is a child of this object)</param>
        /// <returns>true if this object contains the object to be deleted;  false otherwise</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A point has no own children, so handling is left entirely to the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, and SetVersionAndUpdate receives it
                // together with the property id. Packets are applied in list order.
                int nPacketVersion = packet.Version;

                switch (((PropertyId)packet.PropertyId_Int))
                {
                    case PropertyId.PolygonPoint_X:
                        {
                            // packet.NewValue is unboxed to double, so a boxed value of any other
                            // type throws an InvalidCastException here.
                            SetVersionAndUpdate(PropertyId.PolygonPoint_X, nPacketVersion, ref _fieldX, (double)packet.NewValue);
                            break;
                        }
                    case PropertyId.PolygonPoint_Y:
                        {
                            SetVersionAndUpdate(PropertyId.PolygonPoint_Y, nPacketVersion, ref _fieldY, (double)packet.NewValue);
                            break;
                        }
                    default:
                        // Property ids other than X and Y are passed on to the custom hook.
                        // Nothing is dropped silently at this level.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        #region Traversal support methods.
        /// <summary>
        /// Recursively traverses the objects in the hierarchy to find the correct object.
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The ID of the object to find.</param>
        /// <returns>Returns the IObject if the object could be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
		{
            // Widening from int to long is lossless, so both overloads find the same objects.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Recursively traverses the objects in the hierarchy to find the correct object.
        /// </summary>
        /// <param name="nOid">The ID of the object to find.</param>
        /// <returns>Returns the IObject if the object could be found.</returns>
        public override IObject FindObject(long nOid)
		{
			IObject retVal = null;
			
			// Only the start message depends on debug logging. The result messages in the finally
			// block are always logged.
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint[{1}]:FindObject({0})", nOid,  OID_Long);
			}
			try
			{
				retVal = this.InternalFindObject(nOid);
				return retVal;
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws. retVal is still null
				// then, so "did not find" is logged after the error entry.
				if(retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name,  OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{1}].FindObject({0}) did not find Object", nOid,  OID_Long);
				}
			}
		}

        /// <summary>
        /// Recursively traverses the objects in the hierarchy to find the correct object deep.
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The ID of the object to find deep.</param>
        /// <returns>Returns the IObject if the object could be found deep.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Recursively traverses the objects in the hierarchy to find the correct object deep.
        /// </summary>
        /// <param name="nOid">The ID of the object to find deep.</param>
        /// <returns>Returns the IObject if the object could be found deep.</returns>
        public override IObject FindObjectDeep(long nOid)
		{
			IObject retVal = null;
			
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint[{1}]:FindObjectDeep({0})", nOid,  OID_Long);
			}
			try
			{
				retVal = this.InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
			finally
			{
				if(retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name,  OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{1}].FindObjectDeep({0}) did not find Object", nOid,  OID_Long);
				}
			}
		}

        /// <summary>
        /// This returns all child ServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before any logging, because the finally block reads
			// dictServerObjects.Count.
			if(dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,  OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
			finally
			{
				// The count is that of the whole dictionary, including entries the caller had
				// already put in before this call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel,  OID_Long, dictServerObjects.Count);
			}
		}
		
		/// <summary>
        /// This returns all child objects when a session is serializaed.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected here, before InternalGetChildSubObjects tries to add to it.
			if(childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
		
		/// <summary>
        /// This finds a server object in the hierarchy initialized from this object.
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nIndex">The OID of the object to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
		{
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This finds a server object in the hierarchy initialized from this object.
        /// </summary>
        /// <param name="nIndex">The OID of the object to find.</param>
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;
			
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint[{1}]:FindServerObject({0})", nServerObjectId,  OID_Long);
			}
			try
			{
				retVal = this.InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
			finally
			{
				if(retVal != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name,  OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{1}].FindServerObject({0}) did not find Object", nServerObjectId,  OID_Long);
				}
			}
		}
		
		/// <summary>
        /// This checks if an object OID is referenced in the local subtree.
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the resource object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
		{
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This checks if an object OID is referenced in the local subtree.
        /// </summary>
        /// <param name="nOid">The OID of the resource object.</param>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;
			
			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PolygonPoint[{1}]:IsReferencedInHierarchy({0})", nOid,  OID_Long);
			}
			try
			{
				// retVal keeps false when this throws, so the finally block logs "returning:
				// False" after the error entry.
				retVal = this.InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal,  OID_Long);
			}
		}

        /// <summary>
        /// Undoes the last performed operation on this object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read, so an operation is expected to
            // hold exactly one entry. An empty operation fails at this indexer.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;

            switch (id)
            {
                case PropertyId.PolygonPoint_X:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                	object tempX;
                	tempX = _fieldX;
                	// The stored value is unboxed to double, so a null or non-double value throws
                	// here, after the log line has been written.
                	_fieldX = (double)value;
                	value = tempX;
                    break;
                }
                case PropertyId.PolygonPoint_Y:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                	object tempY;
                	tempY = _fieldY;
                	_fieldY = (double)value;
                	value = tempY;
                    break;
                }
                default: 
                    // Properties this class does not know are passed to the custom hook with the
                    // stored value.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        #endregion

        #region Internal Traversal methods
        /// <summary>
        /// [Recursively traverses the objects in the hierarchy to find the correct object.]
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The ID of the object to find.</param>
        /// <returns>Returns the IObject if the object could be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// [Recursively traverses the objects in the hierarchy to find the correct object.]
        /// </summary>
        /// <param name="nOid">The ID of the object to find.</param>
        /// <returns>Returns the IObject if the object could be found.</returns>
        public override IObject InternalFindObject(long nOid)
		{
			try
			{ 
				// A match on the object's own OID ends the search before the hook is called. OIDs
				// are compared as long values.
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObject(nOid);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}

        /// <summary>
        /// [Recursively traverses the objects in the hierarchy to find the correct object deep.]
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The ID of the object to find deep.</param>
        /// <returns>Returns the IObject if the object could be found deep.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// [Recursively traverses the objects in the hierarchy to find the correct object deep.]
        /// </summary>
        /// <param name="nOid">The ID of the object to find deep.</param>
        /// <returns>Returns the IObject if the object could be found deep.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{ 
				if (OID_Long == nOid)
				{
					return this;
				}
				
				return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
		
		/// <summary>
        /// [This finds a Server Object in the hierarchy of ServerObjects initialized from this object.]
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
		{
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// [This finds a Server Object in the hierarchy of ServerObjects initialized from this object.]
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{ 			
				// A point is never itself a server object, so the search always goes to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
		
		/// <summary>
        /// [This returns all child server objects.]
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented on the local copy, so the caller's value does not
				// change. A call with level 0 hands level 1 to the children.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
		
		/// <summary>
        /// [This returns all child objects when a session is serializaed.]
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// The object is added before its children, so the list is in parent-first order.
				// Calling this twice adds the object twice.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
		
		/// <summary>
        /// [This checks if an object OID is referenced in the local subtree.]
        /// This method is deprecated. Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the resource object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// [This checks if an object OID is referenced in the local subtree.]
        /// </summary>
        /// <param name="nOid">The OID of the resource object.</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The object counts as referenced in its own hierarchy when the OID is its own.
				if(OID_Long == nOid)
				{
					return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception E)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PolygonPoint.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, E);
				throw;
			}
		}
        #endregion
    }
}

/*
 * Client-side proxy for a three-coordinate point that lives in a remote service. It keeps local
 * copies of X, Y and Z, and reaches the service through a channel fetched per call from the
 * session manager. Every remote operation follows the same pattern. Under LockObject, it loops
 * until the session's retry limit. While the session is neither alive nor initializing, it forces
 * a liveness check. Otherwise it makes the channel call, marks the session alive and breaks.
 * Communication and socket errors go to a shared handler with the counter; other errors are logged
 * and rethrown. Writes run inside a session TransactionScope and record old values for IUndo, and
 * server notifications update the cached fields directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using Directives

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    /// <summary>
    /// Sealed class which implements a Point3d.
    /// Auto generated
    /// </summary>
    [Serializable]
    public sealed class Point3d : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields
        /// <summary>
        /// Cached X coordinate. It is written by LoadData, by the X setter after the server accepts
        /// the value, by SetXYZ's follow-up step, by update notifications and by Undo; the X getter
        /// returns it without any server call.
        /// </summary>
        private double _fieldX;
        /// <summary>
        /// Cached Y coordinate, kept in step with the server by the same paths as the X field:
        /// LoadData, the Y setter, SetXYZ, update notifications and Undo.
        /// </summary>
        private double _fieldY;
        /// <summary>
        /// Cached Z coordinate, kept in step with the server by the same paths as the X field:
        /// LoadData, the Z setter, SetXYZ, update notifications and Undo.
        /// </summary>
        private double _fieldZ;
        #endregion // Private Fields
        #region Public Constructors
        /// <summary>
        /// Constructor Point3d Class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI " +
            "adapter. Please use Point3d(ProxyArch.Session session) if you " +
            "are connecting to more than one adapter.", false)]
        public Point3d(Nullable<double> dX, Nullable<double> dY, Nullable<double> dZ)
        {
            // The context scope tags every log entry written during construction with this label
            // and is disposed when the constructor leaves, even on an exception.
            using (new Log4NetRuntimeContextScope("Point3d"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d(dX,dY,dZ)");
                }
                // The transaction is committed only when the retry loop exits normally; an
                // exception rethrown from inside the loop leaves this block through disposal
                // without Commit being reached.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // This constructor never increments the counter itself; ForceCheckAlive and
                    // HandleCommunicationError receive it by ref and are the only steps that
                    // advance it toward MaxNumberOfRetryAttempts.
                    int nRetryLoopCtr = 0;
                    // Holding LockObject for the whole loop keeps other calls on this object from
                    // interleaving with creation and the field load that follows it.
                    lock (LockObject)
                    {
                        // Each pass either probes the connection or attempts the create; the loop
                        // stops on a successful create, on a rethrown non-communication exception,
                        // or when the helpers have pushed the counter to the session's limit.
                        while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The create call is skipped while the session is marked dead and
                                // not initializing; during initialization the call is attempted
                                // even if the service has not yet been marked alive.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Probes the service instead of creating; the helper gets the
                                    // counter by ref, so repeated failed probes consume the retry
                                    // budget.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                                }
                                else
                                {
                                    // A fresh contract object carries the initial values to the
                                    // server. A coordinate passed as null is not assigned, so that
                                    // member keeps whatever the contract type initializes it to.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d point3dInstanceContractData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d();
                                    if (dX != null) point3dInstanceContractData.X = dX.Value;
                                    if (dY != null) point3dInstanceContractData.Y = dY.Value;
                                    if (dZ != null) point3dInstanceContractData.Z = dZ.Value;
                                    // The server creates the point and returns its data; LoadData
                                    // then assigns the OID, fills the three cached fields and
                                    // registers the object in the session cache.
                                    LoadData(GetChannel().CreateWithInitialData(point3dInstanceContractData));
                                    // Marking the session alive after a successful call lets later
                                    // operations on any object of this session skip the liveness
                                    // probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Network failures are not thrown to the caller here; the handler
                                // decides how the counter advances and the loop tries again.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Any other exception type is not retried: it is logged with the
                                // constructor signature and rethrown unchanged, ending the loop
                                // and skipping the commit.
                                Logger.DoLog("Point3d(double? dX,double? dY,double? dZ): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock is released, once the loop has finished.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor Point3d Class with Session as parameter.
        /// </summary>
        public Point3d(Nullable<double> dX, Nullable<double> dY, Nullable<double> dZ, Session session)
            : base(session)
        {
            // Runs the same create sequence as the session-less overload, but the base constructor
            // binds the object to the given session, so SessionInstance and the channel lookup
            // refer to that session.
            using (new Log4NetRuntimeContextScope("Point3d"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d(dX,dY,dZ)");
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    // The counter starts at zero for each construction, so every new object gets
                    // the full retry budget of its own session.
                    int nRetryLoopCtr = 0;
                    lock (LockObject)
                    {
                        while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The same liveness gate as elsewhere: a dead, non-initializing
                                // session is probed, and any other state goes straight to the
                                // create call.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                                }
                                else
                                {
                                    // Null arguments are left unassigned on the contract object,
                                    // exactly as in the overload without a session.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d point3dInstanceContractData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d();
                                    if (dX != null) point3dInstanceContractData.X = dX.Value;
                                    if (dY != null) point3dInstanceContractData.Y = dY.Value;
                                    if (dZ != null) point3dInstanceContractData.Z = dZ.Value;
                                    // Creation and loading happen in one step: the returned
                                    // contract data is passed straight into LoadData before the
                                    // session is marked alive.
                                    LoadData(GetChannel().CreateWithInitialData(point3dInstanceContractData));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication errors are routed to the shared handler together
                                // with the explicit session, so recovery acts on that session's
                                // state.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // The log text names the session overload so failures from the two
                                // value constructors can be told apart.
                                Logger.DoLog("Point3d(double? dX,double? dY,double? dZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits the session transaction once the create loop has ended without an
                    // exception.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Called only from SetXYZ after its server call and commit. It writes all three fields
        /// directly, without per-property rollback entries, and instead asks the session to reload
        /// this whole object if the transaction is rolled back.
        /// </summary>
        private void OnSetXYZBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // The fields take the values that were sent to the server, so the local copy matches
            // the server without a round trip to read them back.
            _fieldX = dX;
            _fieldY = dY;
            _fieldZ = dZ;

            // Reload current object on rollback
            SessionInstance.RequiresReloadOnRollback(this);
        }

        #endregion Public Constructors
        #region Interfaces
        #region IDeserializationCallback Interface
        /// <summary>
        /// After deserialization the object has no live session. It is rebound to the session the
        /// framework has set up for deserialization; resource objects go back into that session's
        /// static cache under their OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache re-registration and parent restoration
            // below both go through it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Re-add object to cache if required
            if (_session != null)
            {
                // Only resource objects live in the static cache, so ordinary points are not
                // re-registered here.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }
            // Parent links are restored after the cache step, once the session and OID are in
            // place.
            SetParentsAfterDeserialization();
        }
        #endregion IDeserialization Interface
        #endregion Interfaces

        #region Constructors
        /// <summary>
        /// Default constructor, no parameters. ( For asynchronous events.)
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Point3d(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public Point3d()
        {
            // Default constructor: asks the server to create a point with no initial values,
            // through the same retry loop but without a transaction scope, and loads whatever data
            // the server returns.
            using (new Log4NetRuntimeContextScope("Point3d()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d()");
                }
                // The retry counter is local to this construction and is advanced only by the
                // helpers through their ref parameter.
                int nRetryLoopCtr = 0;
                lock (LockObject)
                {
                    while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is down and not initializing, the loop only
                            // probes; the create call waits until the session is alive or
                            // initializing.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                            }
                            else
                            {
                                // Create takes no arguments, so the coordinates come entirely from
                                // the server's returned data.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication failures count against the retry budget through the
                            // handler instead of reaching the caller.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Non-communication errors are logged with this constructor's name and
                            // rethrown without retry.
                            Logger.DoLog("Point3d(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Constructor specifying a session instance.
        /// </summary>
        /// <param name="session">A session instance</param>
        public Point3d(Session session)
            : base(session)
        {
            // Same empty create as the parameterless constructor, bound to an explicit session
            // through the base constructor, so the channel and retry limit come from that session.
            using (new Log4NetRuntimeContextScope("Point3d(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d()");
                }
                // Counter for this construction, advanced only by the helpers.
                int nRetryLoopCtr = 0;
                lock (LockObject)
                {
                    while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Probe-or-create gate, evaluated against the session passed in.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                            }
                            else
                            {
                                // The server supplies the initial data, which LoadData copies into
                                // the cached fields and uses to register the object.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication failure: the handler adjusts the counter and session
                            // state, then the loop runs again.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Any other exception is logged and rethrown, leaving the object
                            // unloaded.
                            Logger.DoLog("Point3d(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                        }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from contract data that has already been received, with no server call.
        /// The parent is set first, then the data is loaded, then the object is added to the
        /// parent's sub-object cache.
        /// </summary>
        internal Point3d(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d data, IObject parent, Session session)
            : base(session)
        {
            // The second SetParent argument is true here, while the other internal constructors
            // pass false.
            SetParent(parent,true,true);

            // Loading before the cache registration means the object already has its OID when
            // AddToServerObjectSubObjectCache runs.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Like the data-and-parent constructor, but it also stores the association id, which
        /// OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal Point3d(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent,false,true);
            LoadData(data);
            // The association id is set after LoadData, so the loading step cannot overwrite it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);


        }
        /// <summary>
        /// Builds the proxy from a server create notification. The base constructor receives the
        /// notification, and any update bundled with it is applied field by field instead of
        /// loading a full data object.
        /// </summary>
        internal Point3d(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent,false,true);
            // The object type is set explicitly because no LoadData call runs on this path to set
            // it.
            UpdateObjectType(ObjectType.Point3d);
            // A create notification may arrive without an update; in that case the cached
            // coordinates keep their default of zero.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though no full data object was read, so the notification's values
            // are treated as the current state.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty point attached to a parent under an association id. No server call and
        /// no data load happen, so X, Y and Z stay at zero until a notification or reload changes
        /// them.
        /// </summary>
        internal Point3d(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent,false,true);
            UpdateObjectType(ObjectType.Point3d);
            _aid = aid;
            // Marked loaded right away, so this object is treated as complete even though its
            // fields were never read from the server.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used with base-typed contract data. Data of any other contract type fails
        /// the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d thedata = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d;
            if (thedata != null)
            {
                LoadData(thedata);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy under the object lock. The order matters: resolve
        /// the OID, set it, let the base class load its part, register in the session cache by that
        /// OID, then copy the coordinates and finish resource and type bookkeeping.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload and
                // later loads leave its fields as they are.
                if ((IsLoaded) && (IsResourceObject))
                {
                    // Returning here skips logging, the OID work and the cache registration.
                    return;
                }

                // Update Log
                Logger.DoLog("Loading Point3d with OID: {0}", data.OID_Long);

                // Update Loaded
                IsLoaded = false;

                // Check if that the Oids match what the server has returned
                if ((data.OID_Long < 0))
                {
                    // Negative OIDs are looked up in the session's MapOids. For example, if the
                    // data carries -7 and the map holds -7 → 4012, the object is stored and cached
                    // as 4012. A negative OID with no map entry is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // The mapped OID is written back into the data object, so the base
                        // LoadData sees the same OID that SetOid received.
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // Set Oid
                SetOid(data.OID_Long);

                // Load all the base class data
                base.LoadData(data);

                // Add to the Cache now that we have an Oid
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The coordinates are copied after the cache registration, so the object is
                // briefly findable in the cache with its old field values while the lock is still
                // held.
                _fieldX = data.X;
                _fieldY = data.Y;
                _fieldZ = data.Z;


                // Add to static cache if resource type.
                if (IsResourceObject)
                {
                    // Resource objects are also placed in the static cache, which
                    // OnDeserialization restores.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is set on every load, so objects created from notifications or base
                // data end up tagged as Point3d.
                UpdateObjectType(ObjectType.Point3d);

                // The completion hook runs before IsLoaded turns true; if anything above throws,
                // IsLoaded stays false.
                OnLoadDataComplete(data);
                // Update Loaded
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload this object from the database (must have a valid data connection to do this).
        /// </summary>
        public override void Reload()
        {
            // Fetches the current data by OID, parent id and server object id through the retry
            // loop and passes it to LoadData. Because LoadData ignores loaded resource objects,
            // reloading such an object leaves its fields unchanged.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d.Reload()");
                }
                // Counter for this reload's attempts, advanced only by the helper calls.
                int nRetryLoopCtr = 0;
                lock (LockObject)
                {
                    while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead, non-initializing session is probed first; the fetch is
                            // attempted only when the session is alive or initializing.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                            }
                            else
                            {
                                // All three identifiers are sent, so the server can locate the
                                // point beneath its parent server object.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // The fresh data replaces the cached fields and refreshes the
                                // cache entries under the lock that is already held, since
                                // LoadData takes the same lock again on the same thread.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            // A failed fetch is retried according to the handler's counter
                            // updates.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Non-communication failures are logged as Reload errors and rethrown,
                            // leaving the previous field values in place.
                            Logger.DoLog("Point3d.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        public double X
        {
            // Returns the cached value only; it never contacts the server, so it shows whatever
            // the last load, set, notification or undo wrote.
            get
            {
                return _fieldX;
            }
            set
            {
                // Pushes the new X to the server, then records the old value for rollback and
                // updates the cache. Setting the value it already has does nothing, with no server
                // call and no transaction.
                using (new Log4NetRuntimeContextScope("set_double X"))
                {
                    // If the value being set is the same one as the existing object, do nothing.
                    if (_fieldX.Equals(value))
                    {
                        // The check uses double.Equals, so NaN counts as equal to NaN and
                        // assigning NaN over NaN is also skipped.
                        return;
                    }

                    // The transaction wraps the server write and the rollback record, and is
                    // committed after the loop.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryLoopCtr = 0;

                        // The lock keeps the server write and the local update in step with other
                        // operations on this object.
                        lock (LockObject)
                        {
                            while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Probe-or-write gate: the server write is attempted only once
                                    // the session is alive or initializing.
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopCtr);
                                    }
                                    else
                                    {
                                        // The server call comes first: if it throws, no rollback
                                        // entry is recorded and the cached X keeps its old value.
                                        GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                        // Update Value
                                        RollbackManager.Set(_fieldX, PropertyId.Point3d_X, this);
                                        // The field changes only after RollbackManager has
                                        // captured the previous value; swapping these two lines
                                        // would record the new value as the one to restore.
                                        _fieldX = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // A communication failure during the write is retried; the
                                    // local field is untouched until a write succeeds.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Other errors are logged as X-setter failures and rethrown,
                                    // so the transaction is disposed without Commit.
                                    Logger.DoLog("Point3d:double X: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Reached after the write loop has ended without an exception.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        public double Y
        {
            // Returns the cached Y without any server call.
            get
            {
                return _fieldY;
            }
            set
            {
                // Same write sequence as X: the server call, then the rollback record of the old
                // Y, then the cache update. Equal values, including NaN over NaN, return early.
                using (new Log4NetRuntimeContextScope("set_double Y"))
                {
                    // If the value being set is the same one as the existing object, do nothing.
                    if (_fieldY.Equals(value))
                    {
                        return;
                    }

                    // Commit happens only if the loop ends without a rethrown exception.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryLoopCtr = 0;

                        lock (LockObject)
                        {
                            // Retries until the write succeeds, a non-communication exception is
                            // rethrown, or the helpers exhaust the session's budget.
                            while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopCtr);
                                    }
                                    else
                                    {
                                        // The server write precedes any local change, so a failed
                                        // call leaves both the cache and the rollback log
                                        // untouched.
                                        GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                        // Update Value
                                        RollbackManager.Set(_fieldY, PropertyId.Point3d_Y, this);
                                        // Updated after the rollback record, so the record holds
                                        // the previous Y.
                                        _fieldY = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // Communication errors are retried through the shared handler.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Logged as a Y-setter failure and rethrown.
                                    Logger.DoLog("Point3d:double Y: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commits the Y change's transaction once the loop has ended.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Z coordinate (height). Default: 0.0.For IPoint3d, Z coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Z coordinate (height). Default: 0.0.For IPoint3d, Z coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
        public double Z
        {
            // Returns the cached Z without any server call.
            get
            {
                return _fieldZ;
            }
            set
            {
                // Same write sequence as X and Y, for the Z coordinate; an unchanged value returns
                // before any transaction is opened.
                using (new Log4NetRuntimeContextScope("set_double Z"))
                {
                    // If the value being set is the same one as the existing object, do nothing.
                    if (_fieldZ.Equals(value))
                    {
                        return;
                    }

                    // Scope for the Z write and its rollback record.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryLoopCtr = 0;

                        lock (LockObject)
                        {
                            // Same bounded retry loop as the other setters, limited by the
                            // session's MaxNumberOfRetryAttempts.
                            while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryLoopCtr);
                                    }
                                    else
                                    {
                                        // Server first, so an exception here leaves the cached Z
                                        // and the rollback log as they were.
                                        GetChannel().set_Z_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                        // Update Value
                                        RollbackManager.Set(_fieldZ, PropertyId.Point3d_Z, this);
                                        // Written after RollbackManager.Set has stored the old Z
                                        // for a possible undo.
                                        _fieldZ = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // Retries on network failure.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Logged as a Z-setter failure and rethrown, skipping Commit.
                                    Logger.DoLog("Point3d:double Z: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Commits once the Z write loop has ended.
                        transaction.Commit();
                    }
                }
            }
        }
        #endregion // Public Properties

        #region Public Methods
        /// <summary>
        /// Gets the X, Y and Z coordinates of this object.
        /// </summary>
        public void GetXYZ(out double pdX, out double pdY, out double pdZ)
        {
            // Reads all three coordinates from the server in one call rather than from the cache,
            // and does not write the results into the cached fields. Errors from any step are
            // logged once by the outer catch and rethrown.
            using (new Log4NetRuntimeContextScope("GetXYZ_Long"))
            {
                try
                {
                    // Locals receive the service's out values; the out parameters are copied from
                    // them only after the loop has ended.
                    double serviceParamPdX = 0.0;
                    double serviceParamPdY = 0.0;
                    double serviceParamPdZ = 0.0;
                    // C# requires the out parameters to be assigned before any exit. If the loop
                    // ends without a successful call, the caller receives 0, 0, 0 from these and
                    // from the locals above.
                    pdX = 0;
                    pdY = 0;
                    pdZ = 0;

                    int nRetryLoopCtr = 0;
                    lock (LockObject)
                    {
                        // Unlike most loops in this file, this one has no catch for other
                        // exceptions; those reach the outer catch, which logs and rethrows them.
                        while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                                }
                                else
                                {
                                    // One round trip returns X, Y and Z together, addressed by
                                    // OID, parent id and server object id.
                                    GetChannel().GetXYZ_Long(OID_Long, ParentId_Long, ServerObjectId, out serviceParamPdX, out serviceParamPdY, out serviceParamPdZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // A communication failure is handled and the read retried; the
                                // locals keep their previous values until a call succeeds.
                                ReliableChannelHelper.HandleCommunicationError( ref nRetryLoopCtr, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                            }
                        }
                    }
                    // Copies the service values to the caller outside the lock.
                    pdX = (double)serviceParamPdX;
                    pdY = (double)serviceParamPdY;
                    pdZ = (double)serviceParamPdZ;
                }
                catch (Exception exception)
                {
                    // Any failure, including one rethrown from inside the loop, is logged as a
                    // GetXYZ error before being rethrown.
                    Logger.DoLog("Point3d.GetXYZ(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

        }

        /// <summary>
        /// Sets the X, Y and Z coordinates of this object.
        /// </summary>
        public void SetXYZ(double dX, double dY, double dZ)
        {
            // Writes all three coordinates in one server call inside a transaction, then updates
            // the local fields through OnSetXYZBusinessRuleCheck. This path does not go through
            // the property setters, so there is no equality short-cut and no per-property rollback
            // entry.
            using (new Log4NetRuntimeContextScope("SetXYZ_Long"))
            {
                try
                {
                    // The arguments are copied to service parameter locals that the channel call
                    // sends unchanged.
                    double serviceParamdX = (double)dX;
                    double serviceParamdY = (double)dY;
                    double serviceParamdZ = (double)dZ;
                    // Only the server call is inside the transaction; the local update happens
                    // after Commit.
                    using (var transaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryLoopCtr = 0;
                        lock (LockObject)
                        {
                            while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Probe-or-write gate, as in the property setters.
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                                    }
                                    else
                                    {
                                        // A single call sets X, Y and Z together on the server
                                        // object.
                                        GetChannel().SetXYZ_Long(OID_Long, ParentId_Long, ServerObjectId, serviceParamdX, serviceParamdY, serviceParamdZ);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // Network failures are retried; other exceptions bypass the
                                    // inner handlers and go to the outer catch.
                                    ReliableChannelHelper.HandleCommunicationError( ref nRetryLoopCtr, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                                }
                            }
                        }
                        // Committed before the local fields change.
                        transaction.Commit();
                    }

                    // Runs only if the loop and Commit finished without an exception. It copies
                    // the values into the cache and registers the object for reload if the
                    // transaction is later rolled back.
                    OnSetXYZBusinessRuleCheck(dX, dY, dZ);
                }
                catch (Exception exception)
                {
                    // Logs failures from the write, the commit or the local update, then rethrows.
                    Logger.DoLog("Point3d.SetXYZ(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }

        }

        #endregion // Public Methods
        #region Internal Methods
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association id changed, using the retry loop.
            // The id stored in _aid is sent as an int.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d.OnUpdatedAssociation()");
                }
                // Counter for this notification attempt, advanced only by the helpers.
                int nRetryLoopCtr = 0;
                lock (LockObject)
                {
                    while (nRetryLoopCtr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The association update is sent only when the session is alive or
                            // initializing; otherwise the loop probes.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nRetryLoopCtr);
                            }
                            else
                            {
                                // The arguments are ServerObjectId, then the parent id, then
                                // ServerObjectId again, followed by the association id.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Retries through the shared handler on network errors.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            // .NET 4.5 bug.  Gets SocketException (WcfInternalSocketException) instead of ChannelTerminatedException/ <size=13> (WcfCommunicationException) when disabling WiFi</size>
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryLoopCtr, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            // Other errors are logged and rethrown.
                            Logger.DoLog("Point3d.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion Internal Methods

        #region Private Methods
        /// <summary>
        /// Asks the session manager for the typed service channel under the key "IPoint3d" for this
        /// object's session. It is called inside each retry attempt, so every attempt obtains the
        /// channel afresh rather than reusing one held in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPoint3d GetChannel()
        {
            // The string key and the generic interface type together identify which service
            // endpoint the session manager returns.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPoint3d>("IPoint3d", SessionInstance);
        }
        #endregion // Private Methods
        #region Internal Properties
        /// <summary>
        /// Returns a reference to the service local interface of this class.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same channel the proxy uses internally, fetched fresh for the current
            // session.
            return GetChannel();
        }
        #endregion // Private Properties


        #region Notification Handling
        /// <summary>
        /// Process create notification.
        /// </summary>
        /// <param name="notificationCreate">Create Notification data.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id is read from the notification, but handling is left entirely to
            // the custom hook.
            int nAid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process delete association notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the object to delete.</param>
        /// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Deletion of sub-objects is decided by the custom hook; its result is returned
            // unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process update notification.
        /// </summary>
        /// <param name="notificationUpdate">The update notification.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet names one property and carries a version and a new value; packets are
            // applied in the order they arrive.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                // The packet's integer property id is cast to PropertyId to select which cached
                // field to update.
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.Point3d_X:
                        // SetVersionAndUpdate receives the field by ref along with the version.
                        // The unboxing cast requires NewValue to be a boxed double; any other
                        // boxed type throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.Point3d_X, nVersion, ref _fieldX, ((Double)updatePacket.NewValue));
                        break;

                    case PropertyId.Point3d_Y:
                        // Same versioned update for the Y field.
                        SetVersionAndUpdate(PropertyId.Point3d_Y, nVersion, ref _fieldY, ((Double)updatePacket.NewValue));
                        break;

                    case PropertyId.Point3d_Z:
                        // Same versioned update for the Z field.
                        SetVersionAndUpdate(PropertyId.Point3d_Z, nVersion, ref _fieldZ, ((Double)updatePacket.NewValue));
                        break;

                    default:
                        // Properties other than the three coordinates go to the custom hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        #endregion // Notification Handling
        #region Find methods

        // Recursive method to find an object with a given Oid.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the id to long and forwards, so both overloads share one
            // implementation.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
        /// exception is rethrown, in which case it reports that nothing was found.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point3d[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // Matches this object's own OID first, then falls back to the OnInternalFindObject
                // hook.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Point3d[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Point3d[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            // Returns null when neither this object nor the hook matches.
            return foundObject;
        }

        // Recursive method to find an object deep in the Object-Hierarchy with a given Oid.
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and forwards to the long overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep search with logging: it checks its own OID, then the deep-search hook. The outcome
        /// is logged in finally, including after an exception.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject foundObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    // Delegates to the internal deep search, which compares OID_Long before
                    // calling the hook.
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Point3d.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    if (foundObject != null)
                    {
                        Logger.DoLog("Point3d[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("Point3d[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                // Null means neither this point nor the hook found the OID.
                return foundObject;
            }
        }

        /// <summary>
        /// Queries the object and its subobjects and adds them to the passed dictionary
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only loaded objects are included</param>
        /// <param name="nHierarchyLevel">The hierarchy of this object, the parent has a nHierarchyLevel of zero.</param>
        /// <param name="dictServerObjects">A dictionary which includes all serverobjects and their hierarchy.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel
            , Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Gathers server objects below this point with their hierarchy levels into the given
            // dictionary, through the internal method that increments the level.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check must come first, because the finally block below reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The internal call raises the level by one before handing it to the hook.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Point3d.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total size, which includes entries added by earlier
                    // callers and not just by this call.
                    Logger.DoLog("Point3d[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Queries the object for it's children and adds them to the list childObjects
        /// </summary>
        /// <param name="childObjects">List of child objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before the internal method tries to add this object to it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // Adds this object first, then lets the hook add any children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Recursive method to find a server object with a given server id.
        /// </summary>
        /// <param name="nServerObjectId">The Server Object Id</param>
        /// <returns>The found server object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Search by server object id with logging. There is no self-match here; the search is
        /// delegated entirely to the hook through InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Point3d[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Null results and exceptions are both reported by the finally block below.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Point3d[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Point3d[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }


            // Returns the hook's result, null when nothing matched.
            return foundObject;
        }

        /// <summary>
        /// Recursive method to determin if an object with a given Oid is referenced in the current object or it's structure
        /// </summary>
        /// <param name="nOid">Unique object ID of searched object</param>
        /// <returns>
        /// true if an object with the given Oid has been found in the current Object or a child object.
        /// false if no object was found with the given OID
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the OID is this point's own or is found by the hook. The result is
        /// logged in finally, and false is logged when an exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Point3d[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    // True as soon as OID_Long matches; otherwise the hook decides.
                    bReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("Point3d.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Point3d[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
                }
                // False unless the internal check returned true.
                return bReferenced;
            }
        }

        #endregion // Find methods

        #region Undo
        /// <summary>
        /// Undoes one recorded property change: for X, Y or Z it logs the current and recorded
        /// values, then writes the recorded value back into the cached field without contacting the
        /// server. Other property ids go to the custom undo hook.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read; the inline note states that each
            // object has one per operation.
            UndoProperty undo = operation[0]; // always one per object

            // The property id selects which cached field to restore.
            PropertyId propId = undo.Id;
            Object originalValue = undo.Value;

            switch (propId)
            {
                case PropertyId.Point3d_X:
                    // The log line shows the current field value and the value being restored; a
                    // null recorded value is printed as empty.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + 
                        "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldX.ToString() + 
                        "] Orig Value = [" + ((originalValue == null) ? null : (originalValue.ToString())) + "]."
                        , "Undo");
                    // The current value is kept before the field is overwritten with the recorded
                    // one.
                    Object tempObj10 = _fieldX;
                    // Unboxes the value recorded by RollbackManager.Set in the X setter; this cast
                    // throws if the stored value is not a boxed double.
                    _fieldX = (Double)originalValue;
                    originalValue = tempObj10;

                    break;

                case PropertyId.Point3d_Y:
                    // Logs the current and recorded Y before restoring.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + 
                        "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldY.ToString() + 
                        "] Orig Value = [" + ((originalValue == null) ? null : (originalValue.ToString())) + "]."
                        , "Undo");
                    Object tempObj11 = _fieldY;
                    // Restores Y from the value the Y setter recorded.
                    _fieldY = (Double)originalValue;
                    originalValue = tempObj11;

                    break;

                case PropertyId.Point3d_Z:
                    // Logs the current and recorded Z before restoring.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + 
                        "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldZ.ToString() + 
                        "] Orig Value = [" + ((originalValue == null) ? null : (originalValue.ToString())) + "]."
                        , "Undo");
                    Object tempObj12 = _fieldZ;
                    // Restores Z from the value the Z setter recorded.
                    _fieldZ = (Double)originalValue;
                    originalValue = tempObj12;

                    break;

                default:
                    // Non-coordinate properties are undone by the custom hook, which receives the
                    // recorded value.
                    originalValue = OnCustomUndo(propId, originalValue);
                    break;
            }

        }
        #endregion // Undo

        #region Internal Find methods
        // Clients must not use this function. Use the FindObject methods instead
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Self-match on OID_Long first; any other id goes to the OnInternalFindObject hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Found the requested object
                if (OID_Long == nOid)
                {
                    // Returns this instance when the requested OID is its own.
                    return this;
                }
                else
                {
                    // Otherwise the hook searches and may return null.
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception exception)
            {
                // Errors are logged here and again by the public FindObject wrapper, which also
                // catches and logs before rethrowing.
                Logger.DoLog("Point3d.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        // Clients must not use this function. Use the FindObjectDeep method instead
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and forwards.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same self-match as InternalFindObject, but it falls back to the deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Found the requested object
                if (OID_Long == nOid)
                {
                    // Returns this instance on an exact OID match.
                    return this;
                }
                else
                {
                    // Deep search beyond this object is left to the hook.
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        // Clients must not use this function. Use the FindServerObject method instead
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and forwards.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the OID searches, this does not compare against any id of this object; it returns
        /// the hook's result directly.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        // Clients must not use this function. Use the GetChildServerObject method instead
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel
            , Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised by one before the hook runs. For example, a caller passing 0 for
            // the parent makes the hook record the children at level 1.
            try
            {
                // Update our hierarchy Level
                nHierarchyLevel++;

                // The hook receives the incremented level along with the shared dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        // Clients must not use this function. Use the GetChildSubObject method instead		
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // This object is added to the list before its children, so the list starts with the
            // point itself.
            try
            {
                // Add ourselves
                childObjects.Add(this);

                // Children, if any, are appended by the hook after this object.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        // Clients must not use this function. Use the IsReferencedInHierarchy method instead
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// True on an exact OID match with this object; otherwise the result comes from the
        /// OnInternalIsReferencedInHierarchy hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Found a requested object
                if (OID_Long == nOid)
                {
                    // A direct match ends the search without calling the hook.
                    return true;
                }

                // The hook decides whether a child or a referenced object matches the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Point3d.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion // Internal Find methods
    }
}

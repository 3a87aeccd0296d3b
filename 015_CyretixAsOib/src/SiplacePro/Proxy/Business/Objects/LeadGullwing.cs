/*
 * Keeps a client-side copy of nine gull-wing lead vision values and mirrors changes to them on a
 * remote service channel that is fetched per session. Public constructors ask the service to
 * create the object and pass the returned data contract to LoadData. LoadData settles the OID,
 * registers the object in the session's object cache and copies the fields. Internal constructors
 * wrap data or notifications that already exist. Each setter calls the service first, hands the
 * old value to RollbackManager, then updates its field, all under LockObject inside a retry loop
 * that follows the session's liveness flag. Server notifications and IUndo.Undo write fields
 * directly, with no service call.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///    Describes a leaded component body and geometry for image processing to be used by a placement machine vision system
    /// </summary>
    [global::System.Serializable]
    public sealed class LeadGullwing : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// The backing fields hold the last values that were loaded from the service, received by
        /// notification, set through a property or restored by Undo. The initializers match the
        /// DefaultValue attributes on the properties: Reflectivity -1, SizeTolX 0.2, SizeTolY 0.05,
        /// Length 2, Width 0.5, ContactY 0.5, ContactX 1 and NotchWidth 0. _fieldColor starts as
        /// default(Color), which is Color.Empty. These starting values show only until LoadData
        /// overwrites them, or for as long as no notification arrives on proxies built by the
        /// notification constructors, which never call LoadData.
        /// </summary>
        private global::System.Drawing.Color _fieldColor;
        private double _fieldNotchWidth;
        private int _fieldReflectivity = -1;
        private double _fieldSizeTolX = 0.2;
        private double _fieldSizeTolY = 0.05;
        private double _fieldLength = 2d;
        private double _fieldWidth = 0.5;
        private double _fieldContactY = 0.5;
        private double _fieldContactX = 1d;

        /// <summary>
        /// Creates a new object on the service with caller-chosen starting values, using whatever
        /// SessionInstance the parameterless base constructor provides. An argument left null is
        /// not copied, so that member keeps the value the fresh data contract already holds. For
        /// example, passing only dLength = 3.5 sends a contract whose Length is 3.5 and whose other
        /// members are untouched. The service's reply, not the arguments, is what ends up in the
        /// fields, because the reply is what goes through LoadData.
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadGullwing(global::System.Nullable<int> nReflectivity, global::System.Nullable<double> dSizeTolX, global::System.Nullable<double> dSizeTolY, global::System.Nullable<double> dLength, global::System.Nullable<double> dWidth, global::System.Nullable<double> dContactY, global::System.Nullable<double> dContactX, global::System.Nullable<global::System.Drawing.Color> objColor, global::System.Nullable<double> dNotchWidth)
        {
            // The using block disposes this logging context scope on every exit, including when an
            // exception is rethrown from the retry loop.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LeadGullwing"))
            {
                // Checking IsDebugEnabled first skips building and writing the message when debug
                // logging is off.
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)");
                }
                // The transaction scope spans the whole retry loop. Commit is reached only when
                // the loop ends without an exception escaping, so a rethrown error disposes the
                // scope without committing it.
                using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // attempt is the retry counter shared with ReliableChannelHelper. It goes into
                    // ForceCheckAlive and HandleCommunicationError by ref, so those helpers, not
                    // this loop, decide how it advances toward MaxNumberOfRetryAttempts.
                    int attempt = 0;
                    // The whole retry loop runs while holding LockObject, the same lock LoadData
                    // takes. Because a C# lock is reentrant for the thread that holds it, the
                    // nested lock inside LoadData does not block here.
                    lock (LockObject)
                    {
                        // The loop has three exits: a break after a successful service call, a
                        // rethrown non-communication exception, or attempt reaching
                        // MaxNumberOfRetryAttempts. In the last case this code raises nothing and
                        // execution continues to Commit. With a maximum of zero or less, the body
                        // never runs and no service call is made.
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A service call is tried only when the session is marked alive or
                                // is still initializing. Otherwise this pass only runs
                                // ForceCheckAlive, and the loop goes round again with whatever
                                // attempt value that helper leaves.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    var data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing();
                                    if (nReflectivity.HasValue)
                                    {
                                        data.Reflectivity = nReflectivity.Value;
                                    }
                                    if (dSizeTolX.HasValue)
                                    {
                                        data.SizeTolX = dSizeTolX.Value;
                                    }
                                    if (dSizeTolY.HasValue)
                                    {
                                        data.SizeTolY = dSizeTolY.Value;
                                    }
                                    if (dLength.HasValue)
                                    {
                                        data.Length = dLength.Value;
                                    }
                                    if (dWidth.HasValue)
                                    {
                                        data.Width = dWidth.Value;
                                    }
                                    if (dContactY.HasValue)
                                    {
                                        data.ContactY = dContactY.Value;
                                    }
                                    if (dContactX.HasValue)
                                    {
                                        data.ContactX = dContactX.Value;
                                    }
                                    if (objColor.HasValue)
                                    {
                                        data.Color = objColor.Value;
                                    }
                                    if (dNotchWidth.HasValue)
                                    {
                                        data.NotchWidth = dNotchWidth.Value;
                                    }
                                    // CreateWithInitialData returns the service's version of the
                                    // object, including the OID it assigned. LoadData then copies
                                    // that reply into this proxy, so any value the service
                                    // adjusted or filled in is what the properties report
                                    // afterwards.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    // Marking the session alive after a successful call lets later
                                    // calls that read this SessionInstance skip the
                                    // ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException exception)
                            {
                                // CommunicationException and SocketException are treated as
                                // retryable. They are handed to HandleCommunicationError with
                                // attempt by ref, and unless that helper throws, the loop runs
                                // again.
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException exception)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                            }
                            catch (global::System.Exception exception)
                            {
                                // Any other exception is logged at error level and rethrown with a
                                // bare throw. This keeps the original stack trace and ends the
                                // retry loop at once, skipping Commit.
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commit runs after the lock has been released, once the loop has exited.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Follows the same creation path as the obsolete nine-argument constructor, except that
        /// the session passed here goes to the base constructor. As a result, SessionInstance, the
        /// channel from GetChannel and the object cache used by LoadData all belong to this
        /// session, rather than to whatever the parameterless base constructor supplies.
        /// </summary>
        public LeadGullwing(global::System.Nullable<int> nReflectivity, global::System.Nullable<double> dSizeTolX, global::System.Nullable<double> dSizeTolY, global::System.Nullable<double> dLength, global::System.Nullable<double> dWidth, global::System.Nullable<double> dContactY, global::System.Nullable<double> dContactX, global::System.Nullable<global::System.Drawing.Color> objColor, global::System.Nullable<double> dNotchWidth, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LeadGullwing"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing(nReflectivity,dSizeTolX,dSizeTolY,dLength,dWidth,dContactY,dContactX,objColor,dNotchWidth)");
                }
                using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // In this overload, the liveness flags and the retry limit read
                                // here come from the session passed to the constructor.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                }
                                else
                                {
                                    var data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing();
                                    if (nReflectivity.HasValue)
                                    {
                                        data.Reflectivity = nReflectivity.Value;
                                    }
                                    if (dSizeTolX.HasValue)
                                    {
                                        data.SizeTolX = dSizeTolX.Value;
                                    }
                                    if (dSizeTolY.HasValue)
                                    {
                                        data.SizeTolY = dSizeTolY.Value;
                                    }
                                    if (dLength.HasValue)
                                    {
                                        data.Length = dLength.Value;
                                    }
                                    if (dWidth.HasValue)
                                    {
                                        data.Width = dWidth.Value;
                                    }
                                    if (dContactY.HasValue)
                                    {
                                        data.ContactY = dContactY.Value;
                                    }
                                    if (dContactX.HasValue)
                                    {
                                        data.ContactX = dContactX.Value;
                                    }
                                    if (objColor.HasValue)
                                    {
                                        data.Color = objColor.Value;
                                    }
                                    if (dNotchWidth.HasValue)
                                    {
                                        data.NotchWidth = dNotchWidth.Value;
                                    }
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (global::System.ServiceModel.CommunicationException exception)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                            }
                            catch (global::System.Net.Sockets.SocketException exception)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                            }
                            catch (global::System.Exception exception)
                            {
                                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing(int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dLength,double? dWidth,double? dContactY,double? dContactX,System.Drawing.Color? objColor,double? dNotchWidth, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        ///    Gets the angle of rotation (degrees)
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [global::System.ComponentModel.DefaultValue(90.0d)]
        public double AngleDegrees
        {
            // AngleDegrees is a fixed 90 with no setter and no backing field. It is never sent to
            // or loaded from the service.
            get
            {
                return 90.0d;
            }
        }

        /// <summary>
        ///    Gets the angle of rotation (radians)
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        [global::System.ComponentModel.DefaultValue(1.570796326795d)]
        public double Angle
        {
            get
            {
                // The radian value is 90 degrees expressed as π/2, rounded to twelve decimals.
                // Like AngleDegrees, it is constant and independent of any loaded data.
                return 1.570796326795d;
            }
        }

        /// <summary>
        /// Runs once binary deserialization has rebuilt the whole object graph. SetSessionInstance
        /// runs first because the next step reads _session. It installs
        /// Session.InitializingSessionForDeserialization rather than any session carried in the
        /// serialized data.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Resource objects are placed in the static non-server cache under their OID, the same
            // registration LoadData performs for them. If _session is still null after the
            // previous call, this registration is skipped without error.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session has been set and cache
            // registration has had its chance.
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// This obsolete parameterless form asks the service, through Create(), for a new object
        /// holding only the service's own defaults. Unlike the constructors that take initial
        /// values, it opens no TransactionScope. Apart from that, the logging scope, lock, retry
        /// loop and exception handling work as in the other constructors.
        /// </summary>
        [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadGullwing(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LeadGullwing()
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LeadGullwing()"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    // With no transaction here, running out of retries makes the constructor
                    // simply return a proxy into which LoadData never ran. Its fields then still
                    // hold their initializer values.
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // Create() takes no values, so every field ends up with whatever
                                // the service returns, passed through LoadData.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Exception exception)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound version of the parameterless constructor: the given session goes to the
        /// base, and the object is created with service defaults on that session's channel. The
        /// debug message reads "Starting LeadGullwing()" as in the parameterless form, while the
        /// context scope names this overload.
        /// </summary>
        public LeadGullwing(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("LeadGullwing(ProxyArch.Session session)"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Exception exception)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Internal constructor for a proxy built from a data contract the caller already holds,
        /// with no service call. The parent is set first, then LoadData settles the OID and copies
        /// the fields, and AddToServerObjectSubObjectCache runs last with the object loaded. This
        /// is the only constructor here that passes true as the second SetParent argument.
        /// </summary>
        internal LeadGullwing(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Works like the previous constructor but also records an association id. _aid is assigned
        /// after LoadData, and OnUpdatedAssociation later sends it to the service cast to int.
        /// </summary>
        internal LeadGullwing(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a proxy from a server create-notification instead of a data contract. The base
        /// constructor receives the notification, the object type is set to LeadGullwing, and any
        /// update bundled with the notification is applied packet by packet. LoadData is never
        /// called, so fields not named in the update keep their initializer values.
        /// </summary>
        internal LeadGullwing(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // UpdateObjectType is called here because LoadData, which sets the type on the other
            // paths, does not run on this one.
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadGullwing);
            // Without this null check, a create notification with no update part would throw
            // inside ProcessUpdateNotification when it reads Packets.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set by hand because LoadData, which normally sets it, is skipped on this
            // path. For a resource object, any later LoadData, including one from Reload, will
            // therefore return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy that carries only its parent, object type and association id. It is
        /// marked loaded without receiving any data, so all fields hold their initializers until
        /// notifications, setters or Undo change them.
        /// </summary>
        internal LeadGullwing(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadGullwing);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point used with the base data type. A contract of another type, or null, makes the
        /// as-cast yield null, and the call then does nothing and raises no error.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {

            var castedData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject. The OID is resolved and set
        /// before base.LoadData and before cache registration, so both see the final id. IsLoaded
        /// is false for the whole copy and becomes true only at the very end; if any step throws,
        /// it stays false.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded ignores new data entirely, so Reload
                // and later loads leave its fields unchanged. A non-resource object is reloaded
                // every time.
                if (IsLoaded && (IsResourceObject))
                {
                    return;
                }
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LeadGullwing with OID: {0}", data.OID_Long);
                IsLoaded = false;
                // A negative OID is looked up in the session's MapOids table and replaced when an
                // entry exists. For example, a contract carrying -7 whose entry maps to 1200 is
                // stored and cached as 1200. A negative OID with no entry, or any OID of zero or
                // above, is used as it arrives. The contract object itself is modified, so the
                // caller sees the mapped id too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // base.LoadData is given the contract only after its OID has been rewritten and
                // applied through SetOid.
                base.LoadData(data);

                // Every load registers the proxy among newly created non-server objects under
                // OID_Long, which by this point is the mapped id. Resource objects are added a
                // second time, to the static cache, a few steps below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The backing fields are overwritten directly, bypassing the setters. Loading
                // therefore makes no service call and records nothing with RollbackManager.
                _fieldReflectivity = data.Reflectivity;
                _fieldSizeTolX = data.SizeTolX;
                _fieldSizeTolY = data.SizeTolY;
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldContactY = data.ContactY;
                _fieldContactX = data.ContactX;
                _fieldColor = data.Color;
                _fieldNotchWidth = data.NotchWidth;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // UpdateObjectType and OnLoadDataComplete run before IsLoaded turns true, so code
                // reached from OnLoadDataComplete still sees the object as not loaded.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadGullwing);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Reload the object with the new data from the Server
        /// </summary>
        public override void Reload()
        {
            // Reload asks the service for this object's current state under the same lock and
            // retry loop the setters use, but opens no TransactionScope. If the retries run out,
            // the fields keep their current values.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing.Reload()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                // Reload_Long fetches the server state by this object's OID,
                                // parent id and server object id, and LoadData applies it. For a
                                // resource object that is already loaded, LoadData returns at
                                // once, so the round-trip leaves its fields as they were.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Exception exception)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }





        /// <summary>
        ///    Gets or sets the illumination level the values between ((int)-1) (dull) and ((int)100) (reflective) to be used with a placement machine vision system.  Default = -1.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1, 100)]
        [global::System.ComponentModel.DefaultValue(-1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Reflectivity
        {
            // The getter reads only the local field and makes no service call. The value is
            // whatever the last load, notification, setter or Undo left there.
            get
            {
                return _fieldReflectivity;
            }
            // When the value is unchanged, the setter returns before any transaction or lock is
            // used. Otherwise the service is told first, the old value goes to RollbackManager,
            // and the field is updated last. If the service call throws, neither the field nor the
            // rollback record changes.
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int Reflectivity"))
                {
                    // int.Equals compares values, so assigning the current value sends nothing to
                    // the service. For example, setting -1 on a proxy whose field is -1 returns
                    // here.
                    if (_fieldReflectivity.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the session stays dead until the retries run out, the
                                    // setter returns normally with the field unchanged and nothing
                                    // recorded for rollback.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        // The service call addresses this object on the server by
                                        // OID_Long, ParentId_Long and ServerObjectId. It comes
                                        // before any local change, so a failed call leaves local
                                        // state as it was.
                                        GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // RollbackManager receives the value being replaced, the
                                        // property id and this object. IUndo.Undo, further down,
                                        // switches on that same PropertyId and casts the stored
                                        // value back into _fieldReflectivity with an int cast. The
                                        // value recorded here therefore has to be an int.
                                        RollbackManager.Set(_fieldReflectivity, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Reflectivity, this);
                                        _fieldReflectivity = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:int Reflectivity: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::System.ComponentModel.DefaultValue(0.2)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolX
        {
            get
            {
                return _fieldSizeTolX;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeTolX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                    // NaN over NaN, or -0.0 over 0.0, therefore returns here without a service
                    // call. Two doubles that differ only in their last bit are unequal, and the
                    // new one is sent.
                    if (_fieldSizeTolX.Equals(value))
                    {
                        return;
                    }
                    // The scope is created only after the equality check, so an unchanged
                    // assignment opens no transaction at all.
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old tolerance is passed as a double, the type Undo
                                        // expects when it casts the stored value back for
                                        // LeadGullwing_SizeTolX.
                                        RollbackManager.Set(_fieldSizeTolX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolX, this);
                                        _fieldSizeTolX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double SizeTolX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::System.ComponentModel.DefaultValue(0.05)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolY
        {
            get
            {
                return _fieldSizeTolY;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeTolY"))
                {
                    // This uses the same change test as SizeTolX. A proxy from the
                    // notification-only constructors holds 0.05 here, so setting 0.05 on it never
                    // reaches the service.
                    if (_fieldSizeTolY.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSizeTolY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolY, this);
                                        _fieldSizeTolY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double SizeTolY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the overall length of a lead in mm's.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [global::System.ComponentModel.DefaultValue(2)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall length of a lead in mm's.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Length"))
                {
                    // A proxy built without LoadData starts at 2. Assigning 2.0 returns here,
                    // while assigning 2.5 opens the transaction and calls set_Length_Long.
                    if (_fieldLength.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        // If the service call fails with an exception other than a
                                        // communication or socket error, it is logged and rethrown
                                        // a few lines below. _fieldLength then keeps its previous
                                        // value, and no rollback entry is written.
                                        GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldLength, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Length, this);
                                        _fieldLength = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double Length: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the overall width of a lead, which connects a component to a pad, in mm's.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [global::System.ComponentModel.DefaultValue(0.5)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Width"))
                {
                    // Changing Width sends only Width. ContactY, whose documentation relates it to
                    // lead width, is a separate property with its own service call and rollback
                    // entry.
                    if (_fieldWidth.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldWidth, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Width, this);
                                        _fieldWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double Width: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the lead width in mm's that contacts the circuit board when placed.  This value will typically be equal to lead width.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::System.ComponentModel.DefaultValue(0.5)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lead width in mm's that contacts the circuit board when placed.  This value will typically be equal to lead width.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ContactY
        {
            get
            {
                return _fieldContactY;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double ContactY"))
                {
                    if (_fieldContactY.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_ContactY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // ContactY and ContactX each have their own PropertyId, so
                                        // Undo and update notifications restore or change them
                                        // independently of each other and of Width and Length.
                                        RollbackManager.Set(_fieldContactY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactY, this);
                                        _fieldContactY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double ContactY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the lead length in mm's that contacts the circuit board when placed.  This value will always be less than total lead length.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::System.ComponentModel.DefaultValue(1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Lead length in mm's that contacts the circuit board when placed.  This value will always be less than total lead length.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ContactX
        {
            get
            {
                return _fieldContactX;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double ContactX"))
                {
                    // The initializers give ContactX 1 and Length 2, in line with the documented
                    // rule that the contact length is less than the total lead length.
                    if (_fieldContactX.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_ContactX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldContactX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactX, this);
                                        _fieldContactX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double ContactX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the color of the lead.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color of the lead.")]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public global::System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // System.Drawing.Color.Equals compares the ARGB value together with the
                    // color's name and known-color state. Color.Red and Color.FromArgb(255, 0, 0)
                    // are therefore unequal here, and assigning one over the other still calls the
                    // service.
                    if (_fieldColor.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        // The whole Color struct is sent to the service. The
                                        // previous struct is then handed to RollbackManager, and
                                        // Undo later casts that value back to
                                        // System.Drawing.Color.
                                        GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldColor, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Color, this);
                                        _fieldColor = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:System.Drawing.Color Color: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        ///    Gets or sets the width of the notch.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [global::System.ComponentModel.DefaultValue(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("LeadGullwing and LeadWrapAround may have a notch or a hole that should be considered by image processing. In this case, the 'Notch Width' attribute can be used to specify the approximate width of the notch.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double NotchWidth
        {
            get
            {
                return _fieldNotchWidth;
            }
            set
            {
                using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double NotchWidth"))
                {
                    // NotchWidth has no initializer, so it starts at 0.0, matching its
                    // DefaultValue(0). Setting 0 on a proxy that LoadData has not reached returns
                    // here.
                    if (_fieldNotchWidth.Equals(value))
                    {
                        return;
                    }
                    using (var transactionScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int attempt = 0;
                        lock (LockObject)
                        {
                            while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    }
                                    else
                                    {
                                        GetChannel().set_NotchWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldNotchWidth, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_NotchWidth, this);
                                        _fieldNotchWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (global::System.ServiceModel.CommunicationException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Net.Sockets.SocketException exception)
                                {
                                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                                }
                                catch (global::System.Exception exception)
                                {
                                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing:double NotchWidth: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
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
        /// Tells the service that this object's association changed, sending the current _aid cast
        /// to int along with the ids. It uses the same lock and retry loop as the setters, but
        /// opens no TransactionScope and changes no local state.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing.OnUpdatedAssociation()");
                }
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException exception)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
                        }
                        catch (global::System.Exception exception)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        ///    Gets the communication channel.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadGullwing GetChannel()
        {
            // Every service call in this class goes through here. No channel is stored in a field,
            // so each call asks SessionManager again, by the contract name "ILeadGullwing", with
            // the current SessionInstance.
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadGullwing>("ILeadGullwing", SessionInstance);
        }

        #region IProxy Members


        /// <summary>
        /// The IProxy implementation is explicit, so callers reach it only through the IProxy
        /// interface. It returns the same channel object GetChannel returns, typed as object.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        /// <summary>
        /// The class itself does nothing with the create notification beyond reading its AID. It
        /// passes the notification unchanged to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAid = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result is whatever OnCustomProcessDeleteSubObjectNotification decides; the OID is
        /// not compared with any field here.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes to the local fields without a service call, rollback record,
        /// lock or transaction. Each packet names one property by an int id. Packets are handled in
        /// order, so two packets for the same property both reach SetVersionAndUpdate in that
        /// order, each with its own version.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var notificationPacket in notificationUpdate.Packets)
            {
                int nVersion = notificationPacket.Version;
                // Casting an int to an enum never fails in C#. Any id not listed below, even one
                // the enum does not define, lands in the default branch.
                switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationPacket.PropertyId_Int)
                {
                        
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Reflectivity:
                        // NewValue is unboxed with an exact-type cast: it must hold a boxed int
                        // here and a boxed double in the double cases below. Anything else throws
                        // InvalidCastException; a boxed long 5, for example, throws even though 5
                        // fits in an int.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Reflectivity, nVersion, ref _fieldReflectivity, (int)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolX:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolX, nVersion, ref _fieldSizeTolX, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolY, nVersion, ref _fieldSizeTolY, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Length:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Length, nVersion, ref _fieldLength, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Width:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Width, nVersion, ref _fieldWidth, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactY, nVersion, ref _fieldContactY, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactX:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactX, nVersion, ref _fieldContactX, (double)notificationPacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Color:
                        // Color is taken from the packet's ColorValue rather than NewValue. It is
                        // assigned directly instead of through SetVersionAndUpdate, so the
                        // packet's version is not passed on for this property.
                        _fieldColor = notificationPacket.ColorValue;
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_NotchWidth:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_NotchWidth, nVersion, ref _fieldNotchWidth, (double)notificationPacket.NewValue);
                        break;
                    default:
                        // Packets for properties this class does not handle go to
                        // OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        /// <summary>
        ///    This function will find any Server Object or SubObject below and including 
        ///    the local object. The search is only one level down. (just local members) 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The obsolete int overloads here and below all widen the id to long, which is
            // lossless for every int, and delegate to the long overload.
            return FindObject((long)nOid);
        }
        /// <summary>
        ///    This function will find any Server Object or SubObject below and including 
        ///    the local object. The search is only one level down. (just local members) 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // FindObject wraps InternalFindObject with logging only: an exception is logged and
            // rethrown. The finally block logs an outcome on every path, so when
            // InternalFindObject throws, the log also gets a "did not find" line, because
            // foundObject is still null.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        ///    This function will find any Server Object or SubObject below and including 
        ///    the local object. The search is deep traveling through all children. 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        ///    This function will find any Server Object or SubObject below and including 
        ///    the local object. The search is deep traveling through all children. 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // This deep variant puts the same logging wrapper, inside a context scope, around
            // InternalFindObjectDeep. InternalFindObjectDeep checks this object's own OID before
            // handing off to OnInternalFindObjectDeep.
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                }
                catch (global::System.Exception exception)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    if (foundObject != null)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return foundObject;
            }
        }

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary through
        /// InternalGetChildServerObjects. A null dictionary is rejected before anything is logged.
        /// Afterwards the finally block logs the dictionary's Count, which also includes any
        /// entries the caller added beforehand.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new global::System.ArgumentNullException("dictServerObjects");
                }
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (global::System.Exception exception)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Fills childObjects through InternalGetChildSubObjects, which adds this object first. A
        /// null list throws ArgumentNullException, and other exceptions are logged and rethrown.
        /// Unlike the other public wrappers here, it opens no logging context scope.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new global::System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        ///    This function will find any Server Object below and including 
        ///    the local object. The search is only one level down. (just local members) 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        ///    This function will find any Server Object below and including 
        ///    the local object. The search is only one level down. (just local members) 
        ///    If it didn't find an object, it will return NULL
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Unlike FindObject, this search never returns this object by matching its own
                // OID. InternalFindServerObject leaves the whole decision to
                // OnInternalFindServerObject.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        ///    Checks if an object is referenced in the hierarchy elements (must be referenced by value).
        /// </summary>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        ///    Checks if an object is referenced in the hierarchy elements (must be referenced by value).
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // bIsReferenced starts as false, so if InternalIsReferencedInHierarchy throws, the
                // finally block logs false before the exception propagates.
                bool bIsReferenced = false;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LeadGullwing[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (global::System.Exception exception)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
                }
                return bIsReferenced;
            }
        }

        #region IUndo Members

        /// <summary>
        /// Reverses one recorded property change, locally only: the stored value is cast back into
        /// the matching field, with no service call, lock or transaction. A null stored value makes
        /// the unboxing casts throw NullReferenceException, and a value boxed as another type
        /// throws InvalidCastException.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read; any further entries are not
            // looked at by this method.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Reflectivity:
                    // The log line records the current field and the value about to be restored.
                    // Undoing a Reflectivity change from -1 to 50, for example, logs a current
                    // value of 50 and restores -1.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The replaced value is held in a local before the field is overwritten, and
                    // each case below swaps its field the same way.
                    object origValueInt = _fieldReflectivity;
                    _fieldReflectivity = (int)value;
                    value = origValueInt;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolX:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble = _fieldSizeTolX;
                    _fieldSizeTolX = (double)value;
                    value = origValueDouble;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_SizeTolY:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble2 = _fieldSizeTolY;
                    _fieldSizeTolY = (double)value;
                    value = origValueDouble2;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Length:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble3 = _fieldLength;
                    _fieldLength = (double)value;
                    value = origValueDouble3;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Width:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble4 = _fieldWidth;
                    _fieldWidth = (double)value;
                    value = origValueDouble4;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactY:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldContactY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble5 = _fieldContactY;
                    _fieldContactY = (double)value;
                    value = origValueDouble5;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_ContactX:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldContactX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble6 = _fieldContactX;
                    _fieldContactX = (double)value;
                    value = origValueDouble6;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_Color:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValuecolor = _fieldColor;
                    // Color is unboxed as System.Drawing.Color, the type of the value the Color
                    // setter passes to RollbackManager.Set.
                    _fieldColor = (global::System.Drawing.Color)value;
                    value = origValuecolor;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadGullwing_NotchWidth:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNotchWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origValueDouble7 = _fieldNotchWidth;
                    _fieldNotchWidth = (double)value;
                    value = origValueDouble7;
                    break;
                default:
                    // Property ids not handled by this class go to OnCustomUndo, together with the
                    // stored value.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID ends the search here. Otherwise
                // OnInternalFindObject decides the result.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The deep search makes the same own-OID check first and only then consults
                // OnInternalFindObjectDeep.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook, so a call with level 0 passes 1. The
                // parameter is a copy, so the caller's variable is unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list always gains at least one
                // entry. Calling twice with the same list adds this object twice, because List.Add
                // does not check for duplicates.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID reports true at once. Only otherwise is
                // OnInternalIsReferencedInHierarchy consulted.
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception exception)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LeadGullwing.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

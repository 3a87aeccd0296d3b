/*
 * Client-side proxy for one tray feeder assignment: an offset in X, Y and Z plus a 90-degree
 * orientation, kept as a sub-object under a parent rather than as a server object. Every remote
 * operation (create, reload, each property write and the association change) takes LockObject,
 * gets an ITrayFeederAssignment channel through GetChannel and runs in the same retry loop with
 * ReliableChannelHelper. LoadData is the one path by which server data reaches the four backing
 * fields and the session caches. Pushed changes arrive through ProcessUpdateNotification, and
 * IUndo.Undo writes saved values straight back into the fields.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    ///   TrayFeederAssignment class, public interface to TrayFeederAssignment objects that are running inside SiplaceSeverSM.  TrayFeederAssignment is managed as a sub model object, contained within a TrayFeeder association.
    /// </summary>
    [Serializable]
    public sealed class TrayFeederAssignment : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Backing value for OffsetX. It is written by LoadData, by the setter only after the
        /// server accepted the value, by update notifications and by Undo, so the getter never
        /// contacts the server.
        /// </summary>
        private double _fieldOffsetX;
        /// <summary>
        /// Backing value for OffsetY, changed by the same four paths as _fieldOffsetX.
        /// </summary>
        private double _fieldOffsetY;
        /// <summary>
        /// Backing value for OffsetZ, changed by the same four paths as _fieldOffsetX.
        /// </summary>
        private double _fieldOffsetZ;
        /// <summary>
        /// Held as the enum while the wire contract carries an int. LoadData casts Orientation_Int
        /// in and the setter casts back out, and neither cast checks that the int names a defined
        /// member.
        /// </summary>
        private Orientation90Degrees _fieldOrientation;
 
        #endregion

        #region Constructors
        /// <summary>
        ///   Creates a TrayFeederAssignment Object
        /// </summary>
        /// <param name="dOffsetX">OffsetX</param>
        /// <param name="dOffsetY">OffsetY</param>
        /// <param name="dOffsetZ">OffsetZ</param>
        /// <param name="objOrientation">Orientation</param>
        /// <remarks>
        ///   Return type is ProxyBizTypes.TrayFeederAssignment
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeederAssignment(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Orientation90Degrees? objOrientation)
        {
            // The debug flag guards only this start message; the error log in the catch below is
            // written whatever the flag says.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
            }
            // The scope wraps the whole create. When an exception escapes the loop, Commit is
            // skipped and the scope is disposed without it.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                // Counts attempts for this one call. It is passed by ref so the helper calls can
                // advance it. The loop ends by the break after success, by a rethrown exception,
                // or once the count reaches SessionInstance.MaxNumberOfRetryAttempts.
                var retryCount = 0;
                // Holding LockObject over the whole loop keeps other threads from running
                // LoadData, Reload or a setter on this instance while it is being created.
                // LoadData takes the same lock again, which a C# monitor allows for the thread
                // that already owns it.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the session has marked the service dead and is not initializing,
                            // this pass only tries to revive the link and sends nothing; the
                            // create is tried on a later pass. During initialization the call is
                            // attempted even when IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The channel is fetched anew on every pass rather than held
                                // across passes.
                                var objChannel = GetChannel();

                                // A fresh contract object keeps its own default values wherever an
                                // argument is null. For example, (1.5, null, null, null) sends
                                // OffsetX 1.5 and leaves OffsetY, OffsetZ and Orientation_Int at
                                // the contract defaults.
                                var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment();
                                if (dOffsetX != null)
                                {
                                    objData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    objData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    objData.OffsetZ = (double)dOffsetZ;
                                }
                                if (objOrientation != null)
                                {
                                    // The enum travels as its integer value in Orientation_Int,
                                    // matching the int the setter sends.
                                    objData.Orientation_Int = (int)objOrientation;
                                }
                                // The server returns the created data, and LoadData copies its OID
                                // and values into this proxy and registers it in the caches. The
                                // fields therefore end up holding what the server answered, not
                                // the arguments as given.
                                LoadData(objChannel.CreateWithInitialData(objData));
                                // A successful call marks the service alive, so the next operation
                                // on the session goes straight to the channel.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after the first successful pass, so the
                                // create is sent at most once per success.
                                break;
                            }
                        }
                        // in case this communication link dies unexpectedly
                        catch (System.ServiceModel.CommunicationException eCom)
                        {
                            // Communication failures are handed to the helper together with the
                            // counter and are not rethrown here, so the loop goes round again
                            // until the limit is reached.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eSock)
                        {
                            // Socket failures get the same retry handling as WCF communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                        }
                        catch (Exception eGeneric)
                        {
                            // Any other exception is logged with the full signature and rethrown
                            // unchanged. That ends the loop at once, with no retry and no Commit.
                            Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation): Got exception!" , Logger.LogLevel.Error, eGeneric);
                            throw;
                        }
                    }
                }
                // Reached whenever the loop ends without an exception leaving it, whether by the
                // break or by the retry limit.
                transaction.Commit();
            }
        }

        /// <summary>
        ///   Creates a TrayFeederAssignment Object, using Session to allow multiple SPI connections.
        /// </summary>
        /// <param name="dOffsetX">OffsetX</param>
        /// <param name="dOffsetY">OffsetY</param>
        /// <param name="dOffsetZ">OffsetZ</param>
        /// <param name="objOrientation">Orientation</param>
        /// <param name="session">Session</param>
        /// <remarks>
        ///   Return type is ProxyBizTypes.TrayFeederAssignment
        /// </remarks>
        public TrayFeederAssignment(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Orientation90Degrees? objOrientation, Session session)
            : base(session)
        {
            // The sequence is the same as in the obsolete overload above. SessionInstance comes
            // from the session handed to the base constructor, so each session owns and addresses
            // its own proxies.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment(dOffsetX,dOffsetY,dOffsetZ,(DataContractBizTypes.Orientation90Degrees)(int)objOrientation)");
            }
            using (var transaction = new TransactionScope(SessionInstance))
            {
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The alive check reads the state of this proxy's own session, so
                            // another session's outage has no effect here.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var objChannel = GetChannel();

                                // As above, null arguments leave the contract defaults in place.
                                var objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment();
                                if (dOffsetX != null)
                                {
                                    objData.OffsetX = (double)dOffsetX;
                                }
                                if (dOffsetY != null)
                                {
                                    objData.OffsetY = (double)dOffsetY;
                                }
                                if (dOffsetZ != null)
                                {
                                    objData.OffsetZ = (double)dOffsetZ;
                                }
                                if (objOrientation != null)
                                {
                                    objData.Orientation_Int = (int)objOrientation;
                                }
                                // The server's answer is what reaches the fields, through the same
                                // LoadData path that Reload uses.
                                LoadData(objChannel.CreateWithInitialData(objData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        // in case this communication link dies unexpectedly
                        catch (System.ServiceModel.CommunicationException eCom)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException eSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                        }
                        catch (Exception eGeneric)
                        {
                            // The log text names this overload, including its session parameter,
                            // so the two create overloads can be told apart in the log.
                            Logger.DoLog("TrayFeederAssignment(double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBizTypes.Orientation90Degrees? objOrientation, ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, eGeneric);
                            throw;
                        }
                    }
                }
                // As above, Commit follows only a loop that ended without an exception.
                transaction.Commit();
            }
        }
        #endregion

        #region DeSerialization
        /// <summary>
        /// Runs after the object graph is deserialized. It first attaches this proxy to
        /// Session.InitializingSessionForDeserialization, then registers resource objects in that
        /// session's static non-server cache under their OID, and last restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Cache registration is skipped when no session got attached, and for objects that are
            // not resource objects.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored only after the session has been set.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors
        /// <summary>
        ///   Creates a TrayFeederAssignment Object.
        /// </summary>
        /// <remarks>
        ///   Return type is ProxyBizTypes.TrayFeederAssignment
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
            "Please use TrayFeederAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayFeederAssignment()
        {
            // Asks the server for a new object with default values. Unlike the overloads that take
            // offsets, this constructor wraps the call in no transaction scope.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment()");
            }
            var retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var objChannel = GetChannel();

                            // Create takes no data, so every value the proxy ends up with comes
                            // from the server's answer.
                            var objData = objChannel.Create();
                            LoadData(objData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // in case this communication link dies unexpectedly
                    catch (System.ServiceModel.CommunicationException eCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException eSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                    }
                    catch (Exception eGeneric)
                    {
                        Logger.DoLog("TrayFeederAssignment(): Got exception!" , Logger.LogLevel.Error, eGeneric);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///   Creates a TrayFeederAssignment Object, using Session to allow multiple SPI connections.
        /// </summary>
        /// <param name="session">Session</param>
        /// <remarks>
        ///   Return type is ProxyBizTypes.TrayFeederAssignment
        /// </remarks>
        public TrayFeederAssignment(Session session)
            : base(session)
        {
            // Session-based twin of the parameterless constructor. It writes the same start
            // message, so the log does not tell the two apart; only the error text differs.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment()");
            }
            var retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var objChannel = GetChannel();

                            // As above, all four values come from the server's defaults via
                            // LoadData.
                            var objData = objChannel.Create();
                            LoadData(objData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // in case this communication link dies unexpectedly
                    catch (System.ServiceModel.CommunicationException eCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException eSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                    }
                    catch (Exception eGeneric)
                    {
                        Logger.DoLog("TrayFeederAssignment(ProxyArch.Session session): Got exception!" , Logger.LogLevel.Error, eGeneric);
                        throw;
                    }
                }
            }
        }


        #endregion

        #region Non-public Constructors
        /// <summary>
        /// Wraps contract data that is already in hand and makes no server call. The parent is set
        /// first, then the data is copied, then the proxy is entered in the parent's sub-object
        /// cache. This overload passes true as the first SetParent flag and stores no association
        /// id.
        /// </summary>
        internal TrayFeederAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data, IObject parent, Session session)
            : base(session)
        {
            // set Parent
            SetParent(parent, true, true);
            // copy the data
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous overload, but with false as the first SetParent flag and with the
        /// association id stored. OnUpdatedAssociation later sends that id to the server.
        /// </summary>
        internal TrayFeederAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // set Parent
            SetParent(parent, false, true);
            // copy the data
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Built from a create notification. LoadData is not called, so the four fields keep their
        /// C# defaults (0.0 and enum value 0) unless the notification carries an update whose
        /// packets set them.
        /// </summary>
        internal TrayFeederAssignment(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // set Parent
            SetParent(parent, false, true);
            // The object type is set by hand because LoadData, which normally sets it, is not run
            // on this path.
            UpdateObjectType(ObjectType.TrayFeederAssignment);

            // copy the data, if any
            if (notificationCreate.NotificationUpdate != null)
            {
                // The embedded packets go through the same per-property handling as live update
                // notifications.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded by hand, since only LoadData would otherwise set this flag.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy holding only its parent, association id and type. All four values are at
        /// their defaults and IsLoaded is true even though nothing was fetched.
        /// </summary>
        internal TrayFeederAssignment(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // set Parent
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TrayFeederAssignment);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Entry point used from the base class. The data is loaded only when it is a
        /// TrayFeederAssignment contract object; null or any other type is ignored without an
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var tmpData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment;
            if (tmpData != null)
            {
                LoadData(tmpData);
            }
        }

        #region Reload
        /// <summary>
        /// Central load path, used by the public constructors, the data-wrapping constructors,
        /// Reload and LoadDataFromBase. It runs under LoadObject's lock so readers never see a
        /// half-copied set of values from another thread's load.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its state, and later calls return
                // here before touching the fields or caches. Objects that are not resource objects
                // are overwritten on every call.
                if (IsLoaded && IsResourceObject)
                    return;

                // Logged at every load regardless of the debug flag. This is also the first read
                // of data, so a null argument throws here.
                Logger.DoLog("Loading TrayFeederAssignment with OID: {0}", data.OID_Long);
                // Cleared while the fields are being rewritten. If any later step throws, it stays
                // false.
                IsLoaded = false;

                // A negative OID with an entry in the session's MapOids is replaced in the passed
                // contract object itself. For example, -7 mapped to 1204 leaves both data and this
                // proxy with 1204. Negative OIDs with no entry are kept as they are.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before the cache calls below because both of them key on
                // OID_Long.
                SetOid(data.OID_Long);
                // The base class loads its shared fields before the type-specific values are
                // copied.
                base.LoadData(data);

                // Every load registers the proxy as newly created under its final OID, including
                // reloads.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The values are copied straight over. Nothing here checks them against the
                // RangeValue bounds declared on the properties.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // Casting the int does not check that the value is a defined member of the enum.
                _fieldOrientation = (Orientation90Degrees)data.Orientation_Int;

                // Resource objects also go into the static non-server cache, the same registration
                // OnDeserialization performs.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is set on every load, so an object created without a type, as in the
                // notification constructors, is corrected here too.
                UpdateObjectType(ObjectType.TrayFeederAssignment);
                
                // The completion hook runs while IsLoaded is still false, after all fields and
                // caches are updated.
                OnLoadDataComplete(data);
                
                // Set only after every step succeeded, so a thrown exception leaves the object
                // marked not loaded.
                IsLoaded = true;
            }
        }

        /// <summary>
        ///   Re-initializes this with most current data from the machine.
        /// </summary>
        public override void  Reload()
        {
            // Fetches current values using this proxy's OID, parent id and server object id, then
            // replaces local state via LoadData. No transaction scope is used. For a resource
            // object that is already loaded, LoadData returns early and the fetched data is
            // discarded.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment.Reload()");
            }
            var retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var objChannel = GetChannel();

                            // The object is identified to the server by three ids together; a
                            // changed parent id or server object id changes which object is asked
                            // for.
                            var objData = objChannel.Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(objData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // in case this communication link dies unexpectedly
                    catch (System.ServiceModel.CommunicationException eCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException eSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                    }
                    catch (Exception eGeneric)
                    {
                        Logger.DoLog("TrayFeederAssignment.Reload(): Got exception!" , Logger.LogLevel.Error, eGeneric);
                        throw;
                    }
                }
            }
        }
        #endregion


        #region Properties (single) Access Methods


        #region OffsetX Get/Set Methods
        /// <summary>
        ///   [Displayed as: "offset X"]
        /// </summary>
        /// <value>
        ///   Data type is double
        /// </value>
        /// <returns>
        ///   Data type is double
        /// </returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true),DefaultValue(0),RangeValue(-999.999, 999.999)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX 
        {
            // Returns the cached field with no server round trip, so the value reflects the last
            // load, successful write, notification or undo.
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // A write equal to the current value sends nothing. double.Equals treats NaN as
                // equal to NaN and 0.0 as equal to -0.0, so those writes are skipped as well.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                // Each property write gets its own transaction scope, committed after the retry
                // loop.
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    var objChannel = GetChannel();
                                    // The server is called before any local change. If it throws,
                                    // the field and the rollback log are untouched.
                                    objChannel.set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is recorded before it is overwritten, so a
                                    // rollback or Undo can restore it. Swapping these two lines
                                    // would record the new value instead.
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.TrayFeederAssignment_OffsetX, this);
                                    // The local field changes only after the server accepted the
                                    // value and the rollback entry exists.
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            // in case this communication link dies unexpectedly
                            catch (System.ServiceModel.CommunicationException eCom)
                            {
                                // A communication failure retries the whole write, server call
                                // included.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eSock)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                            }
                            catch (Exception eGeneric)
                            {
                                Logger.DoLog("TrayFeederAssignment:double OffsetX: Got exception!" , Logger.LogLevel.Error, eGeneric);
                                // Any other error ends the write without changing the field; it is
                                // logged and rethrown.
                                throw;
                            }
                        }
                    }
                    // Committing closes the scope opened for this single property write.
                    transaction.Commit();
                }
            }
        }
        #endregion
        #region OffsetY Get/Set Methods
        /// <summary>
        ///   [Displayed as: "offset Y"]
        /// </summary>
        /// <value>
        ///   Data type is double
        /// </value>
        /// <returns>
        ///   Data type is double
        /// </returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true),DefaultValue(0),RangeValue(-999.999, 999.999)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY 
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same no-change check as OffsetX, using double.Equals.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    var objChannel = GetChannel();
                                    // The setter does not enforce the declared -999.999 to 999.999
                                    // range. Whatever value is passed is sent, and only the
                                    // server's reply decides the outcome.
                                    objChannel.set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old value is recorded under the OffsetY property id,
                                    // which is the id Undo switches on.
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.TrayFeederAssignment_OffsetY, this);
                                    // Updated only after the server call and the rollback entry
                                    // both succeeded.
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            // in case this communication link dies unexpectedly
                            catch (System.ServiceModel.CommunicationException eCom)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eSock)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                            }
                            catch (Exception eGeneric)
                            {
                                Logger.DoLog("TrayFeederAssignment:double OffsetY: Got exception!" , Logger.LogLevel.Error, eGeneric);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion
        #region OffsetZ Get/Set Methods
        /// <summary>
        ///   [Displayed as: "offset Z"]
        /// </summary>
        /// <value>
        ///   Data type is double
        /// </value>
        /// <returns>
        ///   Data type is double
        /// </returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset Z vector relative to the parent object.")]
        [Model(true),DefaultValue(0),RangeValue(-999.999, 999.999)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ 
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same no-change check as the other offsets.
                if (_fieldOffsetZ.Equals(value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    var objChannel = GetChannel();
                                    // Sent with the same three ids used by Reload.
                                    objChannel.set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The rollback entry is keyed by TrayFeederAssignment_OffsetZ
                                    // so Undo restores this field.
                                    RollbackManager.Set(_fieldOffsetZ, PropertyId.TrayFeederAssignment_OffsetZ, this);
                                    _fieldOffsetZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            // in case this communication link dies unexpectedly
                            catch (System.ServiceModel.CommunicationException eCom)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eSock)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                            }
                            catch (Exception eGeneric)
                            {
                                Logger.DoLog("TrayFeederAssignment:double OffsetZ: Got exception!" , Logger.LogLevel.Error, eGeneric);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion
        #region Orientation Get/Set Methods
        /// <summary>
        ///   [Displayed as: "orientation"]
        /// </summary>
        /// <value>
        ///   Data type is ProxyBizTypes.Orientation90Degrees
        /// </value>
        /// <returns>
        ///   Data type is ProxyBizTypes.Orientation90Degrees
        /// </returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specify the default orientation of the tray.  Values can be 0, 90, 180, or 270.")]
        [Model(true),DefaultValue(Orientation90Degrees.Value0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Orientation90Degrees Orientation 
        {
            get
            {
                return _fieldOrientation;
            }
            set
            {
                // Enum Equals compares the underlying values, so writing the current orientation
                // sends nothing.
                if (_fieldOrientation.Equals((Orientation90Degrees)value))
                {
                    return;
                }
                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    var objChannel = GetChannel();
                                    // The enum goes over the wire as its int value, which mirrors
                                    // the Orientation_Int field that LoadData reads back.
                                    objChannel.set_Orientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                    // The previous orientation is stored as the enum, which the
                                    // Undo case casts back to Orientation90Degrees.
                                    RollbackManager.Set(_fieldOrientation, PropertyId.TrayFeederAssignment_Orientation, this);
                                    _fieldOrientation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            // in case this communication link dies unexpectedly
                            catch (System.ServiceModel.CommunicationException eCom)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException eSock)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                            }
                            catch (Exception eGeneric)
                            {
                                Logger.DoLog("TrayFeederAssignment:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!" , Logger.LogLevel.Error, eGeneric);
                                throw;
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Restores one property from a rollback entry. Only the first property in the operation is
        /// read, and the field is written directly, with no server call, lock or transaction.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];
            var pId = undoProperty.Id;
            var origVal = undoProperty.Value;

            // Each case matches one of the property ids the setters record with
            // RollbackManager.Set.
            switch (pId)
            {
                case PropertyId.TrayFeederAssignment_OffsetX:
                    // Logged with both the current and the saved value, at every undo.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + origVal + "].", "Undo");
                    ///Swap the saved value with the current value.  (Redo feature)
                    var oldOffsetX = _fieldOffsetX;
                    // An unboxing cast, so origVal must hold a boxed double; any other boxed type
                    // throws InvalidCastException.
                    _fieldOffsetX = (double)origVal;
                    origVal = oldOffsetX;
                    break;
                case PropertyId.TrayFeederAssignment_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + origVal + "].", "Undo");
                    ///Swap the saved value with the current value.  (Redo feature)
                    var oldOffsetY = _fieldOffsetY;
                    // Same unboxing rule as OffsetX applies.
                    _fieldOffsetY = (double)origVal;
                    origVal = oldOffsetY;
                    break;
                case PropertyId.TrayFeederAssignment_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + origVal + "].", "Undo");
                    ///Swap the saved value with the current value.  (Redo feature)
                    var oldOffsetZ = _fieldOffsetZ;
                    // Same unboxing rule as OffsetX applies.
                    _fieldOffsetZ = (double)origVal;
                    origVal = oldOffsetZ;
                    break;
                case PropertyId.TrayFeederAssignment_Orientation:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pId + "] Value ] [" + _fieldOrientation + "] Orig Value = [" + origVal + "].", "Undo");
                    ///Swap the saved value with the current value.  (Redo feature)
                    var oldOrientation = _fieldOrientation;
                    // origVal must hold a boxed Orientation90Degrees, which is what the setter
                    // records.
                    _fieldOrientation = (Orientation90Degrees)origVal;
                    origVal = oldOrientation;
                    break;
                default:
                    // Ids other than these four are passed to OnCustomUndo along with the saved
                    // value.
                    origVal = OnCustomUndo(pId, origVal);
                    break;
            }
        }

        #region Navigation
        /// <summary>
        ///   Find an Object from hierarchy by OID.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widens the int to long without loss, so 123 becomes 123L and takes the same path as
            // a long OID.
            return FindObject((long)nOid);
        }

        /// <summary>
        ///   Find an Object from hierarchy by OID.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        public override IObject FindObject(long nOid)
        {
            // Declared outside the try so the finally block can log the result.
            IObject tmpObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // Delegates to the internal search, which matches this object itself before asking
                // the hook.
                tmpObject = InternalFindObject(nOid);
                return tmpObject;
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.FindObject(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
            finally
            {
                // The finally block also runs on an exception, when tmpObject is still null, so a
                // failure is logged both as an error and as "did not find".
                if (tmpObject != null)
                {
                    Logger.DoLog("TrayFeederAssignment[{2}].FindObject({0}) found object type: {1}", nOid, tmpObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeederAssignment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        ///   Find an Object from hierarchy by OID regardless of the hierarchy level of the object.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Same lossless widening to long as FindObject.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        ///   Find an Object from hierarchy by OID regardless of the hierarchy level of the object.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject tmpObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // Delegates to InternalFindObjectDeep, which checks this object's own OID first.
                tmpObject = InternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.FindObjectDeep(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
            finally
            {
                // As in FindObject, an exception is also logged as "did not find".
                if (tmpObject != null)
                {
                    Logger.DoLog("TrayFeederAssignment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, tmpObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeederAssignment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        ///   Gets hierarchical list of ServerObjects as a dictionary. Not including self.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        ///   Only include servers that are already loaded.
        /// </param>
        /// <param name="nHierarchyLevel">
        ///   Current hierarchy level.
        /// </param>
        /// <param name="dictServerObjects">
        ///   Dictionary of ServerObjects to add to.
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before anything else because the finally block reads
            // dictServerObjects.Count; without this check, a null dictionary would fail again
            // inside finally.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The hierarchy level is passed unchanged; the internal method raises it by one
                // before walking further.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.GetChildServerObjects(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
            finally
            {
                // The count includes entries that were already in the dictionary before this call.
                Logger.DoLog("TrayFeederAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        ///   Gets list of all child sub objects of this object, which includes the current object.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected here, before the internal method tries to add to the list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // The internal method adds this object first, then its children.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.GetChildSubObjects(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Find a ServerObject from hierarchy using a ServerId.
        /// </summary>
        /// <param name="nServerObjectId">
        ///   Server Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the server id to long without loss.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///   Find a ServerObject from hierarchy using a ServerId.
        /// </summary>
        /// <param name="nServerObjectId">
        ///   Server Oid of requested object.
        /// </param>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject tmpObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Delegates without checking this object's own id.
                tmpObject = InternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.FindServerObject(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
            finally
            {
                if (tmpObject != null)
                {
                    // Logs the concrete type of the match, along with the searched id and this
                    // object's OID.
                    Logger.DoLog("TrayFeederAssignment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, tmpObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("TrayFeederAssignment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        ///   Determines whether there is any other assoicate in the hierarchy referencing this given Object.
        /// </summary>
        /// <param name="nOid">
        ///   OID of Object being checked
        /// </param>
        /// <remarks>
        ///   Returns True if there is referencing object, else false
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long without loss.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///   Determines whether there is any other assoicate in the hierarchy referencing this given Object.
        /// </summary>
        /// <param name="nOid">
        ///   OID of Object being checked
        /// </param>
        /// <remarks>
        ///   Returns True if there is referencing object, else false
        /// </remarks>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so when an exception is thrown the finally block logs false as the
            // returned value.
            var returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // The internal method counts this object's own OID as a reference.
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.IsReferencedInHierarchy(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
            finally
            {
                // Logged whether or not the check succeeded.
                Logger.DoLog("TrayFeederAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
            }
            return returnValue;
        }
        #endregion

        #region Internal Navigation
        /// <summary>
        ///   Find a T from hierarchy by OID, no FastNav
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the OID to long without loss.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        ///   Find a T from hierarchy by OID
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns it straight away, with no search below
                // it.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    // Any other OID is handed to the base hook for the rest of the hierarchy.
                    return OnInternalFindObject(nOid);
                }
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalFindObject(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Find a T from hierarchy by OID regardless of the hierarchy level of the T.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the OID to long without loss.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        ///   Find a T from hierarchy by OID regardless of the hierarchy level of the T.
        /// </summary>
        /// <param name="nOid">
        ///   Oid of requested object.
        /// </param>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The deep search also checks itself first, then asks the hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalFindObjectDeep(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Find a ServerObject from hierarchy using a ServerId.
        /// </summary>
        /// <param name="nServerObjectId">
        ///   Oid of requested object.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the server id to long without loss.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        ///   Find a ServerObject from hierarchy using a ServerId.
        /// </summary>
        /// <param name="nServerObjectId">
        ///   Oid of requested object.
        /// </param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the OID searches, this never compares against itself and leaves the whole
                // lookup to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalFindServerObject(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Internal implementation to recursively walk the hierarchy getting a hierarchical list of ServerObjects, for this object only.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        ///   If true only get the ServerObjects that are already loaded in SOCH.
        /// </param>
        /// <param name="nHierarchyLevel">
        ///   Integer value representing the hierarchical level, used to ensure no infinite loops can occur.
        /// </param>
        /// <param name="dictServerObjects">
        ///   Dictionary of ServerObjects that are members of the hierarchy, not including self.
        /// </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                ///Increase the hierarchical level since we are walking the hierarchy.
                nHierarchyLevel++;
                // Passes the raised level, so a call with level 2 hands 3 to the hook. The
                // caller's variable is unchanged because the int is passed by value.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalGetChildServerObjects(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Internal implementation to recursively walk the hierarchy getting a hierarchical list of all child sub objects for this object, including this object.
        /// </summary>
        /// <param name="childObjects">
        ///   List of all Child Sub Objects of this type.
        /// </param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list comes out parent first.
                childObjects.Add((IObject)this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalGetChildSubObjects(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }

        /// <summary>
        ///   Internal implementation to recursively walk the hierarchy determining whether there is any other sub object in the hierarchy referencing this given sub object.
        /// </summary>
        /// <param name="nOid">
        ///   OID of Object being checked
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the OID to long without loss.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///   Internal implementation to recursively walk the hierarchy determining whether there is any other sub object in the hierarchy referencing this given sub object.
        /// </summary>
        /// <param name="nOid">
        ///   OID of Object being checked
        /// </param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    // Any other OID is answered by the base hook.
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (Exception generic)
            {
                Logger.DoLog("TrayFeederAssignment.InternalIsReferencedInHierarchy(): Got exception!" , Logger.LogLevel.Error, generic);
                throw;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        ///   Helper method to get WCF channel.
        /// </summary>
        private ITrayFeederAssignment GetChannel()
        {
            // The channel is looked up by interface name together with this proxy's
            // SessionInstance, and every remote call above goes through here.
            return SessionManager.GetChannel<ITrayFeederAssignment>("ITrayFeederAssignment", SessionInstance);
        }
        #endregion

        #region IProxy Members
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the raw channel as object, with no alive check or retry around it.
            return GetChannel();
        }
        #endregion

        #region Create and Update Notification
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var aid = (AssociationId)notificationCreate.AID_Int;
            // Handling of a create notification is left entirely to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Whether a deleted sub-object concerned this object is decided by the custom hook,
            // and its answer is returned as is.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive, so when two packets carry the same
            // property, the later one is handled last.
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                var id = (PropertyId)packet.PropertyId_Int;
                switch (id)
                {
                    case PropertyId.TrayFeederAssignment_OffsetX:
                        // The field is passed by ref along with the packet version, so
                        // SetVersionAndUpdate decides whether and how the field changes. NewValue
                        // must hold a boxed double for the cast to succeed.
                        SetVersionAndUpdate(PropertyId.TrayFeederAssignment_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;

                    case PropertyId.TrayFeederAssignment_OffsetY:
                        SetVersionAndUpdate(PropertyId.TrayFeederAssignment_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;

                    case PropertyId.TrayFeederAssignment_OffsetZ:
                        SetVersionAndUpdate(PropertyId.TrayFeederAssignment_OffsetZ, version, ref _fieldOffsetZ, (double)packet.NewValue);
                        break;

                    case PropertyId.TrayFeederAssignment_Orientation:
                        // NewValue is unboxed to the enum, so it must hold a boxed
                        // Orientation90Degrees.
                        SetVersionAndUpdate(PropertyId.TrayFeederAssignment_Orientation, version, ref _fieldOrientation, (Orientation90Degrees)packet.NewValue);
                        break;

                    default:
                        // Property ids outside these four go to the custom hook one packet at a
                        // time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Tells the server that this object's association id has changed, using the same lock and
        /// retry loop as the other remote calls. The only local state it sets is IsServiceAlive.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrayFeederAssignment.OnUpdatedAssociation()");
            }
            var retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var objChannel = GetChannel();
                            // The stored association id is sent as its int value together with the
                            // ids shown.
                            objChannel.AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    // in case this communication link dies unexpectedly
                    catch (System.ServiceModel.CommunicationException eCom)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eCom, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException eSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, eSock, SessionInstance);
                    }
                    catch (Exception eGeneric)
                    {
                        Logger.DoLog("TrayFeederAssignment.OnUpdatedAssociation(): Got exception!" , Logger.LogLevel.Error, eGeneric);
                        // Errors other than communication or socket failures end the call at once,
                        // with no retry.
                        throw;
                    }
                }
            }
        }
    }
}

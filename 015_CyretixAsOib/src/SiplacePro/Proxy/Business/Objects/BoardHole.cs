/*
 * Mirrors one board hole held by a remote WCF service as a client-side proxy: X and Y offsets, a
 * usage bitset, a shape type and an optional circular shape child. Public constructors and Reload
 * fetch a data contract over the channel and pass it to LoadData, while notification handlers
 * patch single fields as the service reports creates, deletes and property changes. Every remote
 * call runs inside the same retry loop under LockObject; model setters also open a
 * TransactionScope and record the prior value with RollbackManager so IUndo.Undo can restore it.
 * The Find, IsReferenced and GetChild walks visit this object and its shape before calling
 * overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;
    using Rollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <see cref="ISiplacePro.Business.Objects.ldd:Object[30730]" />
    [Serializable]
    public sealed class BoardHole : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// Local copies of the model properties. LoadData fills them from the data contract, update
        /// notifications patch them and IUndo.Undo restores them; the setters write them only after
        /// the service call has returned without an exception.
        /// </summary>
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        /// <summary>
        /// Has no public setter, so only LoadData and BoardHole_ShapeType update notifications
        /// change it.
        /// </summary>
        private Business.Types.BoardHoleShapeType _fieldShapeType;
        /// <summary>
        /// Holds the usage bitset as a plain int; individual flags are not tracked separately
        /// anywhere in this class.
        /// </summary>
        private int _fieldUsage;
        /// <summary>
        /// The only child object of this proxy. The Find, IsReferenced and GetChild walks descend
        /// into it, and the Shape setter, the create and delete notifications and Undo keep its
        /// parent link and sub-object cache entry in step with this field.
        /// </summary>
        private Business.Interfaces.IBoardHoleShape _fieldShape;

        #endregion

        #region Deserialization Callback

        /// <summary>
        /// Initialization of the BoardHole after deserialization
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized proxy takes its session from
            // Session.InitializingSessionForDeserialization, so that value has to be set by the
            // code that runs deserialization before the object graph is read.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // With no session the method returns at once: there is no cache registration and no
            // parent fixup, and the object stays without a session.
            if (_session == null)
            {
                return;
            }
            
            // Resource objects are put into the static non-server cache under their OID, the same
            // registration LoadData performs after a load.
            if (IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Note that this must be the last line in IDeserializationCallback.OnDeserialization
            SetParentsAfterDeserialization();
        }

        #endregion
        
        #region Constructor

        /// <summary>
        /// NOTE: This function only works when connecting to one SPI adapter.
        /// Default constructor for creating client side objects.
        /// If connecting to more than one SPI adapter,
        /// use the overloaded constructor BoardHole(Session session) instead.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardHole(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardHole()
            : base()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("BoardHole()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("{0}", "Starting BoardHole()");
                }

                // Retry counter shared with the helpers: the loop runs while it is below the
                // session's MaxNumberOfRetryAttempts, and the loop body itself never increments
                // it. Only ForceCheckAlive and HandleCommunicationError receive it by reference,
                // so they decide how quickly attempts are used up. When the limit is reached the
                // loop simply ends, without throwing and without LoadData having run.
                int nRetryAttempts = 0;
                // LockObject is held across the whole loop, so no other thread holding the same
                // lock can load or change this proxy's fields while the remote create and the load
                // are in progress.
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not initializing, no remote
                            // call is tried; the helper checks liveness, and continue re-tests the
                            // loop condition with the counter as the helper left it.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper
                                    .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // The service creates the object and returns its data contract; Create
                            // takes no arguments, so unlike the internal constructors no parent is
                            // attached here, and LoadData assigns the OID and registers the proxy
                            // in the cache.
                            Data.Business.Objects.BoardHole data = GetChannel().Create();
                            LoadData(data);
                            // Reaching this line means the remote call and the load succeeded, so
                            // the session is marked alive again for later calls before break
                            // leaves the loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comException)
                        {
                            // Communication and socket failures are retried: the helper records
                            // the error against the counter and the loop tries again. Every other
                            // exception type is logged as an error and rethrown, which ends
                            // construction at once.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                comException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardHole(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Overloaded constructor that allows a custom session parameter.
        /// </summary>
        public BoardHole(Session session)
            : base(session)
        {
            // Runs the same create, load and retry sequence as the parameterless constructor, with
            // the given session handed to the base constructor; apart from that only the log scope
            // and message texts differ in this body.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("BoardHole(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("{0}", "Starting BoardHole()");
                }

                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper
                                    .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // As in the parameterless constructor, the new data contract goes
                            // straight into LoadData, which maps a negative OID through the
                            // session's MapOids before registering the proxy.
                            Data.Business.Objects.BoardHole data = GetChannel().Create();
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                comException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardHole(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Internal Constructor

        /// <summary>
        /// Contruction with parent and data object.
        /// </summary>
        internal BoardHole(Data.Business.Objects.BoardHole data, IObject parent, Session session)
            : base(session)
        {
            // The parent is attached before the data is loaded, and the object joins the parent's
            // sub-object cache only afterwards, when LoadData has already assigned OID_Long. This
            // is the only constructor here that passes true to SetParent.
            SetParent(parent, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Contruction with parent and data object.
        /// </summary>
        internal BoardHole(Data.Business.Objects.BoardHole data, IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false);
            LoadData(data);
            // The association id is kept so OnUpdatedAssociation can report it to the service as
            // an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Contruction with parent and data object.
        /// </summary>
        internal BoardHole(IObject parent, Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Built from a create notification instead of a data contract: LoadData never runs, so
            // the fields keep their defaults unless the notification carries update packets that
            // fill them.
            SetParent(parent, false);
            UpdateObjectType(Types.ObjectType.BoardHole);

            // A create notification may arrive without an update part; then offsets, usage, shape
            // type and shape keep their default values until a later update notification or
            // Reload.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // IsLoaded is set here by hand because LoadData, which normally sets it at the end of
            // a load, is not called by this constructor.
            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Contruction with parent and data object.
        /// </summary>
        internal BoardHole(IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            // Creates an empty proxy for a known association without contacting the service and
            // without any data; every field keeps its default until a notification or Reload fills
            // it.
            SetParent(parent, false);
            UpdateObjectType(Types.ObjectType.BoardHole);
            _aid = aid;

            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Loading BoardHole with data object.
        /// </summary>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast means a data object of any other type is ignored silently instead of
            // raising an invalid cast exception.
            Data.Business.Objects.BoardHole objectData = data as Data.Business.Objects.BoardHole;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Loading BoardHole with data object.
        /// </summary>
        internal void LoadData(Data.Business.Objects.BoardHole data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded once: a later load of an already loaded resource
                // object returns before touching any field, so Reload has no visible effect on
                // such an object.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading BoardHole with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the load runs and becomes true only at the very end;
                // if any step below throws, the object is left marked as not loaded.
                IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids and replaced before use.
                // Example: data.OID_Long is -7 and MapOids[-7] is 5012, so SetOid receives 5012
                // and the cache entries below use 5012. A negative OID with no entry in the map is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) // if new object, override Oid
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                
                base.LoadData(data);

                // The proxy is registered in the newly created non-server cache on every load,
                // before its own fields are filled from the data.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                // The casts follow the data contract's property types. ShapeType_Int arrives as an
                // int and is cast straight to the enum, which C# permits for any number, so a
                // value outside the declared members is stored as it came.
                _fieldOffsetX = (double)data.OffsetX;
                _fieldOffsetY = (double)data.OffsetY;
                _fieldShapeType = ((Business.Types.BoardHoleShapeType)data.ShapeType_Int);
                _fieldUsage = (int)data.Usage;
                // Only the circular shape type is handled: a shape of any other object type falls
                // through the switch and leaves _fieldShape unchanged, while a null shape in the
                // data clears it.
                if (data.Shape != null)
                {
                    switch (data.Shape.ObjectType_Int)
                    {
                        case (int)Types.ObjectType.BoardHoleShapeCircular:
                            // When the current child already has the incoming OID, that same
                            // instance is refreshed in place, so other holders of the reference
                            // see the new data; otherwise ObjectInstanceHelper supplies a proxy
                            // with this board hole as its parent.
                            if (_fieldShape != null && _fieldShape.OID_Long == data.Shape.OID_Long)
                            {
                                ((BoardHoleShapeCircular) _fieldShape).LoadData(
                                    (Data.Business.Objects.BoardHoleShapeCircular) data.Shape);
                            }
                            else
                            {
                                _fieldShape = ObjectInstanceHelper.GetOrCreateBaseInterface<Data.Business.Objects.BoardHoleShapeCircular, BoardHoleShapeCircular>(SessionInstance, (Data.Business.Objects.BoardHoleShapeCircular)data.Shape, ((BoardHole)this));
                            }
                            break;
                    }
                }
                else
                {
                    _fieldShape = null;
                }

                // Resource objects also go into the static non-server cache, the same registration
                // made after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type and the OnLoadDataComplete hook come after all fields and the
                // shape are in place, so the hook sees the fully loaded state, and IsLoaded turns
                // true only after the hook returns.
                UpdateObjectType(Types.ObjectType.BoardHole);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Implement Abstract Methods: ObjectBase

        /// <summary>
        /// Reloads the data object from the Siplace software.
        /// </summary>
        public override void Reload()
        {
            // Fetches current data from the service using OID, parent id and server object id and
            // hands it to LoadData inside the same retry loop as the constructors; for an already
            // loaded resource object, LoadData discards the result.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload"))
            {

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("{0}", "Starting BoardHole.Reload()");
                }

                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper
                                    .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            Data.Business.Objects.BoardHole data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            // A successful reload also marks the session alive, exactly as a
                            // successful create does.
                            break;
                        }
                        catch (CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                comException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardHole.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties

        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[30794]" />
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation(@"Offset in X [mm]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get { return _fieldOffsetX; }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // An equal value returns without a remote call, a transaction or a rollback
                    // entry. double.Equals treats NaN as equal to NaN, so assigning NaN twice in a
                    // row sends only the first assignment to the service.
                    if (_fieldOffsetX.Equals(value))
                    {
                        return;
                    }

                    // The TransactionScope is opened before the lock is taken. Commit is reached
                    // whenever the loop ends without a rethrown exception, which includes the case
                    // where the retry limit ran out before any call succeeded.
                    using (TransactionScope scopeTrans = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The service is updated first and the local field only
                                    // afterwards, so a call that throws leaves both the field and
                                    // the rollback history unchanged. The RangeValue attribute is
                                    // not checked in this setter; the value is sent as given.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    // RollbackManager receives the old value before it is
                                    // overwritten, and IUndo.Undo later writes it back. Example:
                                    // OffsetX goes from 1.5 to 3.0, the record holds 1.5, and an
                                    // undo sets the field to 1.5 again.
                                    RollbackManager.Set(_fieldOffsetX, Types.PropertyId.BoardHole_OffsetX, this);
                                    _fieldOffsetX = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scopeTrans.Commit();
                    }
                }
            }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[30796]" />
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation(@"Offset in Y [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // Same compare, send, record and assign order as OffsetX, with its own
                    // property id so undo and update notifications reach this field and not the X
                    // offset.
                    if (_fieldOffsetY.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scopeTrans = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    RollbackManager.Set(_fieldOffsetY, Types.PropertyId.BoardHole_OffsetY, this);
                                    _fieldOffsetY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scopeTrans.Commit();
                    }
                }
            }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[30798]" />
        [DefaultValue(Business.Types.BoardHoleShapeType.Undefined)]
        [Documentation(@"Type of the holes shape.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Business.Types.BoardHoleShapeType ShapeType
        {
            // Read-only: the value changes only through LoadData and update notifications, and
            // IUndo.Undo has no case for it.
            get { return _fieldShapeType; }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[30799]" />
        [DefaultValue(0)]
        [Documentation(@"Defines the usage of the board hole (Bitset Types.BoardHoleUsage)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Usage
        {
            get { return _fieldUsage; }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_int Usage"))
                {
                    // The whole int is compared, so changing one flag means reading Usage,
                    // combining the bits and assigning the result. Example: with Usage at 1,
                    // setting the flag with value 4 means assigning 1 | 4 = 5, which differs from
                    // 1 and is therefore sent.
                    if (_fieldUsage.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope scopeTrans = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The service receives the complete bitset, not the single
                                    // flag that changed, and RollbackManager records the complete
                                    // previous bitset.
                                    GetChannel().set_Usage_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                    RollbackManager.Set(_fieldUsage, Types.PropertyId.BoardHole_Usage, this);
                                    _fieldUsage = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:int Usage: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scopeTrans.Commit();
                    }
                }
            }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[30801]" />
        [Documentation(@"Shape of the board hole")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Union)]
        public Business.Interfaces.IBoardHoleShape Shape
        {
            get { return _fieldShape; }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBizi.IBoardHoleShape Shape"))
                {
                    // The early return fires only when a shape is already present and reports
                    // itself equal to the new value; when the field is null, even assigning null
                    // goes on to call the service and record a rollback entry.
                    if (_fieldShape != null && _fieldShape.Equals(value))
                    {
                        return;
                    }

                    // ValidateObjectSessionInstances runs before the transaction is opened and
                    // before any remote call, so whatever it does happens ahead of every side
                    // effect below.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope tsTransaction = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // The current shape is detached from the sub-object cache and
                                    // loses its parent before the remote call, unless the very
                                    // same instance is being assigned again, in which case it
                                    // keeps its registration.
                                    if (_fieldShape != null && !ReferenceEquals(_fieldShape, value))
                                    {
                                        ((ObjectBase)_fieldShape).RemoveFromSubObjectCacheAndSetParentNull();
                                    }

                                    // The service receives only the new shape's OID. Locally the
                                    // instance becomes the child, is parented to this board hole
                                    // and joins the sub-object cache, the same steps Undo performs
                                    // when it restores a shape.
                                    if (value != null)
                                    {
                                        GetChannel().set_Shape_Long(OID_Long, ParentId_Long, ServerObjectId,
                                            value.OID_Long);
                                        RollbackManager.Set(_fieldShape, Types.PropertyId.BoardHole_Shape, this);
                                        _fieldShape = value;
                                        ((ObjectBase)_fieldShape).SetParent(this, false);
                                        ((ObjectBase)_fieldShape).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null assignment sends null in place of an OID and
                                        // still records the previous shape with RollbackManager,
                                        // so an undo can reattach it.
                                        GetChannel().set_Shape_Long(OID_Long, ParentId_Long, ServerObjectId,
                                            null);
                                        RollbackManager.Set(_fieldShape, Types.PropertyId.BoardHole_Shape, this);
                                        _fieldShape = null;
                                    }
                                        
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:ProxyBizi.IBoardHoleShape Shape: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        tsTransaction.Commit();
                    }
                    // Runs after the transaction has been committed, outside the lock and the
                    // retry loop, and reloads the business rules. It is skipped only when an
                    // exception leaves the setter, not when the retries ran out.
                    OnBusinessRuleCheckSetShape();
                }
            }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[31070]" />
        [Model(false)]
        public double BoardHoleCircularDiameter
        {
            get
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("get_double BoardHoleCircularDiameter"))
                {
                    // No field backs this property, so every read is a remote call. The value
                    // starts at 0.0 and stays there when there is no session or when no attempt
                    // succeeds, so 0.0 may also mean the read did not happen.
                    double value = 0.000;

                    int nRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    // Each successful read returns what the service reports right
                                    // now; nothing is cached, so two reads can differ if the
                                    // service changed in between.
                                    value = (double)GetChannel().get_BoardHoleCircularDiameter_Long(OID_Long, ParentId_Long, 
                                        ServerObjectId);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:double BoardHoleCircularDiameter: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return value;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_double BoardHoleCircularDiameter"))
                {
                    // Unlike the model properties, this setter has no equality check, no rollback
                    // entry and no local field: every assignment goes to the service, and
                    // IUndo.Undo has no case that can revert it.
                    using (TransactionScope scopeTrans = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    GetChannel().set_BoardHoleCircularDiameter_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:double BoardHoleCircularDiameter: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scopeTrans.Commit();
                    }
                }
            }
        }
    
        /// <see cref="ISiplacePro.Business.Objects.ldd:Property[31071]" />
        [Model(false)]
        public bool BoardHoleUsageMechCentering
        {
            get
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("get_bool BoardHoleUsageMechCentering"))
                {
                    // Read live from the service on each access. false is returned when there is
                    // no session or when no attempt succeeded, so a false result does not tell an
                    // unset flag apart from a read that never happened.
                    bool value = false;

                    int nRetryAttempts = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    value = GetChannel().get_BoardHoleUsageMechCentering_Long(OID_Long, ParentId_Long, ServerObjectId);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:bool BoardHoleUsageMechCentering: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    return value;
                }
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_bool BoardHoleUsageMechCentering"))
                {
                    // Like the diameter setter, every assignment is sent as it is, with no
                    // comparison against the current value and nothing recorded for undo.
                    using (TransactionScope scopeTrans = new TransactionScope(SessionInstance))
                    {
                        int nRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper
                                            .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                        continue;
                                    }

                                    GetChannel().set_BoardHoleUsageMechCentering_Long(OID_Long, ParentId_Long, ServerObjectId, (bool)value);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        comException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                        socketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardHole:bool BoardHoleUsageMechCentering: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        scopeTrans.Commit();
                    }
                }
            }
        }

    #endregion

        #region Implement Abstract Methods: ServerObjectBase

        /// <summary>OnUpdateAssociation method notifies the Siplace SW that an association has been updated
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association of this object has changed, using the same
            // retry loop as the other remote calls.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("{0}", "Starting BoardHole.OnUpdatedAssociation()");
                }

                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper
                                    .ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }

                            // Sends _aid, which the association-aware internal constructors set,
                            // cast to int together with the ids that locate this object.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                comException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, 
                                socketException, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardHole.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Channel

        /// <summary>
        /// Get a reference to the channel
        /// </summary>
        private Contracts.Service.Business.Objects.IBoardHole GetChannel()
        {
            // A channel is requested from SessionManager on every call, keyed by the contract name
            // and this proxy's session; nothing is stored in this class, so proxies of different
            // sessions use their own channels.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBoardHole>(
                "IBoardHole", SessionInstance);
        }
        
        /// <summary>
        /// IProxy.GetProxy implementation 
        /// </summary> 
        object IProxy.GetProxy()
        {
            // Gives IProxy callers the same channel object that GetChannel returns for the remote
            // calls in this class.
            return GetChannel();
        }
        #endregion

        #region Notification

        /// <summary>
        /// Process Create Notifications
        /// </summary>
        internal override void ProcessCreateNotification(
            Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only notifications for the BoardHole association are handled here, and within it
            // only a circular shape creates a child. Other associations go to
            // OnCustomProcessCreateNotification, while an unhandled object type under this
            // association is dropped.
            switch (notificationCreate.AID_Int)
            {
                case (int)Types.AssociationId.BoardHole:
                    switch (notificationCreate.ObjectType_Int)
                    {
                        case (int)Types.ObjectType.BoardHoleShapeCircular:
                            // A shape already present with a nonzero OID is kept and the
                            // notification is ignored; only a missing shape, or one whose OID is
                            // still 0, is replaced.
                            if (_fieldShape == null || _fieldShape.OID_Long == 0)
                            {
                                _fieldShape = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardHoleShapeCircular>(SessionInstance, notificationCreate, this);
                            }
                            break;
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process Delete Sub-Object Notifications
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // When the deleted OID is the shape's, the shape is removed from the named server
            // parent if one exists and the field is cleared; true reports that the OID belonged
            // here. Every other OID goes to the custom hook, whose answer is returned.
            if (_fieldShape != null && _fieldShape.OID_Long == nDeleteSubObjectOid)
            {
                if(ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldShape);
                }
                _fieldShape = null;
                return true;
            }
            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Handle property update notifications
        /// </summary>
        internal override void ProcessUpdateNotification(Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive; each carries its own version, which is
            // passed along with the field by reference to SetVersionAndUpdate.
            foreach (Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((Types.PropertyId)packet.PropertyId_Int)
                {
                
                    case Types.PropertyId.BoardHole_OffsetX:
                        this.SetVersionAndUpdate(Types.PropertyId.BoardHole_OffsetX, nVersion, 
                            ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                
                    case Types.PropertyId.BoardHole_OffsetY:
                        this.SetVersionAndUpdate(Types.PropertyId.BoardHole_OffsetY, nVersion, 
                            ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                
                    // This case and LoadData are the only ways ShapeType changes, since the
                    // property has no setter.
                    case Types.PropertyId.BoardHole_ShapeType:
                        this.SetVersionAndUpdate(Types.PropertyId.BoardHole_ShapeType, nVersion, 
                            ref _fieldShapeType, (Business.Types.BoardHoleShapeType)packet.NewValue);
                        break;
                
                    case Types.PropertyId.BoardHole_Usage:
                        this.SetVersionAndUpdate(Types.PropertyId.BoardHole_Usage, nVersion, 
                            ref _fieldUsage, (int)packet.NewValue);
                        break;
                
                    case Types.PropertyId.BoardHole_Shape:
                        // For the shape the packet carries an OID as a long, not an object, and it
                        // is handed together with the field to SetVersionAndUpdateInterface.
                        this.SetVersionAndUpdateInterface<Business.Interfaces.IBoardHoleShape>(Types.PropertyId.BoardHole_Shape, nVersion, 
                            ref _fieldShape, (long)packet.NewValue);
                        break;
                
                    default:
                        // Property ids that this class does not handle go to
                        // OnCustomProcessUpdateNotification, one packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;

                }
            }
        }
        #endregion

        #region Find Object

        /// <summary>
        /// Finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObject(int nOid)
        {
            // The int is widened to long, which never loses a value, so all search logic lives in
            // the long overload.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject FindObject(long nOid)
        {
            // foundObject stays null if InternalFindObject throws, so in that case the finally
            // block logs that nothing was found before the exception propagates.
            Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            { 
                // The outcome is logged on every call, not only at debug level as the start
                // message is.
                if (foundObject != null )
                {
                    Logger.DoLog("BoardHole[{2}].FindObject({0}) found object type: {1}", nOid,
                        foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardHole[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens to long and defers to the long overload, like the other int overloads in this
            // class.
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deeply finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Behaves like FindObject, including the outcome logging in finally, but uses the deep
            // internal search and runs inside its own log scope.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Interfaces.IObject foundObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardHole[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    foundObject = InternalFindObjectDeep(nOid);
                    return foundObject;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardHole.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (foundObject != null )
                    {
                        Logger.DoLog("BoardHole[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                            foundObject.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("BoardHole[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// Gets child ServerObjectBase objects
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes first so that the finally block below, which reads
                // dictServerObjects.Count, never runs with a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardHole[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // Objects are added to the caller's dictionary, so the count logged in finally
                    // includes whatever entries it held before the call.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardHole.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("BoardHole[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        #endregion

        #region GetChildSubObjects

        /// <summary>
        /// Gets child subobjects (objects that are not necessarily Server Objects)
        /// </summary>
        public override void GetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            // The list is filled by InternalGetChildSubObjects, which adds this object first and
            // then walks the shape.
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
                Logger.DoLog("BoardHole.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObject

        /// <summary>
        /// Finds the proxy (Server Object) object specified by the oid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the server object id to long; no id is lost by the conversion.
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the proxy (Server Object) object specified by the oid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardHole[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Unlike FindObject, this search never compares this object's own ids; it starts
                // at the shape child, as InternalFindServerObject shows.
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("BoardHole[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
                        foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BoardHole[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Checks if the oid is used in the hierarchy
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if the oid is used in the hierarchy
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // rVal keeps false if the internal check throws, and that is the value the finally
                // block logs.
                bool rVal = false;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting BoardHole[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    rVal = InternalIsReferencedInHierarchy(nOid);
                    return rVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BoardHole.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("BoardHole[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rVal, OID_Long);
                }
            }
        }
        #endregion

        #region Undo
        void IUndo.Undo(Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is read; its id picks the field and its value
            // is what gets written back.
            Rollback.UndoProperty ut = operation[0];

            Types.PropertyId id = ut.Id;
            object value = ut.Value;
            // Each case logs the current and the stored value, writes the stored value back into
            // the field without contacting the service, and returns.
            switch (id)
            {
                
                case Types.PropertyId.BoardHole_OffsetX:
                    Logger.DoLog("Object ["+ObjectTypeName
                        +"] OID ["+OID_Long.ToString()
                        +"] PropertyId ["+id
                        +"] Value ] ["+_fieldOffsetX
                        +"] Orig Value = ["+(value!=null?value.ToString():null)+"].","Undo");

                    // Example: the setter changed OffsetX from 1.5 to 3.0 and recorded 1.5, so
                    // here the field becomes 1.5 again while the service is not told.
                    object previousOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = previousOffsetX;
                    return;
                
                case Types.PropertyId.BoardHole_OffsetY:
                    Logger.DoLog("Object ["+ObjectTypeName
                        +"] OID ["+OID_Long.ToString()
                        +"] PropertyId ["+id
                        +"] Value ] ["+_fieldOffsetY
                        +"] Orig Value = ["+(value!=null?value.ToString():null)+"].","Undo");

                    object previousOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = previousOffsetY;
                    return;
                
                // The stored object is cast back to int; it is the full previous bitset the Usage
                // setter recorded.
                case Types.PropertyId.BoardHole_Usage:
                    Logger.DoLog("Object ["+ObjectTypeName
                        +"] OID ["+OID_Long.ToString()
                        +"] PropertyId ["+id
                        +"] Value ] ["+_fieldUsage
                        +"] Orig Value = ["+(value!=null?value.ToString():null)+"].","Undo");

                    object previousUsage = _fieldUsage;
                    _fieldUsage = (int)value;
                    value = previousUsage;
                    return;
                
                case Types.PropertyId.BoardHole_Shape:
                    Logger.DoLog("Object ["+ObjectTypeName
                        +"] OID ["+OID_Long.ToString()
                        +"] PropertyId ["+id
                        +"] Value ] ["+_fieldShape?.ToString()
                        +"] Orig Value = ["+(value!=null?value.ToString():null)+"].","Undo");

                    // Mirrors the Shape setter: the current child is detached unless it is the
                    // very instance being restored, then the restored shape is reparented and
                    // recached. A null stored value leaves the board hole without a shape.
                    if (_fieldShape != null && !ReferenceEquals(_fieldShape, value))
                    {
                        ((ObjectBase)_fieldShape).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    Business.Interfaces.IBoardHoleShape fieldValue = _fieldShape;
                    _fieldShape = (Business.Interfaces.IBoardHoleShape)value;
                    if(_fieldShape != null)
                    {
                        ((ObjectBase)_fieldShape).SetParent(this, false);
                        ((ObjectBase)_fieldShape).AddToServerObjectSubObjectCache(this);
                    }
                    value = fieldValue;
                    return;
                

                // ShapeType and every id this class does not know go to OnCustomUndo.
                default:
                    value = OnCustomUndo(id, value);
                    return;
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens to long; all lookups below work on long OIDs.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object, the shape by OID, the shape's own subtree, then the
                // OnInternalFindObject hook. The first hit wins, and null means nothing matched.
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                Interfaces.IObject foundObject = null;
                
                if(_fieldShape != null)
                {
                    if (_fieldShape.OID_Long == nOid)
                    {
                        return _fieldShape;
                    }
                    else
                    {
                        // The shape is cast to InternalIObject to reach its internal search; a
                        // shape that did not implement it would raise an InvalidCastException,
                        // which is logged and rethrown below.
                        foundObject = ((InternalIObject)_fieldShape).InternalFindObject(nOid);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                }
                
                // The hook runs only when neither this object nor anything under the shape
                // matched.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deeply finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long before the deep search.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deeply finds the proxy object specified by the oid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Interfaces.IObject foundObject = null;
                // Same order as InternalFindObject, but the recursion into the shape uses its deep
                // search.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if(_fieldShape != null)
                {
                    if (_fieldShape.OID_Long == nOid)
                    {
                        return _fieldShape;
                    }
                    else
                    {
                        foundObject = ((InternalIObject)_fieldShape).InternalFindObjectDeep(nOid);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the proxy object of the requested serverobjectid according to the logic implemented in Siplace.
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the server object id to long.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the proxy object of the requested serverobjectid according to the logic implemented in Siplace.
        /// </summary>
        public override Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Server object ids are searched only through the shape and then the hook; no
                // branch here compares them with this object.
                Interfaces.IObject foundObject = null;
                if (_fieldShape != null)
                {
                    foundObject = ((InternalIObject)_fieldShape).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets child ServerObjectBase objects
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so the shape and the hook both
                // receive the same deeper level. Example: called with 2, the shape and
                // OnInternalGetChildServerObjects both get 3.
                ++nHierarchyLevel;
                // A resource shape is skipped, so its server objects are not collected through
                // this board hole.
                if (_fieldShape != null && !_fieldShape.IsResourceObject)
                {
                    ((InternalIObject)_fieldShape).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets child subobjects (objects that are not necessarily Server Objects)
        /// </summary>
        public override void InternalGetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            try
            {
                // This object goes into the list before any child, so the list runs parent first.
                childObjects.Add(this);
                // Shapes that are resource or named objects are not walked here, so their
                // sub-objects are not added through this board hole.
                if (_fieldShape != null  && !_fieldShape.IsResourceObject && !_fieldShape.IsNamedObject)
                {
                    ((InternalIObject)_fieldShape).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks if the oid is used in the hierarchy
        /// We are setting [Obsolete] because of the type 'int' where we expect a type 'long': In this case, the compiler would prefer cast to 'int' over using the 'long' method. 
        /// You should use 'long' unless you have a good reason for using 'int'.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long before the hierarchy check.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if the oid is used in the hierarchy
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true as soon as the OID is this object, the shape, or anything inside
                // the shape's hierarchy; otherwise the hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if(_fieldShape != null)
                {
                    if (_fieldShape.OID_Long == nOid)
                    {
                        return true;
                    }
                    else if (((InternalIObject)_fieldShape).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Reached only when nothing in this object or its shape uses the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardHole.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// OnBusinessRuleCheckSetShape method reloads the business rules after the Shape property has been set
        /// </summary>
        private void OnBusinessRuleCheckSetShape()
        {
            // Called by the Shape setter after each assignment that got past the early return,
            // once the transaction has been committed.
            BusinessRuleReload();
        }
        #endregion
    }
}

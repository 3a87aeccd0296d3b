/*
 * Keeps a client-side copy of the settings shared by both placement heads and mirrors every change
 * to a remote service through an IAtxCommon channel. Instances come from the public constructors,
 * which create the record remotely and then call LoadData, from a parent's data contract or create
 * notification, or from deserialization. Every remote call runs one retry loop under LockObject
 * that checks session liveness, calls the channel and hands communication failures to
 * ReliableChannelHelper. Property writes also open a TransactionScope and record the old value
 * with RollbackManager for IUndo.Undo, while server-pushed changes arrive through
 * ProcessUpdateNotification. The lookup methods log and delegate to base-class hooks.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class holds the atx common settings that apply to both placement heads.
    /// </summary>
    [Serializable]
    public sealed class AtxCommon : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// These backing fields start at the values that the DefaultValue attributes on the
        /// matching properties declare: 0 for these three, 4 for system pressure, ThreeHundred for
        /// head size and 100 for the grid coefficient. Instances built from a create notification
        /// or from an association id without data keep these values until an update notification or
        /// a LoadData call replaces them.
        /// </summary>
        private double _fieldIdlePressure = 0;
        private double _fieldPastePressureDelay = 0;
        private double _fieldPressureDecayInterval = 0;
        /// <summary>
        /// Runs after the runtime has rebuilt this object from a serialized stream. Constructors
        /// and field initializers do not run on that path, so this hook restores the session link,
        /// the static cache entry and the parent links that the constructors and LoadData otherwise
        /// set up.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // No session argument is available in this callback, so the instance is bound to the
            // session that the deserialization path supplies.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered again, and only when a session was found. This
            // matches the IsResourceObject branch at the end of LoadData, which puts the same OID
            // into the static non-server cache.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        private double _fieldSystemPressure = 4;
        /// <summary>
        /// The head size is held as the enum, but LoadData and the setter exchange it with the
        /// service as an int.
        /// </summary>
        private ProFlowAtxTransferHeadSizeTypes _fieldTransferHeadSize = ProFlowAtxTransferHeadSizeTypes.ThreeHundred;
        private int _fieldGridSpeedCoefficient = 100;

        #region Constructors

        /// <summary>
        /// The constructor is used when instantiating a client proxy.
        /// This constructor will create a new object on the server as it calls the channel's Create method.
        /// Afterwards, LoadData() will be called to populate this instance with the same data as the object
        /// created on the server.
        /// </summary>
        [ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use AtxCommon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AtxCommon()
        {
            // The using block disposes the logging scope when construction ends, including when an
            // exception escapes the loop.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AtxCommon()"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon()");

                // The retry counter is passed by reference to ForceCheckAlive and
                // HandleCommunicationError, and no other statement in this constructor changes it.
                // Only those helpers move the loop toward the MaxNumberOfRetryAttempts limit.
                int nRetry = 0;
                // Holding LockObject for the whole loop keeps other threads from loading data into
                // this instance, or writing its properties, while the remote create runs. LoadData
                // takes the same lock again, and the lock statement allows that on the same
                // thread.
                lock (LockObject)
                {
                    // The loop ends in one of three ways: a break after a successful call, a
                    // rethrow from the general catch, or the counter reaching
                    // MaxNumberOfRetryAttempts. In the last case construction finishes with the
                    // field initializer values and no loaded data.
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A session that is not alive is probed instead of called, unless it
                            // is still initializing. During initialization the channel is called
                            // directly, even though IsServiceAlive is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // Create makes the record on the server and returns its data
                                // contract. LoadData then copies the contract into the fields and
                                // registers the resulting OID in the session's object cache.
                                LoadData(GetChannel().Create());

                                // The alive flag lives on the shared session, so later calls in
                                // this class that see it set skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Communication and socket failures both go to the helper together
                            // with the counter. No exception is rethrown here, so the loop runs
                            // again until the counter check stops it.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, including an exception thrown inside LoadData, is
                            // logged at Error level and rethrown unchanged, which ends
                            // construction.
                            Common.Proxy.Logging.Logger.DoLog("AtxCommon(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }

        /// <summary>
        /// The constructor is used when instantiating a client proxy.
        /// This constructor will create a new object on the server as it calls the channel's Create method.
        /// Afterwards, LoadData() will be called to populate this instance with the same data as the object
        /// created on the server.
        /// </summary>
        public AtxCommon(Session session)
            : base(session)
        {
            // Runs the same create-and-load sequence as the parameterless constructor, but against
            // the session that was handed to the base class.
            using (new Common.Utilities.Log4NetRuntimeContextScope("AtxCommon(ProxyArch.Session session)"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon()");

                // This counter works as in the parameterless constructor; only the two helper
                // calls below advance it.
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The data returned by Create passes through LoadData, which may
                                // first map a negative OID through the session's MapOids before it
                                // sets the OID.
                                LoadData(GetChannel().Create());

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The log text names this overload, so error entries show which
                            // constructor failed.
                            Common.Proxy.Logging.Logger.DoLog("AtxCommon(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }

        /// <summary>
        /// This constructor takes a parent and a data contract. It will load the data contract into this instance.
        /// The purpose of this constructor is so that the proxy client does not have to explicitly call LoadData after
        /// the proxy client object is created on the proxy client.
        /// </summary>
        internal AtxCommon(Contracts.Data.Business.Objects.AtxCommon data, IObject parent, Session session)
        : base(session)
        {
            // The parent is set first and the data loaded second. LoadData assigns the OID through
            // SetOid, so AddToServerObjectSubObjectCache runs once this instance already carries
            // its OID. This overload passes true as the first SetParent flag; every overload that
            // takes an AssociationId passes false.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor takes a parent and a data contract. It will load the data contract into this instance.
        /// The purpose of this constructor is so that the proxy client does not have to explicitly call LoadData after
        /// the proxy client object is created on the proxy client.
        /// </summary>
        internal AtxCommon(Contracts.Data.Business.Objects.AtxCommon data, IObject parent,
            AssociationId aid,
            Session session)
        : base(session)
        {
            // Same order as the overload above: parent, then data, then the cache entry, with the
            // association id stored in between.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored only after LoadData. OnUpdatedAssociation later sends
            // it to the server as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor creates a new client object based on a create subobject notification.
        /// </summary>
        internal AtxCommon(IObject parent,
            Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
            Session session)
        : base(session, notificationCreate)
        {
            // No data contract is loaded here; the base constructor receives the notification, and
            // the fields keep their initializer values unless the embedded update carries them.
            // For example, an update holding only SystemPressure = 3 leaves IdlePressure at 0,
            // TransferHeadSize at ThreeHundred and GridSpeedCoefficient at 100.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AtxCommon);
            // A create notification may come without an update. In that case nothing beyond the
            // object type is applied.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set directly because LoadData, which normally sets it, is never called
            // on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor simply creates the new object without any data.
        /// </summary>
        internal AtxCommon(IObject parent,
            AssociationId aid,
            Session session)
        : base(session)
        {
            // Builds an empty instance for an association: every field keeps its initializer
            // value, and IsLoaded is set without any server call.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AtxCommon);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is an uncommon function but necessary for being able to create polymorphic wcf object.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            /* When we have a polymorphic data contract we need to verify that the object being
             * referenced is of the proper type */
            Contracts.Data.Business.Objects.AtxCommon objectData = data as Contracts.Data.Business.Objects.AtxCommon;
            // A null argument or a contract of another type fails the as-cast and is ignored
            // without an error, which leaves the instance unchanged.
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        #endregion constructors

        #region Load Data

        /// <summary>
        /// Copies a data contract into this proxy and registers the proxy in the session's object
        /// cache. Both public constructors, Reload, LoadDataFromBase and both data-contract
        /// constructors reach the fields through this method.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.AtxCommon data)
        {
            lock (LockObject)
            {
                // Resource objects load only once. After the first successful load, later calls
                // return without touching the fields, and that includes the call made by Reload.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Common.Proxy.Logging.Logger.DoLog("Loading AtxCommon with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are replaced and becomes true only at the
                // end. If any step throws, the instance is left marked as not loaded.
                IsLoaded = false;
                // A negative OID that has an entry in MapOids is replaced, and the contract itself
                // is rewritten before it is used. Example: data.OID_Long = -7 with MapOids[-7] =
                // 1042 gives this instance OID 1042, and the passed-in contract now also reports
                // 1042. A negative OID with no entry is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the base load and the cache insert below, because
                // both the AddNonServerNewlyCreated key and the later static registration use
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                /* Now initialize "this" with the data contract contents */
                _fieldIdlePressure = data.IdlePressure;
                _fieldSystemPressure = data.SystemPressure;
                // The integer from the contract is cast to the enum without a range check, so an
                // integer that has no named member is stored as it is.
                _fieldTransferHeadSize = (ProFlowAtxTransferHeadSizeTypes)data.TransferHeadSize_Int;
                _fieldGridSpeedCoefficient = data.GridSpeedCoefficient;
                _fieldPastePressureDelay = data.PastePressureDelay;
                _fieldPressureDecayInterval = data.PressureDecayInterval;

                /* Now the object is fully constructed within this proxy, now add itself to the cache */
                /* Add this to the resource object dictionary only if this is a resource object */
                if (IsResourceObject)
                {
                    // Only resource objects go into the static non-server cache. Every object that
                    // gets this far was already added to the newly-created cache above.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.AtxCommon);
                // OnLoadDataComplete runs after all fields hold the new values but while IsLoaded
                // is still false and the lock is still held.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion load

        #region Refresh

        /// <summary>
        /// Refreshes the data for "this" instance of the proxy by calling the service's Reload function.
        /// Only the data of "this" instance is refreshed, not the data of its children.
        /// </summary>
        public override void Reload()
        {
            // Fetches this object's current data from the server and passes it to LoadData inside
            // the same retry loop the constructors use.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon.Reload()");

                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // Reload_Long identifies the record by three values together: this
                                // object's OID, its parent id and its server object id.
                                Contracts.Data.Business.Objects.AtxCommon data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // For a resource object that is already loaded, LoadData returns
                                // at once, so the fetched data is discarded and the fields keep
                                // their values.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("AtxCommon.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }

        #endregion Refresh

        #region Properties

        /// <summary>
        /// Gets/Sets the idle pressure (Read / Write).
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(0, 4)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double IdlePressure
        {
            get
            {
                return _fieldIdlePressure;
            }
            // The getter reads only the local field, while the setter writes to the server before
            // it updates that field.
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double IdlePressure"))
                {
                    // Writing the current value again does nothing: there is no server call, no
                    // transaction and no rollback entry. double.Equals treats NaN as equal to NaN,
                    // so assigning NaN twice also returns here.
                    if (_fieldIdlePressure.Equals(value))
                        return;
                    // The TransactionScope spans the server call and the local update. Commit runs
                    // after the loop, and if an exception leaves the using block, the scope is
                    // disposed without committing.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The server is written first; the rollback record and the
                                        // local field change only after this call returns, so a
                                        // failing call leaves both as they were. The RangeValue
                                        // bounds of 0 to 4 are not checked in this setter, and the
                                        // value is sent as given.
                                        GetChannel().set_IdlePressure_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        // RollbackManager receives the old value together with the
                                        // property id. IUndo.Undo later switches on that id to
                                        // decide which field gets the stored value back.
                                        RollbackManager.Set(_fieldIdlePressure, PropertyId.AtxCommon_IdlePressure, this);
                                        // The local field is updated last. Until this line, the
                                        // getter still returns the old value.
                                        _fieldIdlePressure = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:double IdlePressure: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the system pressure (Read / Write).
        /// </summary>
        [DefaultValue(4)]
        [RangeValue(0, 5)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SystemPressure
        {
            get
            {
                return _fieldSystemPressure;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double SystemPressure"))
                {
                    // As with IdlePressure, setting the value the field already holds skips the
                    // server, the transaction and the rollback record.
                    if (_fieldSystemPressure.Equals(value))
                        return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Same write order as IdlePressure: the server call, then
                                        // the rollback record of the old value, then the field.
                                        // The RangeValue bounds of 0 to 5 are not enforced here.
                                        GetChannel().set_SystemPressure_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        RollbackManager.Set(_fieldSystemPressure, PropertyId.AtxCommon_SystemPressure, this);
                                        _fieldSystemPressure = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:double SystemPressure: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the head size on the ATX transfer head (Read / Write).
        /// </summary>
        [DefaultValue(ProFlowAtxTransferHeadSizeTypes.ThreeHundred)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProFlowAtxTransferHeadSizeTypes TransferHeadSize
        {
            get
            {
                return _fieldTransferHeadSize;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.ProFlowAtxTransferHeadSizeTypes TransferHeadSize"))
                {
                    // Enum values compare by their underlying integer, so assigning the member the
                    // field already holds returns early.
                    if (_fieldTransferHeadSize.Equals(value))
                        return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The enum goes to the service as its integer value, the
                                        // same form in which LoadData reads it back from
                                        // TransferHeadSize_Int.
                                        GetChannel().set_TransferHeadSize_Int_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            (int)value);
                                        // The old value is recorded as the enum, which matches the
                                        // cast IUndo.Undo applies to the TransferHeadSize entry.
                                        RollbackManager.Set(_fieldTransferHeadSize, PropertyId.AtxCommon_TransferHeadSize, this);
                                        _fieldTransferHeadSize = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:ProxyBizTypes.ProFlowAtxTransferHeadSizeTypes TransferHeadSize: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the grid speed coefficient (Read / Write).
        /// </summary>
        [DefaultValue(100)]
        [RangeValue(-200, 200)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int GridSpeedCoefficient
        {
            get
            {
                return _fieldGridSpeedCoefficient;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int GridSpeedCoefficient"))
                {
                    // The range attribute allows negative values from -200 to 200; this setter
                    // passes any int through unchanged.
                    if (_fieldGridSpeedCoefficient.Equals(value))
                        return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_GridSpeedCoefficient_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        // The old int is recorded here, and IUndo.Undo casts the
                                        // stored value back to int for this property id.
                                        RollbackManager.Set(_fieldGridSpeedCoefficient, PropertyId.AtxCommon_GridSpeedCoefficient, this);
                                        _fieldGridSpeedCoefficient = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:int GridSpeedCoefficient: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the paste pressure delay (Read / Write).
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(0, 60)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PastePressureDelay
        {
            get
            {
                return _fieldPastePressureDelay;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double PastePressureDelay"))
                {
                    if (_fieldPastePressureDelay.Equals(value))
                        return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The RangeValue of 0 to 60 is not checked here; any
                                        // double goes to the server and then into the field.
                                        GetChannel().set_PastePressureDelay_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        RollbackManager.Set(_fieldPastePressureDelay, PropertyId.AtxCommon_PastePressureDelay, this);
                                        _fieldPastePressureDelay = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:double PastePressureDelay: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the pressure decay percentage (Read / Write).
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(0, 99)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PressureDecayInterval
        {
            get
            {
                return _fieldPressureDecayInterval;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double PressureDecayInterval"))
                {
                    if (_fieldPressureDecayInterval.Equals(value))
                        return;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetry = 0;
                        lock (LockObject)
                        {
                            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The field is a double with a declared range of 0 to 99.
                                        // The setter sends any value unchanged.
                                        GetChannel().set_PressureDecayInterval_Long(
                                            OID_Long,
                                            ParentId_Long,
                                            ServerObjectId,
                                            value);
                                        RollbackManager.Set(_fieldPressureDecayInterval, PropertyId.AtxCommon_PressureDecayInterval, this);
                                        _fieldPressureDecayInterval = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Common.Proxy.Logging.Logger.DoLog("AtxCommon:double PressureDecayInterval: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            } // while
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion properties

        #region Update Association

        /// <summary>
        /// Tells the server that this object's association id changed, through the same retry loop.
        /// Apart from the session's alive flag, no local state changes.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon.OnUpdatedAssociation()");

                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The association id is cast to int for the call. Only the
                                // constructors that take an AssociationId set _aid; otherwise it
                                // keeps its default value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("AtxCommon.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    } // while
                }
            }
        }
        #endregion update association

        #region GetChannel

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// this instance's session. A proxy bound to another session therefore reaches that
        /// session's service.
        /// </summary>
        private Contracts.Service.Business.Objects.IAtxCommon GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IAtxCommon>("IAtxCommon", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through the IProxy interface, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion GetChannel

        #region Process Notifications

        /// <summary>
        /// Create notifications are passed on to the custom hook; this class adds no handling of
        /// its own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId assocId = (AssociationId)notificationCreate.AID_Int;

            /* If you need to process the create notifications then add it here */
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of the custom hook is returned as is, so whether a sub-object delete counts
        /// as handled is decided entirely there.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed changes packet by packet, in the order of the Packets sequence.
        /// These updates bypass the setters: there is no channel call, no transaction and no
        /// rollback entry.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which SetVersionAndUpdate receives together
                // with the field passed by reference.
                int updatedVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.AtxCommon_IdlePressure:
                        // NewValue is an object, so each cast here is an unboxing conversion. The
                        // boxed value must be exactly the target type; for example, a boxed int
                        // arriving for this double field throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.AtxCommon_IdlePressure, updatedVersion, ref _fieldIdlePressure, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.AtxCommon_SystemPressure:
                        SetVersionAndUpdate(PropertyId.AtxCommon_SystemPressure, updatedVersion, ref _fieldSystemPressure, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.AtxCommon_TransferHeadSize:
                        // Unboxing to the enum accepts a boxed value of the enum type or of its
                        // underlying integer type.
                        SetVersionAndUpdate(PropertyId.AtxCommon_TransferHeadSize, updatedVersion, ref _fieldTransferHeadSize, (ProFlowAtxTransferHeadSizeTypes)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.AtxCommon_GridSpeedCoefficient:
                        SetVersionAndUpdate(PropertyId.AtxCommon_GridSpeedCoefficient, updatedVersion, ref _fieldGridSpeedCoefficient, (int)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.AtxCommon_PastePressureDelay:
                        SetVersionAndUpdate(PropertyId.AtxCommon_PastePressureDelay, updatedVersion, ref _fieldPastePressureDelay, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.AtxCommon_PressureDecayInterval:
                        SetVersionAndUpdate(PropertyId.AtxCommon_PressureDecayInterval, updatedVersion, ref _fieldPressureDecayInterval, (double)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        // Property ids that this class does not handle go to the custom hook
                        // instead of being dropped.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion Process Notification

        #region FindObject functions

        /// <summary>
        /// The obsolete int overloads widen the id to long and forward it. The widening is
        /// lossless, so both overloads find the same objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches for an object matching the OID passed in, starting with this object.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objectReturned = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // InternalFindObject answers for this object's own OID and otherwise asks
                // OnInternalFindObject.
                objectReturned = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The outcome is logged from the finally block without the IsDebugEnabled check,
                // so every lookup writes one entry. A lookup that throws logs its error and then a
                // not-found entry, because objectReturned is still null.
                if (objectReturned != null)
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{2}].FindObject({0}) found object type: {1}", nOid, objectReturned.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return objectReturned;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches deeply for an object matching the OID passed in, starting with this object.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Unlike FindObject, this deep search runs inside a logging scope; otherwise it has
            // the same try/finally shape.
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectReturned = null;

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    // Returns this object on an exact OID match; otherwise
                    // OnInternalFindObjectDeep carries out the search.
                    objectReturned = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectReturned != null)
                        Common.Proxy.Logging.Logger.DoLog("AtxCommon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectReturned.GetType().Name, OID_Long);
                    else
                        Common.Proxy.Logging.Logger.DoLog("AtxCommon[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
                return objectReturned;
            }
        }

        #endregion FindObject functions

        #region GetChildServerObjects

        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, paired with int
        /// values. The caller owns the dictionary, and entries already in it are kept.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Null is rejected before anything else because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    // The caller's level is passed unchanged; InternalGetChildServerObjects adds
                    // one before handing it on.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // This line is logged without the debug check. Count includes entries the
                    // caller put in the dictionary beforehand, not only those added during this
                    // call.
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        #endregion GetChildServerObjects

        #region GetChildSubObjects

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            /* Remember, sub-objects are the children of a server object. Notice that we are not logging
             * anything yet because we do not know what is being asked for. */
            try
            {
                // InternalGetChildSubObjects appends this object first and then whatever
                // OnInternalGetChildSubObjects adds, so this instance always comes before those
                // entries.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion GetChildSubObjects

        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for a server object matching the id passed in.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectReturned = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                // No self-check happens before the hook; the search by server object id is left
                // entirely to OnInternalFindServerObject.
                objectReturned = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // As in FindObject, the result is logged on every call, and a not-found entry
                // follows an error entry when the search throws.
                if (objectReturned != null)
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectReturned.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return objectReturned;
        }

        #endregion FindServerObject

        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether the given OID appears in the hierarchy starting at this object, logging
        /// the boolean result on every call.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool isFound = false;

                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting AtxCommon[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    // Passing this object's own OID returns true without reaching the hook.
                    isFound = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    /* The flip side of the coin.  It returned either true for false.  Log it */
                    Common.Proxy.Logging.Logger.DoLog("AtxCommon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isFound, OID_Long);
                }

                return isFound;
            }
        }
        #endregion IsReferencedInHierarchy

        #region Undo

        /// <summary>
        /// This function sets the property field named by the operation back to its original value.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Its id chooses the field, and its
            // value is the one written back.
            UndoProperty undoProperty = operation[0];

            PropertyId fieldTag = undoProperty.Id;
            object fieldValue = undoProperty.Value;

            switch (fieldTag)
            {
                case PropertyId.AtxCommon_IdlePressure:
                    {
                        // Logs the current field value next to the value being restored before
                        // overwriting it.
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldIdlePressure.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldIdlePressure = _fieldIdlePressure;
                        // fieldValue is a boxed object, so this cast must match the field's type
                        // exactly. The IdlePressure setter passes the old double to
                        // RollbackManager.Set under this id.
                        _fieldIdlePressure = (double)fieldValue;
                        fieldValue = fieldIdlePressure;
                        break;
                    }

                case PropertyId.AtxCommon_SystemPressure:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldSystemPressure.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldSystemPressure = _fieldSystemPressure;
                        _fieldSystemPressure = (double)fieldValue;
                        fieldValue = fieldSystemPressure;
                        break;
                    }

                case PropertyId.AtxCommon_TransferHeadSize:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldTransferHeadSize.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldTransferHeadSize = _fieldTransferHeadSize;
                        // The enum cast unboxes the value; the TransferHeadSize setter recorded
                        // the old value as this enum type.
                        _fieldTransferHeadSize = (ProFlowAtxTransferHeadSizeTypes)fieldValue;
                        fieldValue = fieldTransferHeadSize;
                        break;
                    }

                case PropertyId.AtxCommon_GridSpeedCoefficient:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldGridSpeedCoefficient.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldGridSpeedCoefficient = _fieldGridSpeedCoefficient;
                        // The stored value must be a boxed int here; the GridSpeedCoefficient
                        // setter recorded the old int under this id.
                        _fieldGridSpeedCoefficient = (int)fieldValue;
                        fieldValue = fieldGridSpeedCoefficient;
                        break;
                    }

                case PropertyId.AtxCommon_PastePressureDelay:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldPastePressureDelay.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldPastePressureDelay = _fieldPastePressureDelay;
                        _fieldPastePressureDelay = (double)fieldValue;
                        fieldValue = fieldPastePressureDelay;
                        break;
                    }

                case PropertyId.AtxCommon_PressureDecayInterval:
                    {
                        Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + fieldTag.ToString() + "] Value ] [" + _fieldPressureDecayInterval.ToString() + "] Orig Value = [" + fieldValue + "].", "Undo");
                        object fieldPressureDecayInterval = _fieldPressureDecayInterval;
                        _fieldPressureDecayInterval = (double)fieldValue;
                        fieldValue = fieldPressureDecayInterval;
                        break;
                    }


                default:
                    {
                        // Property ids not handled above go to OnCustomUndo, and its return value
                        // replaces fieldValue.
                        fieldValue = OnCustomUndo(fieldTag, fieldValue);
                        break;
                    }
            }
        }

        #endregion Undo

        #region Internal FindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // An exact OID match returns this object without consulting the hook, so a search
                // for this object's own OID never goes deeper.
                if (OID_Long == nOid)
                    return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same self-check as InternalFindObject before the deep hook runs.
                if (OID_Long == nOid)
                    return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal FindObject

        #region Internal FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Any exception from the hook is logged here and rethrown, so FindServerObject
                // logs the same failure a second time.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal FindServerObject

        #region Internal GetChildServerObjects

        /// <summary>
        /// Increments the hierarchy level and calls OnInternalGetChildServerObjects().
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                    Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only what the
                // hook sees. A caller passing 0 has this object's children reported at level 1,
                // and the caller's variable stays 0.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal GetChildServerObjects

        #region Internal GetChildSubObjects

        /// <summary>
        /// Adds itself to the childObjects and then calls OnInternalGetChildSubObjects().
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, so the list always holds at least
                // this instance when the call returns normally.
                childObjects.Add((IObject)this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal GetChildSubObjects

        #region Internal IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// Returns true when this object has the OID or OnInternalIsReferencedInHierarchy() finds it.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced and returns true before
                // the hook is asked.
                if (OID_Long == nOid)
                    return true;
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("AtxCommon.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal IsReferencedInHierarchy
    }
}

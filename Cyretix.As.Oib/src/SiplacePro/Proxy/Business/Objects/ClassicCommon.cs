/*
 * Keeps a client-side proxy for one remote settings object with three values (idle pressure,
 * system pressure and transfer head size), reached through a WCF channel per session. Data comes
 * in through LoadData, either from the service's Create or Reload call, from data a parent already
 * holds, or from update notifications, and is kept in three private fields that the getters return
 * without any remote call. Each setter, like the constructors, Reload and OnUpdatedAssociation,
 * runs under LockObject in a retry loop. That loop sends the change to the service first, then
 * hands the old value to RollbackManager and updates the local field, so IUndo.Undo can later
 * restore it. The lookup and child-enumeration overrides check this object's own OID where a match
 * on it answers the query, and pass the rest to On-prefixed hooks of the base class; every Int32
 * overload only widens its argument to Int64.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Diagnostics.CodeAnalysis;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for the ClassicCommon object
    /// </summary>
    [Serializable]
    public sealed class ClassicCommon : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        #region IDeserializationCallback Members

        /// <summary>
        /// Binds the object to the session reserved for deserialization before anything else,
        /// because the cache registration and the parent restoration that follow both work through
        /// that session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Restore resource object
            if (_session != null && IsResourceObject)
            {
                // Re-registers a resource object under its OID in the static cache, the same
                // registration LoadData makes, so the session can find this instance again; other
                // objects are not re-cached here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion
        #region Fields
        /// <summary>
        /// Local copy of the idle pressure; starts at 0, matching DefaultValue(0), until LoadData
        /// or an update notification replaces it.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2113:SecureLocalResources")]
        double _fieldIdlePressure;
        /// <summary>
        /// Starts at 4.0, matching the property's DefaultValue(4); a constructor that loads no data
        /// keeps this value.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2113:SecureLocalResources")]
        double _fieldSystemPressure = 4.0;
        /// <summary>
        /// Stored as the proxy enum; LoadData fills it by casting the contract's integer and the
        /// setter sends it back as (int), so both sides agree only through the numeric values of
        /// the enum members.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2113:SecureLocalResources")]
        ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes _fieldTransferHeadSize = ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes.ThreeHundred;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a new ClassicCommon.
        /// </summary>
        [Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ClassicCommon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ClassicCommon()
        {
            // Works on whatever SessionInstance resolves to without a session argument, asks the
            // service to create a new object and loads the data it returns.
            using (new Log4NetRuntimeContextScope("ClassicCommon()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ClassicCommon()");
                }

                // nAttempt is advanced only through the ref calls to ReliableChannelHelper, never
                // by the loop itself, so the loop ends on the break after a successful Create, on
                // a rethrown exception, or when those helpers push the counter up to
                // MaxNumberOfRetryAttempts.
                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The reconnect check is skipped while the session is initializing, so
                            // creation during session start-up goes straight to the service call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // In case the service is dead attempt reconnecting once more 
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // LoadData runs before IsServiceAlive is set, so if loading
                                // throws, the exception reaches the catch blocks and the service
                                // is not marked alive.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication and socket failures are handed to the helper with
                            // nAttempt by ref; the loop then starts again from the alive check.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown unchanged, which ends the
                            // loop and the construction.
                            Logger.DoLog("ClassicCommon(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructs a new ClassicCommon.
        /// </summary>
        public ClassicCommon(ProxyArch.Session session)
            : base(session)
        {
            // Same create-and-retry sequence as the parameterless constructor, but against the
            // session passed to the base constructor.
            using (new Log4NetRuntimeContextScope("ClassicCommon(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ClassicCommon()");
                }

                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // In case the service is dead attempt reconnecting once more 
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ClassicCommon(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data a parent already holds, without calling the service; the parent
        /// is set before LoadData, and registration in the parent's sub-object cache comes last,
        /// once the OID is set.
        /// </summary>
        internal ClassicCommon(DataObjects.ClassicCommon data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // Only this constructor passes true as SetParent's second argument; the other internal
            // constructors use the one-argument call.
            SetParent(parent, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but also keeps the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal ClassicCommon(DataObjects.ClassicCommon data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification; any update nested in it goes through
        /// ProcessUpdateNotification, so fields its packets don't cover keep their initializer
        /// values.
        /// </summary>
        internal ClassicCommon(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent);
            UpdateObjectType(ObjectType.ClassicCommon);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set by hand because LoadData is never called on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy from an association id alone; the three fields keep their initial values
        /// 0, 4.0 and ThreeHundred, and the object counts as loaded without any service call.
        /// </summary>
        internal ClassicCommon(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent);
            UpdateObjectType(ObjectType.ClassicCommon);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Methods
        #region internal
        /// <summary>
        /// Typed dispatch from the base class: data of another contract type, or null, fails the as
        /// cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dataOfThisType = data as DataObjects.ClassicCommon;

            if (dataOfThisType != null)
                LoadData(dataOfThisType);
        }

        /// <summary>
        /// Copies a contract data object into this proxy under LockObject; data is dereferenced
        /// right after the resource-object check, so it must not be null there. IsLoaded is false
        /// during the copy and true only after OnLoadDataComplete returns, so a step that throws
        /// leaves the object marked not loaded.
        /// </summary>
        internal void LoadData(DataObjects.ClassicCommon data)
        {
            lock (LockObject)
            {
                // If the resource object is already loaded, then skip this step
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading ClassicCommon with OID: {0}", data.OID_Long);

                IsLoaded = false;

                // Map a negative client-side OID back to its server-side OID
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: data.OID_Long of -7 with MapOids holding -7 → 1250 gives the proxy
                    // OID 1250, and the data object itself is changed as well; a negative OID
                    // without a mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache registrations below, which key on OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                // Every loaded instance is registered as newly created under its OID; resource
                // objects also go into the static cache further down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldIdlePressure = data.IdlePressure;
                _fieldSystemPressure = data.SystemPressure;
                // Plain int-to-enum cast: a number with no named member is stored as it is,
                // without an error.
                _fieldTransferHeadSize = (ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes)data.TransferHeadSize_Int;

                // Cache resource object
                if (IsResourceObject)
                {
                    // Runs after the fields are filled, so the cached instance already holds the
                    // loaded values; once loaded, a resource object skips every later LoadData
                    // through the early return at the top.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.ClassicCommon);
                // The base-class hook sees the fields already set, before the object is marked
                // loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        /// <summary>
        /// Reload all properties from the service
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ClassicCommon.Reload()");
                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // In case the service is dead attempt reconnecting once more 
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Fetches a fresh copy by OID, parent id and server object id and
                                // passes it through LoadData; for a resource object that is
                                // already loaded, LoadData returns at once, so its fields stay
                                // unchanged.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);

                                // Indicate that the service is alive now
                                SessionInstance.IsServiceAlive = true;
                                // Returns directly because nothing follows the loop.
                                return;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ClassicCommon.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets IdlePressure
        /// </summary>
		[RangeValue(0.00, 4.00), DefaultValue(0), Documentation(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double IdlePressure
        {
            get
            {
                return _fieldIdlePressure;
            }

            set
            {
                // Double.Equals treats two NaN values as equal, unlike ==, so setting NaN again
                // also returns early without a service call; the declared range 0–4 is not checked
                // in this setter.
                using (new Log4NetRuntimeContextScope("set_double IdlePressure"))
                {
                    // Nothing has changes so return
                    if (_fieldIdlePressure.Equals(value)) return;

                    // The scope wraps the service call and the rollback entry; Commit is reached
                    // only when the loop ends without an exception, and a rethrown exception
                    // leaves the using block through Dispose alone.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // In case the service is dead attempt reconnecting once more 
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        // Order matters: the service is updated first, and only
                                        // after it returns is the old value handed to
                                        // RollbackManager and the field overwritten, so a failed
                                        // call leaves neither a rollback entry nor a changed local
                                        // value. Example: field 1.5, value 2.0, so the service
                                        // gets 2.0, RollbackManager gets 1.5 and the field becomes
                                        // 2.0.
                                        GetChannel().set_IdlePressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldIdlePressure, PropertyId.ClassicCommon_IdlePressure, this);
                                        _fieldIdlePressure = value;

                                        // Indicate that the service is alive now
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ClassicCommon:double IdlePressure: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets SystemPressure
        /// </summary>
		[RangeValue(0.00, 5.00), DefaultValue(4), Documentation(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double SystemPressure
        {
            get
            {
                return _fieldSystemPressure;
            }

            set
            {
                // Same early-return, transaction and retry sequence as IdlePressure; the declared
                // range here is 0–5 with default 4.
                using (new Log4NetRuntimeContextScope("set_double SystemPressure"))
                {
                    // Nothing has changes so return
                    if (_fieldSystemPressure.Equals(value)) return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // In case the service is dead attempt reconnecting once more 
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        // Service first, then the rollback entry with the old
                                        // value, then the field, for the same reason as in
                                        // IdlePressure.
                                        GetChannel().set_SystemPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSystemPressure, PropertyId.ClassicCommon_SystemPressure, this);
                                        _fieldSystemPressure = value;

                                        // Indicate that the service is alive now
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ClassicCommon:double SystemPressure: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets TransferHeadSize
        /// </summary>
		[DefaultValue(ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes.ThreeHundred), Documentation(""), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes TransferHeadSize
        {
            get
            {
                return _fieldTransferHeadSize;
            }

            set
            {
                // Enum Equals compares the underlying values, so assigning the current size
                // returns before any service call.
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes TransferHeadSize"))
                {
                    // Nothing has changes so return
                    if (_fieldTransferHeadSize.Equals(value)) return;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;

                        lock (LockObject)
                        {
                            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // In case the service is dead attempt reconnecting once more 
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                    }
                                    else
                                    {
                                        // The enum is sent as its int value, the same number
                                        // LoadData casts back on the way in.
                                        GetChannel().set_TransferHeadSize_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldTransferHeadSize, PropertyId.ClassicCommon_TransferHeadSize, this);
                                        _fieldTransferHeadSize = value;

                                        // Indicate that the service is alive now
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                                }
                                catch (SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ClassicCommon:ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes TransferHeadSize: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Tells the service that the association changed, sending _aid as an int, under the same
        /// lock and retry loop; no transaction scope or rollback entry is used here.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ClassicCommon.OnUpdatedAssociation()");
                int nAttempt = 0;

                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // In case the service is dead attempt reconnecting once more 
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                                // Indicate that the service is alive now
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ClassicCommon.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the channel for the "IClassicCommon" contract in this object's session on each
        /// call, so every member and every retry goes through SessionManager; no channel is kept in
        /// this object.
        /// </summary>
        private Service.Business.Objects.IClassicCommon GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Service.Business.Objects.IClassicCommon>(@"IClassicCommon", SessionInstance);
        }

        /// <summary>
        /// Exposes the same session channel the members use, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Hands the notification to the custom hook; this class adds no handling of its own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result comes from the custom hook alone.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Executes the changes described in a NotificationUpdate object.
        /// </summary>
        /// <param name="notificationUpdate">Contains the change that must be processed.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in list order, so when two packets carry the same property, the
            // one applied last decides, subject to SetVersionAndUpdate's version handling.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int ver = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ClassicCommon_IdlePressure:
                        // NewValue is unboxed, so it must hold a boxed double; a boxed int or
                        // float throws InvalidCastException here.
                        SetVersionAndUpdate(PropertyId.ClassicCommon_IdlePressure, ver, ref _fieldIdlePressure, (double)packet.NewValue);
                        break;
                    case PropertyId.ClassicCommon_SystemPressure:
                        SetVersionAndUpdate(PropertyId.ClassicCommon_SystemPressure, ver, ref _fieldSystemPressure, (double)packet.NewValue);
                        break;
                    case PropertyId.ClassicCommon_TransferHeadSize:
                        SetVersionAndUpdate(PropertyId.ClassicCommon_TransferHeadSize, ver, ref _fieldTransferHeadSize, (ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes)packet.NewValue);
                        break;
                    default:
                        // Property ids that this class does not own go to the custom hook, one
                        // packet at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Each obsolete Int32 overload in this class only widens its argument to Int64 and calls
        /// the long version, so all the behaviour lives there.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logs, delegates to InternalFindObject and logs the outcome in finally.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ClassicCommon[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // finally also runs when InternalFindObject throws; result is then still null, so
                // the "did not find" line follows the error entry.
                if (result != null)
                    Logger.DoLog("ClassicCommon[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ClassicCommon[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same as FindObject, but through InternalFindObjectDeep and inside a runtime-context
        /// scope.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting ClassicCommon[{1}]:FindObjectDeep({0})", nOid, OID_Long);

                try
                {
                    result = InternalFindObjectDeep(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ClassicCommon.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (result != null)
                        Logger.DoLog("ClassicCommon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("ClassicCommon[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits before the try so the finally, which reads
                // dictServerObjects.Count, never sees a null dictionary.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting ClassicCommon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ClassicCommon.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // The count covers the whole dictionary, including entries the caller put in
                    // before this call.
                    Logger.DoLog("ClassicCommon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Collects this object and its sub-objects into the caller's list; the list is only
        /// appended to, never cleared.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// This object is never returned itself, because InternalFindServerObject asks only the
        /// hook.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ClassicCommon[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("ClassicCommon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                else
                    Logger.DoLog("ClassicCommon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean result = false;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting ClassicCommon[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    result = InternalIsReferencedInHierarchy(nOid);
                    return result;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ClassicCommon.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // When the internal call throws, result keeps its initial false, which is what
                    // gets logged.
                    Logger.DoLog("ClassicCommon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
                }
            }
        }
        #endregion

        /// <summary>
        /// Restores a property from its rollback entry directly in the field, with no service call
        /// and no new RollbackManager entry, so the change stays local to this proxy; only the
        /// first UndoProperty of the operation is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object origValue = property.Value;

            switch (id)
            {
                case PropertyId.ClassicCommon_IdlePressure:
                    Logger.DoLog("Object [" + ObjectTypeName + @"] OID [" + OID_Long + @"] PropertyId [" + id + "] Value ] [" + _fieldIdlePressure + "] Orig Value = [" + origValue + "].", "Undo");
                    object fieldIdlePressure = _fieldIdlePressure;
                    // The cast expects a boxed double; a value of any other type throws
                    // InvalidCastException.
                    _fieldIdlePressure = (double)origValue;
                    origValue = fieldIdlePressure;
                    break;

                case PropertyId.ClassicCommon_SystemPressure:
                    Logger.DoLog("Object [" + ObjectTypeName + @"] OID [" + OID_Long + @"] PropertyId [" + id + "] Value ] [" + _fieldSystemPressure + "] Orig Value = [" + origValue + "].", "Undo");
                    object fieldSystemPressure = _fieldSystemPressure;
                    _fieldSystemPressure = (double)origValue;
                    origValue = fieldSystemPressure;
                    break;

                case PropertyId.ClassicCommon_TransferHeadSize:
                    Logger.DoLog("Object [" + ObjectTypeName + @"] OID [" + OID_Long + @"] PropertyId [" + id + "] Value ] [" + _fieldTransferHeadSize + "] Orig Value = [" + origValue + "].", "Undo");
                    object fieldTransferHeadSize = _fieldTransferHeadSize;
                    // origValue is unboxed straight to the proxy enum type.
                    _fieldTransferHeadSize = (ProxyBizTypes.ProFlowClassicTransferHeadSizeTypes)origValue;
                    origValue = fieldTransferHeadSize;
                    break;

                default:
                    // Ids that this class does not own go to the custom undo hook.
                    origValue = OnCustomUndo(id, origValue);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object by OID before asking the hook, so a search for its own OID never
        /// reaches the hook.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same own-OID shortcut as InternalFindObject, then the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // No own-OID check here, unlike the other internal lookups.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel,
                                                           Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised by one on the local copy only. Example: called with 2, the
                // hook gets 3 and the caller still holds 2; this object does not add itself to the
                // dictionary.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adds itself first, so this object comes before its sub-objects in the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Returns true for its own OID without asking the hook.
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ClassicCommon.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

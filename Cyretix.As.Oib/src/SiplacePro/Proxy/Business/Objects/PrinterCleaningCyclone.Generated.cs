using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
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
using PrinterCleaningCycloneData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningCyclone;
using ProxyObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one cleaning-cycle settings object. Every property write goes to the server first
    /// and only then changes the local field. Server notifications and undo write the fields
    /// directly, without calling the server.
    /// </summary>
    [Serializable]
    public sealed class PrinterCleaningCyclone : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// The field initialisers match the DefaultValue attributes on the properties (20, 16, 20,
        /// 20, 5, false, 1, false). They hold until LoadData or a notification overwrites them.
        /// </summary>
        private Boolean _fieldFabricAdvanceStepMode;
        private Boolean _fieldPasteRidgeRemoval;
        private Double _fieldAdvanceBeforeWet = 20d;
        private Double _fieldAdvanceAfterWet = 16d;
        private Double _fieldAdvanceBeforeVacuum = 20d;
        private Double _fieldAdvanceBeforeDry = 20d;
        private Int32 _fieldVacuumOnDuration = 5;
        private Double _fieldVacCleanStartTime = 1d;

        #endregion

        #region Constructors/Destructors
        /// <summary>
        ///   This method is for local use only.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(
            object sender)
        {
            // The session has to be set before the cache step below, because that step reads
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static cache. Other deserialized instances are not
            // registered here.
            if (null != _session &&
                IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parents are reattached last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        ///   Default Constructor of the Business Object PrinterCleaningCyclone.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningCyclone(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningCyclone()
#pragma warning restore 612,618
        {
            // Same retry loop as the session constructor, but on the default session instance.
            using (new Log4NetRuntimeContextScope
                ("PrinterCleaningCyclone()"))
            {
                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCyclone()");
                }

                // retryCount is advanced only by the ReliableChannelHelper calls, through ref. The loop
                // ends when retryCount reaches MaxNumberOfRetryAttempts or on the first successful Create.
                Int32 retryCount = 0;

                // Always make this thread safe between the session refresher and while accessing the proxy
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // This path does not call the server. The helper checks the
                                // connection and updates retryCount, so the next pass can try again.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Create returns the new object's data from the server, and
                                // LoadData fills this instance from it.
                                LoadData(GetChannel().Create());
                                // The session is marked alive only after a call has succeeded.
                                SessionInstance.IsServiceAlive = true;

                                // return, not break: a constructor has nothing more to do after
                                // loading.
                                return;
                                // Exiting here -> no further action necessary
                            }
                        }
                        catch (CommunicationException wcfCommEx)
                        {
                            // Connection-level errors are counted and retried. Any other exception
                            // is logged and rethrown at once.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                        }
                        catch (SocketException wcfSocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // If there was any other error, we log this and keep on throwing
                            Logger.DoLog("PrinterCleaningCyclone(): Got exception!", Logger.LogLevel.Error, ex);
                            // Rethrowing with a bare throw keeps the original stack trace.
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the object on the server through the given session, using the same retry rules
        /// as the parameterless constructor.
        /// </summary>
        public PrinterCleaningCyclone(ProxyArch.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope
                ("PrinterCleaningCyclone(ProxyArch.Session session)"))
            {
                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCyclone()");
                }

                // The retry counter is local, so each constructor call gets the full
                // MaxNumberOfRetryAttempts.
                Int32 retryCount = 0;

                // Always make this thread safe between the session refresher and while accessing the proxy
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The object is only usable locally once Create has returned and
                                // the data has been loaded.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;

                                return;
                                // Exiting here -> no further action necessary
                            }
                        }
                        catch (CommunicationException wcfCommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                        }
                        catch (SocketException wcfSocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // If there was any other error, we log this and keep on throwing
                            Logger.DoLog("PrinterCleaningCyclone(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Load/Reload

        /// <summary>Loads the proxie's members from the given data object.</summary>
        /// <param name="data">The data object which was received from the server.</param>
        internal PrinterCleaningCyclone(PrinterCleaningCycloneData data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent has to be set before LoadData. The cache call at the end also uses it.
            SetParent(parent, true, true);
            LoadData(data);

            // This runs after LoadData, so the object is added under the OID that the data
            // delivered.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the overload above, but SetParent gets false as its second argument and the
        /// association id is stored.
        /// </summary>
        internal PrinterCleaningCyclone(PrinterCleaningCycloneData data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is read later by OnUpdatedAssociation, which casts it to int for the server
            // call.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>This is used, if a NotificationCreate was fired.</summary>
        /// <param name="parent">The parent of the object.</param>
        /// <param name="notificationCreate">The NotificationCreate object.</param>
        internal PrinterCleaningCyclone(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            // Built from a create notification without any server call. The values come only from
            // the optional update that is bundled with it.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyObjectType.PrinterCleaningCyclone);

            // If the notification carries no update, the fields keep their initialiser defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set only after the bundled update has been applied.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object with only its parent and association id. The fields keep their
        /// defaults, yet the object is flagged as loaded.
        /// </summary>
        internal PrinterCleaningCyclone(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyObjectType.PrinterCleaningCyclone);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Loads the proxie's members from the given data object.</summary>
        /// <param name="data">The data object which was received from the server.</param>
        internal override void LoadDataFromBase
            (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently, and the object stays as it was.
            var rambo = data as PrinterCleaningCycloneData;

            if (null != rambo)
            {
                LoadData(rambo);
            }
        }

        /// <summary>Loads the proxie's members from the given data object.</summary>
        /// <param name="data">The data object which was received from the server.</param>
        internal void LoadData
            (PrinterCleaningCycloneData data)
        {
            // Runs under LockObject, so it cannot interleave with a setter or Reload on the same
            // object.
            lock (LockObject)
            {
                // If already loaded and not a ressource object (reloading of data makes no sense)
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded is never refreshed. Reload and the
                    // constructors then leave its fields as they are.
                    return;
                }

                // data must not be null. It is dereferenced here without a check.
                Logger.DoLog("Loading PrinterCleaningCyclone with OID: {0}", data.OID_Long);

                // Set flag to notify, that this object has never been loaded
                IsLoaded = false;

                // If for any reason, the data contains an out of transaction oid, we try to find the object in the map. This should never fail.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID is an out-of-transaction id. It is replaced by its mapped id
                    // if MapOids has an entry. With no entry, the negative id is kept as is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Get the oid which was delivered.
                SetOid(data.OID_Long);

                // Set all internal member variables of base classes.
                base.LoadData(data);

                // Adds the object to the proxies object cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // We transfer all properties
                // basic type properties ...
                _fieldAdvanceBeforeWet = data.AdvanceBeforeWet;
                // The order of these assignments does not matter. All eight fields are copied as
                // they come, with no range check against RangeValue.
                _fieldAdvanceAfterWet = data.AdvanceAfterWet;
                _fieldAdvanceBeforeVacuum = data.AdvanceBeforeVacuum;
                _fieldAdvanceBeforeDry = data.AdvanceBeforeDry;
                _fieldVacuumOnDuration = data.VacuumOnDuration;
                _fieldFabricAdvanceStepMode = data.FabricAdvanceStepMode;
                _fieldVacCleanStartTime = data.VacCleanStartTime;
                _fieldPasteRidgeRemoval = data.PasteRidgeRemoval;

                // transfer singleton if necessary
                if (IsResourceObject)
                {
                    // This comes after SetOid, so the static cache is keyed by the final OID_Long.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // ... and type of the proxie object.
                UpdateObjectType(ProxyObjectType.PrinterCleaningCyclone);

                // Notifies the derived classes, that the object was fully loaded
                OnLoadDataComplete(data);

                // Flags the object as loaded
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current values from the server again and loads them. For a resource object
        /// that is already loaded, LoadData returns without changing anything.
        /// </summary>
        public override void Reload()
#pragma warning restore
        {
            using (new Log4NetRuntimeContextScope
                ("Reload"))
            {
                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCyclone.Reload()");
                }

                // Each Reload starts with a fresh retry budget.
                Int32 retryCount = 0;

                // Always make this thread safe between the session refresher and while accessing the proxy
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The server finds the object by its own OID, its parent id and
                                // ServerObjectId. All three must already be set.
                                var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;

                                return;
                                // Exiting here -> no further action necessary
                            }
                        }
                        catch (CommunicationException wcfCommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                        }
                        catch (SocketException wcfSocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // If there was any other error, we log this and keep on throwing
                            Logger.DoLog("PrinterCleaningCyclone.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Allowed range is 4 to 200, default 20. The setter does not check this range; only the
        /// attribute declares it.
        /// </summary>
        [DefaultValue(20)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(4, 200)]
        public Double AdvanceBeforeWet
        {
            get
            {
                return _fieldAdvanceBeforeWet;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double AdvanceBeforeWet"))
                {
                    // An unchanged value returns before any transaction or server call, so no
                    // rollback entry is recorded. Double.Equals treats NaN as equal to NaN, so
                    // setting NaN twice is also a no-op.
                    if (_fieldAdvanceBeforeWet.Equals(value))
                    {
                        return;
                    }

                    // The server write and the rollback record belong to this transaction scope.
                    // Commit is called only after the retry loop has ended.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        // Counter for attempts lost to connection errors. The helpers advance it
                        // through ref.
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The server is written first. If it throws, the local
                                        // field and the rollback log stay untouched.
                                        GetChannel().set_AdvanceBeforeWet_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // The old value has to be recorded before the field is
                                        // overwritten on the next line. Swapping the two lines
                                        // would record the new value as the original.
                                        RollbackManager.Set(_fieldAdvanceBeforeWet, PropertyId.PrinterCleaningCyclone_AdvanceBeforeWet, this);
                                        _fieldAdvanceBeforeWet = value;

                                        SessionInstance.IsServiceAlive = true;

                                        // break, not return, so that scope.Commit below still
                                        // runs.
                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:double AdvanceBeforeWet: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // If the using block is left by an exception, Commit is skipped.
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Allowed range is 0 to 200, default 16. Unlike the other advance values, 0 is allowed
        /// here.
        /// </summary>
        [DefaultValue(16)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 200)]
        public Double AdvanceAfterWet
        {
            get
            {
                return _fieldAdvanceAfterWet;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double AdvanceAfterWet"))
                {
                    // An unchanged value skips the transaction and the server call.
                    if (_fieldAdvanceAfterWet.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Server first, then rollback record, then local field, in
                                        // the same order as the other setters.
                                        GetChannel().set_AdvanceAfterWet_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldAdvanceAfterWet, PropertyId.PrinterCleaningCyclone_AdvanceAfterWet, this);
                                        _fieldAdvanceAfterWet = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:double AdvanceAfterWet: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Allowed range is 4 to 200, default 20.
        /// </summary>
        [DefaultValue(20)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(4, 200)]
        public Double AdvanceBeforeVacuum
        {
            get
            {
                return _fieldAdvanceBeforeVacuum;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double AdvanceBeforeVacuum"))
                {
                    if (_fieldAdvanceBeforeVacuum.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The object is identified on the server the same way as
                                        // in Reload.
                                        GetChannel().set_AdvanceBeforeVacuum_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // The rollback entry holds the old value for undo.
                                        RollbackManager.Set(_fieldAdvanceBeforeVacuum, PropertyId.PrinterCleaningCyclone_AdvanceBeforeVacuum, this);
                                        _fieldAdvanceBeforeVacuum = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:double AdvanceBeforeVacuum: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Allowed range is 4 to 200, default 20.
        /// </summary>
        [DefaultValue(20)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(4, 200)]
        public Double AdvanceBeforeDry
        {
            get
            {
                return _fieldAdvanceBeforeDry;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double AdvanceBeforeDry"))
                {
                    if (_fieldAdvanceBeforeDry.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // If this throws a connection error, the next pass sends
                                        // the same value again.
                                        GetChannel().set_AdvanceBeforeDry_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldAdvanceBeforeDry, PropertyId.PrinterCleaningCyclone_AdvanceBeforeDry, this);
                                        _fieldAdvanceBeforeDry = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:double AdvanceBeforeDry: Got exception!", Logger.LogLevel.Error, ex);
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
        /// An integer with range 0 to 10, default 5. Server notifications for it must carry a boxed
        /// Int32.
        /// </summary>
        [DefaultValue(5)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 10)]
        public Int32 VacuumOnDuration
        {
            get
            {
                return _fieldVacuumOnDuration;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_int VacuumOnDuration"))
                {
                    if (_fieldVacuumOnDuration.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_VacuumOnDuration_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        // Recorded as Int32, which Undo later unboxes with an
                                        // (Int32) cast.
                                        RollbackManager.Set(_fieldVacuumOnDuration, PropertyId.PrinterCleaningCyclone_VacuumOnDuration, this);
                                        _fieldVacuumOnDuration = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:int VacuumOnDuration: Got exception!", Logger.LogLevel.Error, ex);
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
        /// No RangeValue applies to this flag; the default is false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean FabricAdvanceStepMode
        {
            get
            {
                return _fieldFabricAdvanceStepMode;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_bool FabricAdvanceStepMode"))
                {
                    if (_fieldFabricAdvanceStepMode.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The same server, rollback and field order applies to the
                                        // boolean settings.
                                        GetChannel().set_FabricAdvanceStepMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldFabricAdvanceStepMode, PropertyId.PrinterCleaningCyclone_FabricAdvanceStepMode, this);
                                        _fieldFabricAdvanceStepMode = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:bool FabricAdvanceStepMode: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Range 0 to 5, default 1.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(0, 5)]
        public Double VacCleanStartTime
        {
            get
            {
                return _fieldVacCleanStartTime;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_double VacCleanStartTime"))
                {
                    if (_fieldVacCleanStartTime.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The value is sent as given; this code does not clamp it
                                        // to the range.
                                        GetChannel().set_VacCleanStartTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldVacCleanStartTime, PropertyId.PrinterCleaningCyclone_VacCleanStartTime, this);
                                        _fieldVacCleanStartTime = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:double VacCleanStartTime: Got exception!", Logger.LogLevel.Error, ex);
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
        /// No range applies to this flag; the default is false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean PasteRidgeRemoval
        {
            get
            {
                return _fieldPasteRidgeRemoval;
            }

            set
            {
                using (new Log4NetRuntimeContextScope(@"set_bool PasteRidgeRemoval"))
                {
                    if (_fieldPasteRidgeRemoval.Equals(value))
                    {
                        return;
                    }

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;

                        // Always make this thread safe between the session refresher and while accessing the proxy
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Only after this call succeeds is the field changed and
                                        // the rollback entry written.
                                        GetChannel().set_PasteRidgeRemoval_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                        RollbackManager.Set(_fieldPasteRidgeRemoval, PropertyId.PrinterCleaningCyclone_PasteRidgeRemoval, this);
                                        _fieldPasteRidgeRemoval = value;

                                        SessionInstance.IsServiceAlive = true;

                                        break;
                                        // Exiting here -> no further action necessary
                                    }
                                }
                                catch (CommunicationException wcfCommEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                                }
                                catch (SocketException wcfSocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // If there was any other error, we log this and keep on throwing
                                    Logger.DoLog(@"PrinterCleaningCyclone:bool PasteRidgeRemoval: Got exception!", Logger.LogLevel.Error, ex);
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

        #region Methods

        #region Normal

        /// <summary>
        ///   Call back for an AssociationChanged - event
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Reports a change of this object's association to the server, using the retry rules
            // of the other server calls.
            using (new Log4NetRuntimeContextScope
                ("OnUpdatedAssociation"))
            {
                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCyclone.OnUpdatedAssociation()");
                }

                Int32 retryCount = 0;

                // Always make this thread safe between the session refresher and while accessing the proxy
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if the ISession is not alive, we must not do anything because we might be in the "InitializingSession"
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // ServerObjectId is passed both as the first and as the third
                                // argument. The association id is sent as its int value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;

                                return;
                                // Exiting here -> no further action necessary
                            }
                        }
                        catch (CommunicationException wcfCommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfCommEx, SessionInstance);
                        }
                        catch (SocketException wcfSocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, wcfSocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // If there was any other error, we log this and keep on throwing
                            Logger.DoLog("PrinterCleaningCyclone.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// The channel is fetched from SessionManager on every call and is never cached in a field.
        /// </summary>
        private IPrinterCleaningCyclone GetChannel()
        {
            return SessionManager.GetChannel<IPrinterCleaningCyclone>("IPrinterCleaningCyclone", SessionInstance);
        }


        #region IProxy Members

        /// <summary>
        ///   Returns the proxy of this proxy object.
        /// </summary>
        Object IProxy.GetProxy()
        {
            // Returns the live service channel for this object's session.
            return (IPrinterCleaningCyclone)GetChannel();
        }

        #endregion

        #region ProcessNotification

        /// <summary>
        /// Processes a NotificationCreate.
        /// </summary>
        /// <param name="notificationCreate">Specifies the NotificationCreate.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Everything about the create is left to OnCustomProcessCreateNotification.
            var objectType = (ProxyObjectType)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        ///   Processes a DeleteSubObject notification of a child.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The oid of the child to be deleted.</param>
        internal override Boolean ProcessDeleteSubObjectNotification
            (Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        ///   Processes an UpdateNotification in the according proxy object.
        /// </summary>
        internal override void ProcessUpdateNotification
            (NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. If two packets carry the same
            // property, the later one is applied last.
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;

                // The property id decides which field the packet updates. Ids that are not handled
                // here go to OnCustomProcessUpdateNotification.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterCleaningCyclone_AdvanceBeforeWet:
                        {
                            // NewValue must be a boxed Double. Unboxing a boxed Int32 with a
                            // (Double) cast throws InvalidCastException.
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_AdvanceBeforeWet, version, ref _fieldAdvanceBeforeWet, (Double)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_AdvanceAfterWet:
                        {
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_AdvanceAfterWet, version, ref _fieldAdvanceAfterWet, (Double)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_AdvanceBeforeVacuum:
                        {
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_AdvanceBeforeVacuum, version, ref _fieldAdvanceBeforeVacuum, (Double)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_AdvanceBeforeDry:
                        {
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_AdvanceBeforeDry, version, ref _fieldAdvanceBeforeDry, (Double)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_VacuumOnDuration:
                        {
                            // NewValue must be a boxed Int32 for this property. A boxed Int64 or
                            // Double would throw when cast.
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_VacuumOnDuration, version, ref _fieldVacuumOnDuration, (Int32)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_FabricAdvanceStepMode:
                        {
                            // NewValue must be a boxed Boolean.
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_FabricAdvanceStepMode, version, ref _fieldFabricAdvanceStepMode, (Boolean)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_VacCleanStartTime:
                        {
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_VacCleanStartTime, version, ref _fieldVacCleanStartTime, (Double)packet.NewValue);
                        }
                        break;
                    case PropertyId.PrinterCleaningCyclone_PasteRidgeRemoval:
                        {
                            SetVersionAndUpdate(PropertyId.PrinterCleaningCyclone_PasteRidgeRemoval, version, ref _fieldPasteRidgeRemoval, (Boolean)packet.NewValue);
                        }
                        break;

                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Object Navigation/ServerObject Navigation

        /// <summary>
        /// Find an object which is part of the client-interface (proxie) of the BuildingBlock.
        /// </summary>
        /// <param name="nOid">The OID of the object to be returned.</param>
        /// <returns>The object with the given OID or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject
            (Int32 nOid)
        {
            // Widening int to long is lossless, so this gives the same result as the long
            // overload.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Looks in this object and its children by OID. Returns null if nothing is found, and logs
        /// both outcomes.
        /// </summary>
        public override IObject FindObject
            (Int64 nOid)
        {
            IObject result = null;

            // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterCleaningCyclone[{1}]:FindObject({0})",
                             nOid, OID_Long);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.FindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                // The finally block logs the outcome even when InternalFindObject threw. In that
                // case result is still null, so the log says "did not find".
                if (result != null)
                {
                    Logger.DoLog("PrinterCleaningCyclone[{2}].FindObject({0}) found object type: {1}", nOid,
                                 result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningCyclone[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches the proxy hierarchy deeply for the object with the given OID.
        /// </summary>
        /// <param name="nOid">The OID of the to be found object.</param>
        /// <returns>The found object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep
            (Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same pattern as FindObject, but searches the whole proxy hierarchy below this object.
        /// </summary>
        public override IObject FindObjectDeep
            (Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope
                ("FindObjectDeep"))
            {
                IObject result = null;

                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterCleaningCyclone[{1}]:FindObjectDeep({0})",
                                 nOid, OID_Long);
                }

                try
                {
                    result = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCyclone.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        Logger.DoLog("PrinterCleaningCyclone[{2}].FindObjectDeep({0}) found object type: {1}", nOid,
                                     result.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterCleaningCyclone[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Returns all child server objects of type ServerObjectBase.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Defines whether or not only loaded server object are to be returned.</param>
        /// <param name="nHierarchyLevel">
        /// Specifies the current level of hierarchy.
        /// The root hierarchy level is defined to be 0.
        /// </param>
        /// <param name="dictServerObjects">Specifies the dictionary to which the found server objects are added.</param>
        public override void GetChildServerObjects
            (Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope
                ("GetChildServerObjects"))
            {
                // Checked before the try block, because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog
                        ("Starting PrinterCleaningCyclone[{2}]:GetChildServerObjects({0},{1})",
                         bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The level passed in is this object's own level. The internal method adds 1
                    // before reaching the children.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCyclone.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    // The count logged is the dictionary's total, including entries it already
                    // held before this call.
                    Logger.DoLog(
                        "PrinterCleaningCyclone[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Returns all child objects of type IObject.
        /// </summary>
        /// <param name="childObjects">Specifies the list with the found objects.</param>
        public override void GetChildSubObjects
            (List<IObject> childObjects)
        {
            // A null list is rejected up front. The internal method adds to it without a check.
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
                Logger.DoLog("PrinterCleaningCyclone.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Returns the server object with the given Oid
        /// </summary>
        /// <param name="nOid">Specifies the Oid of the wanted server object.</param>
        /// <returns>The server object with the wanted Oid.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject
            (Int32 nOid)
        {
            return FindServerObject((Int64)nOid);
        }

        /// <summary>
        /// The search goes by server object id, not by OID.
        /// </summary>
        public override IObject FindServerObject
            (Int64 nServerObjectId)
        {
            IObject result = null;

            // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterCleaningCyclone[{1}]:FindServerObject({0})",
                             nServerObjectId, OID_Long);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("PrinterCleaningCyclone[{2}].FindServerObject({0}) found object type: {1}",
                                 nServerObjectId,
                                 result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterCleaningCyclone[{1}].FindServerObject({0}) did not find Object",
                                 nServerObjectId, OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if the object with the given OID is referenced in the hierarchy.
        /// I.e. the object:
        /// 1. is inside the hierarchy but not Parent (Direct or indirect Child, Child's child etc).
        /// 2. is in a collection referenced by a direct or indirect child.
        /// 3. in a Branch of a Mount, direct or indirect child, but not itself.
        /// </summary>
        /// <param name="nOid">The OID of the to be checked object.</param>
        /// <returns>
        /// <para>True, if the object is referenced in any of the above ways, otherwise false.</para>
        /// <para>True, if the query is about this object itself.</para>
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy
            (Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true when nOid is this object's own OID, as well as for anything referenced
        /// below it.
        /// </summary>
        public override Boolean IsReferencedInHierarchy
            (Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope
                ("IsReferencedInHierarchy"))
            {
                Boolean bResult = false;

                // Check if Debug is enabled, this is in fact done earlier in the trace inside, but since there is a task overhead to assemble the parameters, we do also the check in advance
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(
                        "Starting PrinterCleaningCyclone[{1}]:IsReferencedInHierarchy({0})",
                        nOid, OID_Long);
                }

                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterCleaningCyclone.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                    throw;
                }
                finally
                {
                    Logger.DoLog(
                        "PrinterCleaningCyclone[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                        nOid, bResult, OID_Long);
                }

                return bResult;
            }
        }

        #endregion

        #region Undo/Redo

        /// <summary>
        /// Executes <see cref="UndoOperation"/>.
        /// </summary>
        /// <param name="operation">The <see cref="UndoOperation"/> containing
        /// the complete information to execute one undo/redo operation.</param>
        /// <remarks>
        /// Note before executing the undo operation
        /// <see cref="UndoOperation.IsApplicable"/> should be called
        /// as just information is stored and it is not intended to check for
        /// consistency before someone requests to being executed.
        /// </remarks>
        void IUndo.Undo
            (UndoOperation operation)
        {
            // Only the first property of the operation is undone; any further entries are not read
            // here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            Object o = undoProperty.Value;
            #pragma warning disable 612,618
            // Each case puts the recorded value straight into the field, with no server call and
            // no transaction.
            switch ((PropertyId)propertyId)
            #pragma warning restore 612,618
            {
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_AdvanceBeforeWet:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAdvanceBeforeWet.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Double tmp = _fieldAdvanceBeforeWet;
                        // The unboxing cast needs the exact recorded type. The setters record
                        // Double for this field.
                        _fieldAdvanceBeforeWet = (Double)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_AdvanceAfterWet:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAdvanceAfterWet.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Double tmp = _fieldAdvanceAfterWet;
                        _fieldAdvanceAfterWet = (Double)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_AdvanceBeforeVacuum:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAdvanceBeforeVacuum.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Double tmp = _fieldAdvanceBeforeVacuum;
                        _fieldAdvanceBeforeVacuum = (Double)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_AdvanceBeforeDry:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAdvanceBeforeDry.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Double tmp = _fieldAdvanceBeforeDry;
                        _fieldAdvanceBeforeDry = (Double)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_VacuumOnDuration:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldVacuumOnDuration.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Int32 tmp = _fieldVacuumOnDuration;
                        // The value must be a boxed Int32, as the VacuumOnDuration setter records
                        // it.
                        _fieldVacuumOnDuration = (Int32)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_FabricAdvanceStepMode:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFabricAdvanceStepMode.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Boolean tmp = _fieldFabricAdvanceStepMode;
                        _fieldFabricAdvanceStepMode = (Boolean)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_VacCleanStartTime:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldVacCleanStartTime.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Double tmp = _fieldVacCleanStartTime;
                        _fieldVacCleanStartTime = (Double)o;
                        o = tmp;
                        return;
                    }
                #pragma warning disable 612,618
                case PropertyId.PrinterCleaningCyclone_PasteRidgeRemoval:
                #pragma warning restore 612,618
                    {
                        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPasteRidgeRemoval.ToString() + "] Orig Value = [" + o + "].", "Undo");
                        Boolean tmp = _fieldPasteRidgeRemoval;
                        _fieldPasteRidgeRemoval = (Boolean)o;
                        o = tmp;
                        return;
                    }
                // Properties not handled here are passed to OnCustomUndo, and its return value is
                // stored in o.
                default:
                    {
                        // It is important to assign the influenced value to the value object in order to have good undo/redo performance.
                        o = OnCustomUndo(propertyId, o);
                        return;
                    }
            }
        }

        #endregion

        #region InternalMethods

        /// <summary>
        ///   Seeks for the object with the given OID within its settings.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be called by clients. It is for internal purposes only.
        /// </remarks>
        /// <param name="nOid">The OID of the object to be returned.</param>
        /// <returns>The object with the wanted OID or null if no object was found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject
#pragma warning restore 612,618
            (Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        ///   Seeks for the object with the given OID within its settings.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be called by clients. It is for internal purposes only.
        /// </remarks>
        /// <param name="nOid">The OID of the object to be returned.</param>
        /// <returns>The object with the wanted OID or null if no object was found.</returns>
        public override IObject InternalFindObject
            (Int64 nOid)
        {
            // Matching OIDs return this object without asking the derived search.
            try
            {
                // If this is the Oid of the object itself, no need to search
                if (OID_Long == nOid)
                    return this;

                // If not, use derived class for search
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        ///   Seeks for the object with the given OID deeply within this proxy hierarchy.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be called by clients. It is for internal purposes only.
        /// </remarks>
        /// <param name="nOid">The OID of the object to be searched.</param>
        /// <returns>The object with the OID or null if no object was found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep
#pragma warning restore 612,618
            (Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        ///   Seeks for the object with the given OID deeply within this proxy hierarchy.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be called by clients. It is for internal purposes only.
        /// </remarks>
        /// <param name="nOid">The OID of the object to be searched.</param>
        /// <returns>The object with the OID or null if no object was found.</returns>
        public override IObject InternalFindObjectDeep
            (Int64 nOid)
        {
            // This object counts as a hit for its own OID in the deep search too.
            try
            {
                // If this is the Oid of the object itself, no need to search
                if (OID_Long == nOid)
                    return this;

                // If not, use derived class for search
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        ///   Returns the server object for the given ServerObjectId in the current Child-Hierarchy.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be used by clients. It is for internal purpose only.
        /// </remarks>
        /// <param name="nServerObjectId">Specifies the Oid of the server object.</param>
        /// <returns>The server object with the wanted Oid.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject
#pragma warning restore 612,618
            (Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        ///   Returns the server object for the given ServerObjectId in the current Child-Hierarchy.
        /// </summary>
        /// <remarks>
        ///   This method is not intended to be used by clients. It is for internal purpose only.
        /// </remarks>
        /// <param name="nServerObjectId">Specifies the Oid of the server object.</param>
        /// <returns>The server object with the wanted Oid.</returns>
        public override IObject InternalFindServerObject
            (Int64 nServerObjectId)
        {
            // There is no self-check here, unlike InternalFindObject. The whole lookup is left to
            // OnInternalFindServerObject.
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Returns all child server objects of type ServerObjectBase. Attention: this method is intended
        /// NOT to be called externally (By Clients), it is for internal usage only!
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Defines whether or not only loaded server object are to be returned.</param>
        /// <param name="nHierarchyLevel">
        /// Specifies the current level of hierarchy.
        /// The root hierarchy level is defined to be 0.
        /// </param>
        /// <param name="dictServerObjects">Specifies the dictionary to which the found server objects are added.</param>
        public override void InternalGetChildServerObjects
            (Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Children are one level below this object. With a root at level 0, its children
                // are reported at level 1.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Returns all child objects of type IObject.
        /// </summary>
        /// <param name="childObjects">Specifies the list with the found objects.</param>
        public override void InternalGetChildSubObjects
            (List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }

        /// <summary>
        /// Checks if the object with the given OID is included in the hierarchy.
        /// I.e. the object:
        /// 1. is inside the hierarchy but not Parent (Direct or indirect Child, Child's child etc).
        /// 2. is in a collection referenced by a direct or indirect child.
        /// 3. in a Branch of a Mount, direct or indirect child, but not itself.
        /// 
        /// Attention: this method is intended NOT to be called by a client!
        /// </summary>
        /// <param name="nOid">The OID of the to be checked object.</param>
        /// <returns>
        /// <para>True, if the object is contained in any of the above ways, otherwise false.</para>
        /// <para>True, if the query is about this object itself.</para>
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy
#pragma warning restore 612,618
            (Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);

        }

        /// <summary>
        /// Returns true for this object's own OID before asking the derived search.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy
            (Int64 nOid)
        {
            try
            {
                // If this is the Oid of the object itself, no need to search
                if (OID_Long == nOid)
                    return true;

                // If not, use derived class for search
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterCleaningCyclone.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);

                throw;
            }
        }
        #endregion
    }
}

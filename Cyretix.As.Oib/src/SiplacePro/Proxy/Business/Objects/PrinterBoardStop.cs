/*
 * Client-side proxy for a printer board stop held by a remote service: it keeps local copies of
 * three double properties (RunOnPeriod, X, Y) and forwards each change to the server through an
 * IPrinterBoardStop channel fetched from SessionManager on every call. Creation, Reload, the
 * property setters and OnUpdatedAssociation all use one retry pattern: lock LockObject, loop while
 * the retry counter is below SessionInstance.MaxNumberOfRetryAttempts, probe liveness when the
 * session is marked dead and not initializing, otherwise make the remote call, mark the session
 * alive and leave. Incoming data always passes through LoadData, which assigns the OID and
 * registers the object in the session caches. Server notifications and IUndo write the backing
 * fields directly, with no round trip, while the search and hierarchy methods wrap Internal*
 * counterparts that test this object's own OID before deferring to the base class On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ObjectBase=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase;
using ObjectBase_DCOCType=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using PrinterBoardStop_DCOCType=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardStop;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, so a restored copy is rebound to a session and its parents in
    /// IDeserializationCallback.OnDeserialization; IProxy exposes the service channel and IUndo
    /// lets rolled-back property values be written back without contacting the server.
    /// </summary>
    [Serializable]
    public sealed class PrinterBoardStop : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Careful: Do not use this constructor unless you are only connecting to one SPI adapter.
        /// If you are only connecting to one SPI adapter the implicit Session.Instance will be used.  
        /// Please use the constructor PrinterBoardStop(ProxyArch.Session session) if connecting to more than one adapter!
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardStop(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoardStop()
        {
            // Everything logged inside this using block runs under the named context, and the
            // scope is disposed when the block exits, including when an exception leaves it.
            using(new Log4NetRuntimeContextScope("PrinterBoardStop()"))
            {
                // The check skips building the debug message when debug logging is off.
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop()");
                }
                // The counter starts at zero and is only changed by the helper calls that take it
                // by ref; the success branch leaves through return, so reaching the loop end means
                // retries were used up.
                int nRetries = 0;
                // The lock is held across the whole retry loop, so other code locking the same
                // LockObject waits until creation either succeeds or gives up.
                lock (LockObject)
                {    
                    // If the counter reaches the limit, the loop ends and the constructor returns
                    // normally with no data loaded; no exception is raised here in that case.
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The probe branch is taken only when both flags are false; while the
                            // session is initializing, the remote call is attempted even if the
                            // service is not marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The counter goes by ref so the helper can count the probe as an
                                // attempt; afterwards the loop re-evaluates the flags and may try
                                // the remote call on the next pass.
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // Create() asks the server for a new object and returns its data
                                // contract; LoadData then assigns the OID, registers this proxy in
                                // the session caches and copies RunOnPeriod, X and Y.
                                LoadData(GetChannel().Create());
                                // The alive flag is set only after a successful call, so the next
                                // operation on this session skips the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket failures go to the helper with the counter
                            // by ref; the loop continues, so whether another attempt happens
                            // depends on how the helper moved the counter.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            // Any other exception is logged at Error level and rethrown unchanged,
                            // which aborts construction without further retries.
                            Logger.DoLog("PrinterBoardStop(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same creation sequence as the parameterless constructor, except that the session is
        /// passed to the base class, so SessionInstance, the channel and the caches all belong to
        /// that session.
        /// </summary>
        public PrinterBoardStop(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterBoardStop(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop()");
                }
                int nRetries = 0;
                lock (LockObject)
                {    
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("PrinterBoardStop(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Builds a proxy from data already received, with no server call; the parent is set before
        /// LoadData, and the sub-object cache registration comes last, once LoadData has assigned
        /// the OID it needs.
        /// </summary>
        internal PrinterBoardStop(PrinterBoardStop_DCOCType data, IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
      
        /// <summary>
        /// Like the constructor above, but SetParent gets false as its second argument and the
        /// association id is stored after the data is loaded.
        /// </summary>
        internal PrinterBoardStop(PrinterBoardStop_DCOCType data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the object from a server create notification rather than a data contract: the
        /// type is set explicitly, and unless the notification carries an update, RunOnPeriod, X
        /// and Y keep their initializer values (0.3, 0 and 76).
        /// </summary>
        internal PrinterBoardStop(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterBoardStop);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object is marked loaded directly because no LoadData call happens on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an object for an association with no data at all; its fields keep the
        /// initializer values and it is still flagged as loaded.
        /// </summary>
        internal PrinterBoardStop(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.PrinterBoardStop);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
    
        /// <summary>
        /// The as-cast yields null for any other contract type and for null input, so such data is
        /// ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase_DCOCType data)
        {
            PrinterBoardStop_DCOCType objectData = data as PrinterBoardStop_DCOCType;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Single entry point for applying a data contract, used by the constructors,
        /// LoadDataFromBase and Reload; it runs under LockObject so a concurrent setter cannot
        /// interleave with the field copy.
        /// </summary>
        internal void LoadData(PrinterBoardStop_DCOCType data)
        {
            lock(LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload and any
                // later load leave its values as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading PrinterBoardStop with OID: {0}", data.OID_Long);
                // IsLoaded stays false from here until the last step, so code that checks it sees
                // this object as not loaded while fields are being copied.
                IsLoaded=false;
                // Only a negative OID that has an entry in MapOids is replaced; for example, data
                // with OID -5 and MapOids[-5] = 1200 is loaded and cached as 1200, while -5 with
                // no entry stays -5.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The mapped id is written back into the contract, so base.LoadData and
                    // OnLoadDataComplete see the same OID as this object.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache registrations below, because both caches
                // are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration in the newly created non-server cache happens on every load,
                // including reloads.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldRunOnPeriod = data.RunOnPeriod;
                _fieldX = data.X;
                _fieldY = data.Y;
                if (IsResourceObject)
                {
                    // Only resource objects also go into the static non-server cache;
                    // OnDeserialization repeats this registration for restored copies.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.PrinterBoardStop);
                // The completion hook runs before IsLoaded becomes true, so it sees the incoming
                // data while the object is still marked as not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
    
        /// <summary>
        /// Re-fetches this object's state from the server with the shared retry pattern; the result
        /// goes through LoadData, so a loaded resource object keeps its current values.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop.Reload()");
                }
                int nRetries = 0;
                lock (LockObject)
                {    
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // The server locates the object by its OID, its parent's id and
                                // the owning server object id.
                                PrinterBoardStop_DCOCType data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("PrinterBoardStop.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The initial value matches the DefaultValue attribute; LoadData replaces it whenever a
        /// data contract is applied.
        /// </summary>
        private double _fieldRunOnPeriod = 0.3;

        /// <summary>
        /// RangeValue declares the allowed range from 0 to 1 as metadata only; nothing in this
        /// setter compares the value against it before sending it.
        /// </summary>
        [RangeValue(0, 1)]
        [System.ComponentModel.DefaultValue(0.3)]
        [Documentation(@"")]
        [Model(bIsVisibleToUI_: true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double RunOnPeriod
        {
            get
            {
                return _fieldRunOnPeriod;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RunOnPeriod"))
                {
                    // double.Equals treats equal values, including NaN compared with NaN, as
                    // unchanged; for example, setting 0.3 while the field holds 0.3 returns here
                    // with no transaction and no server call.
                    if (_fieldRunOnPeriod.Equals(value))
                    {
                        return;
                    }
                    // The transaction scope covers the remote call and the rollback record; Commit
                    // is reached only if no exception escapes the loop, and otherwise the scope is
                    // disposed without it.
                    using (var scopedTransaction=new TransactionScope(SessionInstance))
                    {    
                        int nRetries = 0;
                        lock (LockObject)
                        {    
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The server is updated first, so if the call throws,
                                        // neither a rollback entry nor a local change is made; for
                                        // 0.3 to 0.5 the server receives 0.5, RollbackManager
                                        // records 0.3, and then the field becomes 0.5.
                                        GetChannel().set_RunOnPeriod_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value must be recorded before the assignment
                                        // below, or the rollback entry would hold the new value.
                                        RollbackManager.Set(_fieldRunOnPeriod, PropertyId.PrinterBoardStop_RunOnPeriod, this);
                                        _fieldRunOnPeriod = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // Break rather than return, so execution continues to the
                                        // Commit after the loop.
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("PrinterBoardStop:double RunOnPeriod: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commit runs whenever the loop ends, whether by break after success or by
                        // the retry counter reaching its limit.
                        scopedTransaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Starts at 0, the DefaultValue, inside the declared range from -310 to 595; LoadData and
        /// update notifications overwrite it.
        /// </summary>
        private double _fieldX = 0;

        [RangeValue(- 310, 595)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation(@"")]
        [Model(bIsVisibleToUI_: true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double X
        {
            get
            {
                return _fieldX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double X"))
                {
                    // Assigning the current X again is a no-op, with no transaction or server
                    // call.
                    if (_fieldX.Equals(value))
                    {
                        return;
                    }
                    using (var scopedTransaction=new TransactionScope(SessionInstance))
                    {    
                        int nRetries = 0;
                        lock (LockObject)
                        {    
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // Same order as RunOnPeriod: the server is updated through
                                        // set_X_Long first, then the old X is recorded for
                                        // rollback under PrinterBoardStop_X, and only then is the
                                        // field changed.
                                        GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldX, PropertyId.PrinterBoardStop_X, this);
                                        _fieldX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("PrinterBoardStop:double X: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits the X change after the retry loop has ended, whether or not an
                        // attempt succeeded.
                        scopedTransaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Starts at 76, the DefaultValue, inside the declared range from 9 to 607; note that this
        /// is not the range minimum.
        /// </summary>
        private double _fieldY = 76;

        [RangeValue(9, 607)]
        [System.ComponentModel.DefaultValue(76)]
        [Documentation(@"")]
        [Model(bIsVisibleToUI_: true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Y
        {
            get
            {
                return _fieldY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Y"))
                {
                    // Assigning the current Y again is a no-op, with no transaction or server
                    // call.
                    if (_fieldY.Equals(value))
                    {
                        return;
                    }
                    using (var scopedTransaction=new TransactionScope(SessionInstance))
                    {    
                        int nRetries = 0;
                        lock (LockObject)
                        {    
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    }
                                    else
                                    {
                                        // The server is updated through set_Y_Long before the old
                                        // Y is recorded under PrinterBoardStop_Y and the field is
                                        // changed, so a failing call leaves Y untouched.
                                        GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldY, PropertyId.PrinterBoardStop_Y, this);
                                        _fieldY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("PrinterBoardStop:double Y: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits the Y change once the retry loop has ended.
                        scopedTransaction.Commit();
                    }
                }
            }
        }
        #region public members
        #region Non Reference Navigation Methods
        #endregion // Non Reference Navigation Methods
        #region Reference Navigation Collections


        #endregion // Reference Navigation Collections
        #region Collection Navigation Methods
        #endregion // Collection Navigation Methods
        #endregion // public members
        #region protected members
        #region Overrides
        /// <summary>
        /// Called on an updated Non-Aggregation Association to notify the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Uses the shared retry pattern to tell the server that this object's association
            // changed, sending the association id stored by the constructors that take one.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop.OnUpdatedAssociation()");
                }
                int nRetries = 0;
                lock (LockObject)
                {    
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                            }
                            else
                            {
                                // The AssociationId enum is sent as its int value, matching the
                                // _Int part of the call name.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("PrinterBoardStop.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
    
        #endregion // Overrides
        #endregion // protected members
        #region private & internal members
        /// <summary>
        /// The channel is requested from SessionManager on every call and is not stored in this
        /// object, so each retry attempt and each setter asks for it again for the current session.
        /// </summary>
        private IPrinterBoardStop GetChannel()
        {
            return SessionManager.GetChannel<IPrinterBoardStop>("IPrinterBoardStop", SessionInstance);
        }
        #region IProxy members
        /// <summary>
        /// Returns the service channel rather than this object, giving callers direct access to the
        /// remote interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // IProxy members
        #region IDeserializationCallback members
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The deserialized object is bound to the session reserved for deserialization before
            // anything else, because the cache registration below reads _session.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The null check skips cache registration if no such session is available; only
            // resource objects are re-added to the static cache, as LoadData does.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session binding is in place.
            SetParentsAfterDeserialization();
        }
        #endregion // IDeserializationCallback members
        #region Process Notifications
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Casting an int to an enum does not validate it, and because the switch has only a
            // default branch, every create notification, known or not, goes to the custom hook.
            AssociationId aid=(AssociationId)notificationCreate.AID_Int;
            switch (aid)
{
  default:
                        OnCustomProcessCreateNotification(notificationCreate);
                       break;
}
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Deletion handling is left entirely to the custom hook, and its result is returned
            // unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
 
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so two packets for the same property are each passed
            // to SetVersionAndUpdate with their own version.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nNewVersion=packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PrinterBoardStop_RunOnPeriod:
                        // The field goes by ref so the base method can write it directly; the
                        // unboxing cast needs a boxed double, so a boxed int or float would throw
                        // InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.PrinterBoardStop_RunOnPeriod,nNewVersion,ref _fieldRunOnPeriod, (double)packet.NewValue);
                        break;
                    case PropertyId.PrinterBoardStop_X:
                        this.SetVersionAndUpdate(PropertyId.PrinterBoardStop_X,nNewVersion,ref _fieldX, (double)packet.NewValue);
                        break;
                    case PropertyId.PrinterBoardStop_Y:
                        this.SetVersionAndUpdate(PropertyId.PrinterBoardStop_Y,nNewVersion,ref _fieldY, (double)packet.NewValue);
                        break;
                    default:
                        // Property ids not declared on this type are handed to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
 
        /// <summary>
        /// Be sure to check the type before the cast...
        /// warning: This function is not reliable for value types!
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so for example -1 becomes -1L; all int overloads
            // in this class forward to the long versions this way.
            return FindObject(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// warning: This function is not reliable for value types!
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Logging wrapper around InternalFindObject; because finally also runs when an
            // exception is rethrown, such a failure is logged a second time as a not-found result.
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardStop[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null) 
                {
                    Logger.DoLog("PrinterBoardStop[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardStop[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return objectFound;
        }
 
        /// <summary>
        /// Be sure to check the type before the cast...
        /// warning: This function is not reliable for value types!
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// warning: This function is not reliable for value types!
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same wrapper as FindObject, around InternalFindObjectDeep, with the logging placed
            // inside a runtime context scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    objectFound = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBoardStop.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (objectFound != null) 
                    {
                        Logger.DoLog("PrinterBoardStop[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterBoardStop[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return objectFound;
            }
        }
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
            
                // The null check runs before the try, so the finally block, which reads
                // dictServerObjects.Count, never sees a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    // The hierarchy level passed in is the caller's; the internal method adds one
                    // before calling the hook.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBoardStop.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // The logged count covers every entry in the dictionary, including entries the
                    // caller had already added.
                    Logger.DoLog("PrinterBoardStop[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
 
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other public wrappers, this one has no debug log and no finally block; a
            // null list is rejected before anything is added.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
             InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
 
        /// <summary>
        /// Low level object resolver that will search through the child object structure to find the ServerObjectBase with the passed in id.
        /// If the server object is found, it will be returned; otherwise null will be returned.
        /// nServerObjectId ObjectId of the ServerObject to find.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }
        /// <summary>
        /// Low level object resolver that will search through the child object structure to find the ServerObjectBase with the passed in id.
        /// If the server object is found, it will be returned; otherwise null will be returned.
        /// nServerObjectId ObjectId of the ServerObject to find.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardStop[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Logging wrapper around InternalFindServerObject; a null result is logged as not
                // found.
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null) 
                {
                    Logger.DoLog("PrinterBoardStop[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardStop[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return objectFound;
        }
 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool returnValue = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardStop[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    // On an exception, returnValue is still false when finally runs, so the log
                    // reports false before the exception propagates.
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("PrinterBoardStop.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardStop[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
                }
                return returnValue;
            }
        }
        #endregion // Process Notifications

        #region IUndo
        /// <summary>
        /// Apply the UndoProperty to the current object.  Non properties should be processed in the custom code.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is applied; any further entries are not
            // read here.
            UndoProperty undoProperty=operation[0];
            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            // Each known property is written straight into its field, bypassing the setter, so
            // undo makes no server call and creates no new rollback record.
            switch (id)
            {
                case PropertyId.PrinterBoardStop_RunOnPeriod:
                     // The log shows the current value followed by the value being restored.
                     Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] PropertyId ["+id.ToString()+"] Value ] ["+_fieldRunOnPeriod.ToString()+"] Orig Value = ["+value+"].", "Undo");
                     object runOnPeriod = _fieldRunOnPeriod;
                     // The stored value must be a boxed double for this cast to succeed; the value
                     // being replaced is kept in value.
                     _fieldRunOnPeriod = (double)value;
                     value = runOnPeriod;
                    break;
                case PropertyId.PrinterBoardStop_X:
                     Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] PropertyId ["+id.ToString()+"] Value ] ["+_fieldX.ToString()+"] Orig Value = ["+value+"].", "Undo");
                     object x = _fieldX;
                     _fieldX = (double)value;
                     value = x;
                    break;
                case PropertyId.PrinterBoardStop_Y:
                     Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long.ToString()+"] PropertyId ["+id.ToString()+"] Value ] ["+_fieldY.ToString()+"] Orig Value = ["+value+"].", "Undo");
                     object y = _fieldY;
                     _fieldY = (double)value;
                     value = y;
                    break;
                default:
                    // Undo entries for properties not handled above go to the custom hook, and its
                    // return value replaces value.
                    value = OnCustomUndo(id,value);
                break;
            }
        }
        #endregion // IUndo

  
        #region Common functionality to all object types.
        /// <summary>
        /// Be sure to check the type before the cast...
        /// warning: This function is not reliable for value types!
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// warning: This function is not reliable for value types!
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            // A match on this object's own OID wins before the hook is asked to search further.
            try
            {
                if (OID_Long == nOid) 
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
 
        /// <summary>
        /// Be sure to check the type before the cast...
        /// warning: This function is not reliable for value types!
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// warning: This function is not reliable for value types!
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Checks this object first, then lets the deep-search hook continue.
            try
            {
                if (OID_Long == nOid) 
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
 
        /// <summary>
        /// Low level object resolver that will search through the child object structure to find the ServerObjectBase with the passed in id.
        /// If the server object is found, it will be returned; otherwise null will be returned.
        /// nServerObjectId ObjectId of the ServerObject to find.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }
        /// <summary>
        /// Low level object resolver that will search through the child object structure to find the ServerObjectBase with the passed in id.
        /// If the server object is found, it will be returned; otherwise null will be returned.
        /// nServerObjectId ObjectId of the ServerObject to find.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the other finders, there is no check against this object's own id; the
                // lookup goes straight to the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Only the local copy of the level is incremented, so the hook receives the
                // caller's level plus one; a call with 0 passes 1, and the caller's variable is
                // unchanged.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
 
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook adds anything, so it precedes its children
                // in the list; nothing checks for duplicates, so reusing the same list adds it
                // again.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
 
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own counts as referenced without consulting the
                // hook.
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("PrinterBoardStop.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion // Common functionality to all object types.
        #endregion // private & internal members
    } // End Class PrinterBoardStop
} // End namespace

/*
 * Client-side proxy for a parameter set with three model values: an auto-stop message, an
 * auto-stop board count and a PRHM measurement rate, kept in step with a remote service. Instances
 * are filled in one of two ways: by asking the service through a per-session channel, or from a
 * data contract or create notification handed in by a parent. LoadData copies the contract's
 * values into private fields and registers the object in the session's object caches. Each
 * property setter sends the new value to the service first, then records the old value with
 * RollbackManager and stores the new one, all inside a TransactionScope; IUndo swaps a recorded
 * value back in. Every remote call runs under LockObject in a retry loop bounded by the session's
 * MaxNumberOfRetryAttempts. Values pushed by the server arrive through ProcessUpdateNotification,
 * and the find and child-collection methods check this object itself before handing over to
 * inherited On... methods.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so the object can be written out and rebuilt; after rebuilding, the
    /// IDeserializationCallback method below binds it to a session again.
    /// </summary>
    [Serializable]
    public sealed class ParameterSetPeriodics : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the auto-stop board count, written by LoadData, by the setter after a
        /// successful remote call, by server update notifications and by Undo.
        /// </summary>
        private int _fieldAutoStopEveryBoardCount;
        /// <summary>
        /// Local copy of the PRHM measurement rate, written along the same paths as the board count
        /// field.
        /// </summary>
        private int _fieldPRHMMeasurementRate;
        #region Deserialization event
        /// <summary>
        /// Runs after the whole object graph has been deserialized, so every field of this object
        /// is already restored when it binds a session and its parents.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set before anything else because the cache registration below reads
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Here we are done deserializing the object.
            // We don't want to go into sessions and everything at this time.
            // We'll do it later when the user explicitly tells us to connect to adapter.
            // For now, add a reference just to preserve it, and let others know we're here.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);

            // Parents are restored last, after the object has its session and, for a resource
            // object, its static cache entry.
            SetParentsAfterDeserialization();
        }

        #endregion

        /// <summary>
        /// Starts as an empty string, matching the DefaultValue attribute on AutoStopMessage, so
        /// the setter's Equals call has an instance to run on even before any data is loaded.
        /// </summary>
        private string _fieldAutoStopMessage = "";

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use ParameterSetPeriodics(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetPeriodics(ProxyArch.Session session) if you are connecting to more than one adapter.")]        
        public ParameterSetPeriodics()
        {            
            // The scope names this constructor in the logging context while the object loads and
            // is disposed when the block exits, also when an exception propagates.
            using (var scope = new Log4NetRuntimeContextScope("ParameterSetPeriodics()"))
            {
                // The debug check skips the log call entirely when debug logging is off.
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics()");

                // Counts failed attempts. Only ReliableChannelHelper changes it, through the ref
                // parameter, so the helper is what ends the loop when the service keeps failing.
                int cRetriesAttempted = 0;
                // The lock is held for the whole retry loop, remote calls included, so another
                // thread using the same LockObject waits until the load succeeds or the retries
                // run out.
                lock (LockObject)
                {
                    // If the counter reaches MaxNumberOfRetryAttempts without a successful Create,
                    // the loop ends and the constructor returns with nothing loaded from the
                    // service. For example, with a limit of 3, and if each of three communication
                    // failures raises the counter by one, the object keeps its initial field
                    // values.
                    while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the remote call below is made
                            // even when the service is marked not alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                            {
                                // This branch does not break, so after the check the loop goes
                                // round again and makes the call if the counter is still below the
                                // limit.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                            }
                            else
                            {
                                // Create asks the service for a new object. The returned data
                                // contract is loaded into this proxy, which sets its OID and
                                // registers it in the session caches.
                                LoadData(GetChannel().Create());
                                // A successful call marks the service alive, so later calls on
                                // this session skip the forced alive check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Communication and socket failures go to the helper, which may
                            // advance the counter; the loop then tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException s)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged with the constructor's name and
                            // rethrown at once, without a retry.
                            Logger.DoLog("ParameterSetPeriodics(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the session to the base class, then runs the same create-and-load retry loop as
        /// the parameterless constructor.
        /// </summary>
        public ParameterSetPeriodics(Session session) : base(session)
        {            
            using (var scope = new Log4NetRuntimeContextScope("ParameterSetPeriodics(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics()");

                int cRetriesAttempted = 0;
                lock (LockObject)
                {
                    while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException s)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ParameterSetPeriodics(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data a parent has already fetched, with no call to the service.
        /// The parent is set first and the values loaded next. Only then, with the OID in place, is
        /// the object added to the parent's sub-object cache.
        /// </summary>
        internal ParameterSetPeriodics(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but it also keeps the association id that ties this
        /// object to its parent, and passes false instead of true as SetParent's second argument.
        /// OnUpdatedAssociation later sends this id to the service.
        /// </summary>
        internal ParameterSetPeriodics(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification. The base constructor receives the
        /// notification, and any update packets it carries are applied before the object is marked
        /// loaded.
        /// </summary>
        internal ParameterSetPeriodics(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session,notificationCreate)
        {
            SetParent(parent, false, true);                        
            // The object type is set here because LoadData, which sets it on the other paths, is
            // not called on this one.
            UpdateObjectType(ObjectType.ParameterSetPeriodics);                       
            // A create notification may come without an update part. In that case the fields keep
            // their initial values: an empty message and zero for both counts.
            if(notificationCreate.NotificationUpdate!=null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded directly, since there is no data contract to load.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a loaded proxy under a parent with a given association id without fetching data.
        /// The fields hold their initial values until an update notification or Reload fills them.
        /// </summary>
        internal ParameterSetPeriodics(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);            
            UpdateObjectType(ObjectType.ParameterSetPeriodics);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for callers that hold only the general contract type. Data of any other
        /// concrete type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics;

            if (concreteData != null) LoadData(concreteData);
        }

        /// <summary>
        /// Copies a data contract into this proxy and registers it in the session caches. The
        /// service-backed constructors, the data constructors, Reload and LoadDataFromBase all load
        /// through here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics data)
        {
            lock (this.LockObject)
            {
                // A resource object that is already loaded is left as it is, so a Reload on such
                // an object does not change its fields.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading ParameterSetPeriodics with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the copy runs and is set back only at the end. If a
                // step throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value, and the replacement is also written into the data contract. For
                // example, if MapOids maps -7 to 1042, both the contract and this proxy end up
                // with OID 1042. A negative OID with no entry is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is set first because the cache registrations below use OID_Long as their
                // key.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registered as a newly created non-server object under its OID. A resource object
                // is also added to the static non-server cache a few steps below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                _fieldAutoStopMessage = data.AutoStopMessage;
                _fieldAutoStopEveryBoardCount = data.AutoStopEveryBoardCount;
                _fieldPRHMMeasurementRate = data.PRHMMeasurementRate;                
                if(IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ObjectType.ParameterSetPeriodics);

                // Runs after the fields, the caches and the object type are set, and before
                // IsLoaded becomes true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current values from the service by OID, parent id and server object id, and
        /// loads them through LoadData, under the same lock and retry rules as the constructors.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics.Reload()");
                int cRetriesAttempted = 0;

                lock (this.LockObject)
                {
                    while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                            }
                            else
                            {
                                var result = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                // Because LoadData returns early for a loaded resource object, the
                                // reply has no effect in that case.
                                this.LoadData(result);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException s)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Non-communication errors end the reload at once and reach the
                            // caller.
                            Logger.DoLog("ParameterSetPeriodics.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #region Model Properties
        /// <summary>
        /// The attributes carry model metadata for the property: a range value, an empty default,
        /// and the primitive stereotype.
        /// </summary>
        [RangeValue(255)]
		[DefaultValue("")]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string AutoStopMessage
		{			
			// Returns the local copy without contacting the service. It shows the last loaded,
			// set, notified or undone value.
			get
			{
				return this._fieldAutoStopMessage;
			}			
			// The service call comes first, so if it throws, the local field and the rollback
			// record stay unchanged. Only after success is the old value recorded and the new one
			// stored.
			set
			{                
                using (var scope = new Log4NetRuntimeContextScope("set_string AutoStopMessage"))
                {
                    // Setting the current value again returns before any transaction, lock or
                    // remote call is made.
                    if (_fieldAutoStopMessage.Equals(value))
                        return;

                    // If there is a transaction in progress, make sure it is even with the session and join it.
                    using (var xa = new TransactionScope(this.SessionInstance))
                    {
                        int cRetriesAttempted = 0;
                        // The transaction scope is entered before the lock, and Commit runs only
                        // after the lock has been released.
                        lock (this.LockObject)
                        {
                            // When the retries run out with no successful call, the loop ends and
                            // the field keeps its old value. The scope is still committed below,
                            // with nothing recorded for this property.
                            while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                                    }
                                    else
                                    { 
                                        
                                        // The object is addressed on the service by its OID, its
                                        // parent id and its server object id.
                                        GetChannel().set_AutoStopMessage_Long(OID_Long, ParentId_Long, ServerObjectId, value);		
                                        
                                        // The value from before the change is handed to
                                        // RollbackManager with this property's id. IUndo.Undo
                                        // switches on that same id to put it back.
                                        RollbackManager.Set(_fieldAutoStopMessage, PropertyId.ParameterSetPeriodics_AutoStopMessage, this);
                                        // Assigned only after both the remote call and the
                                        // rollback record have succeeded.
                                        _fieldAutoStopMessage = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException s)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Rethrowing here leaves the using block before Commit is
                                    // reached, so the scope is disposed without committing.
                                    Logger.DoLog("ParameterSetPeriodics:string AutoStopMessage: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Reached after a successful call or after the retries run out. An
                        // exception thrown inside the loop skips it.
                        xa.Commit();                        
                    }
                }
			}
		}
		
		/// <summary>
		/// Model metadata declares a range of 0 to 99999 and a default of 0 for the board count.
		/// </summary>
		[RangeValue(0,99999)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int AutoStopEveryBoardCount
		{			
			get
			{
				return this._fieldAutoStopEveryBoardCount;
			}			
			set
			{                
                using (var scope = new Log4NetRuntimeContextScope("set_int AutoStopEveryBoardCount"))
                {
                    // Same rule as AutoStopMessage: an unchanged count makes no remote call and
                    // leaves no rollback entry.
                    if (_fieldAutoStopEveryBoardCount.Equals(value))
                        return;

                    // If there is a transaction in progress, make sure it is even with the session and join it.
                    using (var xa = new TransactionScope(this.SessionInstance))
                    {
                        int cRetriesAttempted = 0;
                        lock (this.LockObject)
                        {
                            while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                                    }
                                    else
                                    { 
                                        
                                        // The count goes to the service first. The old count is
                                        // recorded and the field updated only once this call
                                        // returns.
                                        GetChannel().set_AutoStopEveryBoardCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);		
                                        
                                        // Undo casts the value stored here back with (int), so it
                                        // must stay an int.
                                        RollbackManager.Set(_fieldAutoStopEveryBoardCount, PropertyId.ParameterSetPeriodics_AutoStopEveryBoardCount, this);
                                        _fieldAutoStopEveryBoardCount = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException s)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ParameterSetPeriodics:int AutoStopEveryBoardCount: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Same commit rule as AutoStopMessage: skipped when an exception leaves
                        // the loop.
                        xa.Commit();                        
                    }
                }
			}
		}
		
		/// <summary>
		/// Model metadata declares a range of 0 to 1000 and a default of 0 for the measurement
		/// rate.
		/// </summary>
		[RangeValue(0,1000)]
		[DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int PRHMMeasurementRate
		{			
			get
			{
				return this._fieldPRHMMeasurementRate;
			}			
			set
			{                
                using (var scope = new Log4NetRuntimeContextScope("set_int PRHMMeasurementRate"))
                {
                    // An unchanged rate returns before any transaction or remote call.
                    if (_fieldPRHMMeasurementRate.Equals(value))
                        return;

                    // If there is a transaction in progress, make sure it is even with the session and join it.
                    using (var xa = new TransactionScope(this.SessionInstance))
                    {
                        int cRetriesAttempted = 0;
                        lock (this.LockObject)
                        {
                            while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                                    }
                                    else
                                    { 
                                        
                                        // Remote update first; the local field changes only after
                                        // this returns without an exception.
                                        GetChannel().set_PRHMMeasurementRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);		
                                        
                                        // Records the rate from before the change so that Undo can
                                        // restore it by this property id.
                                        RollbackManager.Set(_fieldPRHMMeasurementRate, PropertyId.ParameterSetPeriodics_PRHMMeasurementRate, this);
                                        _fieldPRHMMeasurementRate = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException s)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("ParameterSetPeriodics:int PRHMMeasurementRate: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        // Committed after the retry loop has ended, whether or not the rate was
                        // changed.
                        xa.Commit();                        
                    }
                }
			}
		}
        #endregion Model Properties
        
        #region Events

        /// <summary>
        /// Tells the service that this object's association id has changed. It uses the same lock
        /// and retry loop as the setters, with no transaction scope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics.OnUpdatedAssociation()");

                int cRetriesAttempted = 0;
                lock (this.LockObject)
                {
                    while (cRetriesAttempted < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // if service not alive then we should call service directly to get updated error information
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cRetriesAttempted);
                            }
                            else
                            {
                                // The association id is sent as an int cast of _aid, together with
                                // ServerObjectId and ParentId_Long.
                                GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException s)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cRetriesAttempted, s, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("ParameterSetPeriodics.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
 

        #endregion Events

        /// <summary>
        /// Looks up a channel for the IParameterSetPeriodics service contract from SessionManager
        /// on every call, keyed by the contract name and this object's session. Nothing is stored
        /// in the object itself.
        /// </summary>
        private Contracts.Service.Business.Objects.IParameterSetPeriodics GetChannel()
        {
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IParameterSetPeriodics>("IParameterSetPeriodics", SessionInstance);
        }
        // Interface IProxy
        object IProxy.GetProxy()
        {
            // Hands out the same channel lookup that the proxy's own remote calls use.
            return GetChannel();
        }

        #region OnProcessMessage Methods

        /// <summary>
        /// None of the three properties is a sub-object, so create notifications go straight to the
        /// custom handler.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {            
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;            
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Delete notifications also go straight to the custom handler, and its bool result is
        /// returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed values packet by packet, in the given order. Unlike the setters,
        /// this path makes no remote call and records nothing with RollbackManager.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach(var packet in notificationUpdate.Packets)
            {
                // The packet version goes with each value to SetVersionAndUpdate. That method
                // receives the field by ref, so it can write the field directly.
                var version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {                    
					case PropertyId.ParameterSetPeriodics_AutoStopMessage:
					{						
						// NewValue is cast to the field's type. A value of another type makes the
						// cast throw, which leaves the loop and skips the remaining packets.
						SetVersionAndUpdate(PropertyId.ParameterSetPeriodics_AutoStopMessage, version, ref _fieldAutoStopMessage, (string)packet.NewValue);
						break;
					}
					case PropertyId.ParameterSetPeriodics_AutoStopEveryBoardCount:
					{						
						SetVersionAndUpdate(PropertyId.ParameterSetPeriodics_AutoStopEveryBoardCount, version, ref _fieldAutoStopEveryBoardCount, (int)packet.NewValue);
						break;
					}
					case PropertyId.ParameterSetPeriodics_PRHMMeasurementRate:
					{						
						SetVersionAndUpdate(PropertyId.ParameterSetPeriodics_PRHMMeasurementRate, version, ref _fieldPRHMMeasurementRate, (int)packet.NewValue);
						break;
					}
					default:
					{
						// Property ids not listed above go to the custom handler.
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

        #endregion

        #region FindObject Methods

        /// <summary>
        /// Int OIDs are widened to long, so each int value maps to the same numeric long OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject (int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches from this object for the given OID and logs whether anything was found. After
        /// an exception tmpObject is still null, so the finally block logs "did not find" before
        /// the exception is rethrown.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject tmpObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                // InternalFindObject checks this object's own OID first and only then asks the
                // inherited handler.
                tmpObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Log result if successful.
                if (tmpObject != null)
                    Logger.DoLog("ParameterSetPeriodics[{2}].FindObject({0}) found object type: {1}", nOid, tmpObject.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("ParameterSetPeriodics[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
            }
            return tmpObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep (int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Works like FindObject, but through InternalFindObjectDeep and inside a logging scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject tmpObject = null;

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

                try
                {
                    tmpObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ParameterSetPeriodics.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Log result if successful.
                    if (tmpObject != null)
                        Logger.DoLog("ParameterSetPeriodics[{2}].FindObjectDeep({0}) found object type: {1}", nOid, tmpObject.GetType().Name, this.OID_Long);
                    else
                        Logger.DoLog("ParameterSetPeriodics[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
                return tmpObject;
            }
        }

        /// <summary>
        /// Collects the server objects below this one into the caller's dictionary, starting from
        /// the given hierarchy level.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked before any other work because the finally block reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ParameterSetPeriodics.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which includes any entries the caller had
                    // put there before this call.
                    Logger.DoLog("ParameterSetPeriodics[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                        bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// Fills the caller's list with this object and then its sub-objects. A null list is
        /// rejected before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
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
                Logger.DoLog("ParameterSetPeriodics.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }



        /// <summary>
        /// Int ids are widened to long before the search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject (int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike FindObject, this does not match the id against this object.
        /// InternalFindServerObject passes the search straight to the inherited handler.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject tmpObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try
            {
                tmpObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Log result if successful.
                if (tmpObject != null)
                    Logger.DoLog("ParameterSetPeriodics[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId,
                        tmpObject.GetType().Name, this.OID_Long);
                else
                    Logger.DoLog("ParameterSetPeriodics[{1}].FindServerObject({0}) did not find Object", nServerObjectId,
                        this.OID_Long);
            }
            return tmpObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy (int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when this object or something under it has the given OID. The result is
        /// logged in the finally block, and it is logged as false when an exception was thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bResult = false;

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting ParameterSetPeriodics[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("ParameterSetPeriodics.IsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetPeriodics[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
                }
                return bResult;
            }
        }

        #endregion

        #region IUndo Members


        /// <summary>
        /// Reverses one recorded property change. Only the first entry of the operation is read,
        /// and its property id selects the field to restore.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object val = undoProperty.Value;

            // Each case puts the recorded value back into its field. The cast must match the type
            // the setter recorded: string for the message, int for the two counts.
            switch (id)
            {
				case PropertyId.ParameterSetPeriodics_AutoStopMessage:
				{
					// Logs the current value and the recorded value before they are swapped.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAutoStopMessage + "] Orig Value = [" + (val == null ? null : val.ToString()) + "].", "Undo");
					var curVal = _fieldAutoStopMessage;
					_fieldAutoStopMessage = (string)val;
					val = curVal;
					break;
				}
				case PropertyId.ParameterSetPeriodics_AutoStopEveryBoardCount:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAutoStopEveryBoardCount.ToString() + "] Orig Value = [" + (val == null ? null : val.ToString()) + "].", "Undo");
					var curVal = _fieldAutoStopEveryBoardCount;
					_fieldAutoStopEveryBoardCount = (int)val;
					val = curVal;
					break;
				}
				case PropertyId.ParameterSetPeriodics_PRHMMeasurementRate:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPRHMMeasurementRate.ToString() + "] Orig Value = [" + (val == null ? null : val.ToString()) + "].", "Undo");
					var curVal = _fieldPRHMMeasurementRate;
					_fieldPRHMMeasurementRate = (int)val;
					val = curVal;
					break;
				}
                // Ids not handled above go to OnCustomUndo.
                default:
                {                   
                    val = OnCustomUndo(id,val);                
                    break;
                }
            }
        }

        #endregion

        #region Internal FindObject Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject (int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns this object when the OID is its own, without calling the handler. Otherwise it
        /// returns whatever the handler gives, and FindObject treats null as not found.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid) return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep (int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same self-check as InternalFindObject, with the deep handler used when the OID is not
        /// this object's.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid) return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalFindObjectDeep(): Got exception!",
                Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject (int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Hands the search straight to the inherited handler without checking this object.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Raises the hierarchy level by one before calling the handler. For example, a call made
        /// with level 0 reaches OnInternalGetChildServerObjects with level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only the local parameter, so the caller's own value stays
                // as it was.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, so it comes before anything the handler adds to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalGetChildSubObjects(): Got exception!", 
                Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy (int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Oid mostly for resource file
                if (this.OID_Long == nOid) return true;

                // When the OID is not this object's, the handler decides.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ParameterSetPeriodics.InternalIsReferencedInHierarchy(): Got exception!", 
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
    }
}

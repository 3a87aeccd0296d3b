/*
 * Keeps a client-side proxy for a printer board edge in step with a remote service channel: two
 * numeric settings and one owned BoardStop child. Constructors either ask the service to create a
 * new object, or build one from received data, a create notification or just a parent, and every
 * route fills the fields through LoadData or notification handlers. Setters send the new value to
 * the service first, then record the old value for rollback and change the local field, all inside
 * a transaction scope. Notification handlers, undo and the find and child-listing methods keep the
 * BoardStop child in sync, walk into it, and then defer to overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable; after deserialization the runtime calls OnDeserialization below, which
    /// reattaches the object to a session and its cache.
    /// </summary>
    [Serializable]
    public sealed class PrinterBoardEdge : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Deserialization
        /// <summary>
        /// Runs once the whole object graph has been deserialized. The session is set first because
        /// the cache registration and parent setup both go through it, and the static cache is used
        /// only for resource objects, keyed by the long OID.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion Deserialization

        #region Non-Remote Object Constructors
        
        [Obsolete ("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoardEdge() 
        {
            using (new Log4NetRuntimeContextScope("PrinterBoardEdge()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge()");
                }

                // The retry counter is shared with ReliableChannelHelper by ref and is changed
                // only by the helper calls. The loop ends in one of three ways: break after a
                // successful call, a rethrown non-communication exception, or the counter reaching
                // SessionInstance.MaxNumberOfRetryAttempts.
                int retryCount = 0;

                // The lock on LockObject serializes this service call with LoadData, the setters
                // and the other channel calls on the same instance. LoadData takes the same lock
                // again, which works because C# locks are reentrant.
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service as down and is not starting
                            // up, no call is made. The helper checks the connection and adjusts
                            // retryCount, and continue re-tests the loop condition.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Create asks the service for a fresh object and returns its data.
                            // LoadData copies that data into this proxy, including its OID and
                            // BoardStop child.
                            LoadData(GetChannel().Create());

                            // A successful round trip marks the service alive again, so later
                            // calls skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Channel and socket failures are treated as retries rather than
                            // thrown; the helper decides how retryCount changes.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged and rethrown unchanged, which ends the
                            // retries at once.
                            Logger.DoLog("PrinterBoardEdge(): Got exception!", Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same create-and-load sequence as the parameterless constructor, but bound to
        /// the given session, so SessionInstance and GetChannel refer to that session.
        /// </summary>
        public PrinterBoardEdge(ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterBoardEdge(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoardEdge(ProxyArch.Session session): Got exception!",
                                         Logger.LogLevel.Error, ex);

                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the proxy from data already received, with no channel call. Unlike the overload
        /// below, it passes true as the second SetParent flag and stores no association id.
        /// </summary>
        internal PrinterBoardEdge(DataObjects.PrinterBoardEdge saveData, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, true, true);

            LoadData(saveData); 
            AddToServerObjectSubObjectCache(parent);
         }

        /// <summary>
        /// Same as the previous constructor, but it also stores aid, the association id that
        /// OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal PrinterBoardEdge(DataObjects.PrinterBoardEdge saveData, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            LoadData(saveData);
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. The object type is set explicitly because
        /// there is no data object to load, and any update embedded in the notification is applied
        /// before IsLoaded is set.
        /// </summary>
        internal PrinterBoardEdge(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PrinterBoardEdge);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set even when no update was embedded; the fields then keep their
            // defaults.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an already-loaded proxy under parent with the given association id and default
        /// values: ClosestPadDistance 5, SqueegeeStop 0 and no BoardStop. The service is not
        /// contacted.
        /// </summary>
        internal PrinterBoardEdge(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PrinterBoardEdge);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region LoadData methods
        /// <summary>
        /// Generic loading entry from a base-class data object. Data of any other type, or null,
        /// fails the is check and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataBaseClasses.ObjectBase data)
        {
            if (data is DataObjects.PrinterBoardEdge == false)
            {
                return;
            }

            LoadData((DataObjects.PrinterBoardEdge)data);
        }

        /// <summary>
        /// Copies a data object into this proxy under the instance lock. The OID is fixed before
        /// base.LoadData and the cache registration. IsLoaded is false during the copy and true
        /// only at the end, so an exception partway through leaves it false.
        /// </summary>
        internal void LoadData(DataObjects.PrinterBoardEdge data)
        {
            lock (LockObject)
            {
                // If we are loaded already and are a resource object, then just return
                if (IsLoaded && IsResourceObject)
                {
                    // Resource objects are loaded only once; later data for them is dropped,
                    // including the two numbers and BoardStop.
                    return;
                }

                // The logged OID is the incoming one, which may still be a temporary negative
                // value.
                Logger.DoLog("Loading PrinterBoardEdge with OID: {0}", data.OID_Long);

                IsLoaded = false;

                // for newly created object oids are mapped to real oid instead of using temporary oid 
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: data arrives with OID -7 and MapOids maps -7 to 1042, so
                    // data.OID_Long is rewritten to 1042 before SetOid. The data object itself is
                    // changed, so the caller sees the mapped OID too. A negative OID with no
                    // mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                base.LoadData(data);

                // Registered in the newly-created non-server cache under the OID just set; this
                // happens on every load, resource object or not.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Unlike the setters, loading neither calls the service nor records a rollback
                // entry for these values.
                this._fieldClosestPadDistance =
                    data.ClosestPadDistance;

                this._fieldSqueegeeStop =
                    data.SqueegeeStop;

                if (data.BoardStop != null)
                {
                    // The existing child is refreshed in place only when both its OID and its
                    // object type match the incoming data, so the same child instance is kept. Any
                    // mismatch replaces it with the instance GetOrCreateNonserver returns, and
                    // null BoardStop data clears the child.
                    if(_fieldBoardStop != null && _fieldBoardStop.OID_Long == data.BoardStop.OID_Long && (int)_fieldBoardStop.ObjectType == data.BoardStop.ObjectType_Int)
                    {
                        _fieldBoardStop.LoadData(data.BoardStop);
                    }
                    else
                    {
                        _fieldBoardStop =
                            ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.PrinterBoardStop, PrinterBoardStop>
                                (SessionInstance, data.BoardStop, this, AssociationId.PrinterBoardEdge_m_spBoardStop, false);
                    }
                }
                else
                    _fieldBoardStop = null;

                // Resource objects also go into the static cache, the same one OnDeserialization
                // fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // Set after base.LoadData, so this is the type the object ends up with.
                UpdateObjectType(ObjectType.PrinterBoardEdge);

                // The completion hook runs still under the lock and before IsLoaded becomes true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches fresh data for this OID from the service and loads it, using the same retry loop
        /// as the constructors. For a resource object that is already loaded, LoadData returns
        /// early, so Reload then changes nothing locally.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge.Reload()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // This object is addressed on the service by its own OID together with
                            // ParentId_Long and ServerObjectId.
                            DataObjects.PrinterBoardEdge saveData = GetChannel().Reload_Long(OID_Long, ParentId_Long,
                                                                              ServerObjectId);
                            LoadData(saveData);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoardEdge.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion LoadData methods

        /// <summary>
        /// Local copy of SqueegeeStop, written by the setter, LoadData, update notifications and
        /// Undo.
        /// </summary>
        double _fieldSqueegeeStop;

        [Documentation("")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [RangeValue(-40, 620)]
        [DefaultValue(0)]
        public double SqueegeeStop 
        {
            get { return _fieldSqueegeeStop; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double SqueegeeStop"))
                {
                    // double.Equals treats NaN as equal to NaN, so assigning NaN twice also
                    // returns here. An unchanged value skips the server call, the rollback entry
                    // and the transaction.
                    if (_fieldSqueegeeStop.Equals(value))
                    {
                        return;
                    }

                    // The transaction wraps the service call and the rollback record. Commit is
                    // reached only when the retry loop ends without an exception, so a rethrown
                    // error disposes the scope without committing.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // The server is updated first; only after that call succeeds
                                    // is the old value handed to RollbackManager and the field
                                    // replaced, so a failed call leaves both the field and the
                                    // rollback log unchanged. Example: field 10, value 25, so the
                                    // server receives 25, rollback records 10 and the field
                                    // becomes 25.
                                    GetChannel().set_SqueegeeStop_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                    value);
                                    RollbackManager.Set(_fieldSqueegeeStop, PropertyId.PrinterBoardEdge_SqueegeeStop, this);
                                    _fieldSqueegeeStop = value;

		                            SessionInstance.IsServiceAlive = true;
		                            break;                                                                        
	                            }
	                            catch (CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
	                            }
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
	                            }
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("PrinterBoardEdge:double SqueegeeStop: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Starts at 5, matching the DefaultValue attribute, so a proxy built without data reports
        /// 5.
        /// </summary>
        double _fieldClosestPadDistance = 5;

        [Documentation("")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [RangeValue(0, 620)]
        [DefaultValue(5)]
        public double ClosestPadDistance 
        {
            get { return _fieldClosestPadDistance; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double ClosestPadDistance"))
                {
                    // Uses the same early return, transaction and server-first order as
                    // SqueegeeStop; the 0 to 620 range is attribute metadata only.
                    if (_fieldClosestPadDistance.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    // Example: field 5, value 8, so the service is set to 8,
                                    // rollback records 5 and the field becomes 8. IUndo.Undo can
                                    // later swap the 5 back into the field.
                                    GetChannel().set_ClosestPadDistance_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                    value);
                                    RollbackManager.Set(_fieldClosestPadDistance, PropertyId.PrinterBoardEdge_ClosestPadDistance, this);
                                    _fieldClosestPadDistance = value;

		                            SessionInstance.IsServiceAlive = true;
		                            break;                                                                        
	                            }
	                            catch (CommunicationException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
	                            }
	                            catch (System.Net.Sockets.SocketException ex)
	                            {
	                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
	                            }
	                            catch (Exception ex)
	                            {
	                                Logger.DoLog("PrinterBoardEdge:double ClosestPadDistance: Got exception!", Logger.LogLevel.Error, ex);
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
        /// Owned child. It is null when the data has no board stop or after a delete notification,
        /// and since BoardStop has no setter, only LoadData and the notification handlers replace
        /// it.
        /// </summary>
        PrinterBoardStop _fieldBoardStop;

        [Documentation("")]
        [PropertyStereoType(PropertyType.Composite)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PrinterBoardStop BoardStop { get { return _fieldBoardStop; } }

        /// <summary>
        /// Tells the service, through the same retry loop, that this object's association changed,
        /// sending the stored _aid cast to int. _aid keeps its default value unless a constructor
        /// that takes an association id set it.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge.OnUpdatedAssociation()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoardEdge.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Channel Management Methods
        /// <summary>
        /// Resolves the typed channel from the current SessionInstance on every call, so a session
        /// set through SetSessionInstance is used by the next call.
        /// </summary>
        IPrinterBoardEdge GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<IPrinterBoardEdge>("IPrinterBoardEdge", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through IProxy as an untyped object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion Channel Management Methods

        #region Notification Process Methods
        /// <summary>
        /// For the BoardStop association, a child is created only when none exists or the existing
        /// one still has OID 0, so a known child is not replaced. Every other association id goes
        /// to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                 case (int)AssociationId.PrinterBoardEdge_m_spBoardStop:
                    {
                        if(_fieldBoardStop == null || _fieldBoardStop.OID_Long == 0)
                        {
                            _fieldBoardStop = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardStop>(SessionInstance, notificationCreate, this);
                        }
                        break;
                    }
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID belongs to this edge's BoardStop; otherwise it returns
        /// whatever the custom hook answers.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldBoardStop != null && _fieldBoardStop.OID_Long == nDeleteSubObjectOid)
            {
                if(ServerParentNamed != null)
                {
                    // The child is removed from the named server parent, when one exists, before
                    // the field is cleared, while the reference is still available.
                    ServerParentNamed.RemoveSubObject(_fieldBoardStop);
                }

                _fieldBoardStop = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies the packets in order. SetVersionAndUpdate gets the packet version and the field
        /// by ref, so it can change the field in place. NewValue is cast directly to the field
        /// type, so a value of another type makes the cast throw, and unknown property ids go to
        /// the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket pPacket in notificationUpdate.Packets)
            {
                int version = pPacket.Version;

                switch (pPacket.PropertyId_Int)
                {
			        case (int)PropertyId.PrinterBoardEdge_ClosestPadDistance:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdge_ClosestPadDistance, version, ref _fieldClosestPadDistance, (double) pPacket.NewValue);
                        break;
                    case (int)PropertyId.PrinterBoardEdge_SqueegeeStop:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdge_SqueegeeStop, version, ref _fieldSqueegeeStop, (double) pPacket.NewValue);
                        break;
                    case (int)PropertyId.PrinterBoardEdge_BoardStop:
                        SetVersionAndUpdate(PropertyId.PrinterBoardEdge_BoardStop, version, ref _fieldBoardStop, (PrinterBoardStop) pPacket.NewValue);
                        break;
                    default:
                    {
                        OnCustomProcessUpdateNotification(pPacket);
                        break;
                    }
	            }
	        }
	    }
        #endregion Notification Process Methods

        #region IObject Interface Methods
        /// <summary>
        /// The int overloads widen the id to long and forward it; every int fits in a long, so they
        /// return the same result as the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper that logs the search and its outcome around InternalFindObject. The
        /// finally block runs on return or throw, so an exception is logged as "did not find"
        /// before it propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {	
		    IObject result = null;
		
		    if (Logger.IsDebugEnabled)
		    {
			    Logger.DoLog("Starting PrinterBoardEdge[{1}]:FindObject({0})", nOid, OID_Long);
		    }
		
		    try
		    {
				result =  InternalFindObject(nOid);
                return result;
            }
		    catch (Exception ex)
		    {
                Logger.DoLog("PrinterBoardEdge.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		    finally
		    {
			    if (result != null)
			    {
				    Logger.DoLog("PrinterBoardEdge[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
			    }
			    else
			    {
				    Logger.DoLog("PrinterBoardEdge[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			    }
		    }
        }

        /// <summary>
        /// Forwards to the long overload after widening the id.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper pattern around InternalFindObjectDeep, inside a logging context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    result = InternalFindObjectDeep(nOid);

                    return result;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdge.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        Logger.DoLog("PrinterBoardEdge[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name,
                                     OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("PrinterBoardEdge[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// The null check comes before the try block, so a null dictionary throws
        /// ArgumentNullException without reaching the finally log, which reads
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {

                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,
                                 OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return ;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdge.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardEdge[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
                                 nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// After the null check, InternalGetChildSubObjects appends to the caller's list, so
        /// entries already in it are kept.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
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
                Logger.DoLog("PrinterBoardEdge.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wraps InternalFindServerObject with the same start and outcome logging as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PrinterBoardEdge[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                result =  InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("PrinterBoardEdge[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name,
                                 OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterBoardEdge[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

	    /// <summary>
	    /// The result is logged in finally; if the search throws, the logged value is the initial
	    /// false.
	    /// </summary>
	    public  override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bResult = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterBoardEdge[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                    return bResult;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoardEdge.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("PrinterBoardEdge[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult,
                                 OID_Long);
                }
            }
        }
        #endregion IObject Interface Methods

        #region IUndo interface implementation
        /// <summary>
        /// Reverts one property using only the first entry of the undo operation, which holds the
        /// value RollbackManager recorded before a setter changed it. Only the local field changes;
        /// no service call is made here. Example: after ClosestPadDistance went from 5 to 8, undo
        /// logs the current 8 and the original 5, then sets the field back to 5.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            object value = prop.Value;

            switch (id)
            {
                case PropertyId.PrinterBoardEdge_ClosestPadDistance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldClosestPadDistance + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
                    object _fieldClosestPadDistanceTemp = _fieldClosestPadDistance;
				    // The cast requires the recorded value to be a boxed double; a null value
				    // throws here, after the log line.
				    _fieldClosestPadDistance = (double)value;
				    value = _fieldClosestPadDistanceTemp;
                    break;
                case PropertyId.PrinterBoardEdge_SqueegeeStop:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSqueegeeStop + "] Orig Value = [" + ((value == null) ? null : value.ToString()) + "].", "Undo");
                    object _fieldSqueegeeStopTemp = _fieldSqueegeeStop;
				    _fieldSqueegeeStop = (double)value;
				    value = _fieldSqueegeeStopTemp;
                    break;
                default:
                    // Property ids not handled here, BoardStop among them, go to OnCustomUndo.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        #endregion IUndo interface implementation

        #region InternalIObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches this edge first, then the BoardStop child and its subtree, then the custom
        /// hook; the first match wins, and null means nothing matched.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                IObject objectInternaFindResult = null;

                if (_fieldBoardStop != null)
                {
                    if (_fieldBoardStop.OID_Long == nOid)
                    {
                        return _fieldBoardStop;
                    }

                    objectInternaFindResult = _fieldBoardStop.InternalFindObject(nOid);

                    if (objectInternaFindResult != null)
                    {
                        return objectInternaFindResult;
                    }
                }

                objectInternaFindResult = OnInternalFindObject(nOid);

                return objectInternaFindResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Uses the same order as InternalFindObject, but recurses with the child's deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objectInternaFindDeepResult = null;

                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldBoardStop != null)
                {
                    if (_fieldBoardStop.OID_Long == nOid)
                    {
                        return _fieldBoardStop;
                    }

                    objectInternaFindDeepResult = _fieldBoardStop.InternalFindObjectDeep(nOid);

                    if (objectInternaFindDeepResult != null)
                    {
                        return objectInternaFindDeepResult;
                    }
                }

                objectInternaFindDeepResult = OnInternalFindObjectDeep(nOid);

                return objectInternaFindDeepResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this edge's own id is not compared: the search goes straight to
        /// BoardStop's subtree and then to the custom hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objectInternaFindResult = null;

                if (_fieldBoardStop != null)
                {
                    objectInternaFindResult = _fieldBoardStop.InternalFindServerObject(nServerObjectId);

                    if (objectInternaFindResult != null)
                    {
                        return objectInternaFindResult;
                    }
                }

                objectInternaFindResult = OnInternalFindServerObject(nServerObjectId);

                return objectInternaFindResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment affects only what this
                // call passes down. For example, a call with level 2 passes 3 to both BoardStop
                // and the hook.
                ++nHierarchyLevel;

                // Resource-object children are skipped, so their server objects are not collected
                // through this edge.
                if (_fieldBoardStop != null && !_fieldBoardStop.IsResourceObject)
                {
                    _fieldBoardStop.InternalGetChildServerObjects(
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        dictServerObjects
                    );
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This edge is added before its child, so the list gets parent before child.
                // BoardStop's subtree is skipped when the child is a resource or named object, and
                // the hook's additions come last.
                childObjects.Add(this);

                if (_fieldBoardStop != null && !_fieldBoardStop.IsResourceObject &&
                    !_fieldBoardStop.IsNamedObject)
                {
                    _fieldBoardStop.InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True when the OID is this edge, the BoardStop child or anything under it; otherwise the
        /// custom hook decides. It follows the same order as InternalFindObject but returns only a
        /// flag.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldBoardStop != null)
                {
                    if (_fieldBoardStop.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (_fieldBoardStop.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoardEdge.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalIObject
    }
}

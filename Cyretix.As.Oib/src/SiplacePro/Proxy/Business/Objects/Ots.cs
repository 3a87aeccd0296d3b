/*
 * Client-side proxy for one Ots object held by a remote service, with two double properties,
 * snugging pressure and clamp pressure, kept in local fields. Constructors, Reload and
 * deserialization fill the proxy, mostly through LoadData, which resolves the OID, copies the data
 * and registers the proxy in the session's object cache. Property setters send the new value to
 * the service first, and only after that record the old value for rollback and update the field,
 * all inside a transaction scope. Every remote call uses one pattern: under the shared lock, retry
 * up to the session's limit, reconnect while the service is marked down, and hand communication
 * and socket errors to ReliableChannelHelper. Update notifications, undo steps and lookups change
 * or read the local state, then defer to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;

    /// <summary>
    /// Marked serializable, so the two pressure fields travel with the object. The
    /// IDeserializationCallback method restores the session link, the cache entry and the parents
    /// once the object graph has been rebuilt.
    /// </summary>
    [Serializable()]
    public sealed class Ots : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set before the null check on _session and before parents are
            // restored. Only resource objects are put in the static non-server cache, keyed by the
            // OID that came with the serialized state.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // If Object is a resource object and session is valid, then we have to add to Map
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }


/// <summary>
/// Backing field for SnuggingPressure. It starts at 1, matching the DefaultValue attribute, until
/// LoadData, the setter, an update notification or an undo replaces it.
/// </summary>
private double _fieldSnuggingPressure = 1;
/// <summary>
/// Backing field for ClampPressure. It starts at 3, matching its DefaultValue attribute, and is
/// replaced along the same paths as the snugging pressure field.
/// </summary>
private double _fieldClampPressure = 3;
#region Constructor
/// <summary>
/// Asks the service for a new Ots and loads the returned data, using the ambient SessionInstance
/// rather than a session passed in. The body is duplicated in the session constructor below, so a
/// change to one usually belongs in both.
/// </summary>
[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Ots(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Ots()
        {
            using (new Log4NetRuntimeContextScope("Ots()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots()");
                }
                int nRetryConnection = 0;

                // Lock performed on shared session, not this object (client-side)
                lock (LockObject)
                {
                    // The loop ends in one of three ways: a break after a successful call, a
                    // rethrown exception, or nRetryConnection reaching MaxNumberOfRetryAttempts.
                    // The counter is changed only through the by-reference helper calls, so those
                    // helpers decide how many passes are made.
                    while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Reconnects only when the service is known to be down and the session
                            // is not already initializing. The continue then re-tests the loop
                            // condition against the counter the helper may have changed, without
                            // calling Create.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                //kick off connection to the service
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                continue;
                            }

                            // Create returns the new object's data, which LoadData copies into the
                            // fields and registers in the session cache.
                            LoadData(GetChannel().Create());

                            //Mark the session's state as being connected
                            SessionInstance.IsServiceAlive = true;
                            // The session is marked alive only after both the remote call and the
                            // load have succeeded, so a failure leaves its earlier state.
                            break;
                        }
                        catch (CommunicationException coEx)
                        {
                            // Communication and socket failures are retried instead of thrown. The
                            // helper receives the counter by reference along with the exception
                            // and the session.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                        }
                        catch (SocketException SocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, which ends
                            // construction.
                            Logger.DoLog("Ots(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Preferred constructor. It binds the proxy to the given session through the base class,
        /// then asks the service for a new Ots with the same retry loop as the parameterless
        /// constructor.
        /// </summary>
        public Ots(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Ots(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots()");
                }
                int nRetryConnection = 0;

                // Lock performed on shared session, not this object (client-side)
                lock (LockObject)
                {
                    // Same loop limits and exits as the parameterless constructor. Each pass calls
                    // GetChannel again rather than reusing a channel.
                    while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                //kick off connection to the service
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                continue;
                            }

                            // An exception from LoadData that is neither a communication nor a
                            // socket error is not retried; it reaches the generic catch and is
                            // rethrown.
                            LoadData(GetChannel().Create());

                            //Mark the session's state as being connected
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException coEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                        }
                        catch (SocketException SocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Ots(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// Builds a sub-object proxy from data already fetched along with its parent, so no service
		/// call is made. The parent is attached before LoadData runs, and the object is added to
		/// the sub-object cache only after LoadData has set its OID.
		/// </summary>
		internal Ots(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);

            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>
		/// Same as the previous constructor, but it stores an association id and passes a different
		/// first flag to SetParent. _aid is assigned after the data is loaded and before the object
		/// is cached.
		/// </summary>
		internal Ots(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);

            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification. The fields come from the notification's
        /// optional update packets instead of LoadData, so a notification with no
        /// NotificationUpdate leaves both pressures at their defaults of 1 and 3.
        /// </summary>
        internal Ots(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            
            UpdateObjectType(ObjectType.Ots);
            
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The proxy is marked loaded here because LoadData, which would normally set the flag,
            // is not called on this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty association sub-object without data or a service call. The fields keep
        /// their defaults of 1 and 3, and the object counts as loaded at once.
        /// </summary>
        internal Ots(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.Ots);

            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
#endregion

#region Methods
        /// <summary>
        /// Entry point for base-typed data. Anything that is not a contract Ots is ignored
        /// silently, leaving the proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        /// <summary>
        /// Copies contract data into the proxy under the shared lock, in this order: resolve a
        /// temporary negative OID, set the OID, let the base class load its part, register as newly
        /// created, copy the two pressures, register resource objects statically, then run the
        /// completion hook. IsLoaded is false during these steps and stays false if any step
        /// throws.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots data)
        {           
            lock (LockObject)
            {
                // disc what the MES repository is holding
                if ((IsLoaded) && (IsResourceObject))
                {
                    // A resource object that is already loaded keeps its current state, and the
                    // incoming data is ignored entirely.
                    return;
                }

                Logger.DoLog("Loading Ots with OID: {0}", data.OID_Long);
                
                IsLoaded = false;

                // if we created the Ots and it already exists in the MES repository, it is possible that the OID has already been 
                // assigned and we are given a negative OID used to look up which positive OID it is mapped to.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: data arriving with OID -7, while MapOids maps -7 to 4512, is
                    // rewritten to 4512 before SetOid, so both caches below are keyed by the
                    // positive id. The caller's data object itself is changed. A negative OID with
                    // no mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registered under the OID just set. A resource object is also registered in the
                // static cache a few lines below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);


                // The pressures are copied after base.LoadData and before OnLoadDataComplete, so
                // the hook already sees the new values.
                this._fieldSnuggingPressure = data.SnuggingPressure;
                this._fieldClampPressure = data.ClampPressure;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                
                UpdateObjectType(ObjectType.Ots);

                OnLoadDataComplete(data); // Call the hook after object is loaded.
                
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current state from the service and passes it to LoadData, using
        /// the same retry loop as the constructors. For a loaded resource object the service call
        /// still happens, but LoadData returns early and the fetched data is dropped.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots.Reload()");
                }
                int nRetryConnection = 0;

                // Lock performed on shared session, not this object (client-side)
                lock (LockObject)
                {
                    while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                //kick off connection to the service
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                continue;
                            }

                            // The object is identified to the service by OID, parent id and server
                            // object id. The returned data goes through LoadData again, so the
                            // negative-OID mapping and cache registration apply once more.
                            var data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            LoadData(data);

                            //Mark the session's state as being connected
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException coEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                        }
                        catch (SocketException SocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Ots.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The range 0 to 5 and the default 1 are declared only as metadata. The getter returns the
        /// cached field without contacting the service.
        /// </summary>
        [RangeValue(0,5)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SnuggingPressure
        {
            get { return this._fieldSnuggingPressure; }
            set
            {
            
                // double.Equals makes the setter return early for an unchanged value. Setting 1
                // while the field holds 1 makes no service call and adds no rollback entry. Unlike
                // ==, Equals also treats NaN as equal to NaN.
                using (new Log4NetRuntimeContextScope("set_double SnuggingPressure"))
                {
                    // this if statement added by model link
                    if (this._fieldSnuggingPressure.Equals(value)) return;
                    

                    // The transaction scope wraps the whole retry loop. Commit is reached only
                    // when the loop is left without an exception, and that includes the case where
                    // the retry limit runs out.
                    using (TransactionScope transScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryConnection = 0;

                        // Lock performed on shared session, not this object (client-side)
                        lock (LockObject)
                        {
                            while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        //kick off connection to the service
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                        continue;
                                    }
                                    // The service is updated first, so if this call throws,
                                    // neither the rollback entry nor the field changes. Example:
                                    // the field holds 1 and value is 2.5; once the call succeeds,
                                    // RollbackManager receives 1 and the field becomes 2.5.
                                    GetChannel().set_SnuggingPressure_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                
                                    // cache the old value for rollback
                                    RollbackManager.Set(this._fieldSnuggingPressure, PropertyId.Ots_SnuggingPressure, this);
                                
                                    this._fieldSnuggingPressure = value;
                                
                                    //Mark the session's state as being connected
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException coEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                                }
                                catch (SocketException SocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Ots:double SnuggingPressure: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    
                        transScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as SnuggingPressure, with a declared range of 0.5 to 5 and a
        /// default of 3. The two setters match line for line, so a change to one usually belongs in
        /// the other.
        /// </summary>
        [RangeValue(0.5d,5d)]
        [DefaultValue(3)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ClampPressure
        {
            get { return this._fieldClampPressure; }
            set
            {
            
                using (new Log4NetRuntimeContextScope("set_double ClampPressure"))
                {
                    // this if statement added by model link
                    if (this._fieldClampPressure.Equals(value)) return;
                    

                    using (TransactionScope transScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryConnection = 0;

                        // Lock performed on shared session, not this object (client-side)
                        lock (LockObject)
                        {
                            while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        //kick off connection to the service
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                        continue;
                                    }
                                    // Example: the field holds 3 and value is 4. The service call
                                    // goes first, then 3 is handed to RollbackManager under
                                    // Ots_ClampPressure, then the field becomes 4.
                                    GetChannel().set_ClampPressure_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                
                                    // cache the old value for rollback
                                    RollbackManager.Set(this._fieldClampPressure, PropertyId.Ots_ClampPressure, this);
                                
                                    this._fieldClampPressure = value;
                                
                                    //Mark the session's state as being connected
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException coEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                                }
                                catch (SocketException SocketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Ots:double ClampPressure: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    
                        transScope.Commit();
                    }
                }
            }
        }

#endregion

#region OverRidden-Base-Class-Methods
        /// <summary>
        /// Reports this object's association change to the service, passing the stored association
        /// id as an int, with the same retry loop as the other remote calls. Local fields are not
        /// touched.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots.OnUpdatedAssociation()");
                }
                int nRetryConnection = 0;

                // Lock performed on shared session, not this object (client-side)
                lock (LockObject)
                {
                    while (nRetryConnection < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                //kick off connection to the service
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryConnection);
                                continue;
                            }
                            
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, ServerObjectId, (int)_aid);
                            
                            //Mark the session's state as being connected
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException coEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, coEx, SessionInstance);
                        }
                        catch (SocketException SocketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryConnection, SocketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Ots.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Resolves the IOts channel by name from SessionManager for this proxy's session. Callers
        /// here fetch it anew on every attempt instead of keeping a reference.
        /// </summary>
        private IOts GetChannel()
        {
            return SessionManager.GetChannel<IOts>("IOts", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation, so the channel is reachable only through that interface.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        
        /// <summary>
        /// The create notification is handed to the custom hook. No field or cache work happens
        /// here.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)(notificationCreate.AID_Int);

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The custom hook's answer is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);    
            
        }
        
        /// <summary>
        /// Applies packets in list order, so a later packet for the same property is processed
        /// after an earlier one. The two known properties go through SetVersionAndUpdate with the
        /// packet version and the field passed by reference. Any other property id goes to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                int nPacketVersion = packet.Version;

                switch ((PropertyId)(packet.PropertyId_Int))
			    {
				    case PropertyId.Ots_SnuggingPressure:
                        // NewValue is unboxed to double. A packet carrying any other boxed type
                        // throws InvalidCastException, and the remaining packets are not applied.
                        SetVersionAndUpdate(PropertyId.Ots_SnuggingPressure, nPacketVersion, ref this._fieldSnuggingPressure, (double)packet.NewValue);
                        break;
				    case PropertyId.Ots_ClampPressure:
                        SetVersionAndUpdate(PropertyId.Ots_ClampPressure, nPacketVersion, ref this._fieldClampPressure, (double)packet.NewValue);
                        break;
                    default :
                        OnCustomProcessUpdateNotification(packet);
                        break;


			    }
            }
        }
#endregion

#region Objects-Find-Utils

        /// <summary>
        /// Kept for int callers. Widening int to long is lossless, so both overloads give the same
        /// result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
			return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging happens in the finally block, so every outcome is logged. If InternalFindObject
        /// throws, foundObject is still null, and a "did not find" line follows the error entry
        /// before the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Ots[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.FindObject(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Ots[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Ots[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }

            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
			return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same shape as FindObject, but it delegates to InternalFindObjectDeep inside a log
        /// context scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject oFoundObject = null;
                if(Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }

                try
                {
                    oFoundObject = InternalFindObjectDeep(nOid);
                    return oFoundObject;
                }
                catch (Exception aEx)
                {
                    Logger.DoLog("Ots.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, aEx);
                    throw;
                }
                finally 
                {   
                    if (oFoundObject != null)
                    {
                        Logger.DoLog("Ots[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oFoundObject.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("Ots[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                    
                }
            }
        }

        /// <summary>
        /// The dictionary is filled in place by InternalGetChildServerObjects. The final log line
        /// reports its total size, which includes any entries that were already there before the
        /// call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes first because the finally block below reads Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                catch (Exception aEx)
                {
                    Logger.DoLog("Ots.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, aEx);
                    throw;
                }
                finally 
                {   
                    Logger.DoLog("Ots[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                 
                }
            }
        }

        /// <summary>
        /// Null is rejected up front because InternalGetChildSubObjects adds to the list. Results
        /// are appended to whatever the list already holds.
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
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
			return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same shape as FindObject, but it delegates to InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Ots[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);            
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.FindServerObject(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("Ots[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Ots[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }

            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
			return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The result is logged in the finally block. When an exception occurs, the logged value is
        /// false, its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bIsReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Ots[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }

                try
                {
                    bIsReferenced = InternalIsReferencedInHierarchy(nOid);

                    return bIsReferenced;
                }
                catch (Exception aEx)
                {
                    Logger.DoLog("Ots.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, aEx);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Ots[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.OID_Long);

                }
            }
        }
#endregion

        /// <summary>
        /// Restores one property from a recorded undo step, reading only the first entry of the
        /// operation. For the two known ids, the stored value must be a boxed double. Example: a
        /// value recorded as 1 for SnuggingPressure is written back into the field. No service call
        /// is made here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoOp = operation[0];
            PropertyId oPropertyId = undoOp.Id;
            object value = undoOp.Value;

            switch (oPropertyId)
            {
                
                case PropertyId.Ots_SnuggingPressure:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + 
                    		 "] PropertyId [" + oPropertyId.ToString() +
                    		 "] Value ] [" + this._fieldSnuggingPressure.ToString() +
                             "] Orig Value = [" + (value == null ? "" : value.ToString()) + "].", "Undo");
                    object tmp = this._fieldSnuggingPressure;
                    this._fieldSnuggingPressure = (double)value;
                    value = tmp;
                    break;
                case PropertyId.Ots_ClampPressure:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + 
                    		 "] PropertyId [" + oPropertyId.ToString() +
                    		 "] Value ] [" + this._fieldClampPressure.ToString() +
                             "] Orig Value = [" + (value == null ? "" : value.ToString()) + "].", "Undo");
                    object tmpClamp = this._fieldClampPressure;
                    this._fieldClampPressure = (double)value;
                    value = tmpClamp;
                    break;
				// Property ids not handled above are passed to the custom undo hook.
				default:
					value = OnCustomUndo(oPropertyId, value);
					break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
			return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object by its own OID before asking the hook, so a lookup for this object's
        /// own OID never reaches OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalFindObject(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
			return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Uses the same self-check as InternalFindObject. Searching beyond this object is left to
        /// OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID lookups, this method does not compare the id against this object; the
        /// result comes entirely from the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is passed by value, so the increment affects only what the hook
                // sees. Called with 0, the hook receives 1 and the caller's variable stays 0.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before the hook runs, so in the list it comes ahead of
                // anything the hook adds.
                childObjects.Add(this);
                
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true at once for this object's own OID; otherwise the hook decides.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception aEx)
            {
                Logger.DoLog("Ots.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, aEx);
                throw;
            }
        }


    }
}

/*
 * RejectFeederDivision is a client-side proxy for one object of that type held by a remote
 * service. It keeps local copies of two integer settings, ComponentCapacity and WaitingTime. Each
 * network call (create, reload, property set, association change) goes through a channel from
 * SessionManager inside the same retry loop. The counter i is passed by reference to
 * ReliableChannelHelper, and the loop ends on success, on a rethrown non-communication error, or
 * when i reaches the session's MaxNumberOfRetryAttempts. Data arrives through LoadData or through
 * update notifications, and property changes are recorded with RollbackManager so that IUndo.Undo
 * can swap a field back to its earlier value. The hierarchy search methods check this object's OID
 * and then pass the rest of the work to On… hooks in the base class.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Marked Serializable so instances can be binary-serialized; after deserialization the
    /// IDeserializationCallback hook rebuilds the session link and the cache entries, since neither
    /// can be restored from the stream.
    /// </summary>
    [System.Serializable()]
    public sealed class RejectFeederDivision : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region Base Imports---------------------------------------------------------

        /// <summary>
        /// Runs after the whole object graph has been deserialized, so the parent objects it
        /// relinks already exist.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // A deserialized object carries no live session, so it is attached to the shared
            // session that the Session class exposes for deserialization. This happens before
            // anything that reads _session.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, keyed by OID. If the
            // session is null, registration is skipped and the object is still usable.
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parent links are rebuilt last, after the session and the cache entry are in place.
            this.SetParentsAfterDeserialization();
        }
        #endregion


		#region Fields---------------------------------------------------------------

		/// <summary>
		/// Local copy of ComponentCapacity. The initial 10 matches the DefaultValue attribute and
		/// stays in place only until LoadData or a notification overwrites it.
		/// </summary>
		private int _fieldComponentCapacity = 10;
		
		/// <summary>
		/// Local copy of WaitingTime in milliseconds. The initial 2000 matches the DefaultValue
		/// attribute and is overwritten by LoadData or by an update notification.
		/// </summary>
		private int _fieldWaitingTime = 2000;
		
		#endregion


		#region Constructors---------------------------------------------------------

		/// <summary>
		/// Creates a new object on the server through the channel's Create call and loads the
		/// returned data. It uses whatever SessionInstance resolves to without an explicit session,
		/// which the Obsolete message limits to a single adapter.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use RejectFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RejectFeederDivision() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision()");
            }
            // Attempt counter shared with ReliableChannelHelper through ref. The loop body never
            // increments it itself, so only the helpers move it toward MaxNumberOfRetryAttempts.
            int i = 0;
            while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    // While the service is marked down, and the session is not in its initializing
                    // phase, no server call is attempted. ForceCheckAlive gets the counter and the
                    // loop starts again at the top.
                    if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        continue;
                    }
                    // Create returns the new object's data contract, and LoadData copies it into
                    // this proxy, including the OID.
                    this.LoadData(this.GetChannel().Create());
                    // A successful call marks the service alive again, so later calls skip the
                    // ForceCheckAlive branch.
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, this.SessionInstance);
                }
                catch (System.Exception exp) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Preferred public constructor. It binds the object to the given session through the base
        /// class, then runs the same create-and-load retry loop as the parameterless one.
        /// </summary>
        public RejectFeederDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision()");
            }
            // Same retry pattern: i changes only inside ReliableChannelHelper, and success returns
            // at once after marking the service alive.
            int i = 0;
            while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        continue;
                    }
                    // The new server object is created on this session's channel, and its data is
                    // loaded here.
                    this.LoadData(this.GetChannel().Create());
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException communicationException1) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException1, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException1) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException1, this.SessionInstance);
                }
                catch (System.Exception exp) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps data that already exists, such as a child delivered inside a parent's data. No
        /// server call is made. The parent is set before LoadData so that the load runs with the
        /// parent already known.
        /// </summary>
        internal RejectFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This overload passes true as the second flag to SetParent, while every other
            // internal constructor passes false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
			// Registration in the owning server object's sub-object cache comes last, once the OID
			// from LoadData is known.
			this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor, but it also records the association id that links this
        /// object to its parent. That id is later sent to the server in OnUpdatedAssociation.
        /// </summary>
        internal RejectFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is set after LoadData, so nothing inside the load can see or overwrite it.
            this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification instead of a data contract. The base
        /// constructor takes the notification, and this body applies any property values bundled
        /// with it.
        /// </summary>
        internal RejectFeederDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RejectFeederDivision);
            // A create notification may carry no update part. In that case both fields keep their
            // defaults of 10 and 2000.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded even though LoadData never ran here.
            this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty placeholder linked to its parent by an association id. No data is
        /// loaded, so ComponentCapacity and WaitingTime stay at 10 and 2000 until a notification or
        /// Reload changes them.
        /// </summary>
        internal RejectFeederDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RejectFeederDivision);
            this._aid = aid;
            // Marked loaded without data, so later code treats the defaults as the current state.
            this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
        }
        
        #endregion
        

		#region Protected Methods----------------------------------------------------

		/// <summary>
		/// Base-typed entry point for loading. A contract of any other derived type fails the 'as'
		/// cast and is ignored silently, with no exception.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// 'as' yields null rather than throwing when data is not this object's contract type.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision;
			if ((derivedData != null)) {
				this.LoadData(derivedData);
			}
		}
		
		/// <summary>
        /// This method retrieves the object data from the DataContract and sets it locally
        /// </summary>
        /// <param name="data">n/a</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision data) {
            // Holds LockObject for the whole load, so a concurrent load of the same object cannot
            // mix fields from two contracts.
            lock (this.LockObject) {
                // A resource object is loaded once. Once IsLoaded is set, later loads return here
                // without touching the fields or the caches.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading RejectFeederDivision with OID: {0}", data.OID);
                // Cleared for the duration of the load and set again at the end. If an exception
                // escapes midway, the object stays marked not loaded.
                this.IsLoaded = false;
                // A negative OID stands for a temporary id. If the session has a mapping for it,
                // the contract's OID is rewritten in place; for example, data.OID = -5 with
                // MapOids[-5] = 1234 makes SetOid receive 1234. Negative ids with no mapping are
                // kept as they are.
                if ((data.OID < 0)) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be final before base.LoadData and the cache inserts, because both
                // caches are keyed by this.OID.
                SetOid(data.OID);
                base.LoadData(data);
                // Every loaded instance is added to the session's newly-created non-server cache.
                // Resource objects are also added to the static cache just below.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				// The two property fields are copied straight from the contract. No range check
				// happens here, so values outside 0 to 99999 are stored as received.
				this._fieldComponentCapacity = data.ComponentCapacity;
				this._fieldWaitingTime = data.WaitingTime;
                // Only resource objects go into the static non-server cache, which matches the
                // early return above that keeps them from loading twice.
                if (IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.RejectFeederDivision);
                // The completion hook gets the contract after all fields, caches and the object
                // type are set, and before IsLoaded turns true.
                this.OnLoadDataComplete(data);
                // Set last, once the fields, caches and object type are all in place.
                this.IsLoaded = true;
            }
        }
        
		#endregion
		

		#region Public Methods-------------------------------------------------------

		/// <summary>
        /// This method retrieves the object data from the server and sets it locally
        /// </summary>
		public override void Reload() {
            // Fetches the current server state for this object and loads it, using the same retry
            // loop as the constructors.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision.Reload()");
            }
            int i = 0;
            // i advances only through ForceCheckAlive and HandleCommunicationError. When it
            // reaches the limit, Reload returns and the local values stay as they were.
            while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        continue;
                    }
                    // The server looks the object up by the tuple of its own OID, its parent id
                    // and the server object id.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RejectFeederDivision data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                    this.LoadData(data);
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, this.SessionInstance);
                }
                catch (System.Exception exp) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

        #endregion
		

		#region Public Properties----------------------------------------------------

		/// <summary>
		/// Determines how many components can be rejected, before the operator has to remove these from the feeder (conveyor).
		/// <para/>Value Range: Range(0, 99999)
		/// <para/>Default Value: 10
		/// </summary>
		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 99999)]
        [System.ComponentModel.DefaultValue(10)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines how many components can be rejected, before the operator has to remove these from the feeder (conveyor).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ComponentCapacity {
            // Returns the cached value without any server call. It may lag behind the server until
            // a notification or Reload arrives.
            get {
                return this._fieldComponentCapacity;
            }
            set {
                // Setting the current value again returns before any transaction is opened or
                // server call is made, so nothing is added to the rollback record.
                if (this._fieldComponentCapacity.Equals(value))
                    // No need to update as value is not changed
                    return;
                // Every server write for this property runs inside a session TransactionScope.
                // Disposing the scope without reaching Commit, as happens when an exception is
                // rethrown, ends it uncommitted.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int i = 0;
                    while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }
                            // The server is updated first. If this call throws, nothing is
                            // recorded for rollback and the local field keeps its old value.
                            this.GetChannel().set_ComponentCapacity(this.OID, this.ParentId, this.ServerObjectId, value);
                            #region Rollback
                            // Add rollback information
                            this.RollbackManager.Set(_fieldComponentCapacity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_ComponentCapacity, this);
                            #endregion
                            // The rollback entry just above reads _fieldComponentCapacity before
                            // this assignment, so it captures the old value. For example, changing
                            // 10 to 25 records 10 for Undo.
                            this._fieldComponentCapacity = value;
                            this.SessionInstance.IsServiceAlive = true;
                            // break rather than return, because the scope still has to be
                            // committed after the loop.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exp) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision:int ComponentCapacity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                    // Commit is reached on success, and also when the retries run out. In that
                    // case the field was never changed.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
		/// Waiting time in [ms]
		/// <para/>Value Range: Range(0, 99999)
		/// <para/>Default Value: 2000
		/// </summary>
		
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 99999)]
        [System.ComponentModel.DefaultValue(2000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Waiting time in [ms]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int WaitingTime {
            get {
                return this._fieldWaitingTime;
            }
            set {
                // Same short-circuit as ComponentCapacity: an unchanged value causes no
                // transaction and no server call.
                if (this._fieldWaitingTime.Equals(value))
                    // No need to update as value is not changed
                    return;
                // The waiting-time write uses its own TransactionScope with the same
                // commit-or-dispose rules as ComponentCapacity.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int i = 0;
                    while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                                continue;
                            }
                            // Sends the new waiting time in milliseconds to the server, addressed
                            // by OID, parent id and server object id. The value is not
                            // range-checked here against the 0 to 99999 in the attribute.
                            this.GetChannel().set_WaitingTime(this.OID, this.ParentId, this.ServerObjectId, value);
                            #region Rollback
                            // Add rollback information
                            this.RollbackManager.Set(_fieldWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_WaitingTime, this);
                            #endregion
                            // The rollback entry was built from the field before this line, so it
                            // holds the previous waiting time. For example, changing 2000 to 500
                            // records 2000.
                            this._fieldWaitingTime = value;
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exp) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision:int WaitingTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                    // Commits on success or after the retries run out; a rethrown exception skips
                    // this line.
                    scope.Commit();
                }
            }
        }
		
		#endregion

		#region Protected Methods---------------------------------------------------------

		/// <summary>
		/// Tells the server that this object's association id has changed, using the same retry
		/// loop. _aid is cast to its integer value for the call.
		/// </summary>
		protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision.OnUpdatedAssociation()");
            }
            int i = 0;
            while ((i < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((!(this.SessionInstance.IsServiceAlive) && !(this.SessionInstance.IsInitializing))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
                        continue;
                    }
                    // The current _aid is what gets sent, so it must already hold the new
                    // association before this hook runs.
                    this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, ((int)(this._aid)));
                    this.SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketException, this.SessionInstance);
                }
                catch (System.Exception exp) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

		#endregion

		#region Private Methods---------------------------------------------------------

        /// <summary>
        /// Asks SessionManager for this session's channel, keyed by the contract name
        /// "IRejectFeederDivision". Each call site goes through SessionManager again and keeps no
        /// reference to the channel.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRejectFeederDivision GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRejectFeederDivision>("IRejectFeederDivision", this.SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy implementation that hands out the same service channel that GetChannel
        /// returns.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }

		#endregion
		
		#region Notifications-------------------------------------------------------------
		
        /// <summary>
        /// The association id is read from the create notification, and all handling is passed to
        /// the custom create hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            this.OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// Returns whatever the custom hook reports for the deleted sub-object's OID. This class
        /// adds no logic of its own.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet in order. A notification with several packets for the same property
        /// ends with the value from the last one that SetVersionAndUpdate accepts.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Process each packet of changed properties
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                // Each packet carries its own version, which is passed along with the value for
                // that property.
                int nVersionNew = updatePacket.Version;
                // Check which property has changed
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_ComponentCapacity:
                        // The field is passed by ref, so SetVersionAndUpdate writes the new value
                        // straight into the cached field without going through the setter. That
                        // means no server call and no rollback record.
                        this.SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_ComponentCapacity, nVersionNew, ref this._fieldComponentCapacity, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_WaitingTime:
                        this.SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_WaitingTime, nVersionNew, ref this._fieldWaitingTime, ((int)(updatePacket.NewValue)));
                        break;
                    // Property ids that are not one of these two go to the custom update hook
                    // instead of being dropped.
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

		#endregion
		
		#region Abstract Methods----------------------------------------------------------

		/// <summary>
		/// Logging wrapper around InternalFindObject. If the search throws, tmpObject is still
		/// null, so after the error log the finally block also logs "did not find Object".
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision[{1}]:FindObject({0})", nOid, this.OID);
            }
            // Exceptions are logged and rethrown. The finally block runs in both cases, so a
            // result line is always written.
            try {
                tmpObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((tmpObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, tmpObject.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return tmpObject;
        }
        
        /// <summary>
        /// Deep variant of FindObject, built the same way as a logging wrapper around
        /// InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                tmpObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((tmpObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, tmpObject.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return tmpObject;
        }
        
        /// <summary>
        /// Fills the caller's dictionary with server objects beneath this one, paired with their
        /// hierarchy level. The actual collection happens in InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Checked before the try block because the finally block reads
            // dictServerObjects.Count. A null dictionary would otherwise raise a
            // NullReferenceException there.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                // Reports the total dictionary count, which includes any entries the caller added
                // before this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Adds this object and its sub-objects to the caller's list. A null list is rejected
        /// before any work is done.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. A failure is logged twice, first as the
        /// error and then as not found, because tmpObject stays null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                tmpObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((tmpObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, tmpObject.GetType().Name, this.OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return tmpObject;
        }
        
        /// <summary>
        /// Logging wrapper that reports whether nOid occurs in this object's hierarchy. On an
        /// exception the finally block logs false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool bIsRef = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RejectFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                bIsRef = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                // Logged on every exit, including when the call throws.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsRef, this.OID);
            }
            return bIsRef;
        }
        
        #endregion
		
        #region Undo ------------------------------------------------------------------
        /// <summary>
        /// Reverses a single property change. Only the first UndoProperty of the operation is read,
        /// and its stored original value is written back directly into the matching field.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Indexes the operation at position 0. Entries beyond the first are not looked at
            // here.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = prop.Id;
            object origValue = prop.Value;
            // The property id picks which field to restore. It matches the ids that the setters
            // pass to RollbackManager.Set.
            switch (propId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_ComponentCapacity:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldComponentCapacity + "] Orig Value = [" + origValue + "].", "Undo");
                    object currentValue_ComponentCapacity = this._fieldComponentCapacity;
                    // The field is written directly, not through the setter, so undoing makes no
                    // server call and records no new rollback entry. The cast expects the stored
                    // value to be a boxed int.
                    this._fieldComponentCapacity = (int)origValue;
                    origValue = currentValue_ComponentCapacity;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.RejectFeederDivision_WaitingTime:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldWaitingTime + "] Orig Value = [" + origValue + "].", "Undo");
                    object currentValue_WaitingTime = this._fieldWaitingTime;
                    this._fieldWaitingTime = (int)origValue;
                    origValue = currentValue_WaitingTime;
                    break;
                // Other property ids go to the custom undo hook together with their original
                // value.
                default:
                    origValue = this.OnCustomUndo(propId, origValue);
                    break;
            }
        }
        #endregion 

        #region Internal FindObject methods -------------------------------------------

        /// <summary>
        /// Returns this object when the OID matches, and otherwise passes the search to the
        /// OnInternalFindObject hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                // A match on this object's own OID ends the search before any hook runs.
                if ((this.OID == nOid)) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
                tmpObject = this.OnInternalFindObject(nOid);
                return tmpObject;
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// Same as InternalFindObject but delegates to the deep-search hook. A self match returns
        /// first.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
                if ((this.OID == nOid)) {
                    return this;
                }
                tmpObject = this.OnInternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// Unlike the OID searches, this makes no self comparison and delegates straight to the
        /// hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
                tmpObject = this.OnInternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// The level passed in is this object's parent's level. For example, a call with level 0
        /// reaches the hook as level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                
                // Increment hierarchy level by 1 to inlude self in list
                nHierarchyLevel++;
                
                // Receives the incremented level together with the caller's dictionary, which the
                // hook fills in place.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object first, so in the resulting list a parent always comes before what the
        /// hook adds after it.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // childObjects is not null-checked here. The public GetChildSubObjects does that
                // check before calling in.
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// True when nOid is this object's own OID, and otherwise whatever the hook reports for the
        /// rest of the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // The self check is made first, so the hook runs only for OIDs other than this
                // one.
                if ((this.OID == nOid)) {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RejectFeederDivision.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

    }
}

/*
 * Mirrors one remote stopper record (X position, active flag, reverse flag) on the client and
 * forwards every change to a service channel. The public constructors, Reload, the property
 * setters and OnUpdatedAssociation share one retry pattern. Under LockObject they first ask the
 * session for liveness, then make one channel call, mark the service alive and leave the loop.
 * Communication and socket faults go to ReliableChannelHelper, and any other exception is logged
 * and rethrown. Data from the server enters only through LoadData, notifications rewrite the
 * backing fields directly, and Undo swaps fields back from values the setters recorded with
 * RollbackManager.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This object manages how the boards stop on the conveyer
    /// </summary>
	[Serializable]
	public sealed class StopperInfo : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Builds a new remote stopper from optional starting values inside a session transaction,
		/// using whatever session the base default constructor provides. The transaction is
		/// committed only if the retry loop ends without an exception escaping, so a rethrown fault
		/// disposes the scope uncommitted.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopperInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopperInfo(double? dPositionX, bool? bIsActive, bool? bReverseStopper)
		{
			// The start message is written only at debug level, but failures further down are
			// logged at Error level unconditionally.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo(dPositionX,bIsActive,bReverseStopper)");
			}

			// The scope wraps the whole lock and retry loop so that the create call and the cache
			// registration in LoadData belong to one transaction.
			using (TransactionScope ts = new TransactionScope(SessionInstance)) {
			int nRetry = 0;
			// LockObject serialises this object's service calls with the setters, Reload and
			// LoadData. LoadData takes the same lock again, which a C# lock allows on the same
			// thread.
			lock (LockObject)
			{
				// The loop ends only on a successful call (break), on a rethrown exception, or
				// once nRetry reaches MaxNumberOfRetryAttempts. In this method nRetry changes only
				// through the two helpers that receive it by reference.
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
				{
                    try
                    {
                        // A session known to be down is probed instead of called. While the
                        // session is still initializing, calls go through even if it is not marked
                        // alive.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {

                        	// Only the arguments that carry a value are copied, and the rest keep
                        	// the data object's own defaults. For example (5.0, null, true) sets
                        	// PositionX 5.0 and ReverseStopper true and leaves IsActive untouched.
                        	DataObjects.StopperInfo data = new DataObjects.StopperInfo();
							if (dPositionX.HasValue) {
								data.PositionX = dPositionX.Value;
							}
							if (bIsActive.HasValue) {
								data.IsActive = bIsActive.Value;
							}
							if (bReverseStopper.HasValue) {
								data.ReverseStopper = bReverseStopper.Value;
							}
                            // The server returns the created object with its assigned OID, and
                            // LoadData copies that OID and the field values into this proxy and
                            // registers it in the session cache.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful round trip proves the service is reachable, so later
                            // calls skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
					catch (System.ServiceModel.CommunicationException commFault)
					{
                    	// Handle the communcation error and throw exception if attempts exceed limit
                    	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
                    	// Handle the communcation error and throw exception if attempts exceed limit
                    	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
                    catch (Exception e)
                    {
						// log everything else
                    	Logger.DoLog("StopperInfo(double? dPositionX,bool? bIsActive,bool? bReverseStopper): Got exception!", Logger.LogLevel.Error, e);
                    	// Exceptions other than communication and socket faults are not retried.
                    	// They leave the loop at once and the transaction scope is disposed
                    	// without Commit.
                    	throw;
                    }
				}
			}
			// This point is reached after a successful create or after the retry count was
			// exhausted without an exception escaping the loop.
			ts.Commit();
			}// using TransactionScope
		}

		/// <summary>
		/// Same create-with-initial-values flow as the obsolete constructor, but bound to the given
		/// session through the base constructor. Every session-dependent step (transaction, retry
		/// limit, channel, cache) therefore uses that session.
		/// </summary>
		public StopperInfo(double? dPositionX, bool? bIsActive, bool? bReverseStopper, Session session)
			:base(session)
		{
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo(dPositionX,bIsActive,bReverseStopper)");
			}

			using (TransactionScope ts = new TransactionScope(SessionInstance)) {
			int nRetry = 0;
			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
				{
                    try
                    {
                        // A session marked dead outside initialization is probed first. The probe
                        // gets nRetry by reference, so repeated failures count toward the retry
                        // limit.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                        	// Null arguments leave the matching properties at the data object's
                        	// defaults. For example (null, false, null) sends only IsActive =
                        	// false.
                        	DataObjects.StopperInfo initialData = new DataObjects.StopperInfo();
							if (dPositionX.HasValue) {
								initialData.PositionX = dPositionX.Value;
							}
							if (bIsActive.HasValue) {
								initialData.IsActive = bIsActive.Value;
							}
							if (bReverseStopper.HasValue) {
								initialData.ReverseStopper = bReverseStopper.Value;
							}
                            // LoadData may replace a temporary negative OID with a mapped one and
                            // registers this instance in the session's object cache.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
					catch (System.ServiceModel.CommunicationException commFault)
					{
                    	// Handle the communcation error and throw exception if attempts exceed limit
                    	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
                    	// Handle the communcation error and throw exception if attempts exceed limit
                    	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
                    catch (Exception e)
                    {
						// log everything else
                    	Logger.DoLog("StopperInfo(double? dPositionX,bool? bIsActive,bool? bReverseStopper, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    	// Any unexpected exception is logged with the constructor signature and
                    	// rethrown unchanged, ending the retries.
                    	throw;
                    }
				}
			}
			// Committed only after the loop exits normally. If an exception escapes, the using
			// block disposes the scope without committing.
			ts.Commit();
			}// using TransactionScope
		}

        #region IDeserializationCallback Implementation
        /// <summary>
        /// This gets called when deserialize code runs
        /// </summary>
        /// <param name="sender">The object that initiated the callback. The functionality for this parameter is not currently implemented.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object has no live session, so it is attached to the session the
            // deserialization is running under before any cache or parent work.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache, keyed by their OID. A null session
            // skips registration but still restores parents.
            if (_session != null && IsResourceObject)
            {
                // Registration uses OID_Long, which must already hold the deserialized identifier
                // at this point.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Make sure the members get their parents set.
            SetParentsAfterDeserialization();
        }
        #endregion IDeserializationCallback Implementation

        /// <summary>
        /// Creates an empty remote stopper with server-side defaults. Unlike the value-taking
        /// constructors, this one opens no transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopperInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopperInfo()
		{
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo()");
			}

			// Retry counter shared by reference with ForceCheckAlive and HandleCommunicationError.
			int nRetry = 0;
			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
				{
                    try
                    {
                        // A session marked dead outside initialization is probed instead of
                        // called. A successful call below marks it alive again.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // Create takes no arguments, so every field arrives as the server
                            // chose it. LoadData then copies those fields and the new OID.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
					catch (System.ServiceModel.CommunicationException commFault)
					{
        	        	// Handle the communcation error and throw exception if attempts exceed limit
        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
        	        	// Handle the communcation error and throw exception if attempts exceed limit
        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
                    catch (Exception e)
                    {
                    	// Non-communication failures are logged and rethrown at once instead of
                    	// being retried.
                    	Logger.DoLog("StopperInfo(): Got exception!", Logger.LogLevel.Error, e);
                    	throw;
                    }
				}
			}
		}

		/// <summary>
		/// Session-bound form of the empty create. It follows the same retry flow with no
		/// transaction scope, so the create is not grouped with other work by this constructor.
		/// </summary>
		public StopperInfo(Session session)
			:base(session)
		{
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo()");
			}

			// The counter starts at zero for each construction, so every new object gets the full
			// MaxNumberOfRetryAttempts budget.
			int nRetry = 0;
			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
				{
                    try
                    {
                        // Same liveness gate as the other service calls: a dead session that is
                        // not initializing is probed rather than called.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            // On success the server's object data, including its OID, is loaded
                            // into this proxy before the service is marked alive.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
					catch (System.ServiceModel.CommunicationException commFault)
					{
        	        	// Handle the communcation error and throw exception if attempts exceed limit
        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
        	        	// Handle the communcation error and throw exception if attempts exceed limit
        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
                    catch (Exception e)
                    {
                    	// Only communication and socket faults are retried. Anything else is
                    	// logged here and propagated to the caller of new StopperInfo(session).
                    	Logger.DoLog("StopperInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    	throw;
                    }
				}
			}
		}
		


	#region Internal Constructors
		
		// This constructor is used when the object already has an assigned parent and AID
		internal StopperInfo(DataObjects.StopperInfo data, IObject parent, Session session)
			: base(session)
		{
                       
			// The parent is linked before LoadData runs, so the object is attached when it is
			// registered in the caches. This form keeps no association id.
			SetParent(parent, true, true);
			LoadData(data);

			// Registers this sub-object in its parent's cache so that later lookups through the
			// parent can find it.
			AddToServerObjectSubObjectCache(parent);
		}


		// This constructor is used when creating an object through a property set
		internal StopperInfo(DataObjects.StopperInfo data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Unlike the first internal constructor, this one passes false as the second argument
			// to SetParent and records the association id the object was assigned under.
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is kept for OnUpdatedAssociation, which sends it to the service
			// as an int.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}


		// This constructor is used when create is triggered on an object (from the client)
		// This way the object can be created without hitting the server
		internal StopperInfo(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// No server data is involved: the type, and any field values, come only from the
			// create notification.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.StopperInfo);

			// A create notification may carry initial property values. When present they are
			// applied through the same path as later update notifications.
			if (notificationCreate.NotificationUpdate != null) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object is marked loaded even though no LoadData ran, so the fields hold either
			// notification values or their initializers (PositionX 0, IsActive true,
			// ReverseStopper false).
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		// this constructor will come in handy when a lazy get is performed for a reference
		internal StopperInfo(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Builds a placeholder with no server round trip, attached to its parent under the
			// given association.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.StopperInfo);
			_aid = aid;
			// Marked loaded without any data, so the getters return the field initializers until a
			// notification or Reload changes them.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}


	#endregion


        /// <summary>
        /// Base-typed entry point used by shared code. Data of any other concrete type is ignored
        /// silently and this object stays unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            if (data is DataObjects.StopperInfo)
            {
                LoadData((DataObjects.StopperInfo) data);
            }
        }
		/// <summary>
		/// Copies server data into the proxy and registers it. Constructors, Reload and
		/// LoadDataFromBase all funnel through here.
		/// </summary>
		internal void LoadData(DataObjects.StopperInfo data)
		{
			lock (LockObject)
			{
	            // A resource object that is already loaded is never overwritten. Later LoadData
	            // calls, including those from Reload, return here without touching its fields.
	            if (IsLoaded && IsResourceObject)
	            {
	                return;
	            }
				// Unlike the start messages elsewhere, this log line is written regardless of the
				// debug setting.
				Logger.DoLog("Loading StopperInfo with OID: {0}", data.OID_Long);
	            // IsLoaded stays false while the fields are being replaced, and is set back to
	            // true only at the end.
	            IsLoaded = false;

				// Negative OIDs that the session has mapped are replaced by their mapped value.
				// For example, data.OID_Long -3 with MapOids[-3] = 1200 makes both the data object
				// and this proxy use 1200. Negative OIDs without a map entry are kept as they are.
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// This overwrites the OID on the caller's data object itself, not only on this
					// proxy.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set before base.LoadData and before the cache calls, which key
				// this object by OID_Long.
				SetOid(data.OID_Long);
					
				base.LoadData(data);
				// Every load registers the object as newly created under its current OID,
				// including loads triggered by Reload.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
	    	
	    		_fieldPositionX = data.PositionX;
		    	_fieldIsActive = data.IsActive;
		    	_fieldReverseStopper = data.ReverseStopper;
			// Resource objects are also placed in the static cache. Together with the early return
			// above, this makes them load only once.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

		    	// The object type is set here because the create-through-server path has no other
		    	// step that sets it.
		    	UpdateObjectType(ObjectType.StopperInfo);
		    	// Runs after all fields are copied, so the hook sees the complete new state.
		    	OnLoadDataComplete(data);
	            IsLoaded = true;
			}
		}


		/// <summary>
		/// Fetches fresh data for this object from the service, identified by OID, parent id and
		/// server object id, and reloads it through LoadData.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo.Reload()");
			}
			// Each Reload gets its own full retry budget.
			int nRetry = 0;
			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
				{
				    try
				    {
				        // Same liveness gate as the setters: a dead session outside initialization
				        // is probed first.
				        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
				        {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
				        }
				        else
				        {
			        	    // LoadData is the only consumer of the fetched data. For an already
			        	    // loaded resource object it returns early, so those fields stay as
			        	    // they were.
			        	    DataObjects.StopperInfo data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
			        	    LoadData(data);
			        	    SessionInstance.IsServiceAlive = true;
			                // Returns directly from inside the lock and loop. The lock is released
			                // as the method exits.
			                return;
				        }
				    }
					catch (System.ServiceModel.CommunicationException commFault)
					{
	    	        	// Handle the communcation error and throw exception if attempts exceed limit
	    	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
	    	        	// Handle the communcation error and throw exception if attempts exceed limit
	    	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
                    catch (Exception e)
                    {
                    	// Unexpected exceptions are logged with the method name and rethrown
                    	// without another attempt.
                    	Logger.DoLog("StopperInfo.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    	throw;
                    }
				}
			}
		}


	#region Properties


		/// <summary>
		/// Backing field for PositionX. It starts at 0, matching the DefaultValue attribute, until
		/// LoadData or a notification sets it.
		/// </summary>
		private double _fieldPositionX;
		[Documentation("Dictates X coordinates at which a board will stop on the conveyer.  Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public Double PositionX
		{
			// Reads the cached value with no service call or lock.
			get {
			    	return _fieldPositionX;
			}
			set {
		    	// Setting the current value does nothing, with no server call and no rollback
		    	// record. double.Equals treats NaN as equal to NaN, so assigning NaN twice is also
		    	// a no-op.
		    	if (_fieldPositionX.Equals(value)) return;
	    	// Each change runs in its own session transaction scope, committed after the retry
	    	// loop.
	    	using (TransactionScope ts = new TransactionScope(SessionInstance)) {

		        // The retry budget is per assignment.
		        int nRetry = 0;
		        lock (LockObject)
		        {
		            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
		            {
		                try
		                {
		                    // A dead session outside initialization is probed instead of sending
		                    // the new value.
		                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
		                    }
		                    else
		                    {
        	        	    // The server is updated first, so if this call throws, neither the
        	        	    // rollback record nor the local field changes.
        	        	    GetChannel().set_PositionX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				    	// Records the old value under this property id so that Undo can restore it
				    	// if the transaction is rolled back.
				    	RollbackManager.Set(_fieldPositionX, PropertyId.StopperInfo_PositionX, this);
				    	// The local copy changes only after the server accepted the value and the
				    	// old value was recorded.
				    	_fieldPositionX = value;
		        	    SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
				catch (System.ServiceModel.CommunicationException commFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
				}
	                    catch (Exception e)
	                    {
	                    	// Non-communication exceptions are logged with the property name and
	                    	// rethrown, ending the assignment with the field unchanged.
	                    	Logger.DoLog("StopperInfo:double PositionX: Got exception!", Logger.LogLevel.Error, e);
	                    	throw;
	                    }
		            }
		        }
		        // Commits the transaction containing the server update and the rollback record.
		        ts.Commit();
		        }// using TransactionScope
			}
		}

		/// <summary>
		/// Backing field for IsActive. It starts true, in line with the DefaultValue attribute,
		/// which is also what the lazy-reference constructor leaves in place.
		/// </summary>
		private bool _fieldIsActive=true;
		[Documentation("Default: true")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(true)]
		public Boolean IsActive
		{
			// Returns the cached flag with no server round trip.
			get {
			    	return _fieldIsActive;
			}
			set {
		    	// An unchanged value returns immediately, so no transaction or rollback entry is
		    	// created.
		    	if (_fieldIsActive.Equals(value)) return;
	    	// The update and its rollback entry share one transaction scope.
	    	using (TransactionScope ts = new TransactionScope(SessionInstance)) {

		        // Counter passed by reference to the reliability helpers, which decide when
		        // retries stop.
		        int nRetry = 0;
		        lock (LockObject)
		        {
		            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
		            {
		                try
		                {
		                    // A dead session outside initialization is probed first. The new flag
		                    // is sent only on a later pass.
		                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
		                    }
		                    else
		                    {
        	        	    // The server call comes before the rollback record and the field
        	        	    // write. A thrown fault therefore leaves local state as it was.
        	        	    GetChannel().set_IsActive_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				    	// Stores the previous flag so Undo can write it back into _fieldIsActive.
				    	RollbackManager.Set(_fieldIsActive, PropertyId.StopperInfo_IsActive, this);
				    	// Changed only after a successful server call.
				    	_fieldIsActive = value;
		        	    SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
				catch (System.ServiceModel.CommunicationException commFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
				}
	                    catch (Exception e)
	                    {
	                    	// Unexpected exceptions are logged and rethrown, not retried.
	                    	Logger.DoLog("StopperInfo:bool IsActive: Got exception!", Logger.LogLevel.Error, e);
	                    	throw;
	                    }
		            }
		        }
		        // Reached after a successful update or after the retry count ran out without an
		        // exception escaping.
		        ts.Commit();
		        }// using TransactionScope
			}
		}

		/// <summary>
		/// Backing field for ReverseStopper. It starts false, which the lazy-reference constructor
		/// also leaves in place.
		/// </summary>
		private bool _fieldReverseStopper=false;
		[Documentation("States whether this stopper is a reverse stopper.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		public Boolean ReverseStopper
		{
			// Returns the cached flag. Reading never contacts the server.
			get {
			    	return _fieldReverseStopper;
			}
			set {
		    	// Assigning the current value is a no-op, with no server call and nothing recorded
		    	// for rollback.
		    	if (_fieldReverseStopper.Equals(value)) return;
	    	// Each change of the flag is its own transaction.
	    	using (TransactionScope ts = new TransactionScope(SessionInstance)) {

		        // The retry budget is per assignment.
		        int nRetry = 0;
		        lock (LockObject)
		        {
		            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) 
		            {
		                try
		                {
		                    // Same liveness gate: probe a dead session, unless it is still
		                    // initializing.
		                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
		                    {
		                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
		                    }
		                    else
		                    {
        	        	    // The server accepts the value before anything changes locally.
        	        	    GetChannel().set_ReverseStopper_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				    	// The old flag is recorded for Undo before the field is overwritten.
				    	RollbackManager.Set(_fieldReverseStopper, PropertyId.StopperInfo_ReverseStopper, this);
				    	// Updated only after the server call and rollback record have both
				    	// succeeded.
				    	_fieldReverseStopper = value;
		        	    SessionInstance.IsServiceAlive = true;
		                        break;
		                    }
		                }
				catch (System.ServiceModel.CommunicationException commFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketFault)
				{
	        	        	// Handle the communcation error and throw exception if attempts exceed limit
	        	        	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
				}
	                    catch (Exception e)
	                    {
	                    	// Any other exception ends the loop, is logged with the property name,
	                    	// and leaves the scope uncommitted.
	                    	Logger.DoLog("StopperInfo:bool ReverseStopper: Got exception!", Logger.LogLevel.Error, e);
	                    	throw;
	                    }
		            }
		        }
		        // Commits the server change together with its rollback record.
		        ts.Commit();
		        }// using TransactionScope
			}
		}

		#endregion // Properties

	#region Methods

	    /// <summary>
	    /// Called whenever a containment or containment-list property has changed.
	    /// </summary>
	    protected override void OnUpdatedAssociation()
	    {
			// Start message written only when debug logging is on.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo.OnUpdatedAssociation()");
			}
	        // Separate retry budget for the association notice.
	        int nRetry = 0;
	        lock (LockObject)
	        {
	            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
	            {
	                try
	                {
	                    // A dead session outside initialization is probed before the notice is
	                    // sent.
	                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
	                    {
	                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
	                    }
	                    else
	                    {
	                        // Tells the service about the association change for this object. The
	                        // association id recorded by the internal constructors is sent as an
	                        // int.
	                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
	                        // Success proves the service is reachable, so later calls skip the
	                        // probe.
	                        SessionInstance.IsServiceAlive=true;
	                        break;
	                    }
	                }
					catch (System.ServiceModel.CommunicationException commFault)
					{
	                	// Handle the communcation error and throw exception if attempts exceed limit
	                	ReliableChannelHelper.HandleCommunicationError(ref nRetry, commFault, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketFault)
					{
	                	// Handle the communcation error and throw exception if attempts exceed limit
	                	ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketFault, SessionInstance);
					}
	                catch (Exception e)
	                {
	                    // Non-communication failures are logged and rethrown, so the association
	                    // notice is not retried.
	                    Logger.DoLog("StopperInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
	                    throw;
	                }
	            }
	        }
	    }


	#endregion

	#region Methods (contractors)

	    /// <summary>
	    /// The channel is looked up from the session under the contract name on every call rather
	    /// than stored, so each service call uses whatever channel the session currently holds.
	    /// </summary>
	    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStopperInfo GetChannel()
	    {
	        return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStopperInfo>("IStopperInfo", SessionInstance);
	    }

	    /// <summary>
	    /// Exposes the same session-bound channel through the proxy interface.
	    /// </summary>
	    object Architecture.Interfaces.IProxy.GetProxy()
	    {
	        return GetChannel();
	    }

	#endregion // Methods (contractors)

	#region Methods (notifications)

	    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
	    {
	    	// The AID is narrowed to ushort before the switch, so values above 65535 wrap: 65537
	    	// becomes 1.
	    	ushort nAid = (ushort)notificationCreate.AID_Int;
			// The switch has no specific cases, so every create notification goes to the custom
			// hook.
			switch ((AssociationId)nAid)
			{
		  		default:
		  			OnCustomProcessCreateNotification(notificationCreate);
		    		break;
		    }
	    }
	    
	    /// <summary>
	    /// Deletion handling is left entirely to the hook, and its result is returned to the caller
	    /// unchanged.
	    /// </summary>
	    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	    {
		    // let the user do special handling
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	    }


	    /// <summary>
	    /// Applies each packet of an update notification in order, so a later packet for the same
	    /// property is applied after an earlier one.
	    /// </summary>
	    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
	    {
	        foreach (NotificationUpdatePacket update in notificationUpdate.Packets)
	        {
	        	// The packet's version is passed along so SetVersionAndUpdate can compare it for
	        	// that property.
	        	int nClientPropVersion = update.Version;
		    	// Known property ids write straight into the backing fields by reference. Setters,
		    	// transactions and rollback are bypassed, because the change originated remotely.
		    	switch ((PropertyId)update.PropertyId_Int)
		        {
		            case PropertyId.StopperInfo_PositionX:
		                // NewValue must be a boxed double. Unboxing a boxed int, for example,
		                // throws InvalidCastException.
		                SetVersionAndUpdate<Double>(PropertyId.StopperInfo_PositionX, nClientPropVersion, ref _fieldPositionX, (Double)update.NewValue);
		                break;
		            case PropertyId.StopperInfo_IsActive:
		                // NewValue must be a boxed bool for the unbox to succeed.
		                SetVersionAndUpdate<Boolean>(PropertyId.StopperInfo_IsActive, nClientPropVersion, ref _fieldIsActive, (Boolean)update.NewValue);
		                break;
		            case PropertyId.StopperInfo_ReverseStopper:
		                SetVersionAndUpdate<Boolean>(PropertyId.StopperInfo_ReverseStopper, nClientPropVersion, ref _fieldReverseStopper, (Boolean)update.NewValue);
		                break;
     
		            default:
		            	#region Customization for update notification
		            	// Property ids this class does not handle go to the customization hook
		            	// instead of being dropped.
		            	OnCustomProcessUpdateNotification(update);
			    	break;
			    	#endregion
	            }
	        }
	    }

	#endregion // Methods (notifications)

	#region Methods (functions)

		/***
		 * Function FindObject
		 *
		 * The return object is an instance of a sub class of Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
		 * Possible Classes:
		 *	- Machine
		 *	- TwinConfiguration
		 *	- MachineStatus
		 *	- MachineConfigurationException
		 *	- TransportPath
		 *	- TransportNode
		 *	- Zone
		 *	- ZoneContact
		 *	- Positioner
		 *	- Gripper
		 *	- Sensor
		 *	- Sensorset
		 *	- Cutter
		 *	- ComponentPlacer
		 *	- Feeder
		 *	- PartRemover
		 *	- Shuttle
		 *	- Nozzle
		 *	- CoplanarityCheckpoint
		 *	- ComponentCalibration
		 *	- NozzleCalibration
		 *	- CalibrationInfo
		 *	- NominalNozzle
		 *	- CharacteristicsNozzle
		 *	- Head
		 *	- HeadModule
		 *	- Robot
		 *	- Axis
		 *	- LinearAxis
		 *	- RotaryAxis
		 *	- IndependentAxis
		 *	- SpotCuringIOData
		 *	- OptionFire
		 *	- LaserAddOnDevice
		 *	- Option
		 *	- LaserAddOnMarker
		 *	- LaserAddOnTrace
		 *	- LaserHead
		 *	- Quaternion
		 *	- SpotCuring
		 *	- SpotCuringIFCHardware
		 *	- SpotCuringPort
		 *	- SpotCuringOutlet
		 *	- OpticalSensorSetExchangePosition
		 *	- ReferenceMarkInfo
		 *	- OpticalSensorSet
		 *	- SignalTower_823
		 *	- Signal823
		 *	- XStage
		 *	- UVLightGuard
		 *	- VisionTrigger
		 *	- QualityTrend
		 *	- QualityResult
		 *	- BlobInspectionResult
		 *	- FeatureInspectionResult
		 *	- AOIGroup
		 *	- FeatureResult
		 *	- FOVInspectionResult
		 *	- FOVGroup
		 *	- WindowResult
		 *	- StepIDViewInspectionResult
		 *	- PinInspectionResult
		 *	- BGAInspectionResult
		 *	- PinGroup
		 *	- UserToleranceGroup
		 *	- UserTolerance
		 *	- UserModification
		 *	- PinResult
		 *	- OCRInputLine
		 *	- SPIInspectionResult
		 *	- OCVInputLine
		 *	- Tray
		 *	- LooseGoodTray
		 *	- TrayType
		 *	- LooseGoodFeeder
		 *	- Result
		 *	- TrayUse
		 *	- WaffleGoodsTray
		 *	- WaffleGoodsTrayCell
		 *	- ECSTray
		 *	- TapeFeeder
		 *	- Connection
		 *	- SPIAdapter
		 *	- VisionSystem
		 *	- FixedReferencePoint
		 *	- FeederAryDefinition
		 *	- TapeFeederConfiguration
		 *	- ConnectPartSupplier
		 *	- CoveredFeature
		 *	- PartStatistics
		 *	- MachineStatistics
		 *	- PositionInRack
		 *	- HoleFix
		 *	- HoleFixInfo
		 *	- PickAttachment
		 *	- CFMessage
		 *	- SCExchangerType
		 *	- SCExchangerCellType
		 *	- ScExchanger
		 *	- ScExchangerCell
		 *	- CFPlacement
		 *	- FiducialHole
		 *	- PCB
		 *	- PCBSection
		 *	- FiducialHoleSets
		 *	- CAMFile
		 *	- PickFromStripPlacement
		 *	- PCBPackage
		 *	- PCBMark
		 *	- ConveyorNode
		 *	- CFAttributes
		 *	- TransportationStatistic
		 *	- TransportationMilestone
		 *	- TransportationSegment
		 *	- FeederStatistics
		 *	- TPConstrainedAreaSegment
		 *	- TPConstrainedArea
		 *	- TPZone
		 *	- HammerFeederConfiguration
		 *	- EjectorFeederConfiguration
		 *	- ProbeFeederConfiguration
		 *	- PMaterialMarkInfo
		 *	- NomHit
		 *	- FLXPlacement
		 *	- CoordinateTransformation
		 *	- HeadInfo
		 *	- HeadModuleInfo
		 *	- Touchdown
		 *	- PAttributes
		 *	- FixedReferencePointDescription
		 *	- SupplyPosition
		 *	- SCExchangerSlot
		 *	- SCExchangerCellTypeSlot
		 *	- CFSupplyPositionInfo
		 *	- CFNozzlePositionInfo
		 *	- CFParameters
		 *	- CFPlacementCollection
		 *	- BoardInfeedOutfeedProcessInfo
		 *	- ProcessInfo
		 *	- BoardInfeedOutfeedDurationInfo
		 *	- ECSTrayPickPosition
		 *	- StepIDcodeSetMain
		 *	- StepIDcodeSet2
		 *	- StepIDcodeCollection
		 *	- DIRecognizeInputLine
		 *	- DIReadInputLine
		 *	- FOVConfiguration
		 *	- LaserIDInspectionResult
		 *	- LaserIDInspectionPoint
		 *	- CornerMarkResult
		 *	- CornerMarkGroup
		 *	- SpiMarkInspectionResult
		 *	- SpiMarkGroup
		 *	- GroupMarkInspectionResult
		 *	- GroupMarkGroup
		 *	- SizeGroup
		 *	- FeatureGroup
		 *	- SLInspection
		 *	- SLResult
		 *	- BadbocResult
		 *	- ReferenceLocation
		 *	- CheckStatistics
		 *	- TrayLocatorSensor
		 *	- TrayScanResult
		 *	- CrossedWafflePocket
		 *	- WorkArea
		 *	- ReticlePitch
		 *	- PartStatisticFromInstant
		 *	- MachineStatisticFromInstant
		 *	- FeederStatisticFromInstant
		 *	- MachineStatisticFromOrder
		 *	- StatisticFromUntil
		 *	- LocalAxis
		 *	- FeederPartStatistics
		 *	- FiducialHoleGroup
		 *	- FiducialHoleInfo
		 *	- Act_Pick_FOVPickInfo
		 *	- ShapeOnBoard
		 *	- MinMaxToleranceShapeCollection
		 *	- MinMaxToleranceShape
		 *	- MachineAccumulatedMaintenanceCounter
		 *	- MachineDeltaMaintenanceCounterTimer
		 *	- HeadAccumulatedMaintenanceCounter
		 *	- HeadDeltaMaintenanceCounterTimer
		 *	- SCAccumulatedMaintenanceCounter
		 *	- SCDeltaMaintenanceCounterTimer
		 *	- PositionerAccumulatedMaintenanceCounter
		 *	- PositionerDeltaMaintenanceCounterTimer
		 *	- AxisAccumulatedMaintenanceCounter
		 *	- AxisDeltaMaintenanceCounterTimer
		 *	- SensorAccumulatedMaintenanceCounter
		 *	- SensorDeltaMaintenanceCounterTimer
		 *	- MachineMaintenanceInformation
		 *	- MaintenanceLimits
		 *	- MachineDeltaMaintenanceCounter
		 *	- MachineProductionMaintenance
		 *	- HeadDeltaMaintenanceCounter
		 *	- HeadMaintenanceInformation
		 *	- HeadProductionMaintenance
		 *	- SCDeltaMaintenanceCounter
		 *	- SCMaintenanceInformation
		 *	- SCProductionMaintenance
		 *	- PositionerDeltaMaintenanceCounter
		 *	- PositionerMaintenanceData
		 *	- PositionerProductionMaintenance
		 *	- AxisDeltaMaintenanceCounter
		 *	- AxisMaintenanceData
		 *	- AxisProductionMaintenance
		 *	- SensorDeltaMaintenanceCounter
		 *	- SensorMaintenanceData
		 *	- SensorProductionMaintenance
		 *	- MachineLoadUnloadProcessMaintenance
		 *	- MachineMaintenanceManualMode
		 *	- Rail
		 *	- TaperCompensationSettings
		 *	- TriggerExternalLightSettings
		 *	- WaferTable
		 *	- OpticalSensorSetExtensionInformation
		 *	- OpticalSensorSetBarcodeuser
		 *	- SerialNumberRange
		 *	- PCBProcessData
		 *	- FeatureLimitGroup
		 *	- PCBExchanger
		 *	- VisionResult
		 *	- CalibValue
		 *	- AdjustmentValue
		 *	- WaferZWorkOffsets
		 *	- ECSSlot
		 *	- ECSChange
		 *	- ECSTool
		 *	- TransportStatistics
		 *	- WireFeeder
		 *	- HPPSettings
		 *	- StopperInfo
		 *	- PCBChange
		 *	- TMModeWriter
		 *	- TMModeReader
		 *	- TMSoftConfigReader
		 *	- TMSoftConfigWriter
		 *	- TMSchedulingReader
		 *	- TMSchedulingWriter
		 *	- TMMasterConfiguratorReader
		 *	- TMMasterConfiguratorWriter
		 *	- TMAttachmentHandlingReader
		 *	- TMAttachmentHandlingWriter
		 *	- TMWidthControlReader
		 *	- TMWidthControlWriter
		 *	- TMLockingReader
		 *	- TMLockingWriter
		 *	- TMServiceReader
		 *	- TMServiceWriter
		 *	- EmbeddedTransportSystem
		 *	- TMDimensionsReader
		 *	- TMDimensionsWriter
		 *	- SCInfeedConveyorModeReader
		 *	- SCInfeedConveyorModeWriter
		 *	- SCInfeedConveyorConfigReader
		 *	- SCInfeedConveyorConfigWriter
		 *	- SCInfeedPCBStandAlone
		 *	- TransportPath_TransferArc
		 *	- TransportPathZone
		 *	- TransportPath_TransferArcZone
		 *	- Segment_TransferArc
		 *	- ConveyorNode_TransferArc
		 *	- SCInfeedConveyorModeModified
		 *	- SCInfeedConveyorConfigModified
		 *	- StopperInfoModified
		 *	- StopperIndeces
		 *	- Lane
		 *	- ZoneSegmentPosition
		 *	- PartSupply
		 *	- TrayFeeder
		 *	- TrayContact
		 *	- TrayFeederConfiguration
		 *	- TrayFeederPartSupply
		 *	- SmallTrayUse
		 *	- TransportationLane
		 *	- TransportationSegment_Belt
		 *	- CellCalibration
		 *	- CellAdapterPosition
		 *	- COCValue
		 *	- COCBank
		 *	- COCSubstrate
		 *	- COCTool
		 *	- UtilitiesVariant
		 *	- TransportPath_SyringeTrans
		 *	- ProbeFeeder
		 *	- DualChainFeeder
		 *	- SwitchLine
		 *	- TraySet
		 *	- PCBConveyorNode
		 *	- TransportPathMagnet
		 *	- PCBVariantUtilities
		 *	- GenericHandlingDevice
		 *	- Segment
		 *	- PCBConveyorNodeSettings
		 *	- DualArmPCBHandlingDevice
		 *	- PCBLane
		 *	- Utilities
		 *	- DAAttachment
		 *	- ZoneSegmentPositionLane
		 *	- Partition
		 *	- SiplaceMachine
		 *	- TransportPointer
		 *Other classes include Collections (with _LONG_id variants) of these possible object types.
		 *
		 * If the oid does not exist, null is returned
		 * 
		 * Userdata must be set if wanting to use ExecuteCommandObject
		 **/
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int OID widens to long without loss, so both overloads return the same result.
			return FindObject((long)nOid);
		}
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// Stays null unless the lookup succeeds, which the finally block uses to choose its
			// log message.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject childObject = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			// Exceptions from the lookup are logged and rethrown. The finally block still runs
			// and, with childObject null, logs that nothing was found.
			try
			{
				// Matches this object's own OID first, then asks the subclass hook.
				childObject = InternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("StopperInfo.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// This logging runs on every exit path, whether the lookup succeeded, found
				// nothing, or threw.
				if (null != childObject)
				{
					Logger.DoLog("StopperInfo[{2}].FindObject({0}) found object type: {1}", nOid, childObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Logger.DoLog("StopperInfo[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		// Returns null when the OID matches neither this object nor anything the hook finds.
		return childObject;
		}


		/***
		 * Function FindObjectDeep
		 *	
		 * Recursively looks for an OID
		 **/
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widening conversion: the int OID becomes the same long value.
			return FindObjectDeep((long)nOid);
		}
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) 
		{	
			// Kept null until a match is found, so the finally block can log the outcome.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject childObject = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}

			// The deep lookup is wrapped so failures are logged before being rethrown.
			try
			{
				// Checks this object's own OID first and only then the deep hook.
				childObject = InternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("StopperInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The outcome is logged on every exit path, including a failed lookup.
				if (null != childObject)
				{
					Logger.DoLog("StopperInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, childObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Logger.DoLog("StopperInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			// Null means neither this object nor the deep hook matched the OID.
			return childObject;
		}

		/***
		 * Method GetChildServerObjects
		 **/
		 public override void GetChildServerObjects(
		 	// Incoming Parameters
			Boolean bOnlyIncludeLoaded,
			Int32 nHierarchyLevel,
		 	// Out/InOut Parameters
			Dictionary<ServerObjectBase,Int32> dictServerObjects)
		 {
		 	// The dictionary is validated before logging or traversal, because the finally block
		 	// below reads its Count.
		 	if (dictServerObjects == null)
		 	{
				ArgumentNullException e = new ArgumentNullException("dictServerObjects");
				throw e;
		 	}
			// Start message written only at debug level.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}

			try
			{
				// Passes the level unchanged. InternalGetChildServerObjects adds one before
				// calling the hook.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Logger.DoLog("StopperInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the dictionary's total Count, which includes any entries the caller passed
				// in, even after an exception.
				Logger.DoLog("StopperInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}


		/***
		 * Method GetChildSubObjects
		 *
		 * Add the direct children to the dictionary childObjects
		 * Call the get children on all children of this object
		 * No isLoaded is supported, call GetChild.. on SubObjectCache.CacheDictionary directly
		 */
		 public override void GetChildSubObjects(
		 	// Out/In parameters
		 		List<Architecture.Interfaces.IObject> childObjects)
		 {
		 	// A null list is rejected before anything is added to it.
		 	if (childObjects == null)
		 	{
		 		ArgumentNullException e = new ArgumentNullException("childObjects");
		 		throw e;
		 	}
			try
			{
				// The list receives this object first and then whatever the hook adds. Nothing
				// checks for entries that are already present.
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
                Logger.DoLog("StopperInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		 }
		

		/***
		 * Method FindServerObject
		 **/
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widening conversion to the long overload.
			return FindServerObject((long)nServerObjectId);
		}
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Remains null unless the hook returns a match.
			Architecture.Interfaces.IObject childObject = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				// This object's own id is not compared here. The search is entirely up to the
				// hook.
				childObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Logger.DoLog("StopperInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The result is logged on every exit path.
				if (null != childObject)
				{
					Logger.DoLog("StopperInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, childObject.GetType().Name, this.OID_Long);
				}
				else 
				{
					Logger.DoLog("StopperInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		// Null when the hook found no matching server object.
		return childObject;
		}


		/***
		 * Method IsReferencedInHierarchy
		 **/
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widening conversion to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// False is both the default answer and what the finally block logs if the check
			// throws.
			Boolean bReturn = false;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting StopperInfo[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				// True when the OID is this object's own, otherwise the hook decides.
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Logger.DoLog("StopperInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Always logs the value held at exit, which is false if an exception interrupted
				// the check.
				Logger.DoLog("StopperInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this.OID_Long);
			}
		return bReturn;
		}

	#endregion // Methods (functions)

    #region Methods (rollback - object undo)
        /// <summary>
        /// Rolls back one property change recorded by a setter, writing the recorded old value back
        /// into the backing field without contacting the server.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read, because each setter records a
            // single property per call.
            UndoProperty undoProp = operation[0];
            PropertyId propId = undoProp.Id;
            object val = undoProp.Value;
            
            // The recorded value must unbox to the field's type: a double for PositionX and a bool
            // for the two flags.
            switch (propId)
	        {
		            case PropertyId.StopperInfo_PositionX:
		            	// Logs the current field value and the value being restored before the
		            	// swap.
		            	Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldPositionX + "] Orig Value = [" + val + "].", "Undo" );
		            	object oldPositionX = _fieldPositionX;
		            	// Restores the value recorded by RollbackManager.Set in the PositionX
		            	// setter, for example 12.5 back to 0.0 after PositionX was changed from
		            	// 0.0 to 12.5.
		            	_fieldPositionX = (double)val;
		            	val = oldPositionX;
		            	break;

		            case PropertyId.StopperInfo_IsActive:
		            	Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldIsActive + "] Orig Value = [" + val + "].", "Undo" );
		            	object oldIsActive = _fieldIsActive;
		            	// Restores the IsActive flag that was recorded before the last successful
		            	// set.
		            	_fieldIsActive = (bool)val;
		            	val = oldIsActive;
		            	break;

		            case PropertyId.StopperInfo_ReverseStopper:
		            	Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldReverseStopper + "] Orig Value = [" + val + "].", "Undo" );
		            	object oldReverseStopper = _fieldReverseStopper;
		            	// Restores the ReverseStopper flag recorded by its setter.
		            	_fieldReverseStopper = (bool)val;
		            	val = oldReverseStopper;
		            	break;

		    default:
		        // Property ids outside this class's three fields are handed to the customization
		        // hook.
		        val = OnCustomUndo(propId, val);
		        break;
	        }
	}
    #endregion // Methods (rollback - object undo)


	#region Internal "Abstract" Methods 

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widening conversion to the long overload.
			return InternalFindObject((long)nOid);
		}
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID ends the search without consulting the hook.
				if(nOid==OID_Long) 
					return this;
				else
					return OnInternalFindObject(nOid);
			}
			catch(Exception e)
			{
				// Logged here and rethrown, so FindObject logs the failure a second time.
				Logger.DoLog("StopperInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widening conversion to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}
		public override IObject InternalFindObjectDeep(long nOid) 
		{	
			try
			{
				// A self match returns immediately. Otherwise the deep hook continues the search.
				if(nOid==OID_Long) 
					return this;
				else
					return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
                Logger.DoLog("StopperInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widening conversion to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
		}
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Unlike InternalFindObject, there is no check against this object's own ids. The
				// hook alone decides.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
                    Logger.DoLog("StopperInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				    throw;
			}
	}

		
		public override void InternalGetChildServerObjects(
			Boolean bOnlyIncludeLoaded,
			Int32 nHierarchyLevel,
			Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// Adds one to the level before calling the hook. A caller passing 0 makes the hook
				// see 1. The caller's own variable is unaffected because the int is passed by
				// value.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
                Logger.DoLog("StopperInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(
		 	// Out/In parameters
		 		List<Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its sub-objects, so the list is ordered parent
				// first.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception e)
			{
                Logger.DoLog("StopperInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			// Widening conversion to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The object counts as referenced when the OID is its own. Otherwise the hook
				// searches further.
				if(nOid == OID_Long)
					return true;
				else
					return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
                Logger.DoLog("StopperInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion	// Internal "Abstract" Methods
	}
}

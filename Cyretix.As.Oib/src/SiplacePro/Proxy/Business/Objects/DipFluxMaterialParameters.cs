/*
 * Client-side proxy for one set of dip flux material parameters that is stored on a remote service
 * and attached to a parent object in a cached object tree. Eight values live in local fields.
 * LoadData fills them from a contract data object, ProcessUpdateNotification keeps them current,
 * and each setter first calls the service channel, then records the old value with
 * RollbackManager, then writes the field. Four further values are never cached and go to the
 * service on every get and set. Every remote call runs under LockObject inside the same retry
 * loop. Tree lookups go through the Internal... methods and then to inherited On... methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Security.Principal;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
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
	
	// -------------------------------------------------------------------
	/// <summary>
	/// Contains flux parameters and is associated to a dip device.
	/// </summary>
	[Serializable]
	public sealed class DipFluxMaterialParameters : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		//---------------------------------------------------------------
		// Object properties
		//---------------------------------------------------------------
		
		private bool _fieldFluxLevelSensorEnabled;
		/// <summary>
		/// Milliseconds: 900000 ms is 900 s, the same as the DefaultValue of CicatrizationTime and
		/// the 900 s default of CicatrizationTimeSeconds. LoadData overwrites it. Objects built
		/// without a data object keep this value.
		/// </summary>
		private int _fieldCicatrizationTime = 900000;
		/// <summary>
		/// Milliseconds: 120000 ms is 120 s, matching the defaults of CuringTime and
		/// CuringTimeSeconds. It stays at this value until LoadData, a notification, the setter or
		/// Undo replaces it.
		/// </summary>
		private int _fieldCuringTime = 120000;
		/// <summary>
		/// Millimetres. The default of 2 lies inside the 0..100 range declared on DipMargin.
		/// </summary>
		private double _fieldDipMargin = 2;
		/// <summary>
		/// Millimetres. The warning default of 4 sits above the empty default of 3, but no code in
		/// this class keeps that order once either value is changed.
		/// </summary>
		private double _fieldFluxLevelWarningLimit = 4;
		private double _fieldFluxLevelEmptyLimit = 3;
		/// <summary>
		/// Cycle count after a refill. It is a separate value from the remote-only
		/// WarmUpCycleCount, whose declared default is 30.
		/// </summary>
		private int _fieldWarmUpCycleCountAfterRefill = 3;
		/// <summary>
		/// Millilitres. The default of 0.5 lies inside the 0.2..10 range declared on RefillVolume.
		/// </summary>
		private double _fieldRefillVolume = 0.5;
		


		//---------------------------------------------------------------
		#region DipFluxMaterialParameters(...)
		//---------------------------------------------------------------
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipFluxMaterialParameters(int? nCicatrizationTime, int? nCuringTime) {
			// The message is built and written only when debug logging is on. The error log in the
			// catch below is written at every level.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)");
			
			// The scope covers the whole create. tx.Commit() below runs only if no exception
			// leaves the loop, so a rethrown error disposes the scope without Commit.
			using(TransactionScope tx = new TransactionScope(SessionInstance)) {
				// Retry counter passed by ref to ReliableChannelHelper. The loop ends on break, on
				// a rethrown exception, or once the counter reaches
				// SessionInstance.MaxNumberOfRetryAttempts.
				int nRetryAttempt = 0;
			
				// LockObject serializes this create with LoadData, the setters and the other
				// remote calls on this object. LoadData takes the same lock again, which a C# lock
				// allows on the same thread.
				lock (LockObject) {
					while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							// The service is not called while the session counts it as dead,
							// unless the session is still initializing. In that case
							// ForceCheckAlive gets the counter and the loop goes round again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							} else {
				            // Only non-null arguments overwrite the new contract object. For
				            // example, (null, 60000) sends CuringTime 60000 and leaves
				            // CicatrizationTime at whatever the contract object holds. Neither
				            // value is compared with the RangeValue bounds here.
				            Contracts.Data.Business.Objects.DipFluxMaterialParameters data = new Contracts.Data.Business.Objects.DipFluxMaterialParameters();
				            if (nCicatrizationTime != null)
				                data.CicatrizationTime = (int)nCicatrizationTime;
				            if (nCuringTime != null)
				                data.CuringTime = (int)nCuringTime;
				
				            // The service creates the object from the data and returns its stored
				            // state. LoadData copies that state into the fields and registers this
				            // proxy under the returned OID.
				            LoadData(GetChannel().CreateWithInitialData(data));
				
								// Marks the service reachable after a successful call, so the next
								// call skips the ForceCheckAlive branch.
								SessionInstance.IsServiceAlive = true;
				
								// Only a successful service call leaves the loop this way. Every
								// other exit uses up attempts or rethrows.
								break; //success
							}
						} catch(CommunicationException e) {
							// Communication and socket errors go to the helper, which sees the
							// counter by ref, and stay inside the loop. Any other exception falls
							// to the last catch.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						} catch(System.Net.Sockets.SocketException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						} catch(Exception e) {
							// Errors that are not communication errors are logged and rethrown at
							// once, with no further attempts.
							Logger.DoLog("DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime): Got exception!",Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// When all attempts are used up without an exception, the loop ends, Commit still
				// runs, and no data has been loaded into this object.
				tx.Commit();
			}
		}

		/// <summary>
		/// Same create-with-initial-data path as the obsolete overload, but bound through
		/// base(session) to the session passed in rather than the default one.
		/// </summary>
		public DipFluxMaterialParameters(int? nCicatrizationTime, int? nCuringTime, Session session) : base(session) {
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)");
		
			using(TransactionScope tx = new TransactionScope(SessionInstance)) {
				int nRetryAttempt = 0;
				lock (LockObject) {
					while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							// Same alive check as the other overload, run against the session
							// given to this constructor.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							} else {
				            // Null arguments are skipped, so the service receives whatever the new
				            // contract object holds for them.
				            Contracts.Data.Business.Objects.DipFluxMaterialParameters data = new Contracts.Data.Business.Objects.DipFluxMaterialParameters();
				            if (nCicatrizationTime != null)
				                data.CicatrizationTime = (int)nCicatrizationTime;
				            if (nCuringTime != null)
				                data.CuringTime = (int)nCuringTime;
				
				            // The returned data passes through LoadData, which assigns the OID and
				            // adds this object to the session's object cache.
				            LoadData(GetChannel().CreateWithInitialData(data));
				
								SessionInstance.IsServiceAlive = true;
				
								break; //success
							}
						} catch(CommunicationException e) {
							// Socket and communication failures are retried through the helper.
							// They leave the loop only when the counter reaches the session's
							// maximum.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						} catch(System.Net.Sockets.SocketException e) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						} catch(Exception e) {
							// The message names this overload so the log shows which constructor
							// failed.
							Logger.DoLog("DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit is reached only if the loop exited without an exception escaping.
				tx.Commit();
			}
		}

		/// <summary>
		/// Runs after the serializer has restored the fields. It binds the object to
		/// Session.InitializingSessionForDeserialization, so that session must be set before
		/// deserializing.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) {
			SetSessionInstance(Session.InitializingSessionForDeserialization);			
			// Resource objects go back into the static non-server cache under their restored OID.
			// This is skipped when _session is null.
			if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID,   this);
			// Parent links are rebuilt last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipFluxMaterialParameters() {
			// Unlike the constructors that take initial values, this one runs no TransactionScope
			// around the create.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters()");
			
			// Retry counter for the loop below, handled the same way as in the other constructors.
			int nRetryAttempt = 0;
		
			lock (LockObject) {
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						} else {
							// Create() sends no initial values, so every one of the eight fields
							// comes from the data the service returns.
							LoadData(GetChannel().Create());

							// Set only after LoadData returned, so a failing load does not mark
							// the service alive.
							SessionInstance.IsServiceAlive = true;

							break; //success
						}
					} catch(CommunicationException e) {
						// Transport errors stay inside the loop. Once the counter reaches the
						// maximum, the constructor returns with nothing loaded.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(System.Net.Sockets.SocketException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(Exception e) {
						// Any other failure is logged and the constructor throws, so no object is
						// handed to the caller.
						Logger.DoLog("DipFluxMaterialParameters(): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Parameterless create on the session passed in. As with the obsolete version, no
		/// TransactionScope is used.
		/// </summary>
		public DipFluxMaterialParameters(Session session) : base(session) {
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters()");
		
			int nRetryAttempt = 0;
			lock (LockObject) {
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						} else {
							// The channel is resolved from the session given to base(session), not
							// from the default session.
							LoadData(GetChannel().Create());

							SessionInstance.IsServiceAlive = true;

							break; //success
						}
					} catch(CommunicationException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(System.Net.Sockets.SocketException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(Exception e) {
						// Logged and rethrown. Only communication and socket errors are retried.
						Logger.DoLog("DipFluxMaterialParameters(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		

		/// <summary>
		/// Wraps data the service has already delivered as a child of parent. It passes true as the
		/// first SetParent flag, where the overload with an association id passes false.
		/// </summary>
		internal DipFluxMaterialParameters(Contracts.Data.Business.Objects.DipFluxMaterialParameters data, IObject parent, Session session) : base(session) {
			// The parent is set before LoadData, so that anything run during loading already sees
			// it.
			SetParent(parent, true, true);
		
			// Copies the eight values and assigns OID. If this object is a resource object that is
			// already loaded, LoadData returns without changes.
			LoadData(data);

			// Added to the parent's sub-object cache only after LoadData, once OID holds its final
			// value.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Variant for a child reached through a named association. The association id is kept for
		/// OnUpdatedAssociation.
		/// </summary>
		internal DipFluxMaterialParameters(Contracts.Data.Business.Objects.DipFluxMaterialParameters data, IObject parent, AssociationId aid, Session session) : base(session) {
			SetParent(parent, false, true);
		
			LoadData(data);
			// Stored after LoadData. OnUpdatedAssociation later casts it to int and sends it to
			// the service.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification instead of a data object. The base
		/// constructor gets the notification along with the session.
		/// </summary>
		internal DipFluxMaterialParameters(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// Parent is set first, with the same flags as the association-id constructors.
			SetParent(parent, false, true);

			// No data object is loaded, so the type is set directly. The fields keep their
			// initializer defaults unless the attached update changes them.
			UpdateObjectType(ObjectType.DipFluxMaterialParameters);
			// The update is optional. Without it, all eight values stay at 900000, 120000, 2,
			// false, 4, 3, 3 and 0.5.
			if (notificationCreate.NotificationUpdate != null) 
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// Marked loaded without LoadData. A later LoadData on a resource object therefore
			// returns early.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds an empty child for a parent and association. No data and no notification are
		/// applied, so every cached field keeps its initializer value.
		/// </summary>
		internal DipFluxMaterialParameters(IObject parent, AssociationId aid, Session session) : base(session) {
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.DipFluxMaterialParameters);			
			_aid = aid;
			// Set to loaded even though nothing was loaded. Getters return the defaults until an
			// update notification or a Reload on a non-resource object arrives.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		//---------------------------------------------------------------


		//---------------------------------------------------------------
		#region LoadDataFromBase(...)
		//---------------------------------------------------------------
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// Entry point used by the base class with a general ObjectBase. The as cast filters
			// the type.
			Contracts.Data.Business.Objects.DipFluxMaterialParameters localData = data as Contracts.Data.Business.Objects.DipFluxMaterialParameters;
			// Any other ObjectBase subtype, or null, makes the cast return null, and the call then
			// does nothing.
			if (localData != null) {
				LoadData(localData);
			}
		}		
		#endregion
		//---------------------------------------------------------------


		//---------------------------------------------------------------
		#region LoadData(...)
		//---------------------------------------------------------------
		internal void LoadData(Contracts.Data.Business.Objects.DipFluxMaterialParameters data) {
			// Runs under the same lock as the setters, so a load never interleaves with a setter
			// on another thread.
			lock (LockObject) {
				// A resource object that is already loaded is never refreshed from data, including
				// data returned by Reload.
				if (IsLoaded && IsResourceObject)
					return;
				
				// Written at every log level, unlike the debug-only start messages elsewhere.
				Logger.DoLog("Loading DipFluxMaterialParameters with OID: {0}",data.OID);
				// Cleared while the fields are replaced. If a step below throws, IsLoaded stays
				// false.
				IsLoaded = false;

			// When the incoming OID is negative and is a key in SessionInstance.MapOids, OID_Long
			// is rewritten from the map before it is used.
			if(data.OID<0 && SessionInstance.MapOids.ContainsKey(data.OID))
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			
				// OID must be set before the cache calls below, because they key this object by
				// OID.
				SetOid(data.OID);
				
				base.LoadData(data);

				// Every successful load registers the object here, including resource objects.
				// Those are also added to the static cache further down.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// The eight fields are overwritten directly, with no RollbackManager record, so a
				// load is never undone through IUndo.
				_fieldCicatrizationTime = data.CicatrizationTime;
				_fieldCuringTime = data.CuringTime;
				_fieldDipMargin = data.DipMargin;
				_fieldFluxLevelSensorEnabled = data.FluxLevelSensorEnabled;
				_fieldFluxLevelWarningLimit = data.FluxLevelWarningLimit;
				_fieldFluxLevelEmptyLimit = data.FluxLevelEmptyLimit;
				_fieldWarmUpCycleCountAfterRefill = data.WarmUpCycleCountAfterRefill;
				_fieldRefillVolume = data.RefillVolume;

				
				// Only resource objects go into the static cache. It is the same cache
				// OnDeserialization fills.
				if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				UpdateObjectType(ObjectType.DipFluxMaterialParameters);
				// Runs after all fields are set, so the completion step sees the new values.
				OnLoadDataComplete(data);

				// Set last, so it is true only if every step above finished.
				IsLoaded = true;
			}
		}		
		#endregion
		//---------------------------------------------------------------


		//---------------------------------------------------------------
		#region Reload()
		//---------------------------------------------------------------
		public override void Reload()
		{
			// Reload fetches the stored state again and runs it through LoadData. No transaction
			// wraps it.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters.Reload()");
		
			int nRetryAttempt = 0;

			lock (LockObject) {
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						} else {
							// Addresses the object by its OID, its parent id and the owning server
							// object id. The result goes through LoadData, so for a loaded
							// resource object the returned values are dropped.
							Contracts.Data.Business.Objects.DipFluxMaterialParameters result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(result);
					
							// Marked alive only after both the fetch and LoadData succeeded.
							SessionInstance.IsServiceAlive = true;

							break; //success
						}
					} catch(CommunicationException e) {
						// Transport failures are retried. When the attempts run out, Reload
						// returns and the fields keep their previous values.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(System.Net.Sockets.SocketException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(Exception e) {
						// Other errors are logged and rethrown, leaving the fields as they were
						// unless LoadData had already started.
						Logger.DoLog("DipFluxMaterialParameters.Reload(): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		#endregion
		//---------------------------------------------------------------


		//---------------------------------------------------------------
		#region CicatrizationTime
		//---------------------------------------------------------------

		/// <summary>
		/// Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.
		/// </summary>
		[RangeValue(1,86400000)]
		[DefaultValue(900000)]
		[Documentation("Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CicatrizationTime
		{
			// Reads the cached field without a remote call. It changes through LoadData, update
			// notifications, the setter below and Undo.
			get
			{
				return _fieldCicatrizationTime;
			}
			// Sends the new millisecond value to the service and then updates the cache. The
			// declared range 1..86400000 is not checked here.
			set
			{
				// Do some local checks here.
				if (_fieldCicatrizationTime.Equals(value))
				{
					// An equal value returns before any transaction, lock or remote call, so
					// setting the current value records no rollback entry.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					// One retry counter for this single set operation. It starts at zero on every
					// call.
					int nRetryAttempt = 0;
				
					// Same lock as LoadData, so the field cannot be replaced by a load between the
					// service call and the local write.
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// While the service is dead, the helper checks it instead of
									// sending the value. The value is sent on a later pass of the
									// loop.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_CicatrizationTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldCicatrizationTime, PropertyId.DipFluxMaterialParameters_CicatrizationTime, this);
									// The order matters. The service call runs first, then
									// RollbackManager.Set records the old value the field still
									// holds, then the field is overwritten. If the service call
									// throws, neither the record nor the field changes.
									_fieldCicatrizationTime = value;
				
									// A successful set proves the service is up, so the flag is
									// raised for later calls.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Transport errors are retried, and the service call is then sent
								// again with the same value.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Other exceptions are logged with the property name and rethrown,
								// so the transaction is not committed.
								Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTime: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit follows the loop even when the attempts ran out, and in that case the
					// field still holds the old value.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region CuringTime
		//---------------------------------------------------------------

		/// <summary>
		/// The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.
		/// </summary>
		[RangeValue(20000,86400000)]
		[DefaultValue(120000)]
		[Documentation("The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CuringTime
		{
			get
			{
				// Cached value in milliseconds. CuringTimeSeconds is read from the service and
				// does not come from this field.
				return _fieldCuringTime;
			}
			// Declared range is 20000..86400000 ms, that is 20 s to 86400 s. The value is sent as
			// given.
			set
			{
				// Do some local checks here.
				if (_fieldCuringTime.Equals(value))
				{
					// Repeating the current value skips the service, the transaction and the
					// rollback record.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					// Shares LockObject with every other remote call and with LoadData on this
					// object.
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Dead-service branch. No value is sent until the service
									// counts as alive or initializing.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_CuringTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldCuringTime, PropertyId.DipFluxMaterialParameters_CuringTime, this);
									// Written only after the service accepted the value and the
									// old value was recorded for rollback.
									_fieldCuringTime = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Communication failures are retried. The counter is passed by ref
								// to the helper.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Any other error ends the setter with the field unchanged.
								Logger.DoLog("DipFluxMaterialParameters:int CuringTime: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Reached only without an escaping exception. The rollback record made above
					// belongs to this transaction's scope.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region DipMargin
		//---------------------------------------------------------------

		/// <summary>
		/// Defines a margin from the physical dip area to the usable dip area, depending on the used flux in [mm].
		/// </summary>
		[RangeValue(0,100)]
		[DefaultValue(2)]
		[Documentation("Defines a margin from the physical dip area to the usable dip area, depending on the used flux in [mm].")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double DipMargin
		{
			get
			{
				// Cached margin in mm. There is no remote read.
				return _fieldDipMargin;
			}
			// Declared range is 0..100 mm. The setter forwards any double to the service.
			set
			{
				// Do some local checks here.
				if (_fieldDipMargin.Equals(value))
				{
					// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so those
					// pairs skip the remote call as well.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// No value is sent while the service is marked dead and the
									// session is not initializing.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_DipMargin_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldDipMargin, PropertyId.DipFluxMaterialParameters_DipMargin, this);
									// Updated after the service call and the rollback record, in
									// the same order as the other cached setters.
									_fieldDipMargin = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried transport error. The next pass sends the same value
								// again.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown. The cached margin keeps its previous value.
								Logger.DoLog("DipFluxMaterialParameters:double DipMargin: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit marks the end of this change.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region FluxLevelSensorEnabled
		//---------------------------------------------------------------

		/// <summary>
		/// Switches the flux level sensor on and off.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the flux level sensor on and off.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool FluxLevelSensorEnabled
		{
			get
			{
				// Cached flag, false by default. It has no declared range.
				return _fieldFluxLevelSensorEnabled;
			}
			// A bool setter only ever toggles. Setting the current state returns at once.
			set
			{
				// Do some local checks here.
				if (_fieldFluxLevelSensorEnabled.Equals(value))
				{
					// Same early return as the other cached setters, so no transaction is opened
					// for a no-op.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch taken while the service is down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_FluxLevelSensorEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldFluxLevelSensorEnabled, PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled, this);
									// The sensor flag changes locally only after the service call
									// succeeded and the old flag was recorded.
									_fieldFluxLevelSensorEnabled = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Socket and communication errors are retried through the helper.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged with the property name, then rethrown.
								Logger.DoLog("DipFluxMaterialParameters:bool FluxLevelSensorEnabled: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit runs after the loop.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region FluxLevelWarningLimit
		//---------------------------------------------------------------

		/// <summary>
		/// Defines the fill level threshold in [mm] by when a warning message is issued.
		/// </summary>
		[RangeValue(0,1000)]
		[DefaultValue(4)]
		[Documentation("Defines the fill level threshold in [mm] by when a warning message is issued.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double FluxLevelWarningLimit
		{
			get
			{
				// Cached warning threshold in mm.
				return _fieldFluxLevelWarningLimit;
			}
			// Declared range is 0..1000 mm. This setter does not compare it with
			// FluxLevelEmptyLimit.
			set
			{
				// Do some local checks here.
				if (_fieldFluxLevelWarningLimit.Equals(value))
				{
					// An unchanged value leaves without any remote work.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Waits for the service through the helper before sending.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_FluxLevelWarningLimit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldFluxLevelWarningLimit, PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit, this);
									// Field written after the rollback record is taken, so Undo
									// can restore the previous threshold.
									_fieldFluxLevelWarningLimit = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Transport failure is retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Non-transport failure is logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:double FluxLevelWarningLimit: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit for this threshold change.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region FluxLevelEmptyLimit
		//---------------------------------------------------------------

		/// <summary>
		/// Defines the fill level threshold in [mm] by when a the flux is treated as empty and must be refilled..
		/// </summary>
		[RangeValue(0,1000)]
		[DefaultValue(3)]
		[Documentation("Defines the fill level threshold in [mm] by when a the flux is treated as empty and must be refilled..")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double FluxLevelEmptyLimit
		{
			get
			{
				// Cached empty threshold in mm.
				return _fieldFluxLevelEmptyLimit;
			}
			// Declared range is 0..1000 mm. Nothing here keeps it below the warning limit; both
			// defaults are 3 and 4.
			set
			{
				// Do some local checks here.
				if (_fieldFluxLevelEmptyLimit.Equals(value))
				{
					// No-op for an equal value.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is unreachable.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_FluxLevelEmptyLimit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldFluxLevelEmptyLimit, PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit, this);
									// Local field updated last, after the service accepted the
									// value.
									_fieldFluxLevelEmptyLimit = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried on communication errors.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Rethrown after logging, with the field unchanged.
								Logger.DoLog("DipFluxMaterialParameters:double FluxLevelEmptyLimit: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit after a successful or exhausted loop.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region WarmUpCycleCountAfterRefill
		//---------------------------------------------------------------

		/// <summary>
		/// Number of warm up cycles, which have to be executed after a flux refill.
		/// </summary>
		[RangeValue(1,250)]
		[DefaultValue(3)]
		[Documentation("Number of warm up cycles, which have to be executed after a flux refill.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int WarmUpCycleCountAfterRefill
		{
			get
			{
				// Cached count of warm-up cycles after a refill.
				return _fieldWarmUpCycleCountAfterRefill;
			}
			// Declared range is 1..250. This value is separate from the remote-only
			// WarmUpCycleCount.
			set
			{
				// Do some local checks here.
				if (_fieldWarmUpCycleCountAfterRefill.Equals(value))
				{
					// An equal count returns immediately.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is marked dead.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_WarmUpCycleCountAfterRefill_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldWarmUpCycleCountAfterRefill, PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill, this);
									// Count stored locally after the server call and the rollback
									// record.
									_fieldWarmUpCycleCountAfterRefill = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Transport errors are retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int WarmUpCycleCountAfterRefill: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit for the count change.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region RefillVolume
		//---------------------------------------------------------------

		/// <summary>
		/// Volume which has to be refilled in case flux runs empty.[ml]
		/// </summary>
		[RangeValue(0.2,10)]
		[DefaultValue(0.5)]
		[Documentation("Volume which has to be refilled in case flux runs empty.[ml]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double RefillVolume
		{
			get
			{
				// Cached refill volume in ml.
				return _fieldRefillVolume;
			}
			// Declared range is 0.2..10 ml with default 0.5. The value is sent unchecked.
			set
			{
				// Do some local checks here.
				if (_fieldRefillVolume.Equals(value))
				{
					// The double equality here follows the same NaN and signed-zero rules as
					// DipMargin.
					return;
				}
				
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_RefillVolume_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Local change (to avoid reloading everything from remote server)
				   				RollbackManager.Set(_fieldRefillVolume, PropertyId.DipFluxMaterialParameters_RefillVolume, this);
									// Volume updated locally only after the service call
									// succeeded.
									_fieldRefillVolume = value;
				
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried transport error.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:double RefillVolume: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit for the volume change.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region CicatrizationTimeSeconds
		//---------------------------------------------------------------

		/// <summary>
		/// Time,in [seconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.
		/// </summary>
		[RangeValue(1,86400)]
		[DefaultValue(900)]
		[Documentation("Time,in [seconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CicatrizationTimeSeconds
		{
			// Not cached: every read is a service round trip under LockObject. Attributes mirror
			// CicatrizationTime divided by 1000, for example a default of 900 s against 900000 ms
			// and a range of 1..86400 against 1..86400000.
			get
			{
				// default(int) is 0. The getter returns 0 when SessionInstance is null or when the
				// attempts run out without an exception.
				int __ret = default(int);
				int nRetryAttempt = 0;
		
				// A null session skips the remote call instead of throwing.
				if (SessionInstance != null) {
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// The value comes from the service. Nothing here reads or
									// writes _fieldCicatrizationTime.
									__ret = GetChannel().get_CicatrizationTimeSeconds_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									// A successful read also marks the service alive.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried. After the last attempt the getter returns 0.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Other errors propagate to the caller of the getter.
								Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// There is no equality check and no RollbackManager record, so Undo cannot restore
			// this value. _fieldCicatrizationTime is not touched either, so CicatrizationTime
			// shows its old value until Reload or an update notification changes it.
			set
			{
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					// Counter for this write only.
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is unreachable.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_CicatrizationTimeSeconds_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Set after the remote write. Nothing is cached locally.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Transport errors are retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged with the property name and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit. The scope holds no local change for this property.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region CuringTimeSeconds
		//---------------------------------------------------------------

		/// <summary>
		/// The curing time defines the period of time in [seconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.
		/// </summary>
		[RangeValue(20,86400)]
		[DefaultValue(120)]
		[Documentation("The curing time defines the period of time in [seconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CuringTimeSeconds
		{
			// Remote-only like CicatrizationTimeSeconds. Attributes correspond to CuringTime in
			// seconds: 20..86400 against 20000..86400000 ms, and a default of 120 against 120000.
			get
			{
				// Returned unchanged, as 0, when there is no session or no successful call.
				int __ret = default(int);
				int nRetryAttempt = 0;
		
				// Guard against a missing session before any locking.
				if (SessionInstance != null) {
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Each read goes to the service. _fieldCuringTime is not
									// consulted.
									__ret = GetChannel().get_CuringTimeSeconds_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried communication failure.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// The value is written only on the service. No rollback record is made and
			// _fieldCuringTime is not updated, so CuringTime keeps its old value until a reload or
			// notification.
			set
			{
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_CuringTimeSeconds_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Alive flag raised after the remote write.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit after the loop.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region WarmUpCycleCount
		//---------------------------------------------------------------

		/// <summary>
		/// Number of warm up cycles, which have to be done before flux can be used.
		/// </summary>
		[RangeValue(1,250)]
		[DefaultValue(30)]
		[Documentation("Number of warm up cycles, which have to be done before flux can be used.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int WarmUpCycleCount
		{
			// Remote-only warm-up count, declared range 1..250 with default 30. It is not the
			// cached WarmUpCycleCountAfterRefill.
			get
			{
				// 0 is returned if the session is null or no attempt succeeds.
				int __ret = default(int);
				int nRetryAttempt = 0;
		
				// Without a session the getter returns 0 at once.
				if (SessionInstance != null) {
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Read directly from the service on every call.
									__ret = GetChannel().get_WarmUpCycleCount_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried on transport errors.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// Write-through only. There is no equality short-cut, no rollback record and no local
			// field.
			set
			{
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_WarmUpCycleCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Marked alive after the service accepted the count.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit after the loop.
					tx.Commit();
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region SqueegeeSpeed
		//---------------------------------------------------------------

		/// <summary>
		/// Speed of the squeegee in [mm/s]
		/// </summary>
		[RangeValue(1,200)]
		[DefaultValue(200)]
		[Documentation("Speed of the squeegee in [mm/s]")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SqueegeeSpeed
		{
			// Remote-only speed in mm/s, declared range 1..200 with default 200, read fresh on
			// each get.
			get
			{
				// Zero is the fallback result when no service answer was obtained.
				int __ret = default(int);
				int nRetryAttempt = 0;
		
				// Skips the remote read when there is no session.
				if (SessionInstance != null) {
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// The value comes straight from the service channel.
									__ret = GetChannel().get_SqueegeeSpeed_Long(OID_Long, ParentId_Long, ServerObjectId);
									
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return __ret;
			}
			// Sends the speed to the service without a local copy or a rollback entry.
			set
			{
				// Ensure that the operation is completed according to the local Action Attributes
				using(TransactionScope tx = new TransactionScope(SessionInstance)) {
					int nRetryAttempt = 0;
				
					lock (LockObject) {
						while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
							try {
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
									// Probe branch while the service is down.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								} else {
									// Server side
									GetChannel().set_SqueegeeSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
				
									// Alive flag raised after success.
									SessionInstance.IsServiceAlive = true;

									break; //success
								}
							} catch(CommunicationException e) {
								// Retried.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(System.Net.Sockets.SocketException e) {
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
							} catch(Exception e) {
								// Logged and rethrown.
								Logger.DoLog("DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!",Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// Commit after the loop.
					tx.Commit();
				}
			}
		}
		#endregion

		/// <summary>
		/// Called when a new association is assigned to this object.
		/// 
		/// Server-side object(s) (if any) need to be updated
		/// </summary>
		protected override void OnUpdatedAssociation() {
			// Pushes the current _aid to the service after the association changes. No transaction
			// is opened.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters.OnUpdatedAssociation()");
			
			int nRetryAttempt = 0;
		
			lock (LockObject) {
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						} else {
							// ServerObjectId is passed both first and third, with the parent id
							// between them, and _aid is cast to int as the association value.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							SessionInstance.IsServiceAlive = true;

							break; //success
						}
					} catch(CommunicationException e) {
						// Transport errors are retried. If the attempts run out, the service never
						// learns about the new association.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(System.Net.Sockets.SocketException e) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					} catch(Exception e) {
						// Logged and rethrown.
						Logger.DoLog("DipFluxMaterialParameters.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		private Contracts.Service.Business.Objects.IDipFluxMaterialParameters GetChannel()
		{
			// Looked up on every call, so each retry attempt asks SessionManager again for the
			// IDipFluxMaterialParameters channel of SessionInstance.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipFluxMaterialParameters>("IDipFluxMaterialParameters", SessionInstance);
		}
		
		object IProxy.GetProxy() {
			// Returns the same channel lookup that GetChannel performs.
			return GetChannel();
		}		

		//---------------------------------------------------------------
		#region ProcessCreateNotification
		//---------------------------------------------------------------
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id of the created sub-object picks the case.
			int nAssociationType = notificationCreate.AID_Int;
			switch(nAssociationType)
			{
				// There are no explicit cases, so every association id goes to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate); 
					break;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region ProcessDeleteSubObjectNotification
		//---------------------------------------------------------------
		/// <summary>
		/// Process a delete sub object notification
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// No sub-object handling here: the result is whatever the custom hook returns.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region ProcessUpdateNotification
		//---------------------------------------------------------------
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
			// Packets are applied in order. An exception on one packet leaves the later packets of
			// the same notification unapplied.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
				// The version goes to SetVersionAndUpdate together with the new value for each
				// known property.
				int nPropertyVersion = packet.Version;
		
				// Only the eight cached properties have cases. Their fields are updated without a
				// RollbackManager record.
				switch (packet.PropertyId_Int) {
					case (int)PropertyId.DipFluxMaterialParameters_CicatrizationTime:
						// (int)packet.NewValue is an unboxing cast, so the boxed value must be
						// exactly an int. A boxed long, for example, throws InvalidCastException.
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_CicatrizationTime, nPropertyVersion, ref _fieldCicatrizationTime, (int)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_CuringTime:
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_CuringTime, nPropertyVersion, ref _fieldCuringTime, (int)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_DipMargin:
						// The double cases require a boxed double. A boxed int with value 2 would
						// fail the cast rather than become 2.0.
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_DipMargin, nPropertyVersion, ref _fieldDipMargin, (double)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled:
						// The bool field is updated only from a boxed bool.
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled, nPropertyVersion, ref _fieldFluxLevelSensorEnabled, (bool)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit:
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit, nPropertyVersion, ref _fieldFluxLevelWarningLimit, (double)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit:
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit, nPropertyVersion, ref _fieldFluxLevelEmptyLimit, (double)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill:
						// Same exact-int rule as the other int properties.
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill, nPropertyVersion, ref _fieldWarmUpCycleCountAfterRefill, (int)packet.NewValue);						
						break;
					case (int)PropertyId.DipFluxMaterialParameters_RefillVolume:
						// Refill volume must arrive as a boxed double.
						SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_RefillVolume, nPropertyVersion, ref _fieldRefillVolume, (double)packet.NewValue);						
						break;
					// Any other property id goes to the custom hook instead of being ignored.
					default: 
						OnCustomProcessUpdateNotification(packet); 
						break;
				}
			}
		}
		#endregion
		//---------------------------------------------------------------
		#region FindObject
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int id is widened to long, and the long overload does all the work.
			return FindObject((long)nOid);
		}
		
		public override IObject FindObject(long nOid)
		{
			IObject ret = null;
			// The debug start message carries both the searched id and this object's OID.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindObject({0})", nOid,OID);
			try {
				// InternalFindObject returns this for a matching OID and otherwise asks the hook.
				ret = InternalFindObject(nOid);
				return ret;
			} catch(Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.FindObject(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				// The finally block logs after both a return and an exception. After an exception
				// ret is still null, so the log says the object was not found.
				if (ret != null) {
					Logger.DoLog("DipFluxMaterialParameters[{2}].FindObject({0}) found object type: {1}",nOid, ret.GetType().Name,OID);
				} else {
					Logger.DoLog("DipFluxMaterialParameters[{1}].FindObject({0}) did not find Object",nOid,OID);
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region FindObjectDeep
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
		public override IObject FindObjectDeep(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return FindObjectDeep((long)nOid);
		}
					
		public override IObject FindObjectDeep(long nOid) {
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindObjectDeep({0})", nOid,OID);
			try {
				// The deep variant also checks this object's own OID before calling its hook.
				ret = InternalFindObjectDeep(nOid);
				return ret;
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally {
				// As in FindObject, this log runs even when an exception is propagating.
				if (ret != null) {
					Logger.DoLog("DipFluxMaterialParameters[{2}].FindObjectDeep({0}) found object type: {1}",nOid, ret.GetType().Name,OID);
				} else {
					Logger.DoLog("DipFluxMaterialParameters[{1}].FindObjectDeep({0}) did not find Object",nOid,OID);
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region GetChildServerObjects
		//---------------------------------------------------------------
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			// A null dictionary is rejected before any logging or traversal.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,nHierarchyLevel,OID);
			try {
				// Results are added into the caller's dictionary. Nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				// The logged count is the dictionary's total size, including entries the caller
				// put in before this call.
				Logger.DoLog("DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID,dictServerObjects.Count);
			}
		}

		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region GetChildSubObjects
		//---------------------------------------------------------------
		public override void GetChildSubObjects(List<IObject> childObjects) {
			// Null is rejected here. The internal method called next does not check it.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			try {
				// Appends this object first and then its descendants to the caller's list.
				InternalGetChildSubObjects(childObjects);			
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region FindServerObject
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId) {
			// Widens the id and forwards to the long overload.
			return FindServerObject((long)nServerObjectId);
		}
		
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject ret = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindServerObject({0})", nServerObjectId,OID);
			try {
				// Delegates straight to the hook. This object's own id is not compared.
				ret = InternalFindServerObject(nServerObjectId);
				return ret;
			} catch(Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.FindServerObject(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (ret != null) {
					// Logs the concrete type name of a found object.
					Logger.DoLog("DipFluxMaterialParameters[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId, ret.GetType().Name,OID);
				} else {
					Logger.DoLog("DipFluxMaterialParameters[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID);
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		#region IsReferencedInHierarchy
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			// Widens the id and forwards to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}
		
		public override bool IsReferencedInHierarchy(long nOid) {
			// Stays false if an exception occurs, and the finally log then reports false.
			bool ret = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:IsReferencedInHierarchy({0})", nOid,OID);
			try {
				// True at once when the id is this object's OID, otherwise the hook decides.
				ret = InternalIsReferencedInHierarchy(nOid);
				return ret;
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			} finally {
				// Written on every exit, including after an exception.
				Logger.DoLog("DipFluxMaterialParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,ret,OID);
			}
		}
		#endregion
		//---------------------------------------------------------------

		/// <summary>
		/// Interface method to do Undo operation (used by RollBackManager)
		/// </summary>
		void IUndo.Undo(UndoOperation operation) {
			// Only the first UndoProperty of the operation is read.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			// The value recorded by RollbackManager.Set before the change. Each case's cast must
			// match the field type exactly, or unboxing throws.
			Object value2 = undoProperty.Value;
			
			
			// Each case swaps one cached field back. There is no service call, so only the local
			// copy is restored.
			switch(propertyId) {
				case PropertyId.DipFluxMaterialParameters_CicatrizationTime:
					// The log shows the current value and the recorded value before the swap.
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldCicatrizationTime).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object cicatrizationTime = _fieldCicatrizationTime;
					// The field takes back the value it had before the setter ran.
					_fieldCicatrizationTime = (int)value2;
					value2 = cicatrizationTime;
					
					break;
				case PropertyId.DipFluxMaterialParameters_CuringTime:
					// Logs before the swap, as in the other cases.
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldCuringTime).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object curingTime = _fieldCuringTime;
					// Restores the previous curing time from the boxed int.
					_fieldCuringTime = (int)value2;
					value2 = curingTime;
					
					break;
				case PropertyId.DipFluxMaterialParameters_DipMargin:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldDipMargin).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object dipMargin = _fieldDipMargin;
					// Restores the previous margin. The record must hold a boxed double.
					_fieldDipMargin = (double)value2;
					value2 = dipMargin;
					
					break;
				case PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldFluxLevelSensorEnabled).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object fluxLevelSensorEnabled = _fieldFluxLevelSensorEnabled;
					// Restores the previous sensor state from a boxed bool.
					_fieldFluxLevelSensorEnabled = (bool)value2;
					value2 = fluxLevelSensorEnabled;
					
					break;
				case PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldFluxLevelWarningLimit).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object fluxLevelWarningLimit = _fieldFluxLevelWarningLimit;
					// Restores the previous warning threshold.
					_fieldFluxLevelWarningLimit = (double)value2;
					value2 = fluxLevelWarningLimit;
					
					break;
				case PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldFluxLevelEmptyLimit).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object fluxLevelEmptyLimit = _fieldFluxLevelEmptyLimit;
					// Restores the previous empty threshold.
					_fieldFluxLevelEmptyLimit = (double)value2;
					value2 = fluxLevelEmptyLimit;
					
					break;
				case PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldWarmUpCycleCountAfterRefill).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object warmUpCycleCountAfterRefill = _fieldWarmUpCycleCountAfterRefill;
					// Restores the previous count from a boxed int.
					_fieldWarmUpCycleCountAfterRefill = (int)value2;
					value2 = warmUpCycleCountAfterRefill;
					
					break;
				case PropertyId.DipFluxMaterialParameters_RefillVolume:
					Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID.ToString()+"] PropertyId ["+propertyId.ToString()+"] Value ] ["+(_fieldRefillVolume).ToString()+"] Orig Value = [" + (value2 != null ? value2.ToString() : null) + "].","Undo");
					object refillVolume = _fieldRefillVolume;
					// Restores the previous refill volume from a boxed double.
					_fieldRefillVolume = (double)value2;
					value2 = refillVolume;
					
					break;
				default:
					// Property ids without a case here are passed to the custom undo hook.
					value2 = OnCustomUndo(propertyId,value2);
					break;
			}
		}

		#region Internal...	
		//---------------------------------------------------------------
		#region InternalFindObject
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
		public override IObject InternalFindObject(int nOid) {
			// Widens the id and forwards to the long overload.
			return InternalFindObject((long)nOid);
		}
		
		public override IObject InternalFindObject(long nOid)
		{
			try {
				// My own Oid?...
				if (OID == nOid) {
					// A match on this object's own OID returns this without asking the hook.
					return this;
				}
				// The hook searches below this object.
				return OnInternalFindObject(nOid);
			} catch(Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalFindObject(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region InternalFindObjectDeep
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widens the id and forwards to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}
		
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try {
				// My own Oid?...
				if (OID == nOid) {
					// Own-id match returns this before the deep hook runs.
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			} catch(Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region InternalFindServerObject
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
		public override IObject InternalFindServerObject(int nServerObjectId) {
			// Widens the id and forwards to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		public override IObject InternalFindServerObject(long nServerObjectId) {
			try {
				// No comparison with any id of this object. The lookup goes straight to the hook.
				return OnInternalFindServerObject(nServerObjectId);			
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region InternalGetChildServerObjects
		//---------------------------------------------------------------
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try {
				// The level is raised by one before the hook, so a call made with 2 reaches
				// OnInternalGetChildServerObjects with 3.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region InternalGetChildSubObjects
		//---------------------------------------------------------------
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// Add me.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			} catch (Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------

		//---------------------------------------------------------------
		#region InternalIsReferencedInHierarchy
		//---------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]		
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens the id and forwards to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try {
				// My own Oid?...
				if(OID == nOid) {
					// An id equal to this object's OID counts as referenced without consulting the
					// hook.
					return true;
				}
				// Otherwise the hook decides whether the id is referenced further down.
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch(Exception e) {
				Logger.DoLog("DipFluxMaterialParameters.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		//---------------------------------------------------------------
		#endregion

	}
}

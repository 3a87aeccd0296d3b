/*
 * Client-side proxy for a circular lead description that holds four values: a brightness flag, a
 * diameter, a diameter tolerance and a color. Internal constructors build an instance from
 * contract data or a create notification, attach it to a parent and cache it as a sub-object,
 * while the public constructors ask the server to create a new one. Creation, reload, association
 * change and each property set run under LockObject inside a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts. In that loop, communication and socket errors go to
 * ReliableChannelHelper, and any other exception is logged and rethrown. Setters write to the
 * server first, then record the old value with RollbackManager so IUndo.Undo can swap it back,
 * whereas update notifications write the fields directly without a server call. Lookup and
 * hierarchy methods check this object's own OID and hand everything else to base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
////////////
#region ServerDeclaration

	/// <summary>
	/// Represents a <see cref="LeadPolygonCircle"/> object. <see cref="LeadPolygonCircle"/> objects store characteristic information about circular leads: brightness, diameter, diameter tolerance and color.
	/// </summary>
	[Serializable]
	public sealed class LeadPolygonCircle :	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
		// List required interfaces
		IDeserializationCallback
		, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
		, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{

#endregion ServerDeclaration
////////////

		internal LeadPolygonCircle(Contracts.Data.Business.Objects.LeadPolygonCircle data, IObject parent, Session session)
			: base(session)
		{
			// Passes true as the second flag, unlike the other internal constructors, whose own
			// comments tie false to not adding the object to the parent's children a second time.
			SetParent(parent, true, true);
			// LoadData must run before caching so the OID it sets is already in place when the
			// object is registered with the parent's sub-object cache.
			LoadData(data);			AddToServerObjectSubObjectCache(parent);
					}

		/// <summary>
		/// Same as the constructor above, but it also stores an association id, which
		/// OnUpdatedAssociation later sends to the server as an int.
		/// </summary>
		internal LeadPolygonCircle(Contracts.Data.Business.Objects.LeadPolygonCircle data, IObject parent, AssociationId aid, Session session):
			base(session)
		{
			// The parent is set before LoadData, so the parent id is already available while the
			// data is loading.
			SetParent(parent, false, true);
			// The association id is assigned after LoadData, so loading cannot overwrite it.
			LoadData(data);			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
					}

		/// <summary>
		/// Used to create an object for a create sub object notification
		/// </summary>
		internal LeadPolygonCircle(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// Set parent without adding to parents children to avoid adding twice.
			SetParent(parent, false, true);
			// The object type is set explicitly because this path skips LoadData, which is where
			// the other constructors set it.
			UpdateObjectType(ObjectType.LeadPolygonCircle);
			// A create notification may carry initial property values; when it does, they go
			// through the same per-property switch used for later updates.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// The object is marked loaded without any server round trip, because its data comes
			// entirely from the notification.
			IsLoaded = true;
			// Cache sub-object
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an empty, already-loaded sub-object that has only a parent and an association id;
		/// its fields keep their declared defaults until data or notifications arrive.
		/// </summary>
		internal LeadPolygonCircle(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Set parent without adding to parents children to avoid adding twice.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadPolygonCircle);
			_aid = aid;
			IsLoaded = true;
			// Cache sub-object
			AddToServerObjectSubObjectCache(parent);
		}

#region Custom

		/// <summary>
		/// Tells the server that this object's association changed, retrying under the same loop
		/// and lock pattern as the other server calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// The start message is built only when debug logging is on, so the normal path pays no
			// formatting cost.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle.OnUpdatedAssociation()");
			}

			// Counts retries for this call only; ReliableChannelHelper receives it by reference,
			// so it can move the count toward MaxNumberOfRetryAttempts.
			int attempt = 0;

			// Holding LockObject for the whole retry loop keeps the server call and the state it
			// updates from interleaving with other calls on this object.
			lock (LockObject)
			{
				// If every retry is used up, the loop ends and the method returns without an
				// exception.
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked dead and the session is not initializing, a
						// liveness check runs instead of the call, and the loop starts over with
						// whatever attempt count the helper leaves behind.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The attempt count is passed by reference, so the helper can count
							// this check as a retry.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							continue;
						}


						// ServerObjectId is passed in two argument positions, followed by the
						// parent id and the association id.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						// A successful call marks the service as alive again, so later calls skip
						// the liveness check.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						// Communication failures are handed to the helper, which gets the attempt
						// count by reference; the loop then tries again while attempts remain.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is not retried; it is logged at error level and
						// rethrown unchanged.
						Logger.DoLog("LeadPolygonCircle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

#endregion Custom

////////////
#region ServerSendReceives

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadPolygonCircle GetChannel()
		{
			// Asks the session manager for the typed service channel of this session under the
			// contract name "ILeadPolygonCircle"; every server call in the class goes through
			// here.
			return Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILeadPolygonCircle>("ILeadPolygonCircle", SessionInstance);
		}


		/// <summary>
		/// Used for debugging and Server object access
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the raw channel, which lets callers reach the server object directly.
			return GetChannel();
		}

		/// <summary>
		/// Creates a new object on the server with the given initial values; values left null keep their defaults.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPolygonCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadPolygonCircle(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, System.Drawing.Color? objColor)
		{
			// Uses the parameterless base constructor, so SessionInstance comes from the base
			// class rather than from an argument.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
			}

			// The caller's error text is passed down, so a failure log names the constructor
			// overload that was called.
			CreateWithInitialData(bFeatureIsBright, dDiameter, dDiameterTol, objColor,
				"LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor): Got exception!");
		}

		/// <summary>
		/// Creates a new object on the server of the given session with the given initial values; values left null keep their defaults.
		/// </summary>
		public LeadPolygonCircle(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, System.Drawing.Color? objColor, Session session) : base(session)
		{
			// Logs the same start message as the obsolete overload, so log lines alone cannot tell
			// the two apart.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle(bFeatureIsBright,dDiameter,dDiameterTol,objColor)");
			}

			// Shares the creation logic with the obsolete overload; only the session passed to the
			// base constructor and the error text differ.
			CreateWithInitialData(bFeatureIsBright, dDiameter, dDiameterTol, objColor,
				"LeadPolygonCircle(bool? bFeatureIsBright,double? dDiameter,double? dDiameterTol,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!");
		}

		/// <summary>
		/// Sends the initial values to the server and loads the created object.
		/// </summary>
		private void CreateWithInitialData(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, System.Drawing.Color? objColor, string errorMessage)
		{
			// Unlike the plain Create constructors, this creation runs inside a TransactionScope
			// that is committed only after the retry loop ends.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				// Retry counter for the creation call; it is local, so each construction starts
				// again from zero.
				int attempt = 0;

				// The lock is taken inside the transaction scope, so the scope is already open
				// when the server call is made.
				lock (LockObject)
				{
					// If all attempts fail without a non-communication exception, the loop ends
					// without LoadData ever running.
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A dead service outside initialization triggers a liveness check, and
							// the loop starts over without sending anything.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The attempt count goes by reference, so the check can count as a
								// retry.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								continue;
							}

							// A fresh contract object is built on every attempt, so a retried pass
							// never reuses half-filled data.
							Contracts.Data.Business.Objects.LeadPolygonCircle initialData = new Contracts.Data.Business.Objects.LeadPolygonCircle();
							// Only the arguments that have a value are copied; a null argument
							// leaves that contract field at whatever the new contract object
							// holds, so for example passing only dDiameter = 0.2 sends a diameter
							// of 0.2 and leaves the rest untouched.
							if (bFeatureIsBright.HasValue)
								initialData.FeatureIsBright = bFeatureIsBright.Value;
							if (dDiameter.HasValue)
								initialData.Diameter = dDiameter.Value;
							if (dDiameterTol.HasValue)
								initialData.DiameterTol = dDiameterTol.Value;
							if (objColor.HasValue)
								initialData.Color = objColor.Value;

							// The server's reply, not the local contract object, is what gets
							// loaded, so the OID and any values the server adjusts come from the
							// server.
							LoadData(GetChannel().CreateWithInitialData(initialData));

							// Success marks the service as alive, and break leaves the loop so the
							// commit below can run.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							// Communication failures go to the helper with the attempt count by
							// reference, and the loop retries while attempts remain.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							// Socket failures are handled the same way as communication failures.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							// Other exceptions are logged with the overload-specific text and
							// rethrown, which leaves the using block without committing.
							Logger.DoLog(errorMessage, Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

				// Reached after a successful break and also after the retry loop runs out; it is
				// skipped only when an exception propagates.
				tran.Commit();
			}
		}

		/// <summary>
		/// Creates a new object on the server.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadPolygonCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadPolygonCircle()
		{
			// Obsolete overload relying on the base class default session; unlike the initial-data
			// constructors, it creates the object without a transaction scope.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle()");
			}

			// Retry counter for this Create call; the helper receives it by reference.
			int attempt = 0;

			// LockObject guards both the server call and LoadData, which fills this object's
			// fields.
			lock (LockObject)
			{
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A dead service outside initialization makes the loop run a liveness
						// check instead of calling Create.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Because of continue, the loop condition is checked again with the
							// attempt count as the helper left it.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							continue;
						}


						// The server creates the object with its own defaults, and the returned
						// contract sets the OID and field values through LoadData.
						LoadData(GetChannel().Create());

						// return ends the constructor at once; no commit is needed because no
						// transaction scope was opened.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						// Communication errors are retried through the helper while attempts
						// remain.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						// Socket errors are treated the same way as communication errors.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						// Unexpected exceptions abort construction after being logged.
						Logger.DoLog("LeadPolygonCircle(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Creates a new object on the server of the given session.
		/// </summary>
		public LeadPolygonCircle(Session session) : base(session)
		{
			// Same server creation as the obsolete parameterless constructor, but the session
			// passed to the base constructor decides which channel is used.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle()");
			}

			// Retry counter local to this construction.
			int attempt = 0;

			// The lock covers the whole retry loop, including LoadData.
			lock (LockObject)
			{
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A liveness check replaces the call while the service is marked dead and
						// the session is not initializing.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The attempt count is passed by reference, so a failing check can use
							// up retries.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							continue;
						}


						// The contract returned by the server is loaded into this instance, which
						// gives it its OID.
						LoadData(GetChannel().Create());

						// Marks the service alive after the first successful call.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						// Communication errors go to the helper, and the loop decides whether to
						// retry from the attempt count.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						// Socket errors follow the same path.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is logged with the session overload's name and
						// rethrown.
						Logger.DoLog("LeadPolygonCircle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Reloads data and loads it in this object		
		/// </summary>
		public override void Reload()
		{
			// Fetches the current state from the server by OID, parent id and server object id,
			// and overwrites the local fields through LoadData.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle.Reload()");
			}

			// Retry counter for this reload only.
			int attempt = 0;

			// The lock keeps a concurrent setter from writing a field while the reloaded data is
			// being applied.
			lock (LockObject)
			{
				while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The liveness check takes the place of the reload while the service is
						// marked dead and the session is not initializing.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// The attempt count goes by reference to the helper.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							continue;
						}


						// The server identifies the object by its OID, its parent id and its
						// server object id.
						Contracts.Data.Business.Objects.LeadPolygonCircle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						
						// For a resource object that is already loaded, LoadData returns early, so
						// the fetched data is not applied.
						LoadData(data);

						// Marks the service alive and returns as soon as the reload succeeds.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException comEx)
					{
						// Communication errors lead to another attempt while the count allows it.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						// Socket errors are retried in the same way.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						// Other exceptions are logged and rethrown without retrying.
						Logger.DoLog("LeadPolygonCircle.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

#endregion ServerSendReceives
////////////

#region Load

		/// <summary>
		/// Used to load object from delete contract
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A base-typed contract of any other type is ignored silently rather than raising an
			// error.
			Contracts.Data.Business.Objects.LeadPolygonCircle objectData = data as Contracts.Data.Business.Objects.LeadPolygonCircle;
			if (objectData != null)
				LoadData(objectData);
		}

		/// <summary>
		/// Used to load data from contract
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.LeadPolygonCircle data)
		{
			// The lock makes the whole load, from the OID change to the cache entries and fields,
			// appear as one step to other callers on this object.
			lock (LockObject)
			{
				// Once a resource object is loaded, later loads are ignored, so its cached state
				// stays as it was first loaded.
				if (IsLoaded && IsResourceObject)
					return;

				// Logged at the default level rather than behind the debug check, so every load
				// leaves a log entry.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LeadPolygonCircle with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are being replaced and is set back to true
				// only at the end.
				IsLoaded = false;

				// Check to see if the Oid should be mapped and do so
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// A negative OID found in the session's MapOids is swapped for its mapped value
				// first, so if the map sends -5 to 1200, the object takes OID 1200 and the
				// contract is updated to match.
				SetOid(data.OID_Long);

				// The base class loads its share of the contract after the OID is final.
				base.LoadData(data);
				// The object is registered in the session cache under the final OID, which is why
				// the OID mapping has to happen first.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The four contract values are copied straight into the fields, with no server
				// round trip and no rollback record.
				_fieldFeatureIsBright = data.FeatureIsBright;
				_fieldDiameter = data.Diameter;
				_fieldDiameterTol = data.DiameterTol;
				_fieldColor = data.Color;

				// If resource object, cache it for later access
				if (IsResourceObject)
				{
					// Resource objects are also added to the static cache, which OnDeserialization
					// refreshes after a deserialization.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// Sets the object type, then runs the completion hook before IsLoaded turns true,
				// so the hook sees the object as not yet loaded.
				UpdateObjectType(ObjectType.LeadPolygonCircle);					OnLoadDataComplete(data);
				// Loading is finished.
				IsLoaded = true;
			}
		}
#endregion Load

////////////
#region Properties
		private bool _fieldFeatureIsBright = true;
		/// <summary>
		/// Specifies if lead is brighter than background (contrast).
		/// </summary>
		/// <value>FeatureIsBright is of type <see cref="bool"/></value>
		/// <remarks>Contrast of the lead relative to the background.</remarks>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		[DefaultValue(true)]
		public bool FeatureIsBright
		{
			// Returns the cached value without contacting the server.
			get
			{
				// The value comes from the latest load, a server notification, a successful set or
				// an undo.
				return _fieldFeatureIsBright;
			}
			// Writes to the server first and changes the cached value only when the server call
			// succeeds.
			set
			{
				// An unchanged value returns at once, with no server call, transaction or rollback
				// entry.
				if (_fieldFeatureIsBright.Equals(value))
					return;

			// Each change opens its own transaction scope, which is committed after the retry
			// loop.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{

				// Retry counter for this single property write.
				int attempt = 0;

				// The lock is taken inside the transaction scope and covers the server call, the
				// rollback record and the field write.
				lock (LockObject)
				{
					// If every attempt is used up, the loop ends, the commit still runs and the
					// field keeps its old value.
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A dead service outside initialization causes a liveness check and
							// another pass of the loop instead of a write.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The attempt count is passed by reference to the helper.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								continue;
							}


							(GetChannel()).set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							
							// Set rollback buffer for undo support
							RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadPolygonCircle_FeatureIsBright, this);
							// The field is overwritten only after RollbackManager.Set has captured
							// the old value; reversing the two lines would record the new value as
							// the value to undo to.
							_fieldFeatureIsBright = value;


							// Success marks the service alive, and break leads on to the commit.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							// Communication errors are retried while attempts remain.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							// Socket errors are retried the same way.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							// Other exceptions are logged and rethrown, which leaves the scope
							// uncommitted.
							Logger.DoLog("LeadPolygonCircle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

                // Commits the transaction opened for this property change.
                tran.Commit();
			}

			}

		}


		/// <summary>
		/// The initial value matches the DefaultValue attribute below, so a proxy that has not been
		/// loaded reports 0.15.
		/// </summary>
		private double _fieldDiameter = 0.15;
		/// <summary>
		/// Diameter of the lead.
		/// </summary>
		/// <value>Diameter is of type <see cref="double"/></value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 1000)]
		[Documentation("Diameter of the lead.")]
		[DefaultValue(0.15)]
		public double Diameter
		{
			// Returns the cached diameter without a server call.
			get
			{
				// The value is the last one loaded, notified, set or undone.
				return _fieldDiameter;
			}
			// The RangeValue attribute is not checked in this setter; the value is sent to the
			// server as given.
			set
			{
				// double.Equals also treats two NaN values as equal, so setting NaN over NaN does
				// nothing.
				if (_fieldDiameter.Equals(value))
					return;

			// Each diameter change runs in its own transaction scope.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{

				// Retry counter local to this setter call.
				int attempt = 0;

				// The lock covers the server call, the rollback record and the field update
				// together.
				lock (LockObject)
				{
					// Once attempts run out, the loop ends without an exception and the field
					// keeps its old value.
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, a liveness check runs instead of the write.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The attempt count goes to the helper by reference.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								continue;
							}


							(GetChannel()).set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							
							// Set rollback buffer for undo support
							RollbackManager.Set(_fieldDiameter, PropertyId.LeadPolygonCircle_Diameter, this);
							// The old diameter was recorded by RollbackManager.Set on the line
							// before, so undo can restore it.
							_fieldDiameter = value;


							// Marks the service alive and leaves the loop.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							// Communication errors are retried through the helper.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							// Socket errors are retried through the helper.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							// Unexpected errors are logged and rethrown.
							Logger.DoLog("LeadPolygonCircle:double Diameter: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

                // Commits the diameter change transaction.
                tran.Commit();
			}

			}

		}


		/// <summary>
		/// The initial tolerance matches the DefaultValue attribute below.
		/// </summary>
		private double _fieldDiameterTol = 0.005;
		/// <summary>
		/// Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.
		/// </summary>
		/// <value>DiameterTol is of type <see cref="double"/></value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[RangeValue(0, 100)]
		[Documentation("Permissible diameter tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[DefaultValue(0.005)]
		public double DiameterTol
		{
			// Returns the cached tolerance.
			get
			{
				// No server call is made on read.
				return _fieldDiameterTol;
			}
			// Like Diameter, the RangeValue attribute is not checked here.
			set
			{
				// An unchanged value returns early with no server traffic.
				if (_fieldDiameterTol.Equals(value))
					return;

			// Each tolerance change runs in its own transaction scope.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{

				// Retry counter for this write.
				int attempt = 0;

				// The lock spans the server call, the rollback record and the field write.
				lock (LockObject)
				{
					// The loop ends after MaxNumberOfRetryAttempts unsuccessful attempts.
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A dead service outside initialization triggers a liveness check
							// first.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The attempt count goes to the helper by reference.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								continue;
							}


							(GetChannel()).set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							
							// Set rollback buffer for undo support
							RollbackManager.Set(_fieldDiameterTol, PropertyId.LeadPolygonCircle_DiameterTol, this);
							// Assigned only after the old value was recorded for undo.
							_fieldDiameterTol = value;


							// Marks the service alive and leaves the loop for the commit.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							// Communication errors are retried.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							// Socket errors are retried.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							// Other errors are logged and rethrown without a commit.
							Logger.DoLog("LeadPolygonCircle:double DiameterTol: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

                // Commits the tolerance change transaction.
                tran.Commit();
			}

			}

		}


		/// <summary>
		/// Starts as default(System.Drawing.Color) until data is loaded.
		/// </summary>
		private System.Drawing.Color _fieldColor = default(System.Drawing.Color);
		/// <summary>
		/// Color of the lead.
		/// </summary>
		/// <value>Color is of type <see cref="System.Drawing.Color"/></value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Color of the lead.")]
		[DefaultValue(null)]
		public System.Drawing.Color Color
		{
			// Returns the cached color.
			get
			{
				// No server call is made on read.
				return _fieldColor;
			}
			// Follows the same write-then-record order as the other setters.
			set
			{
				// Color.Equals compares the full struct, so two colors that look alike can still
				// count as different and lead to a server call.
				if (_fieldColor.Equals(value))
					return;

			// Each color change runs in its own transaction scope.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{

				// Retry counter for this write.
				int attempt = 0;

				// The lock spans the server call, the rollback record and the field write.
				lock (LockObject)
				{
					// The loop ends after MaxNumberOfRetryAttempts unsuccessful attempts.
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A dead service outside initialization triggers a liveness check
							// first.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// The attempt count goes to the helper by reference.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
								continue;
							}


							(GetChannel()).set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							
							// Set rollback buffer for undo support
							RollbackManager.Set(_fieldColor, PropertyId.LeadPolygonCircle_Color, this);
							// Assigned only after the old color was recorded for undo.
							_fieldColor = value;


							// Marks the service alive and leaves the loop.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comEx)
						{
							// Communication errors are retried.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, comEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							// Socket errors are retried.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch (Exception e)
						{
							// Other errors are logged and rethrown.
							Logger.DoLog("LeadPolygonCircle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}

                // Commits the color change transaction.
                tran.Commit();
			}

			}

		}

#endregion Properties
////////////

#region ProcessCreateNotification
		
		// This method is called from ProcesCreateSubObjectNotification in the base class		
		internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
		{
			// This object has no sub-objects of its own in this file, so handling a create
			// notification is left entirely to the custom hook.
			OnCustomProcessCreateNotification( notificationCreate);


		}
#endregion ProcessCreateNotification

////////////
#region Delete

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The hook's result is returned unchanged, so whether a delete was handled is decided
			// entirely there.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

#endregion Delete
////////////

////////////
#region ProcessUpdate

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)	
		{
			// Applies each packet of a server update in turn, so if a property appears twice in
			// one notification, the later packet is applied last.
			foreach (NotificationUpdatePacket info in notificationUpdate.Packets) {
				int version = info.Version;
				// The packet's integer property id is cast to PropertyId to choose the field to
				// update.
				PropertyId propertyId = (PropertyId)info.PropertyId_Int;

					switch (propertyId)
					{
				case PropertyId.LeadPolygonCircle_FeatureIsBright:
						// The three primitive fields go through SetVersionAndUpdate together with
						// the packet version, and NewValue is cast to the field type, so a packet
						// of the wrong type raises an InvalidCastException.
						SetVersionAndUpdate(PropertyId.LeadPolygonCircle_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)info.NewValue);
						break;
				case PropertyId.LeadPolygonCircle_Diameter:
						SetVersionAndUpdate(PropertyId.LeadPolygonCircle_Diameter, version, ref _fieldDiameter, (double)info.NewValue);
						break;
				case PropertyId.LeadPolygonCircle_DiameterTol:
						SetVersionAndUpdate(PropertyId.LeadPolygonCircle_DiameterTol, version, ref _fieldDiameterTol, (double)info.NewValue);
						break;
				case PropertyId.LeadPolygonCircle_Color:
						// Color is read from the packet's ColorValue rather than NewValue and is
						// written directly, without any version handling.
						_fieldColor = info.ColorValue;
						break;
					default:
						// Property ids not listed above are passed to the custom hook.
						OnCustomProcessUpdateNotification(info);
						break;
					}
				}
			}

#endregion ProcessUpdate

//////////////
// Method: InternalFindObject
//////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
				// Obsolete int overload that widens the id and forwards it to the long version.
				return FindObject((long)nOid);
		}

		public override IObject FindObject(long nOid)
		{
			// Stays null if the lookup throws, so the finally block then logs "did not find".
			IObject objectToFind = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The real search is in InternalFindObject; this wrapper only adds logging.
				objectToFind = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The result is logged on every call, whether or not debug logging is enabled.
				if (objectToFind != null)
				{
					Logger.DoLog("LeadPolygonCircle[{2}].FindObject({0}) found object type: {1}", nOid, objectToFind.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			// Returns null when nothing matched.
			return objectToFind;
		}

//////////////
// Method: InternalFindObjectDeep
//////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
				// Widens the id and forwards it to the long overload.
				return FindObjectDeep((long)nOid);
		}

		public override IObject FindObjectDeep(long nOid)
		{
			// Stays null if the deep lookup throws.
			IObject objectToFind = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				// The search itself is in InternalFindObjectDeep.
				objectToFind = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The outcome is logged in finally, so it is logged even when an exception is
				// rethrown.
				if (objectToFind != null)
				{
					Logger.DoLog("LeadPolygonCircle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectToFind.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			// Returns null when nothing matched.
			return objectToFind;
		}

//////////////
// Method: InternalGetChildServerObjects
//////////////
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes first because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// The caller's hierarchy level is passed on; InternalGetChildServerObjects adds
				// one before calling the hook.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs how many entries the dictionary holds afterwards, including any entries it
				// held before the call.
				Logger.DoLog("LeadPolygonCircle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

//////////////
// Method: InternalGetChildSubObjects
//////////////
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Null is rejected before InternalGetChildSubObjects tries to add this object.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// The result is placed in the caller's list, which starts with this object itself.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

//////////////
// Method: InternalFindServerObject
//////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
				// Widens the id and forwards it to the long overload.
				return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			// Stays null if the lookup throws.
			IObject objectToFind = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Delegates to InternalFindServerObject, which never matches this object itself.
				objectToFind = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The outcome is logged in finally on every call.
				if (objectToFind != null)
				{
					Logger.DoLog("LeadPolygonCircle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectToFind.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadPolygonCircle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			// Returns null when nothing matched.
			return objectToFind;
		}

//////////////
// Method: InternalIsReferencedInHierarchy
//////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
				// Widens the id and forwards it to the long overload.
				return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Stays false if the internal check throws.
			bool found = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadPolygonCircle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// The check itself is in InternalIsReferencedInHierarchy.
				found = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LeadPolygonCircle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The result is logged on every call.
				Logger.DoLog("LeadPolygonCircle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID_Long);
			}
			// True when the OID is this object's own or the hook reports a reference.
			return found;
		}

#region Undo
 
		/// <summary>
		/// Undoes the changes for this object.
		/// Called by <see cref="UndoManager"/> during UndoTransaction.
		/// </summary>
		/// <param name="operation"><see cref="UndoOperation"/>.</param>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the undo operation is read.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object originalValue = undoProperty.Value;
 
			// Swaps the cached field with the value stored by RollbackManager; the server is not
			// called.
			switch (propertyId)
			{
				case PropertyId.LeadPolygonCircle_FeatureIsBright:
					// Logs the current and the recorded values before the field is overwritten.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + (originalValue == null ? null : originalValue.ToString()) + "].", "Undo");
					object fieldFeatureIsBright = _fieldFeatureIsBright;
					// The unboxing cast requires the recorded value to be a bool, which is what
					// the FeatureIsBright setter stores.
					_fieldFeatureIsBright = (bool)originalValue;
					originalValue = fieldFeatureIsBright;
					break;
				case PropertyId.LeadPolygonCircle_Diameter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDiameter + "] Orig Value = [" + (originalValue == null ? null : originalValue.ToString()) + "].", "Undo");
					object fieldDiameter = _fieldDiameter;
					// The recorded value must be a boxed double, as the Diameter setter stores it.
					_fieldDiameter = (double)originalValue;
					originalValue = fieldDiameter;
					break;
				case PropertyId.LeadPolygonCircle_DiameterTol:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDiameterTol + "] Orig Value = [" + (originalValue == null ? null : originalValue.ToString()) + "].", "Undo");
					object fieldDiameterTol = _fieldDiameterTol;
					// The recorded value must be a boxed double, as the DiameterTol setter stores
					// it.
					_fieldDiameterTol = (double)originalValue;
					originalValue = fieldDiameterTol;
					break;
				case PropertyId.LeadPolygonCircle_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + (originalValue == null ? null : originalValue.ToString()) + "].", "Undo");
					object fieldColor = _fieldColor;
					// The recorded value must be a boxed Color, so a null value throws here.
					_fieldColor = (System.Drawing.Color)originalValue;
					originalValue = fieldColor;
					break;
				default:
					// Unknown property ids are passed to the custom undo hook.
					originalValue = OnCustomUndo(propertyId, originalValue);
					break;
			}
		}
#endregion Undo

/////////////
// Method: InternalFindObject
/////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
				// Widens the id and forwards it to the long overload.
				return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first and passes any other id to the hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)

		{
			try
			{
				// How to match up incoming Oids with objects

				if (OID_Long == nOid) {
					// A match on the object's own OID ends the search without calling the hook.
					return this;
				} 
				// Any other OID is passed to the hook, which returns the match or null.
				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				// Logs and rethrows errors coming from the hook.
				Logger.DoLog("LeadPolygonCircle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}




/////////////
// Method: InternalFindObjectDeep
/////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
				// Widens the id and forwards it to the long overload.
				return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same as InternalFindObject, but other ids go to the deep hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)

		{
			try
			{
				// How to match up incoming Oids with objects

				if (OID_Long == nOid) {
					// A match on the object's own OID is returned directly.
					return this;
				} 

				// Other ids are resolved by the deep search hook.
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				// Hook errors are logged and rethrown.
				Logger.DoLog("LeadPolygonCircle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}




/////////////
// Method: InternalFindServerObject
/////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
				// Widens the id and forwards it to the long overload.
				return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Does not compare against this object's own id; the result depends only on the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)

		{
			try
			{
				// The hook returns the server object or null.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				// Hook errors are logged and rethrown.
				Logger.DoLog("LeadPolygonCircle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}




/////////////
// Method: InternalGetChildServerObjects
/////////////

		public override void InternalGetChildServerObjects( 
			bool bOnlyIncludeLoaded,
			int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)

		{
			// Advances the hierarchy level one step below the caller's, then hands collection to
			// the hook.
			try
			{
				// The parameter is a copy, so this increment does not change the caller's
				// variable; a call with level 2 passes 3 to the hook.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded,  nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				// Hook errors are logged and rethrown.
				Logger.DoLog("LeadPolygonCircle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}




/////////////
// Method: InternalGetChildSubObjects
/////////////

		public override void InternalGetChildSubObjects(List<IObject> childObjects)

		{
			// Builds a list of sub-objects with this object first.
			try
			{
				// Adds this object before the hook runs, so the object always comes ahead of
				// whatever the hook adds.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				// Errors are logged and rethrown; by then this object may already be in the list.
				Logger.DoLog("LeadPolygonCircle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}




/////////////
// Method: InternalIsReferencedInHierarchy
/////////////
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
				// Widens the id and forwards it to the long overload.
				return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// An OID counts as referenced when it is this object's own, or when the hook reports it.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)

		{
			try
			{
				// How to match up incoming Oids with objects
				if (OID_Long == nOid)
				{
					// A match on the object's own OID ends the check at once.
					return true;
				}

				// Other ids are decided by the hook.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				// Hook errors are logged and rethrown.
				Logger.DoLog("LeadPolygonCircle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}






#region OnDeserialization

		/// <summary>
		/// Runs directly after object has been deserialized.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{

			// Set Session instance to initializing session (null could be returned).
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Update cookie cached object
			if (_session != null && IsResourceObject) {
				// Because the session may be null, the resource object is put back into the static
				// cache only when there is a session; after that, parent links are restored in
				// every case.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Set parent and children
			SetParentsAfterDeserialization();

		}

#endregion OnDeserialization
	}
}

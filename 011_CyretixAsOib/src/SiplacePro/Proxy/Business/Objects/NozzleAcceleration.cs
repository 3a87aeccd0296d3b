/*
 * Client-side proxy for one remote nozzle acceleration record: it caches six double acceleration
 * limits in fields, serves reads from them and sends writes through a service channel. Every
 * remote call runs the same retry loop. If the session marks the service dead and is not
 * initializing, a liveness check is forced. Communication and socket errors go to a shared handler
 * that can advance the attempt counter, and any other exception is logged and rethrown. Setters
 * write to the server, record the old value with the rollback manager, then update the field,
 * which IUndo.Undo swaps back; server notifications update fields through versioned updates.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Spec driven.")]
	public sealed partial class NozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Local cache of the six limits. The initial values equal each property's DefaultValue
		/// attribute (4, 6.4, 6.4, 3103, 13.18, 4). They hold until LoadData copies server values
		/// over them or an update notification replaces them.
		/// </summary>
		private double _fieldReducedXAccel = 4d;
		private double _fieldReducedZAccelUp = 6.4;
		private double _fieldReducedZAccelDown = 6.4;
		private double _fieldReducedDPDAccel = 3103d;
		private double _fieldReducedStarAccel = 13.18;
		private double _fieldReducedYAccel = 4d;

		/// <summary>
		/// Creates a new record on the server with the given initial values, using the session
		/// chosen by the parameterless base constructor. The whole create runs inside a
		/// TransactionScope that is committed after the retry loop ends.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Value is the return value")]
		public NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel):
		base()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			}

			// The scope wraps the retry loop so the create commits as one unit. Commit is reached
			// only if no exception is rethrown; the using block disposes the scope in every case.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// attempts is never incremented in this method. It changes only through the ref
				// parameter of the helper calls, so the loop ends by break on success, by a
				// rethrow, or when a helper pushes the count to MaxNumberOfRetryAttempts.
				int attempts = 0;
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session marks the service dead outside initialization, no call
						// is attempted. The helper checks liveness and may count an attempt, and
						// continue re-tests the loop condition with the updated counter.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						// A fresh data object is built on each pass. Each nullable argument is
						// copied only when it has a value, so a null leaves that property of the
						// data object as it was constructed.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration();
						if (dReducedXAccel.HasValue)
						{
							data.ReducedXAccel = dReducedXAccel.Value;
						}
						if (dReducedZAccelUp.HasValue)
						{
							data.ReducedZAccelUp = dReducedZAccelUp.Value;
						}
						if (dReducedZAccelDown.HasValue)
						{
							data.ReducedZAccelDown = dReducedZAccelDown.Value;
						}
						if (dReducedDPDAccel.HasValue)
						{
							data.ReducedDPDAccel = dReducedDPDAccel.Value;
						}
						if (dReducedStarAccel.HasValue)
						{
							data.ReducedStarAccel = dReducedStarAccel.Value;
						}
						if (dReducedYAccel.HasValue)
						{
						data.ReducedYAccel = dReducedYAccel.Value;
						}

						// The server returns the created record, and LoadData copies its OID and
						// values into this proxy. Only after that succeeds is the service flagged
						// alive and the loop left.
						this.LoadData(GetChannel().CreateWithInitialData(data));
						// IsServiceAlive is set true only after a successful call, which lets
						// later loops skip the forced liveness check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Communication and socket faults are handed to the shared handler with
						// the attempt counter, and the handler decides how the count moves. Any
						// other exception type is logged and rethrown at once, without retry.
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				scope.Commit();
			}
		}

		/// <summary>
		/// Same create-with-initial-values flow as the obsolete overload, but bound to the given
		/// session rather than a default one.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Value is the return value")]
		public NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel, ProxyArch.Session session):
		base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int attempts = 0;
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration();
						if (dReducedXAccel.HasValue)
						{
							data.ReducedXAccel = dReducedXAccel.Value;
						}
						if (dReducedZAccelUp.HasValue)
						{
							data.ReducedZAccelUp = dReducedZAccelUp.Value;
						}
						if (dReducedZAccelDown.HasValue)
						{
							data.ReducedZAccelDown = dReducedZAccelDown.Value;
						}
						if (dReducedDPDAccel.HasValue)
						{
							data.ReducedDPDAccel = dReducedDPDAccel.Value;
						}
						if (dReducedStarAccel.HasValue)
						{
							data.ReducedStarAccel = dReducedStarAccel.Value;
						}
						if (dReducedYAccel.HasValue)
						{
						data.ReducedYAccel = dReducedYAccel.Value;
						}

						this.LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				scope.Commit();
			}
		}

		/// <summary>
		/// After deserialization the proxy is attached to the session reserved for deserialization.
		/// A resource object is then re-registered in that session's static cache under its OID,
		/// and parent links are rebuilt last, once the session is in place.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Registration needs a session, so a null _session skips it. Non-resource objects are
			// never put in the static cache here.
			if (this._session != null && IsResourceObject)
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID, this);
			}

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates an empty record on the server, whose returned values replace the field defaults.
		/// Unlike the overloads with initial values, no TransactionScope wraps this create.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleAcceleration():
		base()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration()");
			}

			int attempts = 0;
			while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// Create takes no values and returns the new server record. LoadData
					// overwrites the field defaults with that record's values.
					this.LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleAcceleration(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Session-bound form of the parameterless create; it logs the same debug text as the
		/// obsolete overload.
		/// </summary>
		public NozzleAcceleration(ProxyArch.Session session):
		base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration()");
			}

			int attempts = 0;
			while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					this.LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleAcceleration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data the server has already sent as part of a parent, so no remote call is made.
		/// The parent is set before LoadData so the load runs with the parent link in place. The
		/// object is then added to the parent's sub-object cache.
		/// </summary>
		internal NozzleAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data, IObject parent, ProxyArch.Session session):
		base(session)
		{
			SetParent(parent, true, true);
			this.LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, except the second SetParent flag is false and the
		/// association id is kept in _aid. OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal NozzleAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data, IObject parent, AssociationId aid, ProxyArch.Session session):
		base(session)
		{
			SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a server create notification instead of a data object. The object
		/// type is set explicitly, and the object is marked loaded without LoadData ever running.
		/// </summary>
		internal NozzleAcceleration(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session):
		base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NozzleAcceleration);
			// A create notification may arrive without an update part. In that case the six fields
			// keep their initial default values.
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an associated object with default field values and no server call, marks it
		/// loaded, and registers it with the parent's cache.
		/// </summary>
		internal NozzleAcceleration(IObject parent, AssociationId aid, ProxyArch.Session session):
		base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.NozzleAcceleration);
			this._aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Type-checked entry point from the base class. Because the as-cast yields null for any
		/// other data type, such data is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration serverObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration;
			if (serverObject != null)
			{
				this.LoadData(serverObject);
			}
		}

		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "data", Justification = "Value be 'value'")]
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data)
		{
			// Holding LockObject serializes this load against other code that locks the same
			// object. IsLoaded is false while loading and set true only at the end, so an
			// exception midway leaves the object flagged unloaded.
			lock (LockObject)
			{
				// A resource object that is already loaded is not reloaded, and the data passed in
				// is discarded. Non-resource objects load on every call.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading NozzleAcceleration with OID: {0}", data.OID);

				IsLoaded = false;
				// A negative OID that has an entry in the session's MapOids is replaced by the
				// mapped value, and the passed data object is changed as well. For example,
				// data.OID -7 with MapOids[-7] = 4512 gives OID 4512. A negative OID without an
				// entry, or any non-negative OID, is used unchanged.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// The OID is set before base.LoadData and before cache registration, so both see
				// the final, possibly remapped value.
				this.SetOid(data.OID);
				base.LoadData(data);

				// The object is registered as newly created under its OID on every load, before
				// its own fields are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// Plain copy of the server values. Unlike the setters, no RollbackManager entry is
				// recorded here.
				this._fieldReducedXAccel = data.ReducedXAccel;
				this._fieldReducedZAccelUp = data.ReducedZAccelUp;
				this._fieldReducedZAccelDown = data.ReducedZAccelDown;
				this._fieldReducedDPDAccel = data.ReducedDPDAccel;
				this._fieldReducedStarAccel = data.ReducedStarAccel;
				this._fieldReducedYAccel = data.ReducedYAccel;

				// Resource objects are also entered in the session's static non-server cache, the
				// same cache OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
			
				// OnLoadDataComplete runs before IsLoaded becomes true, so the hook sees the
				// object still flagged as loading.
				UpdateObjectType(ObjectType.NozzleAcceleration);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the record again and runs it through LoadData. For a resource object that is
		/// already loaded, LoadData returns early and the fetched values are not applied.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration.Reload()");
			}

			int attempts = 0;
			while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// The setters and the suggested-value getters pass the same three ids as here:
					// OID, ParentId and ServerObjectId.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					this.LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleAcceleration.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// A write goes to the server first, then the previous value is recorded with the rollback
		/// manager, then the field is updated. If the server call throws, neither the field nor the
		/// rollback log changes. The setter checks no bound from RangeValue and sends the value as
		/// given.
		/// </summary>
		[RangeValue(0.1, 100)]
		[DefaultValue(4)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedXAccel
		{
			get
			{
				return this._fieldReducedXAccel;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN, unlike ==. Assigning the current
				// value, NaN included, therefore makes no server call, no rollback entry and no
				// transaction.
				if (this._fieldReducedXAccel.Equals(value))
				{
					return;
				}

				// The scope groups the server write and the rollback entry, and it is committed
				// after the loop.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							// Example: the field holds 4 and 2.5 is assigned. The server receives
							// 2.5, RollbackManager.Set records 4 under
							// NozzleAcceleration_ReducedXAccel, and the field becomes 2.5.
							GetChannel().set_ReducedXAccel(OID, ParentId, ServerObjectId, value);
							// The old value must be read before the assignment below. Swapping the
							// two lines would record the new value as the rollback value.
							this.RollbackManager.Set(this._fieldReducedXAccel, PropertyId.NozzleAcceleration_ReducedXAccel, this);
							this._fieldReducedXAccel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedXAccel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same write path as ReducedXAccel: equality short-circuit, then server write, then
		/// rollback entry of the old value, then field update, all inside one TransactionScope.
		/// </summary>
		[RangeValue(0.1, 100)]
		[DefaultValue(6.4)]
		[Documentation("Reduces the acceleration of a nozzle moving in a positive direction along a station's z axis.[m/s^2]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedZAccelUp
		{
			get
			{
				return this._fieldReducedZAccelUp;
			}
			set
			{
				if (this._fieldReducedZAccelUp.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							GetChannel().set_ReducedZAccelUp(OID, ParentId, ServerObjectId, value);
							// As in every setter, the rollback entry is keyed by this property's
							// own PropertyId; IUndo.Undo uses that id to pick the field to
							// restore.
							this.RollbackManager.Set(this._fieldReducedZAccelUp, PropertyId.NozzleAcceleration_ReducedZAccelUp, this);
							this._fieldReducedZAccelUp = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedZAccelUp: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same write path as the other limits. Only the property name, PropertyId and channel
		/// method differ from ReducedZAccelUp.
		/// </summary>
		[RangeValue(0.1, 100)]
		[DefaultValue(6.4)]
		[Documentation("Reduces the acceleration of a nozzle moving in a negative direction along a station's z axis. [m/s^2]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedZAccelDown
		{
			get
			{
				return this._fieldReducedZAccelDown;
			}
			set
			{
				if (this._fieldReducedZAccelDown.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							GetChannel().set_ReducedZAccelDown(OID, ParentId, ServerObjectId, value);
							this.RollbackManager.Set(this._fieldReducedZAccelDown, PropertyId.NozzleAcceleration_ReducedZAccelDown, this);
							this._fieldReducedZAccelDown = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedZAccelDown: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The declared range here is 100 to 10000 instead of 0.1 to 100. As with the others, this
		/// setter does not check it.
		/// </summary>
		[RangeValue(100, 10000)]
		[DefaultValue(3103)]
		[Documentation("The size and weight of a component may require nozzle segment acceleration to be reduced; otherwise, dropped components may result.  This property reduces the turning acceleration of individual nozzles segments on IC or revolver heads. [rad/s^2], DP - the rotation axis for individual segment")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedDPDAccel
		{
			get
			{
				return this._fieldReducedDPDAccel;
			}
			set
			{
				if (this._fieldReducedDPDAccel.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							GetChannel().set_ReducedDPDAccel(OID, ParentId, ServerObjectId, value);
							this.RollbackManager.Set(this._fieldReducedDPDAccel, PropertyId.NozzleAcceleration_ReducedDPDAccel, this);
							this._fieldReducedDPDAccel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedDPDAccel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same write path as the other limits, keyed by NozzleAcceleration_ReducedStarAccel for
		/// rollback and undo.
		/// </summary>
		[RangeValue(0.1, 100)]
		[DefaultValue(13.18)]
		[Documentation("Reduces the turning acceleration of a revolver head. [m/s^2]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedStarAccel
		{
			get
			{
				return this._fieldReducedStarAccel;
			}
			set
			{
				if (this._fieldReducedStarAccel.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							GetChannel().set_ReducedStarAccel(OID, ParentId, ServerObjectId, value);
							this.RollbackManager.Set(this._fieldReducedStarAccel, PropertyId.NozzleAcceleration_ReducedStarAccel, this);
							this._fieldReducedStarAccel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedStarAccel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same write path as ReducedXAccel, with identical range, default and documentation text,
		/// but stored in its own field and PropertyId.
		/// </summary>
		[RangeValue(0.1, 100)]
		[DefaultValue(4)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double ReducedYAccel
		{
			get
			{
				return this._fieldReducedYAccel;
			}
			set
			{
				if (this._fieldReducedYAccel.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attempts = 0;
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								continue;
							}

							GetChannel().set_ReducedYAccel(OID, ParentId, ServerObjectId, value);
							this.RollbackManager.Set(this._fieldReducedYAccel, PropertyId.NozzleAcceleration_ReducedYAccel, this);
							this._fieldReducedYAccel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration:double ReducedYAccel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Read-only string fetched from the server on every get; nothing is cached locally. If the
		/// loop exits without a successful call, the initial null is returned. Only X, Y and DPD
		/// have a suggested counterpart in this class.
		/// </summary>
		[Model(false)]
		public string SuggestedReducedXAccel
		{
			get
			{
				string value = null;
				int attempts = 0;
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						// The result is assigned only on a successful call, so a retry after a
						// communication error cannot leave a partial value.
						value = GetChannel().get_SuggestedReducedXAccel(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:string SuggestedReducedXAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return value;
			}
		}

		/// <summary>
		/// Same fetch-every-time pattern as SuggestedReducedXAccel, returning null if no call
		/// succeeds.
		/// </summary>
		[Model(false)]
		public string SuggestedReducedYAccel
		{
			get
			{
				string value = null;
				int attempts = 0;
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						value = GetChannel().get_SuggestedReducedYAccel(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:string SuggestedReducedYAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return value;
			}
		}

		/// <summary>
		/// Same fetch-every-time pattern, for the DPD suggestion.
		/// </summary>
		[Model(false)]
		public string SuggestedReducedDPDAccel
		{
			get
			{
				string value = null;
				int attempts = 0;
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							continue;
						}

						value = GetChannel().get_SuggestedReducedDPDAccel(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:string SuggestedReducedDPDAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return value;
			}
		}



		/// <summary>
		/// Tells the server that the association held in _aid changed, sending the id as an int.
		/// ServerObjectId goes in the first and third argument positions, with ParentId between
		/// them.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration.OnUpdatedAssociation()");
			}

			int attempts = 0;
			while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						continue;
					}

					// The retry loop here runs without a TransactionScope, unlike the setters.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("NozzleAcceleration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Every remote call obtains the channel afresh from SessionManager, keyed by the contract
		/// name and this object's SessionInstance. The channel therefore follows whatever session
		/// the object currently holds.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleAcceleration GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleAcceleration>("INozzleAcceleration", SessionInstance);
		}

		/// <summary>
		/// IProxy exposes the same channel that the properties and constructors use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Handling of sub-object create notifications is left to the custom hook, which receives
		/// the whole notification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Deletion handling is left entirely to the custom hook, whose bool result is returned
		/// unchanged.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code")]
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each known property id updates its field by reference
			// through SetVersionAndUpdate with the packet's version, and any other id goes to the
			// custom hook. Unlike the setters, no RollbackManager entry is made.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int newVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.NozzleAcceleration_ReducedXAccel:
						// (double)packet.NewValue is an unboxing cast. It throws
						// InvalidCastException unless NewValue holds a boxed double; a boxed int
						// or float would fail.
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedXAccel, newVersion, ref this._fieldReducedXAccel, (double)packet.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedZAccelUp:
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedZAccelUp, newVersion, ref this._fieldReducedZAccelUp, (double)packet.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedZAccelDown:
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedZAccelDown, newVersion, ref this._fieldReducedZAccelDown, (double)packet.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedDPDAccel:
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedDPDAccel, newVersion, ref this._fieldReducedDPDAccel, (double)packet.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedStarAccel:
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedStarAccel, newVersion, ref this._fieldReducedStarAccel, (double)packet.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedYAccel:
						this.SetVersionAndUpdate(PropertyId.NozzleAcceleration_ReducedYAccel, newVersion, ref this._fieldReducedYAccel, (double)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Public wrapper: it logs, delegates to InternalFindObject, and logs the outcome in
		/// finally. Because rv stays null when the search throws, the not-found line is also
		/// written in that case before the rethrow.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject rv = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				rv = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (rv != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, rv.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return rv;
		}

		/// <summary>
		/// Same wrapper pattern around InternalFindObjectDeep, with the same logging in finally.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject rv = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				rv = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (rv != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rv.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return rv;
		}

		/// <summary>
		/// A null dictionary fails before any logging. The finally block reports the dictionary's
		/// total Count, which includes any entries the caller added before the call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Could be public API")] Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("NozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// A null list is rejected. Results are appended to the caller's list rather than returned.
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
				Logger.DoLog("NozzleAcceleration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same wrapper pattern around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject rv = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				rv = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (rv != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rv.GetType().Name, OID);
				}
				else 
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return rv;
		}

		/// <summary>
		/// Same wrapper pattern. If the search throws, finally logs false, the initial value,
		/// before the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool outOfBrick = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				outOfBrick = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("NozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, outOfBrick, OID);
			}
			return outOfBrick;
		}


		/// <summary>
		/// Reverts one property locally; no server call is made. For a known id, the current field
		/// value is logged and the recorded value is cast back to double and stored. For example,
		/// with a field of 2.5 and a recorded 4, the log shows both and the field becomes 4.
		/// Unknown ids go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read; any further entries are ignored, and
			// an empty operation gives no entry to read.
			UndoProperty undoProperty = operation[0];
			PropertyId id = undoProperty.Id;
			object originalValue = undoProperty.Value;
			switch (id)
			{
				case Types.PropertyId.NozzleAcceleration_ReducedXAccel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedXAccel + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedXAccel = this._fieldReducedXAccel;
					// The unboxing cast throws InvalidCastException unless the recorded value is a
					// boxed double.
					this._fieldReducedXAccel = (double)originalValue;
					originalValue = __tmpReducedXAccel;
					break;
				case Types.PropertyId.NozzleAcceleration_ReducedZAccelUp:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedZAccelUp + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedZAccelUp = this._fieldReducedZAccelUp;
					this._fieldReducedZAccelUp = (double)originalValue;
					originalValue = __tmpReducedZAccelUp;
					break;
				case Types.PropertyId.NozzleAcceleration_ReducedZAccelDown:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedZAccelDown + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedZAccelDown = this._fieldReducedZAccelDown;
					this._fieldReducedZAccelDown = (double)originalValue;
					originalValue = __tmpReducedZAccelDown;
					break;
				case Types.PropertyId.NozzleAcceleration_ReducedDPDAccel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedDPDAccel + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedDPDAccel = this._fieldReducedDPDAccel;
					this._fieldReducedDPDAccel = (double)originalValue;
					originalValue = __tmpReducedDPDAccel;
					break;
				case Types.PropertyId.NozzleAcceleration_ReducedStarAccel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedStarAccel + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedStarAccel = this._fieldReducedStarAccel;
					this._fieldReducedStarAccel = (double)originalValue;
					originalValue = __tmpReducedStarAccel;
					break;
				case Types.PropertyId.NozzleAcceleration_ReducedYAccel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReducedYAccel + "] Orig Value = [" + originalValue + "].", "Undo");
					object __tmpReducedYAccel = this._fieldReducedYAccel;
					this._fieldReducedYAccel = (double)originalValue;
					originalValue = __tmpReducedYAccel;
					break;
				default:
					originalValue = OnCustomUndo(id, originalValue);
					break;
			}
		}

		/// <summary>
		/// This object is matched first by its own OID. Otherwise the hook searches further, and a
		/// null from it means not found.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (this.OID == nOid)
				{
					return this;
				}

				IObject rv = null;
				rv = this.OnInternalFindObject(nOid);
				return rv;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same self check as InternalFindObject, with the deep search hook used for everything
		/// else.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject rv = null;
				if (this.OID == nOid)
				{
					return this;
				}

				rv = this.OnInternalFindObjectDeep(nOid);
				return rv;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike the OID searches, there is no self check here; the search goes straight to the
		/// hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject rv = null;
				rv = this.OnInternalFindServerObject(nServerObjectId);
				return rv;
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Could be public API")] Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised by one before descending; for example, a call with 2 passes
				// 3 to the hook. The int is passed by value, so the caller's level stays
				// unchanged.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children. For a caller starting with an empty
				// list, it is the first entry, followed by whatever the hook appends.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// A match on this object's own OID counts as referenced. Otherwise the answer
				// comes from the hook.
				if (this.OID == nOid)
				{
					return true;
				}

				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}

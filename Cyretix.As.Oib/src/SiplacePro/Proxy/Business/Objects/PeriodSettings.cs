/*
 * Client-side proxy for one period-settings object held by a remote service. It keeps local copies
 * of two flags, two integers and a list of int sequence counters, and forwards each change over a
 * channel obtained from SessionManager. State arrives from the server (Create, Reload), from
 * notifications or from deserialization, and these paths end in LoadData or the notification
 * handlers, which write the same fields. Setters call the server first, then record the old value
 * with RollbackManager inside a TransactionScope, and only then update the local field, so
 * IUndo.Undo can later swap it back. The Find and GetChild methods walk a fixed hierarchy of this
 * object, its counter list and custom hooks, and the public versions add logging around the
 * Internal ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using PeriodSettingsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PeriodSettings;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed proxy that is both a node in the object hierarchy (parent, OID, association ID) and
	/// the undo target for its own four scalar properties. Each server call made here, and each
	/// LoadData, runs inside lock (LockObject), so calls on one instance from several threads do
	/// not overlap while a channel call is in flight.
	/// </summary>
	[Serializable]
	public sealed class PeriodSettings : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		private bool _fieldPeriodically;
		private bool _fieldSequentially;
		/// <summary>
		/// Created by LoadData on first load or by the two sub-object constructors, and null until
		/// then, which is why the hierarchy walkers check it before use.
		/// </summary>
		private ListProxy<Int32> _fieldSequenceCounters;
		/// <summary>
		/// Starts at the values the DefaultValue attributes on Period (10000) and NumberOfActions
		/// (1) advertise, and keeps them until LoadData or an update notification replaces them.
		/// </summary>
		private int _fieldPeriod = 10000;
		private int _fieldNumberOfActions = 1;

		#endregion

		#region IDeserialization

		/// <summary>
		/// Runs after binary deserialization. The session has to be set first, because the cache
		/// registration below reads _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);

			if (_session != null && this.IsResourceObject)
			{
				// Only resource objects are registered in the static non-server cache, keyed by
				// their long OID.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, once this instance is bound to its session again.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Uses the default SessionInstance rather than a passed session. It asks the server to
		/// create a new object and loads the returned data under the same retry loop as the session
		/// overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PeriodSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PeriodSettings()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings()");
			}

			int retryAttempt = 0;

			lock (LockObject)
			{
				// The loop ends on success (break), on a rethrown non-communication exception, or
				// once retryAttempt reaches MaxNumberOfRetryAttempts; it is passed by ref so the
				// helpers can change it. While the service is marked dead and no initialization is
				// running, the alive check is forced and the iteration restarts without calling
				// the server.
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						// create OID
						var data = GetChannel().Create();
						// LoadData copies the OID and field values from the returned data, so the
						// new object is only populated after this call succeeds.
						LoadData(data);

						// A successful round trip marks the service alive again, which lets later
						// calls skip the forced alive check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						// Communication and socket failures go to the helper and the loop
						// continues; any other exception is logged and rethrown, which ends the
						// loop.
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PeriodSettings(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same creation path as the parameterless constructor, but bound to the given session
		/// instead of the default one.
		/// </summary>
		public PeriodSettings(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings()");
			}

			int retryAttempt = 0;

			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						// create OID
						var data = GetChannel().Create();
						LoadData(data);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PeriodSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor for final data objects
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="session"></param>
		internal PeriodSettings(PeriodSettingsData data, IObject parent, Session session)
			: base(session)
		{
			// Order is parent, then data (which sets the OID), then the parent's sub-object cache,
			// so registration happens after the OID from the data is in place.
			SetParent(parent);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for final data objects with alternative association ID
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session"></param>
		internal PeriodSettings(PeriodSettingsData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false);
			LoadData(data);

			// _aid is set after LoadData and before cache registration; it is the association ID
			// that OnUpdatedAssociation later sends to the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor/Factory for CreateSubObject callback
		/// </summary>
		/// <param name="notificationCreate"></param>
		/// <param name="parent"></param>
		/// <param name="session"></param>
		internal PeriodSettings(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false);
			this.UpdateObjectType(ObjectType.PeriodSettings);

			// The embedded update notification, if present, is applied before the counter list
			// exists. ProcessUpdateNotification only writes scalar fields or calls the custom
			// hook, so it does not need the list.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
            // No data object is available here, so this constructor builds the list itself and
            // attaches the callbacks that forward each later list edit to the server.
            _fieldSequenceCounters = new ListProxy<Int32>(SessionInstance, this, AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
            _fieldSequenceCounters.ListAdding += OnSequenceCountersAdding;
			_fieldSequenceCounters.ListRemoving += OnSequenceCountersRemoving;
			_fieldSequenceCounters.ListClearing += OnSequenceCountersClearing;
			_fieldSequenceCounters.ListSwapping += OnSequenceCountersSwapping;
			_fieldSequenceCounters.ListMoving += OnSequenceCountersMoving;

			// IsLoaded is set directly, so the object counts as loaded without a LoadData call.
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for final data objects with alternative association ID
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session"></param>
		internal PeriodSettings(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Creates a loaded object with default field values and an empty counter list, with no
			// server call.
			SetParent(parent);
			this.UpdateObjectType(ObjectType.PeriodSettings);

            _fieldSequenceCounters = new ListProxy<Int32>(SessionInstance, this, AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
            _fieldSequenceCounters.ListAdding += OnSequenceCountersAdding;
			_fieldSequenceCounters.ListRemoving += OnSequenceCountersRemoving;
			_fieldSequenceCounters.ListClearing += OnSequenceCountersClearing;
			_fieldSequenceCounters.ListSwapping += OnSequenceCountersSwapping;
			_fieldSequenceCounters.ListMoving += OnSequenceCountersMoving;

			_aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region LoadData

		/// <summary>
		/// Minimal, unthreaded load required for object to inflate.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored and this object stays unchanged.
			var final = data as PeriodSettingsData;
			if (final != null)
			{
				LoadData(final);
			}
		}

		/// <summary>
		/// Copy data over into this inflated session object.
		/// </summary>
		/// <param name="data">Final data object to copy</param>
		internal void LoadData(PeriodSettingsData data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten; for other objects
				// each call replaces the local state.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PeriodSettings with OID: {0}", data.OID_Long);

				// IsLoaded stays false during the copy and becomes true only at the end, so if any
				// step throws it stays false.
				this.IsLoaded = false;
				// A negative OID that has an entry in SessionInstance.MapOids is replaced before
				// use, and the data object itself is changed. For example, -3 mapped to 1200 makes
				// both data.OID_Long and this object's OID 1200. A negative OID without a mapping
				// is kept as is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registered as newly created under the final OID, after base.LoadData and before
				// the fields are copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldPeriodically = data.Periodically;
				_fieldPeriod = data.Period;
				_fieldSequentially = data.Sequentially;
				_fieldNumberOfActions = data.NumberOfActions;

				// First load builds the list. Resource objects get a list with no association ID
				// and no callbacks, so edits to it are not sent to the server; other objects get
				// the callback-wired list.
				if (_fieldSequenceCounters == null)
				{
					if (IsResourceObject)
					{
						_fieldSequenceCounters = new ListProxy<Int32>(SessionInstance, this, false, false);
					}
					else
					{
                        _fieldSequenceCounters = new ListProxy<Int32>(SessionInstance, this, AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
                        _fieldSequenceCounters.ListAdding += OnSequenceCountersAdding;
						_fieldSequenceCounters.ListRemoving += OnSequenceCountersRemoving;
						_fieldSequenceCounters.ListClearing += OnSequenceCountersClearing;
						_fieldSequenceCounters.ListSwapping += OnSequenceCountersSwapping;
						_fieldSequenceCounters.ListMoving += OnSequenceCountersMoving;
					}

					// Each entry pairs a sub-object OID (key) with a counter value, and both are
					// handed to the list. A null collection leaves the new list empty.
					if (data.SequenceCounters_Long != null)
					{
                        foreach (var item in data.SequenceCounters_Long)
						{
                            var sCounterOid = item.Key;
                            _fieldSequenceCounters.AddInternal(item.Value, sCounterOid);
						}
					}
				}
				else
				{
					if (data.SequenceCounters_Long != null)
					{
						// Later loads resync the existing list instead of replacing it, so
						// attached callbacks and outside references to the list stay valid. The
						// dictionary is keyed by position in enumeration order and holds value/OID
						// pairs; for example {7001:5, 7002:12} becomes {0:(5,7001), 1:(12,7002)}.
						var oidDictionary = new Dictionary<Int32, KeyValuePair<Int32, Int64>>(data.SequenceCounters_Long.Count);
						int count = 0;
                        foreach (var item in data.SequenceCounters_Long)
                        {
                            oidDictionary.Add(count, new KeyValuePair<Int32, Int64>(item.Value, item.Key));
                            count += 1;
						}
                        _fieldSequenceCounters.SyncInternalSimple(oidDictionary);
					}
					else
					{
                        // A null collection on a later load empties the existing list.
                        _fieldSequenceCounters.ClearInternal();
					}
				}

				// Resource objects are also added to the static cache; the
				// AddNonServerNewlyCreated call above happens for every object that gets this far.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				this.UpdateObjectType(ObjectType.PeriodSettings);

				// OnLoadDataComplete runs before IsLoaded is restored, so the hook sees the object
				// as still loading.
				OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Reloads this instance from its server equivalent
		/// </summary>
		public override void Reload()
		{
			// Fetches the server state for this OID, parent and server object and passes it
			// through LoadData under the usual retry loop. For a resource object that is already
			// loaded, LoadData returns early, so a reload changes nothing locally.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings.Reload()");
			}

			int retryAttempt = 0;

			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						// Get data from server
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

						LoadData(data);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PeriodSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region SubObject List Collection Callbacks
        /// <summary>
        /// Runs when an int is added to a callback-wired SequenceCounters list. It sends the value
        /// to the server inside a TransactionScope and returns the Int64 the server gives back to
        /// the list proxy. If the channel call throws, Commit is skipped and the scope is disposed
        /// uncommitted. There is no retry loop here, unlike the property setters.
        /// </summary>
        private Int64 OnSequenceCountersAdding(object sender, ListChangeArgs args)
		{
			var returnValue = -1L;
			using (var scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					returnValue = GetChannel().SequenceCountersAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)args.Item);
				}
				scope.Commit();
			}
			return returnValue;
		}

		private Int64 OnSequenceCountersRemoving(object sender, ListChangeArgs args)
		{
			var returnValue = -1L;
			using (var scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The server is sent the index of the first element equal to the item, not the
					// item itself; with [4, 9, 4], removing 4 sends index 0.
					GetChannel().SequenceCountersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.SequenceCounters.IndexOf((Int32)args.Item));
				}
				scope.Commit();
			}
			return returnValue;
		}

		/// <summary>
		/// Clear, swap and move follow the same transaction pattern and always return -1; only the
		/// adding callback passes a server result back.
		/// </summary>
		private Int64 OnSequenceCountersClearing(object sender, ListChangeArgs args)
		{
			var returnValue = -1L;
			using (var scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SequenceCountersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				scope.Commit();
			}
			return returnValue;
		}

		private Int64 OnSequenceCountersSwapping(object sender, ListChangeArgs args)
		{
			var returnValue = -1L;
			using (var scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 from the change arguments are passed to the server
					// unchanged.
					GetChannel().SequenceCountersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				scope.Commit();
			}
			return returnValue;
		}

		private Int64 OnSequenceCountersMoving(object sender, ListChangeArgs args)
		{
			var returnValue = -1L;
			using (var scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().SequenceCountersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				scope.Commit();
			}
			return returnValue;
		}
		#endregion

		#region Properties
		#region Periodically
		/// <summary>
		/// Switches the periodical events on and off
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the periodical events on and off")]
		[Model(model: true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean Periodically
		{
			get
			{
				return _fieldPeriodically;
			}

			set
			{
				// Setting the current value does nothing: no server call, no rollback entry and no
				// transaction.
				if (_fieldPeriodically.Equals(value)) { return; }

				using (var scope = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && 
                                    (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}

								// Order matters: server first, then RollbackManager records the
								// old value, then the field changes. If the server call throws,
								// neither the rollback record nor the local field is touched.
								GetChannel().set_Periodically_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								RollbackManager.Set(_fieldPeriodically, PropertyId.PeriodSettings_Periodically, this);
								_fieldPeriodically = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PeriodSettings:bool Periodically: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		#endregion

		#region Period
		/// <summary>
		/// Defines the count of events within a period.
        /// Value must be not less than 0 and not greater than 9999999.
		/// </summary>
		[RangeValue(0, 9999999)]
		[DefaultValue(10000)]
		[Documentation("Defines the count of events within a period.")]
		[Model(model: true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Int32 Period
		{
			get
			{
				return _fieldPeriod;
			}

			set
			{
                // The setter code does no range check of its own; any int that differs from the
                // current value is sent to the server.
                if (_fieldPeriod.Equals(value)) { return; }

				using (var scope = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && 
                                    (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}

								// Same server-then-rollback-then-field order as Periodically.
								GetChannel().set_Period_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								RollbackManager.Set(_fieldPeriod, PropertyId.PeriodSettings_Period, this);
								_fieldPeriod = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PeriodSettings:int Period: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		#endregion

		#region Sequentially
		/// <summary>
		/// Switches the sequential events on and off.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Switches the sequential events on and off.")]
		[Model(model: true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Boolean Sequentially
		{
			get
			{
				return _fieldSequentially;
			}

			set
			{
				// Equal values return at once, as in the other setters.
				if (_fieldSequentially.Equals(value)) { return; }

				using (var scope = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && 
                                    (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}

								// Server call first, so the local flag changes only after the
								// server accepted it.
								GetChannel().set_Sequentially_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								RollbackManager.Set(_fieldSequentially, PropertyId.PeriodSettings_Sequentially, this);
								_fieldSequentially = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PeriodSettings:bool Sequentially: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		#endregion

		#region SequenceCounters
		/// <summary>
		/// A collection of values, where an event should happen.
		/// </summary>
		[Documentation("A collection of values, where an event should happen.")]
		[TypeConverter(typeof (ExpandableObjectConverter))]
		[Model(model: true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.VectorOfLongCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
      	public ListProxy<Int32> SequenceCounters
		{
			// Read-only property. The list is null until LoadData or a sub-object constructor
			// creates it, and edits go through the list's callbacks rather than through a setter.
			get
			{
                return _fieldSequenceCounters;
			}
		}
		#endregion

		#region NumberOfActions
		/// <summary>
		/// Can be used to configure the count of actions, which should take place when period or sequence value is reached.
        /// Value must be not less than 1 and not greater than 9999999.
		/// </summary>
		[RangeValue(1, 9999999)]
		[DefaultValue(1)]
		[Documentation("Can be used to configure the count of actions, which should take place when period or sequence value is reached.")]
		[Model(model: true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Int32 NumberOfActions
		{
			get
			{
				return _fieldNumberOfActions;
			}

			set
			{
                // As with Period, the 1..9999999 range is not checked by this code before the
                // server call.
                if (_fieldNumberOfActions.Equals(value)) { return; }

				using (var scope = new TransactionScope(SessionInstance))
				{
					int retryAttempt = 0;

					lock (LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && 
                                    (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}

								// Same server-then-rollback-then-field order as the other setters.
								GetChannel().set_NumberOfActions_Long(OID_Long, ParentId_Long, ServerObjectId, value);

								RollbackManager.Set(_fieldNumberOfActions, PropertyId.PeriodSettings_NumberOfActions, this);
								_fieldNumberOfActions = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("PeriodSettings:int NumberOfActions: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}
		#endregion
		#endregion

		#region OnUpdatedAssociation
		/// <summary>
		/// Tells the server this object's association changed, under the same retry loop as the
		/// other server calls. It sends the server object ID, the parent ID, the server object ID
		/// again and _aid cast to int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings.OnUpdatedAssociation()");
			}

			int retryAttempt = 0;

			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}

						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, this.ServerObjectId, (Int32)this._aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PeriodSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region GetChannel
		/// <summary>
		/// A channel is requested from SessionManager on each call rather than stored, keyed by the
		/// contract name and this object's session.
		/// </summary>
		private IPeriodSettings GetChannel()
		{
			return SessionManager.GetChannel<IPeriodSettings>("IPeriodSettings", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return (GetChannel());
		}
		#endregion

		#region ProcessCreateNotification
		/// <summary>
		/// A create notification that carries the counter list's association ID goes to the list
		/// and processing stops there; anything else goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// handle proxy list "m_spSequenceCounters"
			if (notificationCreate.AID_Int == 895)
			{
                _fieldSequenceCounters.ProcessCreateNotification(notificationCreate);
                return;
			}

			// handle anything which may be custom to this Object
			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion

		#region ProcessDeleteSubObjectNotification
		/// <summary>
		/// Returns true if the counter list owned the deleted sub-object; otherwise the custom hook
		/// decides. The list is used without a null check, so this must only run after the list
		/// exists.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
            if (_fieldSequenceCounters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region ProcessUpdateNotification
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
		  		// Each packet is handled on its own, and SetVersionAndUpdate receives the packet's
		  		// version along with the new value. NewValue is unboxed with an exact cast, so a
		  		// Period packet must carry a boxed Int32 and a Periodically packet a boxed bool;
		  		// otherwise the cast throws and the remaining packets are not processed.
		  		switch ((PropertyId)packet.PropertyId_Int)
		  		{
		  			#region Periodically
		  			case PropertyId.PeriodSettings_Periodically:
						this.SetVersionAndUpdate(PropertyId.PeriodSettings_Periodically, version, ref _fieldPeriodically, (System.Boolean)packet.NewValue);
		  				break;
		  			#endregion

		  			#region Period
		  			case PropertyId.PeriodSettings_Period:
						this.SetVersionAndUpdate(PropertyId.PeriodSettings_Period, version, ref _fieldPeriod, (System.Int32)packet.NewValue);
		  				break;
		  			#endregion

		  			#region Sequentially
		  			case PropertyId.PeriodSettings_Sequentially:
						this.SetVersionAndUpdate(PropertyId.PeriodSettings_Sequentially, version, ref _fieldSequentially, (System.Boolean)packet.NewValue);
		  				break;
		  			#endregion

		  			#region NumberOfActions
		  			case PropertyId.PeriodSettings_NumberOfActions:
						this.SetVersionAndUpdate(PropertyId.PeriodSettings_NumberOfActions, version, ref _fieldNumberOfActions, (System.Int32)packet.NewValue);
		  				break;
		  			#endregion

		  			#region Default handler
		  			// Packets for any property not listed above go to the custom hook.
		  			default:
		  				OnCustomProcessUpdateNotification(packet);
		  				break;
		  			#endregion
		  		}
			}
		}
		#endregion

		#region FindObject
		/// <summary>
		/// Int overload that widens the OID to long and delegates.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs the outcome even when
		/// an exception is rethrown, and in that case it reports not found.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("PeriodSettings[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PeriodSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return returnValue;
		}
		#endregion

		#region FindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same logging wrapper, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("PeriodSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PeriodSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return returnValue;
		}
		#endregion

		#region GetChildServerObjects
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The argument check comes before the try, so a null dictionary throws without the
			// error or finally logging.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count is the dictionary's total size, including entries that were
				// present before this call.
				Logger.DoLog("PeriodSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// As above, a null list throws before any logging.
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
				Logger.DoLog("PeriodSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("PeriodSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PeriodSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return returnValue;
		}
		#endregion

		#region IsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// The finally log reports false when an exception is being rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			var returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PeriodSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PeriodSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
			return returnValue;
		}
		#endregion

		#region Undo
		/// <summary>
		/// Reads only the first entry of the operation, so the operation must hold at least one. It
		/// swaps the stored value into the matching field directly, bypassing the setters, so there
		/// is no server call, transaction or rollback entry. For example, if Period is 500 and the
		/// entry holds 10000, Period becomes 10000. Unknown property IDs go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
            var undoProperty = operation[0];
            var propertyId = undoProperty.Id;
            object value = undoProperty.Value;
			switch (propertyId)
			{
				case PropertyId.PeriodSettings_Periodically:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPeriodically + "] Orig Value = [" + value + "].", "Undo");
					var  _tempPeriodically = _fieldPeriodically;
					_fieldPeriodically = (System.Boolean)value;
					value = _tempPeriodically;
					break;
				case PropertyId.PeriodSettings_Period:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPeriod + "] Orig Value = [" + value + "].", "Undo");
					var  _tempPeriod = _fieldPeriod;
					_fieldPeriod = (System.Int32)value;
					value = _tempPeriod;
					break;
				case PropertyId.PeriodSettings_Sequentially:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSequentially + "] Orig Value = [" + value + "].", "Undo");
					var  _tempSequentially = _fieldSequentially;
					_fieldSequentially = (System.Boolean)value;
					value = _tempSequentially;
					break;
				case PropertyId.PeriodSettings_NumberOfActions:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldNumberOfActions + "] Orig Value = [" + value + "].", "Undo");
					var  _tempNumberOfActions = _fieldNumberOfActions;
					_fieldNumberOfActions = (System.Int32)value;
					value = _tempNumberOfActions;
					break;
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
		}
		#endregion

        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Search order is this object, the list's own OID, anything inside the list, then the
		/// custom hook. The first hit wins, and null means not found.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Process Parent
				if (this.OID_Long == nOid) {
					return this;
				}
				// initial variables
				IObject subNode = null;
				#region m_spSequenceCounters - ListProxy<Int32>
				if (_fieldSequenceCounters != null)
				{
                    if (_fieldSequenceCounters.OID_Long == nOid) {
                        return _fieldSequenceCounters;
                    }
                    subNode = ((InternalIObject)_fieldSequenceCounters).InternalFindObject(nOid);
                    if (subNode != null) {
                        return subNode;
                    }
                }
                #endregion
				// process custom objects
				subNode = OnInternalFindObject(nOid);
				return subNode;
			}
			catch (Exception ex)
			{
				// The exception is logged here and logged again by the public wrapper before it
				// reaches the caller.
				Logger.DoLog("PeriodSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but it recurses into the list with the deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// Process Parent
				if (this.OID_Long == nOid) {
					return this;
				}
				// initial variables
				IObject subNode = null;
				#region m_spSequenceCounters - ListProxy<Int32>
				if (_fieldSequenceCounters != null)
				{
                    if (_fieldSequenceCounters.OID_Long == nOid) {
                        return _fieldSequenceCounters;
                    }
                    subNode = ((InternalIObject)_fieldSequenceCounters).InternalFindObjectDeep(nOid);
                    if (subNode != null) {
                        return subNode;
                    }
                }
                #endregion
				// process custom objects
				subNode = OnInternalFindObjectDeep(nOid);
				return subNode;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the other finders, this does not compare this object's own ID; only the list and
		/// the custom hook are searched.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// initial variables
				IObject subNode = null;
				#region m_spSequenceCounters - ListProxy<Int32>
				if (_fieldSequenceCounters != null)
				{
					subNode = ((InternalIObject)_fieldSequenceCounters).InternalFindServerObject(nServerObjectId);
					if (subNode != null) {return subNode;}
				}
				#endregion
				// process custom objects
				subNode = OnInternalFindServerObject(nServerObjectId);
				return subNode;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before descending, so a caller passing 2 makes the list
				// and the hook receive 3. The increment is local, because the int is passed by
				// value.
				nHierarchyLevel++;
				#region m_spSequenceCounters - ListProxy<Int32>
				// A resource list is skipped, so its entries never appear among the child server
				// objects.
				if (_fieldSequenceCounters != null && !_fieldSequenceCounters.IsResourceObject)
				{
					((InternalIObject)_fieldSequenceCounters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
				#endregion
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, then the list's sub-objects unless the list is a
				// resource or named object, then whatever the custom hook adds.
				childObjects.Add(this);
				#region m_spSequenceCounters - ListProxy<Int32>
				if (_fieldSequenceCounters != null && !_fieldSequenceCounters.IsResourceObject && !_fieldSequenceCounters.IsNamedObject)
				{
					((InternalIObject)_fieldSequenceCounters).InternalGetChildSubObjects(childObjects);
                }
				#endregion
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Same walk as InternalFindObject, but it only answers whether the OID occurs; when
		/// nothing matches, the custom hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Process Parent
				if (this.OID_Long == nOid) {
					return true;
				}
				#region m_spSequenceCounters - ListProxy<Int32>
				if (_fieldSequenceCounters != null)
				{
                    if (_fieldSequenceCounters.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)_fieldSequenceCounters).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                #endregion
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PeriodSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}

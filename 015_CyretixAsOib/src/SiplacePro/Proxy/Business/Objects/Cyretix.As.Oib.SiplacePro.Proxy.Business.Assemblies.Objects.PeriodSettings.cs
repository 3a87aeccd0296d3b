/*
 * Mirrors a settings object that lives on a remote service: four scalar values and a list of
 * integer sequence counters, read from local fields and written through a service channel. Objects
 * come into being in one of three ways: the server creates them, server data is handed in, or a
 * notification arrives. Server data is copied into the fields by LoadData. Each setter sends its
 * new value to the server inside a transaction and a retry loop, then records the old value with
 * RollbackManager so that IUndo.Undo can swap it back. Changes to the list raise events that are
 * forwarded to matching server calls. Incoming notifications update fields by version, and the
 * find and enumerate methods search this object and its list before falling back to hook methods.
 * All of this is serialized on LockObject, and the session's retry limit and liveness flag are
 * shared.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using contracts = Cyretix.As.Oib.SiplacePro.Contracts;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	#region PeriodSettings

	/// <summary>
	/// Serializable, so after binary deserialization it must be reattached to a session, which
	/// IDeserializationCallback.OnDeserialization does below. It is not a server object itself
	/// (NonServerObjectBase); calls are routed through the owning server object's id together with
	/// its own OID and parent id.
	/// </summary>
	[Serializable]
	public sealed class PeriodSettings : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo {

		/// <summary>
		/// Local copy of the Periodically value; written by the setter, LoadData, update
		/// notifications and Undo.
		/// </summary>
		private bool _fieldPeriodically = false;

		/// <summary>
		/// Starts at 10000, matching the DefaultValue attribute on Period, until LoadData or a
		/// notification overwrites it.
		/// </summary>
		private int _fieldPeriod = 10000;

		/// <summary>
		/// Local copy of the Sequentially value, kept in step the same way as the other scalar
		/// fields.
		/// </summary>
		private bool _fieldSequentially = false;

		/// <summary>
		/// Stays null until a constructor or LoadData builds it; every search and enumerate method
		/// below checks for null before using it.
		/// </summary>
		private ProxyArch.Collections.ListProxy<int> _fieldSequenceCounters;

		/// <summary>
		/// Starts at 1, matching the DefaultValue and the lower bound of the RangeValue attribute
		/// on NumberOfActions.
		/// </summary>
		private int _fieldNumberOfActions = 1;

		/// <summary>
		/// Runs once the whole object graph has been deserialized, so by then the fields are filled
		/// but the object has no live session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) {
			// Binds to whatever session the framework marks as initializing for deserialization;
			// if there is none, _session stays null and the cache step is skipped.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject) {
				// Only resource objects go into the session's static cache, keyed by OID, which
				// matches what LoadData does for them.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session is set.
			SetParentsAfterDeserialization();
		}

		#region Constructors

		/// <summary>
		/// Asks the server to create a new object and loads the returned data, using the default
		/// SessionInstance instead of an explicit session. The whole retry loop runs under
		/// LockObject.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PeriodSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PeriodSettings() {
			using (new Log4NetRuntimeContextScope("PeriodSettings()")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting PeriodSettings()");
				}

				// Attempt counter, passed by reference to the helper methods, which decide when
				// the loop stops.
				int retry = 0;
				lock (LockObject) {
					// If the limit is reached without a successful call, the loop ends and the
					// constructor returns with nothing loaded; this method itself does not throw
					// at that point.
					while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
						try
						{
							// If the service is known to be down and the session is not
							// initializing, the helper checks liveness instead of making the call;
							// while initializing, the call is tried regardless of the liveness
							// flag.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							}
							else {
								// Create() returns the data of the new server object; LoadData
								// copies it in, and only after it succeeds is the service marked
								// alive.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException e)
						{
							// Communication and socket failures are handed to the helper with the
							// counter, so they can lead to another pass of the loop.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("PeriodSettings(): Got exception!", Logger.LogLevel.Error, e);
							// Any other exception is logged and rethrown at once, with no retry.
							throw;
						}

					}
				}
			}
		}


		/// <summary>
		/// Same server-side creation and retry loop as the parameterless constructor, but on the
		/// given session, so it works when several sessions exist side by side.
		/// </summary>
		public PeriodSettings(ProxyArch.Objects.Session session)
			: base(session) {
			using (new Log4NetRuntimeContextScope("PeriodSettings(ProxyArch.Session session)")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting PeriodSettings()");
				}

				int retry = 0;
				lock (LockObject) {
					while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
						try
						{
							// Same liveness gate as above: the channel is called only when the
							// service is alive or the session is initializing.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							}
							else {
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("PeriodSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

					}
				}
			}
		}

		// Create object which has been created on server side
		internal PeriodSettings(contracts.Data.Business.Objects.PeriodSettings data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session) {
			// Wraps data the server already produced: the parent is set first, then the data is
			// loaded, then the object is registered in the parent's sub-object cache, so the cache
			// never holds an unloaded instance.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		// Create object which has been created on server side
		internal PeriodSettings(contracts.Data.Business.Objects.PeriodSettings data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session) {
			// Differs from the previous constructor in its SetParent flags and in storing an
			// association id, which OnUpdatedAssociation later sends to the server.
			SetParent(parent, false, true);
			LoadData(data);
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		// Create object which has been created through notification
		internal PeriodSettings(ProxyArch.Interfaces.IObject parent, contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate) {
			// Builds the object from a creation notification without calling the server.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.PeriodSettings);
			if (notificationCreate.NotificationUpdate != null)
			{
				// Any property updates carried inside the creation notification are applied before
				// the list exists; those packets only touch scalar fields or go to the custom
				// hook.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The list is built with the association id and all five change handlers, so later
			// edits made by the caller are forwarded to the server.
			_fieldSequenceCounters = new ProxyArch.Collections.ListProxy<int>(SessionInstance, this, Types.AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
			_fieldSequenceCounters.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersAdding);
			_fieldSequenceCounters.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersRemoving);
			_fieldSequenceCounters.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersClearing);
			_fieldSequenceCounters.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersSwapping);
			_fieldSequenceCounters.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersMoving);
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		// Provisory object
		internal PeriodSettings(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session) {
			// Provisory object: built locally with default field values and an empty, fully wired
			// list, marked loaded, and never sent to the server from here.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.PeriodSettings);
			_fieldSequenceCounters = new ProxyArch.Collections.ListProxy<int>(SessionInstance, this, Types.AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
			_fieldSequenceCounters.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersAdding);
			_fieldSequenceCounters.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersRemoving);
			_fieldSequenceCounters.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersClearing);
			_fieldSequenceCounters.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersSwapping);
			_fieldSequenceCounters.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersMoving);
			// The association id is kept so that OnUpdatedAssociation can report it.
			this._aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion Constructors

		// Loads data from a base object
		internal override void LoadDataFromBase(contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// Data of any other contract type fails the cast and is ignored without an error.
			var objectBase = data as contracts.Data.Business.Objects.PeriodSettings;
			if (objectBase != null)
			{
				LoadData(objectBase);
			}
		}

		// Loads server object properties, child objects, collections, associations and named objects
		internal void LoadData(contracts.Data.Business.Objects.PeriodSettings data) {
			// The whole load runs under LockObject, so a setter or handler on another thread
			// cannot see half-loaded fields.
			lock (LockObject) {
				// A resource object that is already loaded is never refreshed; this also turns
				// Reload into a no-op for such objects.
				if (IsLoaded && IsResourceObject) { //If object is already loaded and is a resource object do not load data again!
					return;
				}
				Logger.DoLog(string.Format("Loading {0} with OID: {1}", "PeriodSettings", data.OID_Long));
				// IsLoaded stays false for the whole load and becomes true only at the end; if an
				// exception escapes, it remains false.
				this.IsLoaded = false;
				// A negative OID that the session has mapped is replaced with the mapped value.
				// For example, with MapOids holding -3 → 1200, the incoming data's OID becomes
				// 1200 before SetOid. The caller's data object is changed as well.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before base.LoadData and before the cache registration
				// below, both of which rely on OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registered as newly created under the OID that may just have been remapped.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// Load properties
				_fieldPeriodically = data.Periodically;
				_fieldPeriod = data.Period;
				_fieldSequentially = data.Sequentially;
				_fieldNumberOfActions = data.NumberOfActions;
				// The first load builds the list; later loads keep the same list instance and only
				// sync its contents, so references callers hold stay valid.
				if (_fieldSequenceCounters == null)
				{
					// A resource object's list gets no association id and no handlers, so edits to
					// it are not forwarded to the server by this class.
					if (IsResourceObject)
					{
						_fieldSequenceCounters = new ProxyArch.Collections.ListProxy<int>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldSequenceCounters = new ProxyArch.Collections.ListProxy<int>(SessionInstance, this, Types.AssociationId.PeriodSettings_m_spSequenceCounters, false, false);
						_fieldSequenceCounters.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersAdding);
						_fieldSequenceCounters.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersRemoving);
						_fieldSequenceCounters.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersClearing);
						_fieldSequenceCounters.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersSwapping);
						_fieldSequenceCounters.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnSequenceCountersMoving);
					}
					// Each entry maps an element OID (key) to a counter value; AddInternal adds it
					// without raising ListAdding, so nothing is sent back to the server.
					if (data.SequenceCounters_Long != null)
					{
						foreach (KeyValuePair<long, int> element in data.SequenceCounters_Long) {
							long nElemOid = element.Key;
							_fieldSequenceCounters.AddInternal(element.Value, nElemOid);
						}
					}
				}
				else
				{
					// Reload path: the existing list is brought in line with the server's contents
					// instead of being replaced.
					if (data.SequenceCounters_Long != null)
					{
						// Builds position → (value, OID) in the enumeration order of the source.
						// For example, {101:5, 102:9} becomes {0:(5,101), 1:(9,102)}.
						var dictDataStructure = new Dictionary<int, KeyValuePair<int, long>>(data.SequenceCounters_Long.Count);
						int nIndex = 0;
						foreach (KeyValuePair<long, int> element in data.SequenceCounters_Long) {
							dictDataStructure.Add(nIndex, new KeyValuePair<int, long>(element.Value, element.Key));
							nIndex++;
						}
						_fieldSequenceCounters.SyncInternalSimple(dictDataStructure);
					}
					else
					{
						// Null counters from the server empty the list; an empty but non-null
						// collection goes through the sync path with an empty dictionary.
						_fieldSequenceCounters.ClearInternal();
					}
				}
				// Resource objects are also registered in the static cache, the same cache
				// OnDeserialization fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(Types.ObjectType.PeriodSettings);
				// The completion hook runs before IsLoaded is set to true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches this object's current state from the server by its own OID, parent id and server
		/// object id, then feeds it through LoadData, using the same retry loop as the
		/// constructors.
		/// </summary>
		public override void Reload() {
			using (new Log4NetRuntimeContextScope("Reload")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting PeriodSettings.Reload()");
				}

				int retry = 0;
				lock (LockObject) {
					while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							}
							else {
								// For a loaded resource object, LoadData returns at once, so the
								// fetched data is discarded.
								contracts.Data.Business.Objects.PeriodSettings data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("PeriodSettings.Reload(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

					}
				}
			}
		}

		/// <summary>
		/// Called by the list when an item is added. It sends the value to the server and returns
		/// the OID the server assigns, which the list can use for the new element.
		/// </summary>
		private long OnSequenceCountersAdding(object sender, ProxyArch.Collections.ListChangeArgs args) {
			using (new Log4NetRuntimeContextScope("OnSequenceCountersAdding")) {
				long nProvOID = -1;
				using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
					lock (LockObject) {
						// The item is unboxed with an int cast, so any value that is not a boxed
						// int throws InvalidCastException here.
						nProvOID = GetChannel().SequenceCountersAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Item);
					}
					tc.Commit();
				}
				return nProvOID;
			}
		}


		/// <summary>
		/// Removal is sent to the server by position, not by value; the return value stays -1.
		/// </summary>
		private long OnSequenceCountersRemoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
			using (new Log4NetRuntimeContextScope("OnSequenceCountersRemoving")) {
				long nProvOID = -1;
				using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
					lock (LockObject) {
						// IndexOf gives the first position of the value in the list as it stands
						// while this handler runs, so with duplicates the first match is sent. For
						// example, removing 5 from [5, 7, 5] sends index 0.
						GetChannel().SequenceCountersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.SequenceCounters.IndexOf(((int)args.Item)));
					}
					tc.Commit();
				}
				return nProvOID;
			}
		}

		/// <summary>
		/// Sends a clear for the whole list; the return value stays -1.
		/// </summary>
		private long OnSequenceCountersClearing(object sender, ProxyArch.Collections.ListChangeArgs args) {
			using (new Log4NetRuntimeContextScope("OnSequenceCountersClearing")) {
				long nProvOID = -1;
				using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
					lock (LockObject) {
						GetChannel().SequenceCountersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					tc.Commit();
				}
				return nProvOID;
			}
		}

		/// <summary>
		/// Value1 and Value2 from the event arguments are passed on unchanged as the two positions
		/// to swap.
		/// </summary>
		private long OnSequenceCountersSwapping(object sender, ProxyArch.Collections.ListChangeArgs args) {
			using (new Log4NetRuntimeContextScope("OnSequenceCountersSwapping")) {
				long nProvOID = -1;
				using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
					lock (LockObject) {
						GetChannel().SequenceCountersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					tc.Commit();
				}
				return nProvOID;
			}
		}

		/// <summary>
		/// Value1 and Value2 are passed on unchanged as the move arguments; like the other non-add
		/// handlers, this returns -1.
		/// </summary>
		private long OnSequenceCountersMoving(object sender, ProxyArch.Collections.ListChangeArgs args) {
			using (new Log4NetRuntimeContextScope("OnSequenceCountersMoving")) {
				long nProvOID = -1;
				using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
					lock (LockObject) {
						GetChannel().SequenceCountersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					tc.Commit();
				}
				return nProvOID;
			}
		}

		#region Properties

		/// Switches the periodical events on and off

		[Documentation("Switches the periodical events on and off")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean Periodically
		{

			get {
				return _fieldPeriodically;
			}

			set {
				using (new Log4NetRuntimeContextScope("set_bool Periodically")) {
					// Setting the current value returns before any transaction or server call, so
					// there is no round trip and no rollback entry.
					if (_fieldPeriodically.Equals(value)) {
						return;
					}
					// The transaction wraps the server call and the rollback record, and Commit
					// runs after the retry loop ends.
					using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
						int retry = 0;
						lock (LockObject) {
							while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else {
										// The server is updated first; the local field changes
										// only if this call returns without an exception.
										GetChannel().set_Periodically_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										// The old value is recorded before the field is
										// overwritten, so that Undo can restore it; reversing
										// these two lines would record the new value instead.
										RollbackManager.Set(_fieldPeriodically, Types.PropertyId.PeriodSettings_Periodically, this);
										_fieldPeriodically = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("PeriodSettings:bool Periodically: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}

							}
						}
						// Reached after a successful break or after the retry limit runs out.
						tc.Commit();
						return;

					}
				}
			}
		}

		/// Defines the count of events within a period.

		[Documentation("Defines the count of events within a period.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(10000)]
		[RangeValue(0, 9999999)]
		public Int32 Period
		{

			get {
				return _fieldPeriod;
			}

			set {
				using (new Log4NetRuntimeContextScope("set_int Period")) {
					// Same pattern as Periodically: no-op on an equal value, otherwise a server
					// call, then the rollback record, then the local write.
					if (_fieldPeriod.Equals(value)) {
						return;
					}
					using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
						int retry = 0;
						lock (LockObject) {
							while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else {
										// The value goes to the server as given; this setter
										// checks no range.
										GetChannel().set_Period_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldPeriod, Types.PropertyId.PeriodSettings_Period, this);
										_fieldPeriod = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("PeriodSettings:int Period: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}

							}
						}
						tc.Commit();
						return;

					}
				}
			}
		}

		/// Switches the sequential events on and off.

		[Documentation("Switches the sequential events on and off.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
		public Boolean Sequentially
		{

			get {
				return _fieldSequentially;
			}

			set {
				using (new Log4NetRuntimeContextScope("set_bool Sequentially")) {
					// No-op when unchanged; otherwise the same transaction, retry, rollback and
					// assign sequence as the other setters.
					if (_fieldSequentially.Equals(value)) {
						return;
					}
					using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
						int retry = 0;
						lock (LockObject) {
							while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else {
										GetChannel().set_Sequentially_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSequentially, Types.PropertyId.PeriodSettings_Sequentially, this);
										_fieldSequentially = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("PeriodSettings:bool Sequentially: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}

							}
						}
						tc.Commit();
						return;

					}
				}
			}
		}

		/// A collection of values, where an event should happen.

		[Documentation("A collection of values, where an event should happen.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Types.PropertyId.VectorOfLongCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<int> SequenceCounters { get { return _fieldSequenceCounters; } }

		/// Can be used to configure the count of actions, which should take place when period or sequence value is reached.

		[Documentation("Can be used to configure the count of actions, which should take place when period or sequence value is reached.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(1)]
		[RangeValue(1, 9999999)]
		public Int32 NumberOfActions
		{

			get {
				return _fieldNumberOfActions;
			}

			set {
				using (new Log4NetRuntimeContextScope("set_int NumberOfActions")) {
					// Same setter pattern; the RangeValue attribute of 1 to 9999999 is metadata
					// and is not checked in this method.
					if (_fieldNumberOfActions.Equals(value)) {
						return;
					}
					using (var tc = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
						int retry = 0;
						lock (LockObject) {
							while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
									}
									else {
										GetChannel().set_NumberOfActions_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldNumberOfActions, Types.PropertyId.PeriodSettings_NumberOfActions, this);
										_fieldNumberOfActions = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("PeriodSettings:int NumberOfActions: Got exception!", Logger.LogLevel.Error, e);
									throw;
								}

							}
						}
						tc.Commit();
						return;

					}
				}
			}
		}
		#endregion Properties




		#region Internal Functions

		/// <summary>
		/// Tells the server that this object's association changed, sending the stored association
		/// id as an int, inside the usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
				if (Logger.IsDebugEnabled) {
					Logger.DoLog("Starting PeriodSettings.OnUpdatedAssociation()");
				}

				int retry = 0;
				lock (LockObject) {
					while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							}
							else {
								GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("PeriodSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}

					}
				}
			}
		}

		/// <summary>
		/// Looks up the channel for the "IPeriodSettings" contract on this object's session at each
		/// call; nothing is cached in this class.
		/// </summary>
		private contracts.Service.Business.Objects.IPeriodSettings GetChannel() {
			return ProxyArch.Objects.SessionManager.GetChannel<contracts.Service.Business.Objects.IPeriodSettings>("IPeriodSettings", SessionInstance);
		}

		/// <summary>
		/// Exposes the service channel through IProxy.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}

		internal override void ProcessCreateNotification(contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// Notifications with association id 895 are passed to the sequence counter list; any
			// other id goes to the custom hook.
			if (notificationCreate.AID_Int == 895)
			{
				_fieldSequenceCounters.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		/// <summary>
		/// The list handles the delete first; it returns true once handled, otherwise the custom
		/// hook decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			if (_fieldSequenceCounters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are applied in order; each known property is updated through SetVersionAndUpdate
		/// with the packet's version, and unknown property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			foreach (var current in notificationUpdate.Packets) {
				int nVersion = current.Version;
				switch ((Types.PropertyId)current.PropertyId_Int)
				{
				case Types.PropertyId.PeriodSettings_Periodically:
					// NewValue is unboxed with an exact-type cast, so a packet carrying a value of
					// another boxed type throws InvalidCastException.
					this.SetVersionAndUpdate<Boolean>(Types.PropertyId.PeriodSettings_Periodically, nVersion, ref _fieldPeriodically, (Boolean)current.NewValue);
					break;
				case Types.PropertyId.PeriodSettings_Period:
					this.SetVersionAndUpdate<Int32>(Types.PropertyId.PeriodSettings_Period, nVersion, ref _fieldPeriod, (Int32)current.NewValue);
					break;
				case Types.PropertyId.PeriodSettings_Sequentially:
					this.SetVersionAndUpdate<Boolean>(Types.PropertyId.PeriodSettings_Sequentially, nVersion, ref _fieldSequentially, (Boolean)current.NewValue);
					break;
				case Types.PropertyId.PeriodSettings_NumberOfActions:
					this.SetVersionAndUpdate<Int32>(Types.PropertyId.PeriodSettings_NumberOfActions, nVersion, ref _fieldNumberOfActions, (Int32)current.NewValue);
					break;
				// The sequence counter list has no case here; any packet not about the four scalar
				// properties is handled by OnCustomProcessUpdateNotification.
				default:
					OnCustomProcessUpdateNotification(current);
					break;
				}
			}
		}

		/// <summary>
		/// Older int-OID overload; the int widens to long without loss and goes to the long
		/// version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logs around InternalFindObject. On an exception, oRetObj is still null, so the finally
		/// block logs "did not find" before the exception is rethrown.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid) {
			ProxyArch.Interfaces.IObject oRetObj = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog(string.Format("Starting {0}[{2}]:FindObject({1})", "PeriodSettings", nOid, OID_Long));
			}

			try
			{
				oRetObj = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (oRetObj != null)
				{
					Logger.DoLog(string.Format("{0}[{3}].FindObject({1}) found object type: {2}", "PeriodSettings", nOid, oRetObj.GetType().Name, OID_Long));
				}
				else
				{
					Logger.DoLog(string.Format("{0}[{2}].FindObject({1}) did not find Object", "PeriodSettings", nOid, OID_Long));
				}
			}

			return oRetObj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Deep variant with the same logging and rethrow pattern, delegating to
		/// InternalFindObjectDeep.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid) {
			using (new Log4NetRuntimeContextScope("FindObjectDeep")) {
				ProxyArch.Interfaces.IObject oRetObj = null;
				if (Logger.IsDebugEnabled) {
					Logger.DoLog(string.Format("Starting {0}[{2}]:FindObjectDeep({1})", "PeriodSettings", nOid, OID_Long));
				}

				try
				{
					oRetObj = InternalFindObjectDeep(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("PeriodSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (oRetObj != null)
					{
						Logger.DoLog(string.Format("{0}[{3}].FindObjectDeep({1}) found object type: {2}", "PeriodSettings", nOid, oRetObj.GetType().Name, OID_Long));
					}
					else
					{
						Logger.DoLog(string.Format("{0}[{2}].FindObjectDeep({1}) did not find Object", "PeriodSettings", nOid, OID_Long));
					}
				}

				return oRetObj;
			}
		}

		/// <summary>
		/// Collects the server objects below this one into the given dictionary, which must not be
		/// null.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			using (new Log4NetRuntimeContextScope("GetChildServerObjects")) {
				// The null check comes before the try, so the finally block that reads Count never
				// sees a null dictionary.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled) {
					Logger.DoLog(string.Format("Starting {0}[{3}]:GetChildServerObjects({1},{2})", "PeriodSettings", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long));
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Logger.DoLog("PeriodSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog(string.Format("{0}[{3}]:GetChildServerObjects({1},{2}) returning {4} objects.", "PeriodSettings", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count));
				}
			}
		}

		/// <summary>
		/// Fills childObjects with this object and its sub-objects, in the order
		/// InternalGetChildSubObjects adds them.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
			if (childObjects == null) {
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logs around InternalFindServerObject, which does not compare against this object's own
		/// id.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId) {
			ProxyArch.Interfaces.IObject oRetObj = null;
			if (Logger.IsDebugEnabled) {
				Logger.DoLog(string.Format("Starting {0}[{2}]:FindServerObject({1})", "PeriodSettings", nServerObjectId, OID_Long));
			}

			try
			{
				oRetObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (oRetObj != null)
				{
					Logger.DoLog(string.Format("{0}[{3}].FindServerObject({1}) found object type: {2}", "PeriodSettings", nServerObjectId, oRetObj.GetType().Name, OID_Long));
				}
				else
				{
					Logger.DoLog(string.Format("{0}[{2}].FindServerObject({1}) did not find Object", "PeriodSettings", nServerObjectId, OID_Long));
				}
			}

			return oRetObj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns whether the OID is this object, its list or anything below them; the result is
		/// logged in finally even when false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid) {
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
				bool bRetVal = false;
				if (Logger.IsDebugEnabled) {
					Logger.DoLog(string.Format("Starting {0}[{2}]:IsReferencedInHierarchy({1})", "PeriodSettings", nOid, OID_Long));
				}

				try
				{
					bRetVal = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("PeriodSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog(string.Format("{0}[{2}].IsReferencedInHierarchy({1}) returning: {3}", "PeriodSettings", nOid, OID_Long, bRetVal));
				}

				return bRetVal;
			}
		}

		/// <summary>
		/// Only the first property of the operation is read; its stored value is written straight
		/// into the matching field without a server call or a transaction.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation) {
			// Indexing element 0 requires the operation to contain at least one property.
			ProxyArch.Rollback.UndoProperty prop = operation[0];
			Types.PropertyId enName = prop.Id;
			object oValue = prop.Value;

			switch (enName)
			{
				case Types.PropertyId.PeriodSettings_Periodically:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enName.ToString() + "] Value ] [" + _fieldPeriodically.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
				var oDummyPeriodically = _fieldPeriodically;
				// The stored value is unboxed to the field's type; it is the old value that
				// RollbackManager.Set recorded in the setter.
				_fieldPeriodically = (bool)oValue;
				oValue = oDummyPeriodically;
				break;
				case Types.PropertyId.PeriodSettings_Period:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enName.ToString() + "] Value ] [" + _fieldPeriod.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
				var oDummyPeriod = _fieldPeriod;
				_fieldPeriod = (int)oValue;
				oValue = oDummyPeriod;
				break;
				case Types.PropertyId.PeriodSettings_Sequentially:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enName.ToString() + "] Value ] [" + _fieldSequentially.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
				var oDummySequentially = _fieldSequentially;
				_fieldSequentially = (bool)oValue;
				oValue = oDummySequentially;
				break;
				case Types.PropertyId.PeriodSettings_NumberOfActions:
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + enName.ToString() + "] Value ] [" + _fieldNumberOfActions.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
				var oDummyNumberOfActions = _fieldNumberOfActions;
				_fieldNumberOfActions = (int)oValue;
				oValue = oDummyNumberOfActions;
				break;
				// Property ids not handled here go to OnCustomUndo.
				default:
				oValue = OnCustomUndo(enName, oValue);
				break;
			}
		}

		#region Internal functions Virtual Level 3

		/// <summary>
		/// Int overload widening to long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search order: this object, then the list itself, then anything the list finds, then the
		/// OnInternalFindObject hook; the first hit wins.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid) {
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}

				ProxyArch.Interfaces.IObject retVal = null;
				// The list can be null before loading, and then only the self check and the hook
				// are tried.
				if (_fieldSequenceCounters != null)
				{
					if (_fieldSequenceCounters.OID_Long == nOid)
					{
						return _fieldSequenceCounters;
					}
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalFindObject(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				// The hook is the last step and its result, null or not, is returned as is.
				retVal = OnInternalFindObject(nOid);
				return retVal;
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			return InternalFindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid) {
			try
			{
				ProxyArch.Interfaces.IObject retVal = null;
				if (this.OID_Long == nOid)
				{
					return this;
				}
				if (_fieldSequenceCounters != null)
				{
					if (_fieldSequenceCounters.OID_Long == nOid)
					{
						return _fieldSequenceCounters;
					}
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				retVal = OnInternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the other searches, this one has no check against this object; it asks the list,
		/// then the hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
			try
			{
				ProxyArch.Interfaces.IObject retVal = null;
				if (_fieldSequenceCounters != null)
				{
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds server objects below this one to the dictionary; resource lists are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			try
			{
				// The level goes up once before the children are visited, so a call at level 2
				// passes 3 to the list and to the hook.
				nHierarchyLevel++;
				// Resource lists are left out, so their server objects are not collected.
				if (_fieldSequenceCounters != null && !_fieldSequenceCounters.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds this object first, then the list's sub-objects unless the list is a resource or
		/// named object, then whatever the hook adds.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
			try
			{
				// This object always goes first, so the caller's list starts with it; callers that
				// expect only children must skip that entry.
				childObjects.Add(this);

				// Named and resource lists are left out of the sub-object enumeration.
				if (_fieldSequenceCounters != null && !_fieldSequenceCounters.IsResourceObject && !_fieldSequenceCounters.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// True as soon as the OID matches this object, its list or something the list reports;
		/// otherwise the hook decides the result.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				if (_fieldSequenceCounters != null)
				{
					if (_fieldSequenceCounters.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject)_fieldSequenceCounters).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("PeriodSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion Internal functions Virtual Level 3

		#endregion Internal Functions
	}

	#endregion PeriodSettings

}
#pragma warning restore 1591

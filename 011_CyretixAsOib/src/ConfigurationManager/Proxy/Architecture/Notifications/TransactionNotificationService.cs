/*
 * Takes packets of change notifications sent by the configuration server, queues them, and applies
 * them on a timer to the session's cached proxy objects, raising an event for each change and one
 * per committed transaction. InitializeCallbackService hosts a callback object that holds a
 * reference to this instance under a unique endpoint, enables the timer and asks the server to
 * start sending to that endpoint. EnquePacket adds packets to a queue shared with the timer. Each
 * tick, ProcessUpdates drains that queue under the session lock and hands each packet to
 * ProcessPacket. ProcessPacket routes each update by type to a handler, which checks versions
 * through SkipUpdateOrResync against a table kept for that packet, changes the proxy object and
 * collects the event arguments. Stop and Dispose shut the callback host down.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ServiceModel;
	using System.Timers;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;

	using ConfigurationManager.Contracts.Data.Notifications;
	using ConfigurationManager.Contracts.Service.Notifications;
	using ConfigurationManager.Proxy.Architecture.Collections;
	using ConfigurationManager.Proxy.Business.Helper;
	using ConfigurationManager.Proxy.Business.Objects;

	using PropertyIds = ConfigurationManager.Contracts.Data.Notifications.PropertyIds;
	using Session = ConfigurationManager.Proxy.Architecture.Objects.Session;

	/// <summary>
	/// Disposable: once Dispose runs, the session reference is null, and every entry point that
	/// processes packets checks for that and returns without touching the cache.
	/// </summary>
	internal class TransactionNotificationService : IDisposable
	{
		/// <summary>
		/// Id of the running callback host, or -1 when none runs. InitializeCallbackService starts
		/// a host only while this is -1. Stop and Dispose set it back to -1, so a later
		/// initialization starts a new host with a fresh endpoint.
		/// </summary>
		private int _callbackThreadId = -1;

		/// <summary>
		/// Filled by EnquePacket and emptied by ProcessUpdates. The queue is also its own lock
		/// object, and every access except the Clear in Dispose goes through that lock.
		/// </summary>
		private Queue<NotificationUserPacket> _queuePacketsIncoming { get; } = new Queue<NotificationUserPacket>();

		/// <summary>
		/// System.Timers.Timer with a 1000 ms interval. It stays disabled until
		/// InitializeCallbackService enables it, so packets are not drained before the callback
		/// service is running.
		/// </summary>
		private Timer _timerProcessPackets = new Timer(1000);

		/// <summary>
		/// Setting SynchronizingObject makes the timer raise Elapsed through the session's
		/// synchronizing object rather than on a thread-pool thread. The channel factory is also
		/// created here, before any proxy call needs it.
		/// </summary>
		internal TransactionNotificationService(Session session)
		{
			_session = session;
			_timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
			_timerProcessPackets.Elapsed += new ElapsedEventHandler(TimerProcessPacketsOnElapsed);
			// _factory is still null at this point. GetProxy repeats the same call and passes the
			// field back in each time.
			_factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
		}

		/// <summary>
		/// Result of a version check. Reload means a session resync was started and the rest of the
		/// packet must not be applied. Skip means this one update must not be applied.
		/// SkipUpdateOrResync only returns the pairs (true, true), (false, true) and (false,
		/// false).
		/// </summary>
		private struct SkipResult
		{
			/// <summary>
			/// The constructor takes reload first and skip second, the reverse of the order in
			/// which the properties are declared. Callers pass positional arguments, so keep this
			/// order in mind when reading them.
			/// </summary>
			internal SkipResult(bool reload, bool skip)
			{
				Skip = skip;
				Reload = reload;
			}

			internal bool Skip { get; }

			internal bool Reload { get; }
		}

		#region Public Members

		/// <summary>
		/// Address the server was told to call back on, as returned by the callback host. It is
		/// null before the first InitializeCallbackService and empty after Stop.
		/// </summary>
		internal string CallbackEndpoint => _callbackEndpoint;

		/// <summary>
		/// Asks the server to stop sending notifications, using a proxy with a 10 second open
		/// timeout. Any failure of that call is logged at Debug and swallowed, so the local
		/// callback host is stopped in every case. The timer is left enabled; only Dispose turns it
		/// off.
		/// </summary>
		public void Stop()
		{
			try
			{
				var proxy = GetProxy(TimeSpan.FromSeconds(10));
				proxy.Stop();
			}
			catch (Exception ex)
			{
				Logger.DoLog("TransactionNotificationService.Stop()", Logger.LogLevel.Debug, ex);
			}

			// Clearing the id, the endpoint and the callback instance together puts the service
			// back in the state InitializeCallbackService expects, so a later call hosts a new
			// callback under a new GUID address.
			ThreadedCallbackHost.StopCallback(_callbackThreadId);
			_callbackThreadId = -1;
			_callbackEndpoint = string.Empty;
			_transactionNotificationServiceCallback = null;
		}

		#region Transaction Notification Methods

		/// <summary>
		/// Returns the integer result of the server's CheckAlive2 through EndpointCache's
		/// reliable-call helper, using the service name and channel factory shared with the other
		/// calls. There is no catch block here, so exceptions reach the caller.
		/// </summary>
		internal int CheckAlive2()
		{
			var proxy = GetProxy();
			return EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy", proxy.CheckAlive2, _factory);
		}

		/// <summary>
		/// Can be called more than once. The callback host is created only on the first call, or
		/// the first one after Stop. Every call enables the timer again and calls Start on the
		/// server with the current endpoint. Exceptions are logged at Warn and rethrown to the
		/// caller.
		/// </summary>
		internal void InitializeCallbackService()
		{
			try
			{
				if (_callbackThreadId == -1)
				{
					// The base callback address gets a backslash and a new GUID appended, so each
					// hosting gets a distinct address. StartCallback writes the address it
					// actually used back into _callbackEndpoint through its out parameter, and
					// that value is what the server receives.
					_callbackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback") + @"\" + Guid.NewGuid();
					_transactionNotificationServiceCallback = new TransactionNotificationServiceCallback(this);

					_callbackThreadId = ThreadedCallbackHost.StartCallback(_callbackEndpoint,
					                                                       _transactionNotificationServiceCallback, typeof(ITransactionNotificationServiceCallback), true,
					                                                       out _callbackEndpoint);
				}

				// Enabled before Start is sent, so packets the server delivers right after Start
				// are picked up on the next tick.
				_timerProcessPackets.Enabled = true;

				var proxy = GetProxy();

				EndpointCache.DoReliableCallVoidFactory("ConfigurationManagerProxy", proxy.Start, _callbackEndpoint, "", _factory);
			}
			catch (Exception exception)
			{
				Logger.DoLog("TransactionNotificationService:InitializeCallbackService() got exception: " + exception, Logger.LogLevel.Warn);
				throw;
			}
		}


		/// <summary>
		/// Only the queue lock is taken here, never the session lock, so adding a packet waits only
		/// while ProcessUpdates is copying the queue and not while packets are being applied. The
		/// log line records the transaction id and the new queue length.
		/// </summary>
		internal void EnquePacket(NotificationUserPacket packet)
		{
			lock (_queuePacketsIncoming)
			{
				_queuePacketsIncoming.Enqueue(packet);
				Logger.DoLog("EnquePacket({0}), current count _queuePacketsIncoming: {1}", packet.TransactionId, _queuePacketsIncoming.Count);
			}
		}


		/// <summary>
		/// Called on each timer tick. It returns at once when the session has been cleared by
		/// Dispose or reports itself disposed. Packets are applied in arrival order.
		/// </summary>
		internal void ProcessUpdates()
		{
			if (_session == null || _session.Disposed) return;

			// The session lock is held for the whole batch, so any other code using the same lock
			// waits until every drained packet has been applied. The lock order is session lock
			// first, then queue lock; EnquePacket takes only the queue lock.
			lock (_session.LockObject)
			{
				// Packets are moved into a local queue so the shared queue is locked only for the
				// copy. Packets that arrive during processing wait for the next tick.
				Queue<NotificationUserPacket> toProcess = new Queue<NotificationUserPacket>();
				lock (_queuePacketsIncoming)
				{
					while (_queuePacketsIncoming.Count > 0)
					{
						NotificationUserPacket currPacket = _queuePacketsIncoming.Dequeue();
						toProcess.Enqueue(currPacket);
					}
				}
				if (toProcess.Count > 0)
				{
					Logger.DoLog("TransactionNotificationService.ProcessUpdates(): processing {0} packets", toProcess.Count);
					while (toProcess.Count > 0)
					{
						// If the session is disposed partway through the batch, the packets left
						// in the local queue are dropped. They have already been removed from the
						// shared queue, so they are not retried.
						if (_session.Disposed) return;
						NotificationUserPacket currPacket = toProcess.Dequeue();
						ProcessPacket(currPacket);
					}
				}
			}
		}

		/// <summary>
		/// Applies one packet. A non-null ServiceLocatorUpdates list selects the service-locator
		/// path, and ListUpdates is then not read at all. Otherwise ListUpdates is used. Every
		/// exception is caught and logged at Error, so one failing packet does not stop the rest of
		/// the batch. Changes applied and events raised before the failure stay in place.
		/// </summary>
		private void ProcessPacket(NotificationUserPacket packet)
		{
			Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(), PacketNumber: " +packet.TransactionId);
			if (_session == null || _session.Disposed) return;

			bool breakExecutionSinceReloadWasDone = false;
			try
			{
				// Per-packet version table, keyed by object OID. Key holds the version recorded
				// when the object was first seen in this packet. Value is true when AddList
				// created the object in this packet. The table starts empty for each packet and is
				// discarded afterwards.
				Dictionary<int, KeyValuePair<int, bool>> versionDictionary = new Dictionary<int, KeyValuePair<int, bool>>();

				if (packet.ServiceLocatorUpdates != null)
				{
					List<PropertyUpdateArgs> propertyUpdates = new List<PropertyUpdateArgs>();
					List<ListAddedArgs> listAdded = new List<ListAddedArgs>();
					List<ListRemovedArgs> listRemoved = new List<ListRemovedArgs>();
					List<ObjectCreatedArgs> createdUpdates = new List<ObjectCreatedArgs>();
					List<ObjectDeletedArgs> deletedUpdates = new List<ObjectDeletedArgs>();
					// Each recognized update adds its args both to a typed list and to allArgs, so
					// allArgs keeps the order of the updates across all types.
					List<NotificationBaseArgs> allArgs = new List<NotificationBaseArgs>(packet.ServiceLocatorUpdates.Count);

					foreach (UpdatePackage tmpUpdate in packet.ServiceLocatorUpdates)
					{
						// In this path Reserved_1 and Reserved_2 go to the object create and
						// delete handlers. The return values of the list and update handlers are
						// not stored here, so a resync does not end this loop or suppress the
						// event below.
						switch (tmpUpdate.m_Type)
						{
							case UpdateType.AddList:
								ProcessAddListNotification(tmpUpdate, listAdded, versionDictionary,
														   allArgs, packet.UserAccountName);
								break;
							case UpdateType.DeleteList:
								ProcessDeleteListNotification(tmpUpdate, listRemoved, versionDictionary,
														   allArgs, packet.UserAccountName);
								break;
							case UpdateType.UpdateObject:
								ProcessUpdateObjectNotification(tmpUpdate, propertyUpdates, versionDictionary, 
														   allArgs, packet.UserAccountName);
								break;
							case UpdateType.Reserved_1:
								ProcessCreateObjectNotification(tmpUpdate, createdUpdates,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.Reserved_2:
								ProcessDeleteObjectNotification(tmpUpdate, deletedUpdates,
															allArgs, packet.UserAccountName);
								break;
							default:
								Logger.DoLog("TransactionComplete: Got unexpected Update Type: " + tmpUpdate.m_Type);
								break;
						}
					}
					// This overload, without the leading bool, builds the service-locator form of
					// the transaction event. It is raised on the ServiceLocator only when the
					// packet held at least one update and args.ContainsData reports content.
					TransactionCommittedArgs args = new TransactionCommittedArgs(propertyUpdates, listAdded, listRemoved,
														createdUpdates, deletedUpdates, allArgs, packet.UserAccountName);
					if (packet.ServiceLocatorUpdates.Count > 0 && args.ContainsData)
					{
						_session.ServiceLocator.FireTransactionCommitted(args);
					}
				}
				else
				{
					List<PropertyUpdateArgs> propertyUpdates = new List<PropertyUpdateArgs>();
					List<DictionaryAddedArgs> dictionaryAdded = new List<DictionaryAddedArgs>();
					List<DictionaryClearedArgs> dictionaryCleared = new List<DictionaryClearedArgs>();
					List<DictionaryRemovedArgs> dictionaryRemoved = new List<DictionaryRemovedArgs>();
					List<ListAddedArgs> listAdded = new List<ListAddedArgs>();
					List<ListClearedArgs> listCleared = new List<ListClearedArgs>();
					List<ListMovedArgs> listMoved = new List<ListMovedArgs>();
					List<ListRemovedArgs> listRemoved = new List<ListRemovedArgs>();
					List<ListSwappedArgs> listSwapped = new List<ListSwappedArgs>();
					List<SetAddedArgs> setAdded = new List<SetAddedArgs>();
					List<SetClearedArgs> setCleared = new List<SetClearedArgs>();
					List<SetRemovedArgs> setRemoved = new List<SetRemovedArgs>();

					// The second path handles object, list, dictionary and set updates. Reserved_1
					// and Reserved_2 fall to the default case here and are only logged.
					List<NotificationBaseArgs> allArgs = new List<NotificationBaseArgs>(packet.ListUpdates.Count);

					foreach (UpdatePackage tmpUpdate in packet.ListUpdates)
					{
						// RearrangeList and SwapList both add to listSwapped, so listeners cannot
						// tell the two apart from that list. Each handler returns true only when
						// SkipUpdateOrResync started a resync.
						switch (tmpUpdate.m_Type)
						{
							case UpdateType.AddList:
								breakExecutionSinceReloadWasDone = ProcessAddListNotification(tmpUpdate, listAdded, versionDictionary, 
														   allArgs, packet.UserAccountName);
								break;
							case UpdateType.DeleteList:
								breakExecutionSinceReloadWasDone = ProcessDeleteListNotification(tmpUpdate, listRemoved, versionDictionary, 
																			allArgs, packet.UserAccountName);
								break;
							case UpdateType.SwapList:
								breakExecutionSinceReloadWasDone = ProcessSwapListNotification(tmpUpdate, listSwapped, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.UpdateObject:
								breakExecutionSinceReloadWasDone = ProcessUpdateObjectNotification(tmpUpdate, propertyUpdates, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.ClearList:
								breakExecutionSinceReloadWasDone = ProcessClearListNotification(tmpUpdate, listCleared, versionDictionary, 
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.MoveList:
								breakExecutionSinceReloadWasDone = ProcessMoveListNotification(tmpUpdate, listMoved, versionDictionary, 
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.RearrangeList:
								breakExecutionSinceReloadWasDone = ProcessRearrangeListNotification(tmpUpdate, listSwapped, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.AddDictionary:
								breakExecutionSinceReloadWasDone = ProcessAddDictionaryNotification(tmpUpdate, dictionaryAdded, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.DeleteDictionary:
								breakExecutionSinceReloadWasDone = ProcessDeleteDictionaryNotification(tmpUpdate, dictionaryRemoved, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.ClearDictionary:
								breakExecutionSinceReloadWasDone = ProcessClearDictionaryNotification(tmpUpdate, dictionaryCleared, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.ClearSet:
								breakExecutionSinceReloadWasDone = ProcessClearSetNotification(tmpUpdate, setCleared, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.DeleteSet:
								breakExecutionSinceReloadWasDone = ProcessDeleteSetNotification(tmpUpdate, setRemoved, versionDictionary,
															allArgs, packet.UserAccountName);
								break;
							case UpdateType.AddSet:
								breakExecutionSinceReloadWasDone = ProcessAddSetNotification(tmpUpdate, setAdded, versionDictionary, 
															allArgs, packet.UserAccountName);
								break;
							default:
								Logger.DoLog("TransactionComplete: Got unexpected Update Type: " + tmpUpdate.m_Type);
								break;
						}
						// The flag is overwritten by every handler call, so it stays true only
						// because the loop exits right after a true result. The updates left in
						// the packet are not applied, because the resync has already reloaded that
						// state.
						if (breakExecutionSinceReloadWasDone)
						{
							break;
						}
					}
					// Per-change events for the updates before a resync have already been raised
					// by the handlers. Only this transaction-level event is withheld after a
					// resync, or when there were no updates or args.ContainsData is false.
					TransactionCommittedArgs args = new TransactionCommittedArgs(true, propertyUpdates, dictionaryAdded,
						dictionaryCleared, dictionaryRemoved, listAdded, listCleared, listMoved, listRemoved, listSwapped,
						setAdded, setCleared, setRemoved, allArgs, packet.UserAccountName);
					if (packet.ListUpdates.Count > 0 && !breakExecutionSinceReloadWasDone && args.ContainsData)
					{
						// Unlike the service-locator path, this event is raised on the session
						// itself.
						_session?.FireTransactionCommitted(args);
					}
				}
			}
			catch (Exception exception)
			{
				Logger.DoLog("TransactionComplete(): Got exception!", Logger.LogLevel.Error, exception);
			}
			finally
			{
				Logger.DoLog("Leaving TransactionComplete() breakExecutionSinceReloadWasDone: {0}",
							 breakExecutionSinceReloadWasDone);
			}
		}

		/// <summary>
		/// Decides whether an update applies to the cached proxy object. For association updates
		/// (useParentObject true) the data object is the update's parent; for property updates it
		/// is the object carried in m_Object. The data object is only checked for null here. When
		/// both objects exist, the version table is consulted, and a matching update moves the
		/// proxy to newVersion.
		/// </summary>
		private SkipResult SkipUpdateOrResync(PersistBase proxyObject, UpdatePackage update, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, bool useParentObject)
		{
			// The contract PersistBase is written out in full to keep it apart from the proxy
			// PersistBase used for proxyObject.
			ConfigurationManager.Contracts.Data.PersistBase dataObject;
			if (useParentObject)
			{
				dataObject = update.m_ParentObject;
			}
			else
			{
				dataObject = update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.PersistBase;
			}
			var oldVersion = update.m_OldVersion;
			var newVersion = update.m_NewVersion;
			if (proxyObject != null && dataObject != null)
			{
				// True when this OID was already met earlier in the same packet, either by a
				// previous update or by an AddList that created it.
				var insertionPerformed = versionDictionary.ContainsKey(proxyObject.OID);
				var insertionFromNotification = false;
				var currentProxyVersion = proxyObject.Version;
				// On first sight the proxy's own version is recorded with the created flag false.
				// Later updates for this OID in the packet read the recorded version instead of
				// the live one.
				if (!insertionPerformed)
				{
					versionDictionary.Add(proxyObject.OID, new KeyValuePair<int, bool>(proxyObject.Version, false));
				}
				else
				{
					currentProxyVersion = versionDictionary[proxyObject.OID].Key;
					insertionFromNotification = versionDictionary[proxyObject.OID].Value;
				}

				// The resync test runs only the first time an OID is met in a packet. Example: the
				// proxy is at 3 and the update says 5→6. 3 < 5 means the proxy missed earlier
				// changes, so the session is resynced and Reload stops the packet.
				if (currentProxyVersion < oldVersion && !insertionPerformed)
				{
					Logger.DoLog(
						"SkipUpdateOrResync(oldVersion: {1}, newVersion: {2}, proxyVersion: {3}): Proxy object has older " +
						"state than update, resync before processing the update and then skip: {0}.", proxyObject, oldVersion, newVersion, currentProxyVersion);
					_session?.Resync();
					return new SkipResult(true, true);
				}
				else if (currentProxyVersion >= newVersion && !insertionFromNotification)
				{
					Logger.DoLog(
						"SkipUpdateOrResync(oldVersion: {1}, newVersion: {2}, proxyVersion: {3}): Proxy object has newer or equal " +
						"state than update, skip the update: {0}.", proxyObject, oldVersion, newVersion, currentProxyVersion);
					// Example: the proxy is at 7 and the update says 5→6, so the change is already
					// present. Only Skip is set here, so the calling handler returns false and
					// the rest of the packet continues. Entries flagged as
					// created from a notification in this packet bypass this test.
					return new SkipResult(false, true);
				}
				// The table entry keeps the version recorded at first sight and is not updated
				// here. Example: proxy at 5, then updates 5→6 and 6→7 for the same OID. The first
				// records 5, passes both tests and sets 6. The second reads 5, skips the resync
				// test, finds 5 >= 7 false and sets 7.
				proxyObject.SetVersion(newVersion);
				return new SkipResult(false, false);
			}
			// Skip is returned whenever either object is missing, so every handler returns before
			// changing anything when its proxy object is not in the cache. The null checks that
			// follow in the handlers therefore always see a non-null object.
			if (proxyObject == null)
				Logger.DoLog(
					"SkipUpdateOrResync(null, {0}, {1}): skipping since proxyObject is null!",
					update, useParentObject);
			if (dataObject == null)
				Logger.DoLog(
					"SkipUpdateOrResync(proxyObject, {1}, {2}): skipping since dataObject is null, proxyObject: {0}", proxyObject, update, useParentObject);
			return new SkipResult(false, true);
		}

		/// <summary>
		/// Handles only a ServiceDescription carried in m_Object; any other value is ignored
		/// without logging. There is no version check and no return value. The description goes
		/// through CollectionHelper.ToSLWCF and ServiceLocator.ToProxyServiceDescription, and
		/// ObjectCreated is raised on the ServiceLocator before the args are recorded.
		/// </summary>
		private void ProcessCreateObjectNotification(UpdatePackage update, List<ObjectCreatedArgs> createdUpdates, List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return;

			Logger.DoLog("ProcessCreateObjectNotification({0})", update);
			ConfigurationManager.Contracts.Data.ServiceDescription createdSo = update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.ServiceDescription;

			if (createdSo != null)
			{
				ServiceDescription tmpObj = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(createdSo));
				ObjectCreatedArgs args = new ObjectCreatedArgs(tmpObj, update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.ServiceLocator.FireObjectCreated(args);
				createdUpdates.Add(args);
				allArgs.Add(args);
			}
		}

		/// <summary>
		/// Mirrors ProcessCreateObjectNotification for removed service descriptions. It raises
		/// ObjectDeleted on the ServiceLocator and records the args in the deleted list and
		/// allArgs. There is no version check.
		/// </summary>
		private void ProcessDeleteObjectNotification(UpdatePackage update, List<ObjectDeletedArgs> deletedUpdates, List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return;

			Logger.DoLog("ProcessCreateObjectNotification({0})", update);

			ConfigurationManager.Contracts.Data.ServiceDescription deletedSo = update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.ServiceDescription;

			if (deletedSo != null)
			{
				ServiceDescription tmpObj = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(deletedSo));
				ObjectDeletedArgs args = new ObjectDeletedArgs(tmpObj, update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.ServiceLocator.FireObjectDeleted(args);
				deletedUpdates.Add(args);
				allArgs.Add(args);
			}
		}

		/// <summary>
		/// Applies a single property change. For an Isa95Base data object, the cached proxy goes
		/// through the version check and then one of four string setters. For a ServiceDescription,
		/// an event is raised on the ServiceLocator with no version check and no change to cached
		/// state. The method returns true only when a resync was started.
		/// </summary>
		private bool ProcessUpdateObjectNotification(UpdatePackage update, List<PropertyUpdateArgs> propertyUpdates, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessUpdateObjectNotification({0})", update);
			ConfigurationManager.Contracts.Data.Isa95Base upd_object = update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.Isa95Base;
			if (upd_object != null)
			{
				// The lookup passes false and may return null. The explicit cast leaves null as
				// null, but a cached object of another type throws InvalidCastException, which
				// ProcessPacket catches, and the rest of that packet is not applied.
				Isa95Base proxyObj = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(upd_object.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(proxyObj, update, versionDictionary, false);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				// The integer id from the update is cast to PropertyIds. Only the four Isa95Base
				// ids in the switch change the object. Any other value is logged and no event is
				// raised.
				PropertyIds propertyId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;
				bool success = true;

				if (proxyObj != null)
				{
					switch (propertyId)
					{
						case PropertyIds.Isa95Base_Name:
							proxyObj.SetName(update.m_PropertyUpdate.m_newVal.StringValue);
							break;
						case PropertyIds.Isa95Base_Comment:
							proxyObj.SetComment(update.m_PropertyUpdate.m_newVal.StringValue);
							break;
						case PropertyIds.Isa95Base_ExtensionData:
							proxyObj.SetExtensionData(update.m_PropertyUpdate.m_newVal.StringValue);
							break;
						case PropertyIds.Isa95Base_ExtensionSchema:
							proxyObj.SetExtensionSchema(update.m_PropertyUpdate.m_newVal.StringValue);
							break;
						default:
							Logger.DoLog("ProcessUpdateObjectNotification() got unexpected AssociationId: " + update.m_PropertyUpdate.m_PropertyId);
							success = false;
							break;
					}
					if (success)
					{
						// The args carry the update's new and old values, the proxy object, the
						// ObjectType of the data object and both versions. The session raises them
						// before they are added to the lists used for the transaction event.
						PropertyUpdateArgs args = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal,
							update.m_PropertyUpdate.m_oldVal, proxyObj, upd_object.ObjectType, propertyId, 
							update.m_NewVersion, update.m_OldVersion, userAccountName);
						
						_session?.FirePropertyUpdate(args);
						propertyUpdates.Add(args);
						allArgs.Add(args);
					}
				}
			}
			else
			{
				// A ServiceDescription update changes nothing in the object cache here. The proxy
				// description is built from the data object only to give listeners a subject for
				// the event.
				ConfigurationManager.Contracts.Data.ServiceDescription upd_service = update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.ServiceDescription;
				if (upd_service != null)
				{
					var tmpObj = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(upd_service));
					PropertyIds propertyId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;

					PropertyUpdateArgs args = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal, update.m_PropertyUpdate.m_oldVal, 
						tmpObj, propertyId, update.m_NewVersion, update.m_OldVersion, userAccountName);

					_session?.ServiceLocator.FirePropertyUpdate(args);
					propertyUpdates.Add(args);
					allArgs.Add(args);
				}
			}
			return false;
		}

		/// <summary>
		/// Adds an item to a set association. The parent is fetched as PersistBase for the version
		/// check and as Isa95Base for Predecessors and Successors. The item is looked up by
		/// m_Object.IntValue. Only when that finds nothing and m_Object holds an Isa95Base
		/// reference is the item fetched by that reference's ID, for ExternalReferences.
		/// </summary>
		private bool ProcessAddSetNotification(UpdatePackage update, List<SetAddedArgs> setAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
													   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessAddSetNotification({0})", update);
			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			Isa95Base proxyParentObj = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);
			Isa95Base objAddPredSuc = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue, false);
			Isa95Base objAddIsa = null;

			// objAddIsa is resolved only when the IntValue lookup failed. If IntValue does
			// resolve, the ExternalReferences case below finds objAddIsa null and ignores the
			// notification.
			if (objAddPredSuc == null && update.m_Object.ReferenceTypeValue is ConfigurationManager.Contracts.Data.Isa95Base refAddIsa)
			{
				objAddIsa = _session?.ObjectCache.GetIsa95BaseNullable(refAddIsa.ID, false);
			}

			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			// success becomes false only for an unknown association. When the item could not be
			// resolved, a message is logged but success stays true, so SetAdded is still raised
			// with the update's key.
			bool success = true;
			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_Predecessors:
						if (objAddPredSuc != null)
							proxyParentObj.Predecessors.AddInternal(objAddPredSuc);
						else
							Logger.DoLog("The notification will be ignored - 'objAddPredSuc' is null.");
						break;
					case AssociationIds.Isa95Base_Successors:
						if (objAddPredSuc != null)
							proxyParentObj.Successors.AddInternal(objAddPredSuc);
						else
							Logger.DoLog("The notification will be ignored - 'objAddPredSuc' is null.");
						break;
					case AssociationIds.ExternalReferences_ReferencedObjects:
						if (objAddIsa != null)
							((ExternalReferences)proxyPersistObj).ReferencedObjects.AddInternal(objAddIsa);
						else
							Logger.DoLog("The notification will be ignored - 'objAddIsa' is null.");
						break;
					default:
						Logger.DoLog("ProcessAddSetNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				// The set item reported to listeners is m_AssociationUpdate.m_Key from the update,
				// not the resolved proxy object.
				SetAddedArgs args = new SetAddedArgs(update.m_AssociationUpdate.m_Key, proxyPersistObj, associationId, 
					update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireSetAdded(args);
				setAdded.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		/// <summary>
		/// Mirrors ProcessAddSetNotification but calls RemoveInternal on the same three
		/// associations. It resolves the item in the same two steps, and it raises SetRemoved even
		/// when the item could not be found.
		/// </summary>
		private bool ProcessDeleteSetNotification(UpdatePackage update, List<SetRemovedArgs> setRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
															List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessDeleteSetNotification({0})", update);
			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			Isa95Base proxyParentObj = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);
			Isa95Base objRemovePredSuc = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue, false);
			Isa95Base objRemoveIsa = null;
			if (objRemovePredSuc == null && update.m_Object.ReferenceTypeValue is ConfigurationManager.Contracts.Data.Isa95Base refRemoveIsa)
			{
				objRemoveIsa = _session?.ObjectCache.GetIsa95BaseNullable(refRemoveIsa.ID, false);
			}

			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			bool success = true;
			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_Predecessors:
						if (objRemovePredSuc != null)
							proxyParentObj.Predecessors.RemoveInternal(objRemovePredSuc);
						else
							Logger.DoLog("The notification will be ignored - 'objRemovePredSuc' is null.");
						break;
					case AssociationIds.Isa95Base_Successors:
						if (objRemovePredSuc != null)
							proxyParentObj.Successors.RemoveInternal(objRemovePredSuc);
						else
							Logger.DoLog("The notification will be ignored - 'objRemovePredSuc' is null.");
						break;
					case AssociationIds.ExternalReferences_ReferencedObjects:
						if (objRemoveIsa != null)
							((ExternalReferences)proxyPersistObj).ReferencedObjects.RemoveInternal(objRemoveIsa);
						else
							Logger.DoLog("The notification will be ignored - 'objRemoveIsa' is null.");
						break;
					default:
						Logger.DoLog("ProcessDeleteSetNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				SetRemovedArgs args = new SetRemovedArgs(update.m_AssociationUpdate.m_Key, proxyPersistObj, associationId,
				                                         update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireSetRemoved(args);
				setRemoved.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		/// <summary>
		/// Empties one of the three set associations on the parent. The event gets an empty
		/// CMVariant array as its old values, so listeners are not told which items were removed.
		/// </summary>
		private bool ProcessClearSetNotification(UpdatePackage update, List<SetClearedArgs> setCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessClearSetNotification({0})", update);
			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			Isa95Base proxyParentObj = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);
			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			bool success = true;
			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_Predecessors:
						proxyParentObj.Predecessors.ClearInternal();
						break;
					case AssociationIds.Isa95Base_Successors:
						proxyParentObj.Successors.ClearInternal();
						break;
					case AssociationIds.ExternalReferences_ReferencedObjects:
						((ExternalReferences)proxyPersistObj).ReferencedObjects.ClearInternal();
						break;
					default:
						Logger.DoLog("ProcessClearSetNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				SetClearedArgs args = new SetClearedArgs(proxyPersistObj, associationId, new CMVariant[0],
				                                         update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireSetCleared(args);
				setCleared.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		/// <summary>
		/// Applies a batch of swaps to one list association. Each key/value pair in m_dictIndexes
		/// swaps the two indexes it names, and each pair raises its own ListSwapped event. Example:
		/// pairs (0, 2) and (1, 3) swap positions 0 and 2, then 1 and 3, and raise two events.
		/// </summary>
		private bool ProcessRearrangeListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessRearrangeListNotification({0})", update);

			ConfigurationManager.Contracts.Data.Isa95Base updParent = update.m_ParentObject as ConfigurationManager.Contracts.Data.Isa95Base;
			// Only parents whose data object is Isa95Base are handled. Any other parent is logged
			// at Error, with no version check, and the method returns false.
			if (updParent != null)
			{
				Isa95Base proxyParentObj = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(proxyParentObj, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

				bool success = true;
				// Each case casts the parent to the concrete type owning that association. A
				// mismatch throws InvalidCastException, which ProcessPacket catches, and the rest
				// of the packet is not applied.
				if (proxyParentObj != null)
				{
					foreach (KeyValuePair<int, int> kvp in update.m_AssociationUpdate.m_dictIndexes)
					{
						switch (associationId)
						{
							case AssociationIds.WorkCell_SubWorkCells:
								((WorkCell)(proxyParentObj)).SubWorkCells.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.ProductionLine_WorkCells:
								((ProductionLine)(proxyParentObj)).WorkCells.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Area_WorkCells:
								((Area)(proxyParentObj)).WorkCells.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Area_ProductionLines:
								((Area)(proxyParentObj)).ProductionLines.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Area_StorageZones:
								((Area)(proxyParentObj)).StorageZones.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Site_WorkCells:
								((Site)(proxyParentObj)).WorkCells.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Site_ProductionLines:
								((Site)(proxyParentObj)).ProductionLines.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Site_Areas:
								((Site)(proxyParentObj)).Areas.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.Enterise_Sites:
								((Enterprise)(proxyParentObj)).Sites.SwapInternal(kvp.Key, kvp.Value);
								break;
							case AssociationIds.StorageZone_StorageUnits:
								((StorageZone)(proxyParentObj)).StorageUnits.SwapInternal(kvp.Key, kvp.Value);
								break;
							default:
								Logger.DoLog("ProcessRearrangeListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
								success = false;
								break;
						}
						if (success)
						{
							ListSwappedArgs args = new ListSwappedArgs(proxyParentObj, associationId, kvp.Key, kvp.Value,
							                                           update.m_NewVersion, update.m_OldVersion, userAccountName);
							
							_session?.FireListSwapped(args);
							listSwapped.Add(args);
							allArgs.Add(args);
						}
					}
				}
			}
			else
			{
				Logger.DoLog(Logger.LogLevel.Error, "ProcessRearrangeListNotification UNEXPECTED: OID Parent:{0}, AID: {1}, # Rearranged indexes: {2}, Version: {3}", 
					update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, 
					update.m_AssociationUpdate.m_dictIndexes.Count, update.m_NewVersion, update.m_OldVersion);
			}
			return false;
		}

		/// <summary>
		/// Moves one entry of a list association from m_nIndex to m_nIndex2 through MoveInternal
		/// and raises a single ListMoved event with both indexes. A parent that is not Isa95Base is
		/// logged at Error and skipped without a version check.
		/// </summary>
		private bool ProcessMoveListNotification(UpdatePackage update, List<ListMovedArgs> listMoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessMoveListNotification({0})", update);

			ConfigurationManager.Contracts.Data.Isa95Base updParent = update.m_ParentObject as ConfigurationManager.Contracts.Data.Isa95Base;
			if (updParent != null)
			{
				Isa95Base proxyParentObj = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(proxyParentObj, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

				bool success = true;
				if (proxyParentObj != null)
				{
					switch (associationId)
					{
						case AssociationIds.WorkCell_SubWorkCells:
							((WorkCell)(proxyParentObj)).SubWorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.ProductionLine_WorkCells:
							((ProductionLine)(proxyParentObj)).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_WorkCells:
							((Area)(proxyParentObj)).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_ProductionLines:
							((Area)(proxyParentObj)).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_StorageZones:
							((Area)(proxyParentObj)).StorageZones.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_WorkCells:
							((Site)(proxyParentObj)).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_ProductionLines:
							((Site)(proxyParentObj)).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_Areas:
							((Site)(proxyParentObj)).Areas.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Enterise_Sites:
							((Enterprise)(proxyParentObj)).Sites.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.StorageZone_StorageUnits:
							((StorageZone)(proxyParentObj)).StorageUnits.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						default:
							Logger.DoLog("ProcessMoveListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
							success = false;
							break;
					}
					if (success)
					{
						ListMovedArgs args = new ListMovedArgs(proxyParentObj, associationId, 
							update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2,
							update.m_NewVersion, update.m_OldVersion, userAccountName);
						
						_session?.FireListMoved(args);
						listMoved.Add(args);
						allArgs.Add(args);
					}
				}
			}
			else
			{
				Logger.DoLog(Logger.LogLevel.Error, "ProcessMoveListNotification UNEXPECTED : OID Parent:{0}, AID: {1}, IndexFrom: {2}, IndexTo: {3}, Version: {4}",
					update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion);
			}
			return false;
		}

		/// <summary>
		/// Empties a list association. ClearInternal returns the old entries and, through
		/// deletedOids, the OIDs it dropped. Those OIDs are then removed from the object cache in
		/// one batch, so the cleared children leave the cache as well as the list.
		/// </summary>
		private bool ProcessClearListNotification(UpdatePackage update, List<ListClearedArgs> listCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessClearListNotification({0})", update);

			ConfigurationManager.Contracts.Data.Isa95Base updParent = update.m_ParentObject as ConfigurationManager.Contracts.Data.Isa95Base;
			if (updParent != null)
			{
				Isa95Base proxyParentObj = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(proxyParentObj, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				bool success = true;
				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
				List<CMVariant> tmpOldValues = null;
				List<int> deletedOids = null;
				if (proxyParentObj != null)
				{
					switch (associationId)
					{
						case AssociationIds.WorkCell_SubWorkCells:
							tmpOldValues = ((WorkCell)(proxyParentObj)).SubWorkCells.ClearInternal(out deletedOids);
							break;
						case AssociationIds.ProductionLine_WorkCells:
							tmpOldValues = ((ProductionLine)(proxyParentObj)).WorkCells.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Area_WorkCells:
							tmpOldValues = ((Area)(proxyParentObj)).WorkCells.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Area_ProductionLines:
							tmpOldValues = ((Area)(proxyParentObj)).ProductionLines.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Area_StorageZones:
							tmpOldValues = ((Area)(proxyParentObj)).StorageZones.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Site_WorkCells:
							tmpOldValues = ((Site)(proxyParentObj)).WorkCells.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Site_ProductionLines:
							tmpOldValues = ((Site)(proxyParentObj)).ProductionLines.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Site_Areas:
							tmpOldValues = ((Site)(proxyParentObj)).Areas.ClearInternal(out deletedOids);
							break;
						case AssociationIds.Enterise_Sites:
							tmpOldValues = ((Enterprise)(proxyParentObj)).Sites.ClearInternal(out deletedOids);
							break;
						case AssociationIds.StorageZone_StorageUnits:
							tmpOldValues = ((StorageZone)(proxyParentObj)).StorageUnits.ClearInternal(out deletedOids);
							break;
						default:
							Logger.DoLog("ProcessClearListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
							success = false;
							break;
					}
					if (success)
					{
						// RemoveBatch runs only for a known association, because deletedOids is
						// filled only by one of the cases above. Its result map of removed objects
						// is passed to listeners together with the old values.
						Dictionary<PersistBase, string> objectsToRemove = _session?.ObjectCache.RemoveBatch(deletedOids);

						ListClearedArgs args = new ListClearedArgs(proxyParentObj, associationId, tmpOldValues, 
							update.m_NewVersion, update.m_OldVersion, objectsToRemove, userAccountName);
						
						_session?.FireListCleared(args);
						listCleared.Add(args);
						allArgs.Add(args);
					}
				}
			}
			else
			{
				Logger.DoLog("ClearList UNEXPECTED : OID:{0}, AID: {1}, Version: {2}", update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion);
			}
			return false;
		}

		/// <summary>
		/// Swaps the entries at m_nIndex and m_nIndex2 in one list association and raises one
		/// ListSwapped event. RearrangeList applies the same swap once per index pair.
		/// </summary>
		private bool ProcessSwapListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessSwapListNotification({0})", update);

			ConfigurationManager.Contracts.Data.Isa95Base updParent = update.m_ParentObject as ConfigurationManager.Contracts.Data.Isa95Base;
			if (updParent != null)
			{
				Isa95Base proxyParentObj = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(proxyParentObj, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				bool success = true;
				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
				if (proxyParentObj != null)
				{
					switch (associationId)
					{
						case AssociationIds.WorkCell_SubWorkCells:
							((WorkCell)(proxyParentObj)).SubWorkCells.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.ProductionLine_WorkCells:
							((ProductionLine)(proxyParentObj)).WorkCells.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_WorkCells:
							((Area)(proxyParentObj)).WorkCells.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_ProductionLines:
							((Area)(proxyParentObj)).ProductionLines.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Area_StorageZones:
							((Area)(proxyParentObj)).StorageZones.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_WorkCells:
							((Site)(proxyParentObj)).WorkCells.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_ProductionLines:
							((Site)(proxyParentObj)).ProductionLines.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Site_Areas:
							((Site)(proxyParentObj)).Areas.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.Enterise_Sites:
							((Enterprise)(proxyParentObj)).Sites.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						case AssociationIds.StorageZone_StorageUnits:
							((StorageZone)(proxyParentObj)).StorageUnits.SwapInternal(
								update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
							break;
						default:
							Logger.DoLog("ProcessSwapListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
							success = false;
							break;
					}
					if (success)
					{
						ListSwappedArgs args = new ListSwappedArgs(proxyParentObj, associationId,
							update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2,
							update.m_NewVersion, update.m_OldVersion, userAccountName);
						
						_session?.FireListSwapped(args);
						listSwapped.Add(args);
						allArgs.Add(args);
					}
				}
			}
			else
			{
				Logger.DoLog("SwapList UNEXPEXTED: OID Parent:{0}, AID: {1}, Index1: {2}, Index2: {3}, Version: {4}", 
					update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, 
					update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion);
			}
			return false;
		}

		/// <summary>
		/// Removes a child from a parent's list association. When m_Object holds an Isa95Base, the
		/// child and the parent come from the cache and the parent goes through the version check.
		/// Any other value is treated as a service-locator change, whose parent description comes
		/// from VariantParentObject and which has no version check.
		/// </summary>
		private bool ProcessDeleteListNotification(UpdatePackage update, List<ListRemovedArgs> listRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessDeleteListNotification({0})", update);
			if ((update.m_Object.Type == VarType.ReferenceType && (update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.Isa95Base) != null))
			{
				ConfigurationManager.Contracts.Data.Isa95Base updObject = (ConfigurationManager.Contracts.Data.Isa95Base)update.m_Object.ReferenceTypeValue;
				Isa95Base otherObject = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(updObject.ID, false);
				Isa95Base parentObject = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

				SkipResult skipResult = SkipUpdateOrResync(parentObject, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
				bool success = true;
				// Stays -1 unless RemoveInternal reports the position the child was removed from,
				// and the event carries that value.
				int index = -1;

				if (parentObject != null && otherObject != null)
				{
					bool removeSucceeded = false;
					switch (associationId)
					{
						case AssociationIds.WorkCell_SubWorkCells:
							removeSucceeded = ((WorkCell)(parentObject)).SubWorkCells.RemoveInternal((WorkCell)(otherObject), out index);
							break;
						case AssociationIds.ProductionLine_WorkCells:
							removeSucceeded = ((ProductionLine)(parentObject)).WorkCells.RemoveInternal((WorkCell)(otherObject), out index);
							break;
						case AssociationIds.Area_WorkCells:
							removeSucceeded = ((Area)(parentObject)).WorkCells.RemoveInternal((WorkCell)(otherObject), out index);
							break;
						case AssociationIds.Area_ProductionLines:
							removeSucceeded = ((Area)(parentObject)).ProductionLines.RemoveInternal((ProductionLine)(otherObject), out index);
							break;
						case AssociationIds.Area_StorageZones:
							removeSucceeded = ((Area)(parentObject)).StorageZones.RemoveInternal((StorageZone)(otherObject), out index);
							break;
						case AssociationIds.Site_WorkCells:
							removeSucceeded = ((Site)(parentObject)).WorkCells.RemoveInternal((WorkCell)(otherObject), out index);
							break;
						case AssociationIds.Site_ProductionLines:
							removeSucceeded = ((Site)(parentObject)).ProductionLines.RemoveInternal((ProductionLine)(otherObject), out index);
							break;
						case AssociationIds.Site_Areas:
							removeSucceeded = ((Site)(parentObject)).Areas.RemoveInternal((Area)(otherObject), out index);
							break;
						case AssociationIds.Enterise_Sites:
							removeSucceeded = ((Enterprise)(parentObject)).Sites.RemoveInternal((Site)(otherObject), out index);
							break;
						case AssociationIds.StorageZone_StorageUnits:
							removeSucceeded = ((StorageZone)(parentObject)).StorageUnits.RemoveInternal((StorageUnit)(otherObject), out index);
							break;
						default:
							Logger.DoLog("ProcessDeleteListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
							success = false;
							break;
					}
					// A failed removal is only logged. For a known association the child is still
					// removed from the object cache and ListRemoved is still raised, with whatever
					// index RemoveInternal reported.
					if (!removeSucceeded)
					{
						Logger.DoLog("The item was not removed at index {0}: {1}", index, otherObject);
					}
					if (success)
					{
						// Removes the child from the object cache. The returned map of removed
						// objects travels with the event so listeners can see everything that left
						// the cache.
						Dictionary<PersistBase, string> objectsToRemove = _session?.ObjectCache.RemovePersistBaseFromObjectCache(otherObject, true, true);

						CMVariant otherObjectVariant = new CMVariant(otherObject);
						ListRemovedArgs args = new ListRemovedArgs(parentObject, otherObjectVariant, objectsToRemove, index, associationId,
						                                           update.m_NewVersion, update.m_OldVersion, userAccountName);

						_session?.FireListRemoved(args);
						listRemoved.Add(args);
						allArgs.Add(args);
					}
				}
			}
			else
			{
				// Service-locator path: m_Object and m_nIndex from the update go into the event
				// unchanged, and the event is raised on the ServiceLocator, not the session.
				ConfigurationManager.Contracts.Data.ServiceDescription service = update.VariantParentObject.ReferenceTypeValue as ConfigurationManager.Contracts.Data.ServiceDescription;
				if (service != null)
				{
					ServiceDescription proxyService = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(service));
					ListRemovedArgs args = new ListRemovedArgs(proxyService, update.m_Object, update.m_AssociationUpdate.m_nIndex, 
						(AssociationIds)update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
					_session?.ServiceLocator.FireListRemoved(args);
					listRemoved.Add(args);
					allArgs.Add(args);
				}
				else
				{
					Logger.DoLog(Logger.LogLevel.Error, "DeleteList: UNEXPECTED Object:{0}, Type: {1}, Parent: {2}, Version: {3}",
						update.m_Object, update.m_Object.Type, update.m_ParentObject.ID, update.m_NewVersion, update.m_OldVersion);
				}
			}
			return false;
		}

		/// <summary>
		/// Adds a child to a parent's list association. The child is taken from the cache, or
		/// created there from the data object, before the parent's version check. A newly created
		/// child therefore stays cached even when the update is then skipped. Non-Isa95Base values
		/// go to the service-locator path, as in ProcessDeleteListNotification.
		/// </summary>
		private bool ProcessAddListNotification(UpdatePackage update, List<ListAddedArgs> listAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
														   List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if(_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessAddListNotification({0})", update);
			if (update.m_Object.Type == VarType.ReferenceType && (update.m_Object.ReferenceTypeValue as ConfigurationManager.Contracts.Data.Isa95Base) != null)
			{
				ConfigurationManager.Contracts.Data.Isa95Base updObject = (ConfigurationManager.Contracts.Data.Isa95Base)update.m_Object.ReferenceTypeValue;
				bool objectCreated = false;
				Isa95Base otherObject = (Isa95Base)_session?.ObjectCache.GetOrAddPersistBase(updObject, out objectCreated);

				bool success = true;

				AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
				int index = update.m_AssociationUpdate.m_nIndex;

				Isa95Base parentObject = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
				// A child created here is registered with its current version and the created flag
				// set. This happens before the parent's entry is made, so later updates in the
				// same packet that target the new child are applied.
				if (objectCreated && !versionDictionary.ContainsKey(otherObject.OID))
				{
					versionDictionary.Add(otherObject.OID, new KeyValuePair<int, bool>(otherObject.Version, true));
				}
				SkipResult skipResult = SkipUpdateOrResync(parentObject, update, versionDictionary, true);
				if (skipResult.Reload) return true;
				if (skipResult.Skip) return false;

				if (parentObject != null)
				{
					// An index of -1 means append. The current count becomes the reported index
					// before the add. Example: a parent with 3 WorkCells reports index 3 for the
					// new cell. Any other index inserts at that position.
					if (index == -1)
					{
						switch (associationId)
						{
							case AssociationIds.WorkCell_SubWorkCells:
								index = ((WorkCell)(parentObject)).SubWorkCells.Count;
								((WorkCell)(parentObject)).SubWorkCells.AddInternalCheckExisting((WorkCell)(otherObject));
								break;
							case AssociationIds.ProductionLine_WorkCells:
								index = ((ProductionLine)(parentObject)).WorkCells.Count;
								((ProductionLine)(parentObject)).WorkCells.AddInternalCheckExisting((WorkCell)(otherObject));
								break;
							case AssociationIds.Area_WorkCells:
								index = ((Area)(parentObject)).WorkCells.Count;
								((Area)(parentObject)).WorkCells.AddInternalCheckExisting((WorkCell)(otherObject));
								break;
							case AssociationIds.Area_ProductionLines:
								index = ((Area)(parentObject)).ProductionLines.Count;
								((Area)(parentObject)).ProductionLines.AddInternalCheckExisting((ProductionLine)(otherObject));
								break;
							case AssociationIds.Area_StorageZones:
								index = ((Area)(parentObject)).StorageZones.Count;
								((Area)(parentObject)).StorageZones.AddInternalCheckExisting((StorageZone)(otherObject));
								break;
							case AssociationIds.Site_WorkCells:
								index = ((Site)(parentObject)).WorkCells.Count;
								((Site)(parentObject)).WorkCells.AddInternalCheckExisting((WorkCell)(otherObject));
								break;
							case AssociationIds.Site_ProductionLines:
								index = ((Site)(parentObject)).ProductionLines.Count;
								((Site)(parentObject)).ProductionLines.AddInternalCheckExisting((ProductionLine)(otherObject));
								break;
							case AssociationIds.Site_Areas:
								index = ((Site)(parentObject)).Areas.Count;
								((Site)(parentObject)).Areas.AddInternalCheckExisting((Area)(otherObject));
								break;
							case AssociationIds.Enterise_Sites:
								index = ((Enterprise)(parentObject)).Sites.Count;
								((Enterprise)(parentObject)).Sites.AddInternalCheckExisting((Site)(otherObject));
								break;
							case AssociationIds.StorageZone_StorageUnits:
								index = ((StorageZone)(parentObject)).StorageUnits.Count;
								((StorageZone)(parentObject)).StorageUnits.AddInternalCheckExisting((StorageUnit)(otherObject));
								break;
							default:
								Logger.DoLog("ProcessAddListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
								success = false;
								break;
						}
					}
					else
					{
						switch (associationId)
						{
							case AssociationIds.WorkCell_SubWorkCells:
								((WorkCell)(parentObject)).SubWorkCells.InsertInternalCheckExisting(index, (WorkCell)(otherObject));
								break;
							case AssociationIds.ProductionLine_WorkCells:
								((ProductionLine)(parentObject)).WorkCells.InsertInternalCheckExisting(index, (WorkCell)(otherObject));
								break;
							case AssociationIds.Area_WorkCells:
								((Area)(parentObject)).WorkCells.InsertInternalCheckExisting(index, (WorkCell)(otherObject));
								break;
							case AssociationIds.Area_ProductionLines:
								((Area)(parentObject)).ProductionLines.InsertInternalCheckExisting(index, (ProductionLine)(otherObject));
								break;
							case AssociationIds.Area_StorageZones:
								((Area)(parentObject)).StorageZones.InsertInternalCheckExisting(index, (StorageZone)(otherObject));
								break;
							case AssociationIds.Site_WorkCells:
								((Site)(parentObject)).WorkCells.InsertInternalCheckExisting(index, (WorkCell)(otherObject));
								break;
							case AssociationIds.Site_ProductionLines:
								((Site)(parentObject)).ProductionLines.InsertInternalCheckExisting(index, (ProductionLine)(otherObject));
								break;
							case AssociationIds.Site_Areas:
								((Site)(parentObject)).Areas.InsertInternalCheckExisting(index, (Area)(otherObject));
								break;
							case AssociationIds.Enterise_Sites:
								((Enterprise)(parentObject)).Sites.InsertInternalCheckExisting(index, (Site)(otherObject));
								break;
							case AssociationIds.StorageZone_StorageUnits:
								((StorageZone)(parentObject)).StorageUnits.InsertInternalCheckExisting(index, (StorageUnit)(otherObject));
								break;
							default:
								Logger.DoLog("ProcessDeleteListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
								success = false;
								break;
						}
					}
				}
				// parentObject cannot be null here, because a null parent makes SkipUpdateOrResync
				// return Skip. success is false only for an unknown association, and then no
				// ListAdded is raised.
				if (success)
				{
					CMVariant otherObjectVariant = new CMVariant(otherObject);

					ListAddedArgs args = new ListAddedArgs(parentObject, otherObjectVariant, index, associationId,
					                                       update.m_NewVersion, update.m_OldVersion, userAccountName);

					_session?.FireListAdded(args);
					listAdded.Add(args);
					allArgs.Add(args);
				}
			}
			else
			{
				// Service-locator path: no cache lookup or version check takes place. The update's
				// m_Object and m_nIndex go into the event unchanged.
				ConfigurationManager.Contracts.Data.ServiceDescription service = update.VariantParentObject.ReferenceTypeValue as ConfigurationManager.Contracts.Data.ServiceDescription;
				if (service != null)
				{
					ServiceDescription proxyService = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(service));
					ListAddedArgs args = new ListAddedArgs(proxyService, update.m_Object, update.m_AssociationUpdate.m_nIndex,
						(AssociationIds)update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
					
					_session?.ServiceLocator.FireListAdded(args);
					listAdded.Add(args);
					allArgs.Add(args);
				}
				else
				{
					Logger.DoLog(Logger.LogLevel.Error, "AddList: Object:{0}, Type: {1}, Parent: {2}, Version: {3}", 
						update.m_Object, update.m_Object.Type, update.m_ParentObject, update.m_NewVersion, update.m_OldVersion);
				}
			}
			return false;
		}

		/// <summary>
		/// Removes one key from a dictionary association: a custom attribute or an entry of
		/// ReferencesOfClient. The key is read as a string. The event is given null as the removed
		/// value, so listeners get only the key.
		/// </summary>
		private bool ProcessDeleteDictionaryNotification(UpdatePackage update, List<DictionaryRemovedArgs> dictionaryRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
																 List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessDeleteDictionaryNotification({0})", update);

			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			bool success = true;
			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_CustomAttributes:
						Isa95Base tmp = (Isa95Base)proxyPersistObj;
						tmp.RemoveCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue);
						break;
					case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
						((ExternalReferencesManager)proxyPersistObj).ReferencesOfClient.RemoveInternal(update.m_AssociationUpdate.m_Key.StringValue);
						break;
					default:
						Logger.DoLog("ProcessDeleteDictionaryNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				DictionaryRemovedArgs args = new DictionaryRemovedArgs(update.m_AssociationUpdate.m_Key, null, proxyPersistObj, associationId,
				                                                       update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireDictionaryRemoved(args);
				dictionaryRemoved.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		/// <summary>
		/// Adds a dictionary entry. For custom attributes, a key already present with a different
		/// value is logged at Error and the cached value is kept; the same value is a no-op. In all
		/// three cases DictionaryAdded is still raised with the update's key and value.
		/// </summary>
		private bool ProcessAddDictionaryNotification(UpdatePackage update, List<DictionaryAddedArgs> dictionaryAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
															  List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessAddDictionaryNotification({0})", update);

			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			bool success = true;
			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_CustomAttributes:
						Isa95Base tmp = (Isa95Base)proxyPersistObj;
						if (tmp.CustomAttributes.ContainsKey(update.m_AssociationUpdate.m_Key.StringValue))
						{
							if (tmp.CustomAttributes[update.m_AssociationUpdate.m_Key.StringValue] != update.m_AssociationUpdate.m_Value.StringValue)
							{
								Logger.DoLog(Logger.LogLevel.Error, "Got Dictionary Add for existing Key {0} but changed value {1}", update.m_AssociationUpdate.m_Key.StringValue, update.m_AssociationUpdate.m_Value.StringValue);
							}
						}
						else
						{
							tmp.AddCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue, update.m_AssociationUpdate.m_Value.StringValue);
						}
						break;
					case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
						// The value must hold a contract PersistBase. When it does not, nothing is
						// added to ReferencesOfClient, but the event below still fires.
						ConfigurationManager.Contracts.Data.PersistBase dataPersistObj = update.m_AssociationUpdate.m_Value.ReferenceTypeValue as ConfigurationManager.Contracts.Data.PersistBase;
						if (dataPersistObj != null)
						{
							ExternalReferences proxyExternalReferences = (ExternalReferences)_session?.ObjectCache.GetPersistBaseNullable(dataPersistObj.ID, false);
							// The ExternalReferences object is added to the cache only when it
							// was not cached yet. The entry is added to ReferencesOfClient either
							// way.
							if (proxyExternalReferences == null)
							{
								proxyExternalReferences = (ExternalReferences)_session?.ObjectCache.AddToObjectCacheBase(dataPersistObj);
							}
							((ExternalReferencesManager)proxyPersistObj).ReferencesOfClient.AddInternal(update.m_AssociationUpdate.m_Key.StringValue, proxyExternalReferences);
						}
						break;
					default:
						Logger.DoLog("ProcessAddDictionaryNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				DictionaryAddedArgs args = new DictionaryAddedArgs(update.m_AssociationUpdate.m_Key, 
					update.m_AssociationUpdate.m_Value, proxyPersistObj, associationId,
					update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireDictionaryAdded(args);
				dictionaryAdded.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		/// <summary>
		/// Empties a dictionary association. The removed entries returned by the clear are passed
		/// to listeners. The initial empty dictionary only matters for an unknown association, and
		/// in that case no event is raised.
		/// </summary>
		private bool ProcessClearDictionaryNotification(UpdatePackage update, List<DictionaryClearedArgs> dictionaryCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, 
																List<NotificationBaseArgs> allArgs, string userAccountName)
		{
			if (_session == null || _session.Disposed) return false;

			Logger.DoLog("ProcessClearDictionaryNotification({0})", update);

			PersistBase proxyPersistObj = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

			SkipResult skipResult = SkipUpdateOrResync(proxyPersistObj, update, versionDictionary, true);
			if (skipResult.Reload) return true;
			if (skipResult.Skip) return false;

			AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

			bool success = true;

			Dictionary<CMVariant, CMVariant> tmpRemovedValues = new Dictionary<CMVariant, CMVariant>();

			if (proxyPersistObj != null)
			{
				switch (associationId)
				{
					case AssociationIds.Isa95Base_CustomAttributes:
						Isa95Base tmp = (Isa95Base)proxyPersistObj;
						tmpRemovedValues = tmp.ClearCustomAttributes();
						break;
					case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
						ExternalReferencesManager proxyRefManager = (ExternalReferencesManager)proxyPersistObj;
						tmpRemovedValues = proxyRefManager.ReferencesOfClient.ClearInternal();
						break;
					default:
						Logger.DoLog("ProcessClearDictionaryNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
						success = false;
						break;
				}
			}
			if (success)
			{
				DictionaryClearedArgs args = new DictionaryClearedArgs(proxyPersistObj, associationId, tmpRemovedValues,
					update.m_NewVersion, update.m_OldVersion, userAccountName);

				_session?.FireDictionaryCleared(args);
				dictionaryCleared.Add(args);
				allArgs.Add(args);
			}
			return false;
		}

		#endregion

		#endregion

		#region Callback Service Methods...
		/// <summary>
		/// Each call passes the current factory back to GetChannelFactory and stores the result
		/// before asking EndpointCache for a channel. Problems are logged at Warn.
		/// </summary>
		private Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications.ITransactionNotificationService GetProxy()
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
			return EndpointCache.GetChannel<ITransactionNotificationService>("ConfigurationManagerProxy", _factory, Logger.LogLevel.Warn);
		}

		/// <summary>
		/// Variant used by Stop. It passes an explicit open timeout, and its problems are logged at
		/// Debug rather than Warn.
		/// </summary>
		private Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications.ITransactionNotificationService GetProxy(TimeSpan openTimeout)
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
			return EndpointCache.GetChannel<ITransactionNotificationService>("ConfigurationManagerProxy", _factory, openTimeout, true, Logger.LogLevel.Debug);
		}
		/// <summary>
		/// The timer is disabled while ProcessUpdates runs, so a slow batch does not get a second
		/// tick queued behind it. The finally block turns it back on even if processing throws. The
		/// null checks cover Dispose, which clears the field, and after that the timer is not
		/// turned back on.
		/// </summary>
		private void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args)
		{
			try
			{
				if (_timerProcessPackets != null)
				{
					_timerProcessPackets.Enabled = false;
				}
				ProcessUpdates();
			}
			finally
			{
				if (_timerProcessPackets != null)
				{
					_timerProcessPackets.Enabled = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Shuts down locally without contacting the server, unlike Stop. The timer is disabled,
		/// its handler removed and the field cleared. Packets still in the queue are discarded.
		/// </summary>
		public void Dispose()
		{
			Logger.DoLog("TransactionNotificationService:Dispose() called.");
			// Cleared first, so any processing path that runs afterwards sees a null session and
			// returns at once.
			_session = null;
			if (_callbackThreadId != -1)
			{
				ThreadedCallbackHost.StopCallback(_callbackThreadId);
				_callbackThreadId = -1;
			}
			if (_timerProcessPackets != null)
			{
				_timerProcessPackets.Enabled = false;
				_timerProcessPackets.Elapsed -= new ElapsedEventHandler(TimerProcessPacketsOnElapsed);
				_timerProcessPackets = null;
			}
			_queuePacketsIncoming?.Clear();
		}

		#region private fields...
		/// <summary>
		/// Created in the constructor and replaced with whatever GetChannelFactory returns on each
		/// GetProxy call. It is also passed to the reliable-call helpers.
		/// </summary>
		private ChannelFactory<ITransactionNotificationService> _factory;
		private string _callbackEndpoint;
		/// <summary>
		/// Owner of the object cache, the ServiceLocator and the events. Set to null by Dispose,
		/// which every processing path checks before using it.
		/// </summary>
		private Session _session;
		/// <summary>
		/// Callback instance given to the callback host. Created together with the host in
		/// InitializeCallbackService and cleared in Stop.
		/// </summary>
		private TransactionNotificationServiceCallback _transactionNotificationServiceCallback;

		#endregion
	}
}

/*
 * Keeps locally cached proxy objects in step with change-notification packets from a remote
 * transaction notification service. InitializeCallbackService hosts a callback endpoint, registers
 * its address with the service and enables a one-second timer. Packets given to EnquePacket wait
 * in a locked queue until the timer, raised through the session's synchronizing object, drains
 * them in ProcessUpdates. ProcessPacket sends each update of a packet to a handler for its kind;
 * the handler changes the cached proxy, fires a per-change event at once, and adds the change to
 * lists that feed one transaction-committed event at the end of the packet. Handlers that touch
 * cached objects first call SkipUpdateOrResync, which compares versions through a dictionary that
 * lives for one packet and can make the session resync and abandon the rest of that packet.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Isa95Base = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;
using PersistBase = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase;
using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Calls are meant to run in this order: construct with a live session, call
    /// InitializeCallbackService to host the callback and start the timer, then end with Stop or
    /// Dispose. Stop unregisters from the service and tears down the callback host but leaves the
    /// timer as it is. Dispose tears down the host and timer locally and detaches the session, so
    /// all later processing returns early. Shared state (queue, session, callback fields) is
    /// touched both from EnquePacket callers and from the timer.
    /// </summary>
    internal class TransactionNotificationService : IDisposable
    {
        /// <summary>
        /// The queue instance is also the lock object for itself. Only EnquePacket and the transfer
        /// step in ProcessUpdates take this lock. The session lock is never taken while holding it,
        /// so callers of EnquePacket are never blocked by a long batch.
        /// </summary>
        private Queue<NotificationUserPacket> _queuePacketsIncoming { get; } = new Queue<NotificationUserPacket>();

        /// <summary>
        /// Every GetProxy call passes this factory to ProxyEndpointHelper.GetChannelFactory and
        /// stores what it returns, so the field may point to a new factory after any call. The
        /// reliable-call helpers in CheckAlive2 and InitializeCallbackService receive the current
        /// factory.
        /// </summary>
        private ChannelFactory<ITransactionNotificationService> _factory;
        /// <summary>
        /// The interval is 1000 ms. The timer starts disabled and is only enabled by
        /// InitializeCallbackService. Dispose sets the field to null, which is why the Elapsed
        /// handler checks it for null before use.
        /// </summary>
        private Timer _timerProcessPackets = new Timer(1000);

        /// <summary>
        /// Holds the address the callback is actually hosted on: ThreadedCallbackHost.StartCallback
        /// writes it through its out parameter, replacing the requested address. It is null until
        /// the first InitializeCallbackService and an empty string after Stop.
        /// </summary>
        private string _callbackEndpoint;
        private Session _session;

        /// <summary>
        /// -1 means no callback host is running. InitializeCallbackService starts a host only in
        /// that state. Stop and Dispose reset the field to -1 after stopping the host.
        /// </summary>
        private int _callbackThreadId = -1;
        /// <summary>
        /// The callback object handed to the host. It is built with a reference to this instance,
        /// and Stop drops it so the next initialisation creates a new one.
        /// </summary>
        private TransactionNotificationServiceCallback _transactionNotificationServiceCallback;

        /// <summary>
        /// Returns the address registered with the service, or empty/null when no callback is
        /// active.
        /// </summary>
        internal string CallbackEndpoint => _callbackEndpoint;


        /// <summary>
        /// The session must not be null here: its SynchronizeInvokeObject is read at once. The
        /// timer is wired up but stays disabled until InitializeCallbackService.
        /// </summary>
        internal TransactionNotificationService(Session session)
        {
            _session = session;
            // When a synchronizing object is set, System.Timers.Timer raises Elapsed through it
            // instead of on a thread-pool thread. Packet processing therefore runs wherever the
            // session directs, not on an arbitrary worker.
            _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
            _timerProcessPackets.Elapsed += TimerProcessPacketsOnElapsed;
            // The channel factory is built here, and GetProxy refreshes it before each channel
            // request.
            _factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
        }

        /// <summary>
        /// Unregisters from the remote service, then tears down the local callback host. A failed
        /// remote call does not stop the local teardown. The packet timer and any queued packets
        /// are left untouched.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Uses the overload with a 10-second open timeout and Debug-level logging, which
                // limits how long shutdown can wait to open a channel to a service that is not
                // reachable.
                GetProxy(TimeSpan.FromSeconds(10)).Stop();
            }
            catch (Exception e)
            {
                // The exception is logged at Debug and not rethrown, so the callback host below is
                // stopped whether or not the service could be reached.
                Logger.DoLog($"TransactionNotificationService.Stop()", Logger.LogLevel.Debug, e);
            }
            // Passes the stored id to the host even when it is -1; the three resets below then
            // return the instance to its uninitialised state.
            ThreadedCallbackHost.StopCallback(_callbackThreadId);
            // With the id back at -1, a later InitializeCallbackService hosts a new callback
            // object on a new GUID-suffixed address.
            _callbackThreadId = -1;
            _callbackEndpoint = string.Empty;
            _transactionNotificationServiceCallback = null;
        }

        /// <summary>
        /// Returns the integer the service's CheckAlive2 gives back, called through
        /// EndpointCache.DoReliableCallFactory with the current factory. Exceptions from the helper
        /// are not caught here and reach the caller.
        /// </summary>
        internal int CheckAlive2()
        {
            ITransactionNotificationService transactionNotificationService = GetProxy();
            return EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy", transactionNotificationService.CheckAlive2, _factory);
        }

        /// <summary>
        /// Hosts the callback if none is running, enables the packet timer, and registers the
        /// callback address with the service by calling Start. Any exception is logged at Warn and
        /// rethrown.
        /// </summary>
        internal void InitializeCallbackService()
        {
            try
            {
                // Only the first call, or the first call after Stop or Dispose, creates a host. A
                // repeated call keeps the existing host and address and only calls Start again
                // with that address.
                if (_callbackThreadId == -1)
                {
                    // Appending a new GUID after a backslash gives each hosting its own address,
                    // so a restarted host never reuses the address of an earlier one.
                    _callbackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback") + @"\" + Guid.NewGuid();
                    _transactionNotificationServiceCallback = new TransactionNotificationServiceCallback(this);
                    // The last argument is an out parameter that overwrites _callbackEndpoint with
                    // the address the host reports. That reported value, not the requested one, is
                    // what Start receives below.
                    _callbackThreadId = ThreadedCallbackHost.StartCallback(_callbackEndpoint, _transactionNotificationServiceCallback, typeof(ITransactionNotificationServiceCallback), true, out _callbackEndpoint);
                }
                // The timer is enabled before the remote Start call. If Start throws, the
                // exception is rethrown but the timer stays enabled and the host stays up.
                _timerProcessPackets.Enabled = true;
                ITransactionNotificationService transactionNotificationService = GetProxy();
                // Start receives the hosted callback address and an empty string as its second
                // argument, called through the reliable-call helper with the current factory.
                EndpointCache.DoReliableCallVoidFactory("ConfigurationManagerProxy", transactionNotificationService.Start, _callbackEndpoint, "", _factory);
            }
            catch (Exception exception)
            {
                // Logged at Warn with the full exception text, then rethrown unchanged so the
                // caller sees the original failure.
                Logger.DoLog($"TransactionNotificationService:InitializeCallbackService() got exception: {exception}", Logger.LogLevel.Warn);
                throw;
            }
        }

        /// <summary>
        /// Thread-safe entry point for incoming packets. It only queues the packet. Nothing is
        /// applied until the next timer tick drains the queue, so at least part of a timer interval
        /// can pass between arrival and processing.
        /// </summary>
        internal void EnquePacket(NotificationUserPacket packet)
        {
            lock (_queuePacketsIncoming)
            {
                _queuePacketsIncoming.Enqueue(packet);
                // The count in the log includes the packet just added.
                Logger.DoLog("EnquePacket({0}), current count _queuePacketsIncoming: {1}", packet.TransactionId, _queuePacketsIncoming.Count);
            }
        }

        /// <summary>
        /// Drains every queued packet and applies them in arrival order while holding the session
        /// lock. It returns at once when the session is missing or disposed, which covers any tick
        /// that runs after Dispose.
        /// </summary>
        internal void ProcessUpdates()
        {
            if (_session == null || _session.Disposed) return;
            // The session lock is held for the whole batch, so other code that takes the same lock
            // never sees the cache halfway through a packet. Locks are always taken session first,
            // then queue.
            lock (_session.LockObject)
            {
                // A local queue lets the shared queue be emptied in one short critical section.
                // Packets that arrive during processing wait for the next tick.
                Queue<NotificationUserPacket> queuePacketsForProcessing = new Queue<NotificationUserPacket>();
                // The queue lock is held only while packets are moved, never while they are
                // processed, so EnquePacket is blocked only for this short transfer.
                lock (_queuePacketsIncoming)
                {
                    while (_queuePacketsIncoming.Count > 0)
                    {
                        NotificationUserPacket packet = _queuePacketsIncoming.Dequeue();
                        queuePacketsForProcessing.Enqueue(packet);
                    }
                }

                // An empty batch skips the log and the loop entirely.
                if (queuePacketsForProcessing.Count > 0)
                {
                    Logger.DoLog($"TransactionNotificationService.ProcessUpdates(): processing {queuePacketsForProcessing.Count} packets");
                    while (queuePacketsForProcessing.Count > 0)
                    {
                        // Disposal is checked again before each packet. If the session is disposed
                        // partway through, the packets left in the local queue are dropped,
                        // because the local queue goes out of scope.
                        if (_session.Disposed) return;
                        NotificationUserPacket packet = queuePacketsForProcessing.Dequeue();
                        ProcessPacket(packet);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one packet. A packet with ServiceLocatorUpdates uses the service-locator path;
        /// otherwise ListUpdates is used. Each update is dispatched by its type, and a summary
        /// event is fired afterwards. No exception leaves this method: failures are logged, and
        /// earlier updates of the packet stay applied.
        /// </summary>
        private void ProcessPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(), PacketNumber: " + packet.TransactionId);
            if (_session == null || _session.Disposed) return;
            // Becomes true when a handler reports that SkipUpdateOrResync asked the session to
            // resync. That stops the list path and suppresses its summary event.
            bool breakExecutionSinceReloadWasDone = false;
            try
            {
                // Maps an object id to the version it had when first seen in this packet, plus
                // whether it was created by this packet. It is rebuilt for every packet, so
                // version decisions never carry over from one packet to the next.
                var versionDictionary = new Dictionary<int, KeyValuePair<int, bool>>();
                // A non-null ServiceLocatorUpdates selects the service-locator path, even when
                // that list is empty. In that case ListUpdates is not read at all.
                if (packet.ServiceLocatorUpdates != null)
                {
                    var propertyUpdates = new List<PropertyUpdateArgs>();
                    var listAdded = new List<ListAddedArgs>();
                    var listRemoved = new List<ListRemovedArgs>();
                    var objectCreated = new List<ObjectCreatedArgs>();
                    var objectDeleted = new List<ObjectDeletedArgs>();
                    // The capacity is a sizing hint only; the list can still grow or end up with
                    // fewer entries.
                    var allArgs = new List<NotificationBaseArgs>(packet.ServiceLocatorUpdates.Count);
                    // On this path the handlers' return values are discarded, so a resync
                    // requested by SkipUpdateOrResync does not stop the loop and the summary event
                    // can still fire.
                    foreach (UpdatePackage update in packet.ServiceLocatorUpdates)
                    {
                        switch (update.m_Type)
                        {
                            case UpdateType.UpdateObject:
                                ProcessUpdateObjectNotification(update, propertyUpdates, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.AddList:
                                ProcessAddListNotification(update, listAdded, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.DeleteList:
                                ProcessDeleteListNotification(update, listRemoved, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.Reserved_1: // no browse method defined for service locator but used for Change of IServiceLocator.ServiceDescriptions
                                ProcessCreateObjectNotification(update, objectCreated, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.Reserved_2: // no browse method defined for service locator but used for Change of IServiceLocator.ServiceDescriptions
                                ProcessDeleteObjectNotification(update, objectDeleted, allArgs, packet.UserAccountName);
                                break;
                            // Any other update type is logged and ignored, and the remaining
                            // updates are still processed.
                            default:
                                Logger.DoLog($"TransactionComplete: Got unexpected Update Type: {update.m_Type}");
                                break;
                        }
                    }
                    // Uses the constructor without the leading bool and with only the five lists
                    // this path fills. The service locator, not the session, raises the event.
                    var slTransactionCommittedArgs = new TransactionCommittedArgs(propertyUpdates, listAdded, listRemoved, objectCreated, objectDeleted, allArgs, packet.UserAccountName);
                    // The event is fired only for a non-empty packet whose collected args
                    // ContainsData reports as having data. A packet whose updates were all skipped
                    // fires nothing.
                    if (packet.ServiceLocatorUpdates.Count > 0 && slTransactionCommittedArgs.ContainsData)
                        _session.ServiceLocator.FireTransactionCommitted(slTransactionCommittedArgs);
                }
                else
                {
                    // The list path keeps one list per change kind and passes them all to the
                    // summary event. It also keeps allArgs in the order the changes were applied.
                    var propertyUpdates = new List<PropertyUpdateArgs>();
                    var dictionaryAdded = new List<DictionaryAddedArgs>();
                    var dictionaryCleared = new List<DictionaryClearedArgs>();
                    var dictionaryRemoved = new List<DictionaryRemovedArgs>();
                    var listAdded = new List<ListAddedArgs>();
                    var listCleared = new List<ListClearedArgs>();
                    var listMoved = new List<ListMovedArgs>();
                    var listRemoved = new List<ListRemovedArgs>();
                    var listSwapped = new List<ListSwappedArgs>();
                    var setAdded = new List<SetAddedArgs>();
                    var setCleared = new List<SetClearedArgs>();
                    var setRemoved = new List<SetRemovedArgs>();
                    // Reading ListUpdates.Count here throws if ListUpdates is null. The catch
                    // below logs that and the packet is dropped.
                    var allArgs = new List<NotificationBaseArgs>(packet.ListUpdates.Count);
                    foreach (UpdatePackage update in packet.ListUpdates)
                    {
                        switch (update.m_Type)
                        {
                            case UpdateType.AddList:
                                // Each handler returns true only when SkipUpdateOrResync asked for
                                // a resync, and false in every other case, including skipped and
                                // unrecognised updates.
                                breakExecutionSinceReloadWasDone = ProcessAddListNotification(update, listAdded, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.DeleteList:
                                breakExecutionSinceReloadWasDone = ProcessDeleteListNotification(update, listRemoved, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.SwapList:
                                breakExecutionSinceReloadWasDone = ProcessSwapListNotification(update, listSwapped, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.UpdateObject:
                                breakExecutionSinceReloadWasDone = ProcessUpdateObjectNotification(update, propertyUpdates, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.ClearList:
                                breakExecutionSinceReloadWasDone = ProcessClearListNotification(update, listCleared, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.MoveList:
                                breakExecutionSinceReloadWasDone = ProcessMoveListNotification(update, listMoved, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.RearrangeList:
                                // A rearrange is made of several swaps, so its args go into
                                // listSwapped with the plain swaps, not into a list of their own.
                                breakExecutionSinceReloadWasDone = ProcessRearrangeListNotification(update, listSwapped, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.AddDictionary:
                                breakExecutionSinceReloadWasDone = ProcessAddDictionaryNotification(update, dictionaryAdded, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.DeleteDictionary:
                                breakExecutionSinceReloadWasDone = ProcessDeleteDictionaryNotification(update, dictionaryRemoved, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.ClearDictionary:
                                breakExecutionSinceReloadWasDone = ProcessClearDictionaryNotification(update, dictionaryCleared, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.ClearSet:
                                breakExecutionSinceReloadWasDone = ProcessClearSetNotification(update, setCleared, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.DeleteSet:
                                breakExecutionSinceReloadWasDone = ProcessDeleteSetNotification(update, setRemoved, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            case UpdateType.AddSet:
                                breakExecutionSinceReloadWasDone = ProcessAddSetNotification(update, setAdded, versionDictionary, allArgs, packet.UserAccountName);
                                break;
                            // Unknown update types are logged. The flag keeps the value from the
                            // previous update, which is false because any true value would already
                            // have ended the loop.
                            default:
                                Logger.DoLog($"TransactionComplete: Got unexpected Update Type: {update.m_Type}");
                                break;

                        }
                        // After a resync the remaining updates in the packet are not applied. Only
                        // the per-change events already fired for earlier updates remain.
                        if (breakExecutionSinceReloadWasDone)
                            break;
                    }

                    // This overload takes a leading true flag and all twelve change lists, the
                    // ordered allArgs list and the user account.
                    var tca = new TransactionCommittedArgs(true, propertyUpdates, dictionaryAdded, dictionaryCleared, dictionaryRemoved, listAdded, listCleared, listMoved, listRemoved, listSwapped, setAdded, setCleared, setRemoved, allArgs, packet.UserAccountName);
                    // The summary is fired through the session. It is left out after a resync and
                    // when nothing in the packet produced args.
                    if (packet.ListUpdates.Count > 0 && !breakExecutionSinceReloadWasDone && tca.ContainsData)
                        _session?.FireTransactionCommitted(tca);
                }
            }
            catch (Exception exception)
            {
                // The exception is logged at Error and swallowed. Changes already applied from
                // this packet stay in the cache, the rest of the packet is lost, and
                // ProcessUpdates goes on to the next packet.
                Logger.DoLog($"TransactionComplete(): Got exception!", Logger.LogLevel.Error, exception);
            }
            finally
            {
                // Always logs whether the packet ended early because of a resync, whether it
                // finished, returned early or failed.
                Logger.DoLog("Leaving TransactionComplete() breakExecutionSinceReloadWasDone: {0}", breakExecutionSinceReloadWasDone);
            }
        }

        /// <summary>
        /// The result of the version check. Reload means the session was asked to resync and the
        /// caller must stop the packet. Skip means this update must not be applied. The code
        /// produces three combinations: (reload, skip), (no reload, skip) and (no reload, apply).
        /// </summary>
        private struct SkipResult
        {
            /// <summary>
            /// Reload comes before skip in the parameters, the reverse of the property order, so
            /// callers must pass (reload, skip).
            /// </summary>
            internal SkipResult(bool reload, bool skip)
            {
                Skip = skip;
                Reload = reload;
            }

            internal bool Skip { get; }
            internal bool Reload { get; }
        }

        /// <summary>
        /// Decides whether an update may be applied to a cached proxy, comparing the update's old
        /// and new versions with the proxy's version as it was when first seen in this packet. If
        /// the update is accepted, it stamps the new version on the proxy. Association handlers
        /// pass true so the parent object is checked. The property-update handler passes false so
        /// the changed object itself is checked.
        /// </summary>
        private SkipResult SkipUpdateOrResync(PersistBase proxyObject, UpdatePackage update, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, bool useParentObject)
        {
            Contracts.Data.PersistBase dataObject;

            // For list, set and dictionary changes the versioned object is the container that owns
            // the association, which the update carries as its parent.
            if (useParentObject)
            {
                dataObject = update.m_ParentObject;
            }
            else
            {
                // For property updates the object itself is versioned. If the variant holds no
                // PersistBase, dataObject becomes null and the update is skipped further down.
                dataObject = update.m_Object.ReferenceTypeValue as Contracts.Data.PersistBase;
            }

            int oldVersion = update.m_OldVersion;
            int newVersion = update.m_NewVersion;

            // The version logic only runs when both a cached proxy and the transmitted data object
            // exist.
            if (proxyObject != null && dataObject != null)
            {
                bool containedVersion = versionDictionary.ContainsKey(proxyObject.OID);
                bool createdLater = false;
                int proxyVersion = proxyObject.Version;
                // The first time an object is seen in a packet, its current version is recorded
                // with the created flag false. The recorded value is not changed by SetVersion
                // below, so every later update to the same object in the packet is compared with
                // this starting version.
                if (!containedVersion)
                {
                    versionDictionary.Add(proxyObject.OID, new KeyValuePair<int, bool>(proxyObject.Version,false));
                }
                else
                {
                    // For a repeated object, the starting version is used rather than the one
                    // stamped by an earlier update. Example: proxy at 5, updates 5→6 and 6→7 in
                    // one packet. The first records 5 and applies. The second compares 5 with 7,
                    // is not skipped, and stamps 7.
                    proxyVersion = versionDictionary[proxyObject.OID].Key;
                    createdLater = versionDictionary[proxyObject.OID].Value;
                }

                // A resync is triggered only the first time an object is seen in a packet and only
                // when the proxy lags behind the update's starting point. Example: proxy at 3,
                // update 5→6 gives 3 < 5, so the session resyncs and the packet stops. Later
                // updates to an object already seen never trigger it.
                if (proxyVersion < oldVersion && !containedVersion)
                {
                    Logger.DoLog($"SkipUpdateOrResync(oldVersion: {oldVersion}, newVersion: {newVersion}, proxyVersion: {proxyVersion}): Proxy object has older state than update, resync before processing the update and then skip: {proxyObject}.");
                    // The resync is requested before returning, so the session state may change
                    // before the caller reacts to Reload.
                    _session?.Resync();
                    return new SkipResult(true, true);
                }
                // The proxy already holds this change or a later one. Example: proxy at 7, update
                // 6→7 → skipped. Only this update is skipped; the rest of the packet goes on.
                if (proxyVersion >= newVersion && !createdLater)
                {
                    Logger.DoLog($"SkipUpdateOrResync(oldVersion: {oldVersion}, newVersion: {newVersion}, proxyVersion: {proxyVersion}): Proxy object has newer or equal state than update, skip the update: {proxyObject}.");
                    return new SkipResult(false, true);
                }
                // The proxy's version is advanced to the update's new version before the caller
                // applies the change. So it is advanced even when the caller then finds nothing it
                // can apply, for example an unrecognised property or association id.
                proxyObject.SetVersion(newVersion);
                return new SkipResult(false, false);
            }
            // Either object missing means the update is skipped without a resync. For example, a
            // parent that is not in the cache makes every change to its associations drop silently
            // apart from this log.
            if (proxyObject == null)
            {
                Logger.DoLog($"SkipUpdateOrResync(null, {update}, {useParentObject}): skipping since proxyObject is null!");
            }
            if (dataObject == null)
            {
                Logger.DoLog($"SkipUpdateOrResync(proxyObject, {update}, {useParentObject}): skipping since dataObject is null, proxyObject: {proxyObject}");
            }
            // Reached only when the proxy or the data object is null: skip the update without a
            // reload.
            return new SkipResult(false, true);
        }

        #region change of any service descriptions


        /// <summary>
        /// Handles Reserved_1 updates on the service-locator path. No version check is made; only
        /// updates whose object is a service description have any effect. The converted description
        /// is announced to ObjectCreated listeners at once and also collected for the summary
        /// event.
        /// </summary>
        private void ProcessCreateObjectNotification(UpdatePackage update, List<ObjectCreatedArgs> createdUpdates, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return;

            Logger.DoLog($"ProcessCreateObjectNotification({update})");
            if (update.m_Object.ReferenceTypeValue is Contracts.Data.ServiceDescription sd)
            {
                // The transmitted description is passed through CollectionHelper.ToSLWCF and then
                // ServiceLocator.ToProxyServiceDescription to get the proxy-side object the args
                // carry.
                ObjectCreatedArgs args = new ObjectCreatedArgs(_session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(sd)), update.m_NewVersion, update.m_OldVersion, userAccountName);
                // The per-change event fires before the summary, so listeners see it even if a
                // later update in the packet fails.
                _session?.ServiceLocator.FireObjectCreated(args);
                createdUpdates.Add(args);
                allArgs.Add(args);
            }
        }

        /// <summary>
        /// The delete counterpart for Reserved_2 updates: same conversion, no version check,
        /// ObjectDeleted fired and the args collected. Objects that are not service descriptions
        /// are ignored.
        /// </summary>
        private void ProcessDeleteObjectNotification(UpdatePackage update, List<ObjectDeletedArgs> deletedUpdates, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return;

            Logger.DoLog($"ProcessCreateObjectNotification({update})");
            if (update.m_Object.ReferenceTypeValue is Contracts.Data.ServiceDescription sd)
            {
                ObjectDeletedArgs args = new ObjectDeletedArgs(_session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(sd)), update.m_NewVersion, update.m_OldVersion, userAccountName);
                _session?.ServiceLocator.FireObjectDeleted(args);
                deletedUpdates.Add(args);
                allArgs.Add(args);
            }
        }
        #endregion

        /// <summary>
        /// Applies a single property change. Isa95Base objects go through the version check and
        /// support four string properties. Service descriptions are not version-checked and every
        /// property id is passed straight to the service locator's event. It returns true only when
        /// a resync was requested.
        /// </summary>
        private bool ProcessUpdateObjectNotification(UpdatePackage update, List<PropertyUpdateArgs> propertyUpdates, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessUpdateObjectNotification({update})");
            if (update.m_Object.ReferenceTypeValue is Contracts.Data.Isa95Base isa95Base)
            {
                // The explicit cast throws if the cached object with this id is not an Isa95Base.
                // ProcessPacket's catch then logs the exception and drops the rest of the packet.
                Isa95Base proxyIsaBase = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(isa95Base.ID);

                // Passing false makes the version check use the changed object itself, not a
                // parent.
                SkipResult skipResult = SkipUpdateOrResync(proxyIsaBase, update, versionDictionary, false);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                // The raw property id from the update is reinterpreted as a PropertyIds value; ids
                // with no matching member fall to the default branch.
                PropertyIds propId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;
                bool processed = true;
                if (proxyIsaBase != null)
                {
                    switch (propId)
                    {
                        case PropertyIds.Isa95Base_Name:
                            // Each supported property takes the new value's StringValue. The old
                            // value is only passed on in the event args.
                            proxyIsaBase.SetName(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;
                        case PropertyIds.Isa95Base_Comment:
                            proxyIsaBase.SetComment(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;
                        case PropertyIds.Isa95Base_ExtensionData:
                            proxyIsaBase.SetExtensionData(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;
                        case PropertyIds.Isa95Base_ExtensionSchema:
                            proxyIsaBase.SetExtensionSchema(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;
                        // An unrecognised property id changes nothing and fires no event. The
                        // proxy's version has already been stamped by SkipUpdateOrResync.
                        default:
                            Logger.DoLog($"ProcessUpdateObjectNotification() got unexpected AssociationId: {update.m_PropertyUpdate.m_PropertyId}");
                            processed = false;
                            break;
                    }
                    if (processed)
                    {
                        // The args carry the raw new and old values, the proxy, the object type
                        // from the transmitted data and both versions. Listeners therefore get the
                        // version step as well as the values.
                        var plu = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal, update.m_PropertyUpdate.m_oldVal, proxyIsaBase, isa95Base.ObjectType, propId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FirePropertyUpdate(plu);
                        propertyUpdates.Add(plu);
                        allArgs.Add(plu);
                    }
                }
            }
            else if (update.m_Object.ReferenceTypeValue is Contracts.Data.ServiceDescription sd)
            {
                ServiceDescription proxyObject = _session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(sd));
                PropertyIds propId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;
                PropertyUpdateArgs args = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal, update.m_PropertyUpdate.m_oldVal, proxyObject, propId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                _session?.ServiceLocator.FirePropertyUpdate(args);
                propertyUpdates.Add(args);
                allArgs.Add(args);
            }
            // Returning false tells ProcessPacket to continue with the next update, whether or not
            // anything was applied.
            return false;
        }

        /// <summary>
        /// Adds an element to a set-like association (predecessors, successors or referenced
        /// objects) of a cached parent, after a version check on that parent. It returns true only
        /// when a resync was requested.
        /// </summary>
        private bool ProcessAddSetNotification(UpdatePackage update, List<SetAddedArgs> setAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog("ProcessAddSetNotification({0})", update);
            // The parent is found by the id of the update's parent object, and the version check
            // runs on it.
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            // The same parent is looked up again, this time as an Isa95Base, for the predecessor
            // and successor sets.
            Isa95Base proxyIsa95 = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID);
            // The element is first looked up by the variant's integer value used as an id. The
            // variant's reference value is only tried as a fallback, below.
            Isa95Base objAddPredSuc = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue);
            Isa95Base objAddIsa = null;
            // The fallback applies only when the integer lookup found nothing and the variant
            // carries an Isa95Base. The referenced-objects branch uses only the result of this
            // fallback.
            if (objAddPredSuc == null && update.m_Object.ReferenceTypeValue is Contracts.Data.Isa95Base refAddIsa)
            {
                objAddIsa = _session?.ObjectCache.GetIsa95BaseNullable(refAddIsa.ID);
            }
            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            if (proxyObject != null)
            {
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        // When the element is not cached the add is only logged. processed stays
                        // true, so SetAdded still fires with the key even though the set did not
                        // change.
                        if (objAddPredSuc != null)
                            proxyIsa95.Predecessors.AddInternal(objAddPredSuc);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objAddPredSuc' is null.");
                        break;
                    case AssociationIds.Isa95Base_Successors:
                        if (objAddPredSuc != null)
                            proxyIsa95.Successors.AddInternal(objAddPredSuc);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objAddPredSuc' is null.");
                        break;
                    case AssociationIds.ExternalReferences_ReferencedObjects:
                        // This association assumes the parent is an ExternalReferences. A cached
                        // parent of another type makes the cast throw, and ProcessPacket's catch
                        // handles it.
                        if (objAddIsa != null)
                            ((ExternalReferences)proxyObject).ReferencedObjects.AddInternal(objAddIsa);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objAddIsa' is null.");
                        break;
                    default:
                        Logger.DoLog($"ProcessAddSetNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // The args carry the association key from the update, not the resolved
                    // element, along with the parent and both versions.
                    var args = new SetAddedArgs(update.m_AssociationUpdate.m_Key, proxyObject, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireSetAdded(args);
                    setAdded.Add(args);
                    allArgs.Add(args);
                }
            }
            return false;
        }

        /// <summary>
        /// The removal counterpart of ProcessAddSetNotification: same lookups, same fallback and
        /// same version check on the parent, with RemoveInternal in place of AddInternal.
        /// </summary>
        private bool ProcessDeleteSetNotification(UpdatePackage update, List<SetRemovedArgs> setRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog("ProcessDeleteSetNotification({0})", update);
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            Isa95Base proxyIsa95 = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID);
            // The integer value is tried as an element id first, as in the add handler.
            Isa95Base objRemovePredSuc = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue);
            Isa95Base objRemoveIsa = null;
            if (objRemovePredSuc == null && update.m_Object.ReferenceTypeValue is Contracts.Data.Isa95Base refRemoveIsa)
            {
                objRemoveIsa = _session?.ObjectCache.GetIsa95BaseNullable(refRemoveIsa.ID);
            }
            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            if (proxyObject != null)
            {
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        // A missing element is only logged. processed stays true, so SetRemoved
                        // still fires with the key.
                        if (objRemovePredSuc != null)
                            proxyIsa95.Predecessors.RemoveInternal(objRemovePredSuc);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objRemovePredSuc' is null.");
                        break;
                    case AssociationIds.Isa95Base_Successors:
                        if (objRemovePredSuc != null)
                            proxyIsa95.Successors.RemoveInternal(objRemovePredSuc);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objRemovePredSuc' is null.");
                        break;
                    case AssociationIds.ExternalReferences_ReferencedObjects:
                        if (objRemoveIsa != null)
                            ((ExternalReferences)proxyObject).ReferencedObjects.RemoveInternal(objRemoveIsa);
                        else
                            Logger.DoLog($"The notification will be ignored - 'objRemoveIsa' is null.");
                        break;
                    default:
                        Logger.DoLog($"ProcessDeleteSetNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // Like SetAdded, the args carry only the key from the update, not the removed
                    // element.
                    var args = new SetRemovedArgs(update.m_AssociationUpdate.m_Key, proxyObject, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireSetRemoved(args);
                    setRemoved.Add(args);
                    allArgs.Add(args);
                }
            }

            return false;
        }

        /// <summary>
        /// Empties a set-like association of a cached parent after the version check. No element
        /// lookup is needed.
        /// </summary>
        private bool ProcessClearSetNotification(UpdatePackage update, List<SetClearedArgs> setCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog("ProcessClearSetNotification({0})", update);
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            Isa95Base proxyIsa95 = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID);
            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            if (proxyObject != null)
            {
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        // The clear is applied directly. The set's previous members are not
                        // collected.
                        proxyIsa95.Predecessors.ClearInternal();
                        break;
                    case AssociationIds.Isa95Base_Successors:
                        proxyIsa95.Successors.ClearInternal();
                        break;
                    case AssociationIds.ExternalReferences_ReferencedObjects:
                        ((ExternalReferences)proxyObject).ReferencedObjects.ClearInternal();
                        break;
                    default:
                        Logger.DoLog($"ProcessClearSetNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // Because the cleared members are not collected, the args always report an
                    // empty array of removed values.
                    var args = new SetClearedArgs(proxyObject, associationId, new CMVariant[0], update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireSetCleared(args);
                    setCleared.Add(args);
                    allArgs.Add(args);
                }
            }
            return false;
        }

        /// <summary>
        /// Applies a rearrangement that arrives as a series of index pairs, each swapped in turn,
        /// to one list association of an Isa95Base parent. It returns true only when a resync was
        /// requested.
        /// </summary>
        private bool ProcessRearrangeListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessRearrangeListNotification({update})");
            // The type of the transmitted parent is checked before the version check. Any other
            // parent type is only logged, and the cached version is not changed.
            if (update.m_ParentObject is Contracts.Data.Isa95Base)
            {
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary, true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                bool processed = true;
                if (proxyIsa95 != null)
                {
                    // Each pair swaps the positions Key and Value, in enumeration order, and each
                    // swap works on the result of the one before. Example: items A,B,C with pairs
                    // (0,2) then (0,1) give C,B,A and then B,C,A. An empty set of pairs changes
                    // nothing and fires nothing, although the version was already stamped.
                    foreach (KeyValuePair<int, int> index in update.m_AssociationUpdate.m_dictIndexes)
                    {
                        switch (associationId)
                        {
                            // Each association id fixes the concrete parent type used in the cast.
                            // A cached parent of another type throws, and ProcessPacket's catch
                            // handles it.
                            case AssociationIds.WorkCell_SubWorkCells:
                                ((WorkCell)proxyIsa95).SubWorkCells.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                ((ProductionLine)proxyIsa95).WorkCells.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Area_WorkCells:
                                ((Area)proxyIsa95).WorkCells.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                ((Area)proxyIsa95).ProductionLines.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Area_StorageZones:
                                ((Area)proxyIsa95).StorageZones.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Site_WorkCells:
                                ((Site)proxyIsa95).WorkCells.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                ((Site)proxyIsa95).ProductionLines.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Site_Areas:
                                ((Site)proxyIsa95).Areas.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.Enterise_Sites:
                                ((Enterprise)proxyIsa95).Sites.SwapInternal(index.Key, index.Value);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                ((StorageZone)proxyIsa95).StorageUnits.SwapInternal(index.Key, index.Value);
                                break;
                            default:
                                Logger.DoLog($"ProcessRearrangeListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                                processed = false;
                                break;
                        }
                        // One ListSwapped event and one args entry is produced per pair. A
                        // listener therefore sees several events for a single rearrange update.
                        if (processed)
                        {
                            var args = new ListSwappedArgs(proxyIsa95, associationId, index.Key, index.Value, update.m_NewVersion, update.m_OldVersion, userAccountName);
                            _session?.FireListSwapped(args);
                            listSwapped.Add(args);
                            allArgs.Add(args);
                        }
                    }
                }
            }
            else
            {
                // Logged at Error with the parent id, association id, pair count and versions.
                Logger.DoLog(Logger.LogLevel.Error, "ProcessRearrangeListNotification UNEXPECTED: OID Parent:{0}, AID: {1}, # Rearranged indexes: {2}, Version: {3}", new object[] { update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_dictIndexes.Count, update.m_NewVersion, update.m_OldVersion });
            }

            return false;
        }

        /// <summary>
        /// Moves one list element from the first index to the second, for the same ten list
        /// associations the swap handlers support. The version check runs on the parent first. It
        /// returns true only when a resync was requested.
        /// </summary>
        private bool ProcessMoveListNotification(UpdatePackage update, List<ListMovedArgs> listMoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessMoveListNotification({update})");
            if (update.m_ParentObject is Contracts.Data.Isa95Base)
            {
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary, true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                bool processed = true;
                if (proxyIsa95 != null)
                {
                    // The association id decides which typed list of the parent is changed. An
                    // unknown id is logged, changes nothing, and fires no event.
                    switch (associationId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            ((WorkCell)proxyIsa95).SubWorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            ((ProductionLine)proxyIsa95).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_WorkCells:
                            ((Area)proxyIsa95).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            ((Area)proxyIsa95).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_StorageZones:
                            ((Area)proxyIsa95).StorageZones.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_WorkCells:
                            ((Site)proxyIsa95).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            ((Site)proxyIsa95).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_Areas:
                            ((Site)proxyIsa95).Areas.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Enterise_Sites:
                            ((Enterprise)proxyIsa95).Sites.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            ((StorageZone)proxyIsa95).StorageUnits.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        default:
                            Logger.DoLog($"ProcessMoveListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                            processed = false;
                            break;
                    }
                    if (processed)
                    {
                        // The args report the from and to indexes exactly as the update gave them.
                        var args = new ListMovedArgs(proxyIsa95, associationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListMoved(args);
                        listMoved.Add(args);
                        allArgs.Add(args);
                    }
                }
            }
            else
            {
                // A parent that is not Isa95Base is logged at Error, and its version is left
                // unchanged.
                Logger.DoLog(Logger.LogLevel.Error, "ProcessMoveListNotification UNEXPECTED : OID Parent:{0}, AID: {1}, IndexFrom: {2}, IndexTo: {3}, Version: {4}", new object[] { update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion });
            }

            return false;
        }

        /// <summary>
        /// Empties one list association of an Isa95Base parent and evicts the removed children from
        /// the object cache. The version check runs on the parent first. It returns true only when
        /// a resync was requested.
        /// </summary>
        private bool ProcessClearListNotification(UpdatePackage update, List<ListClearedArgs> listCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessClearListNotification({update})");
            if (update.m_ParentObject is Contracts.Data.Isa95Base)
            {
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary, true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                bool processed = true;
                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                // Both stay null if the association id is unknown. In that case processed is false
                // and RemoveBatch is never called with them.
                List<CMVariant> removedItems = null;
                List<int> removedIds = null;
                if (proxyIsa95 != null)
                {
                    switch (associationId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            // ClearInternal returns the removed items as variants and writes their
                            // ids to the out parameter. The ids are used for cache eviction below,
                            // the items for the event args.
                            removedItems = ((WorkCell)proxyIsa95).SubWorkCells.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            removedItems = ((ProductionLine)proxyIsa95).WorkCells.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Area_WorkCells:
                            removedItems = ((Area)proxyIsa95).WorkCells.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            removedItems = ((Area)proxyIsa95).ProductionLines.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Area_StorageZones:
                            removedItems = ((Area)proxyIsa95).StorageZones.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Site_WorkCells:
                            removedItems = ((Site)proxyIsa95).WorkCells.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            removedItems = ((Site)proxyIsa95).ProductionLines.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Site_Areas:
                            removedItems = ((Site)proxyIsa95).Areas.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.Enterise_Sites:
                            removedItems = ((Enterprise)proxyIsa95).Sites.ClearInternal(out removedIds);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            removedItems = ((StorageZone)proxyIsa95).StorageUnits.ClearInternal(out removedIds);
                            break;
                        default:
                            Logger.DoLog($"ProcessClearListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                            processed = false;
                            break;
                    }
                    if (processed)
                    {
                        // The children cleared from the list are removed from the object cache in
                        // one batch. What RemoveBatch returns goes into the event args.
                        var removedItem = _session?.ObjectCache.RemoveBatch(removedIds);
                        var args = new ListClearedArgs(proxyIsa95, associationId, removedItems, update.m_NewVersion, update.m_OldVersion, removedItem, userAccountName);
                        _session?.FireListCleared(args);
                        listCleared.Add(args);
                        allArgs.Add(args);
                    }
                }
            }
            else
            {
                // Unlike the other list handlers, an unexpected parent type is logged at the
                // default level rather than at Error.
                Logger.DoLog("ClearList UNEXPECTED : OID:{0}, AID: {1}, Version: {2}", new object[] { update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion });
            }

            return false;
        }

        /// <summary>
        /// Swaps two elements of one list association of an Isa95Base parent, by the two indexes in
        /// the update. It is the single-pair form of the rearrange handler. It returns true only
        /// when a resync was requested.
        /// </summary>
        private bool ProcessSwapListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessSwapListNotification({update})");
            if (update.m_ParentObject is Contracts.Data.Isa95Base)
            {
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary, true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                bool processed = true;
                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                if (proxyIsa95 != null)
                {
                    switch (associationId)
                    {
                        // The two indexes are swapped as given. Their order makes no difference to
                        // a swap.
                        case AssociationIds.WorkCell_SubWorkCells:
                            ((WorkCell)proxyIsa95).SubWorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            ((ProductionLine)proxyIsa95).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_WorkCells:
                            ((Area)proxyIsa95).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            ((Area)proxyIsa95).ProductionLines.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_StorageZones:
                            ((Area)proxyIsa95).StorageZones.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_WorkCells:
                            ((Site)proxyIsa95).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            ((Site)proxyIsa95).ProductionLines.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_Areas:
                            ((Site)proxyIsa95).Areas.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Enterise_Sites:
                            ((Enterprise)proxyIsa95).Sites.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            ((StorageZone)proxyIsa95).StorageUnits.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        default:
                            Logger.DoLog($"ProcessSwapListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                            processed = false;
                            break;
                    }
                    if (processed)
                    {
                        // Its args go into the same listSwapped list as the rearrange handler's
                        // args.
                        var args = new ListSwappedArgs(proxyIsa95, associationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListSwapped(args);
                        listSwapped.Add(args);
                        allArgs.Add(args);
                    }
                }
            }
            else
            {
                // A parent of another type is logged and its version is left unchanged.
                Logger.DoLog("SwapList UNEXPEXTED: OID Parent:{0}, AID: {1}, Index1: {2}, Index2: {3}, Version: {4}", new object[] { update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion });
            }
            return false;
        }

        /// <summary>
        /// Removes one child from a list association. For cached Isa95Base children the child is
        /// also evicted from the object cache. If the update's parent variant holds a service
        /// description, the removal is only announced through the service locator. It returns true
        /// only when a resync was requested.
        /// </summary>
        private bool ProcessDeleteListNotification(UpdatePackage update, List<ListRemovedArgs> listRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessDeleteListNotification({update})");
            // The first branch needs the removed object to be sent by reference as an Isa95Base.
            // Otherwise the parent variant decides whether the service-locator branch applies.
            if (update.m_Object.Type == VarType.ReferenceType && update.m_Object.ReferenceTypeValue is Contracts.Data.Isa95Base)
            {
                Contracts.Data.Isa95Base objRemoveIsa = (Contracts.Data.Isa95Base)update.m_Object.ReferenceTypeValue;
                // Both the removed child and its parent are looked up in the cache. Only the
                // parent's version is checked.
                Isa95Base proxyIsa = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(objRemoveIsa.ID);
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary, true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                bool processed = true;
                int index = -1;
                // Both objects must be cached. If either is missing, nothing is removed and no
                // event fires, although the parent's version has been stamped.
                if (proxyIsa95 != null && proxyIsa != null)
                {
                    bool isRemoved = false;
                    switch (associationId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            // RemoveInternal reports whether the child was removed and writes out
                            // the index it had. The child is cast to the element type of that
                            // association, and a mismatch throws into ProcessPacket's catch.
                            isRemoved = ((WorkCell)proxyIsa95).SubWorkCells.RemoveInternal((WorkCell)proxyIsa, out index);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            isRemoved = ((ProductionLine)proxyIsa95).WorkCells.RemoveInternal((WorkCell)proxyIsa, out index);
                            break;
                        case AssociationIds.Area_WorkCells:
                            isRemoved = ((Area)proxyIsa95).WorkCells.RemoveInternal((WorkCell)proxyIsa, out index);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            isRemoved = ((Area)proxyIsa95).ProductionLines.RemoveInternal((ProductionLine)proxyIsa, out index);
                            break;
                        case AssociationIds.Area_StorageZones:
                            isRemoved = ((Area)proxyIsa95).StorageZones.RemoveInternal((StorageZone)proxyIsa, out index);
                            break;
                        case AssociationIds.Site_WorkCells:
                            isRemoved = ((Site)proxyIsa95).WorkCells.RemoveInternal((WorkCell)proxyIsa, out index);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            isRemoved = ((Site)proxyIsa95).ProductionLines.RemoveInternal((ProductionLine)proxyIsa, out index);
                            break;
                        case AssociationIds.Site_Areas:
                            isRemoved = ((Site)proxyIsa95).Areas.RemoveInternal((Area)proxyIsa, out index);
                            break;
                        case AssociationIds.Enterise_Sites:
                            isRemoved = ((Enterprise)proxyIsa95).Sites.RemoveInternal((Site)proxyIsa, out index);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            isRemoved = ((StorageZone)proxyIsa95).StorageUnits.RemoveInternal((StorageUnit)proxyIsa, out index);
                            break;
                        default:
                            Logger.DoLog($"ProcessDeleteListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                            processed = false;
                            break;
                    }
                    // A failed removal, which includes any unknown association id, is only logged,
                    // with the index as it stands. When the id is known, eviction and the event
                    // below still run.
                    if (!isRemoved)
                    {
                        Logger.DoLog("The item was not removed at index {0}: {1}", new object[] { index, proxyIsa });
                    }
                    if (processed)
                    {
                        // The removed child is taken out of the object cache with both flags set.
                        // What that call returns goes into the event args with the index found
                        // during removal.
                        var removedItem = _session?.ObjectCache.RemovePersistBaseFromObjectCache(proxyIsa, true, true);
                        var cmv = new CMVariant(proxyIsa);
                        var args = new ListRemovedArgs(proxyIsa95, cmv, removedItem, index, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListRemoved(args);
                        listRemoved.Add(args);
                        allArgs.Add(args);
                    }
                }
            }
            else
            {
                // The service-locator branch uses the update's own object and index without any
                // version check, and fires on the service locator.
                if (update.VariantParentObject.ReferenceTypeValue is Contracts.Data.ServiceDescription sd)
                {
                    ListRemovedArgs args = new ListRemovedArgs(_session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(sd)), update.m_Object, update.m_AssociationUpdate.m_nIndex, (AssociationIds)update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.ServiceLocator.FireListRemoved(args);
                    listRemoved.Add(args);
                    allArgs.Add(args);
                }
                else
                {
                    // Any other combination is logged at Error with the object, its variant type,
                    // the parent id and the versions.
                    Logger.DoLog(Logger.LogLevel.Error, "DeleteList: UNEXPECTED Object:{0}, Type: {1}, Parent: {2}, Version: {3}", new object[] { update.m_Object, update.m_Object.Type, update.m_ParentObject.ID, update.m_NewVersion, update.m_OldVersion });
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a child to a list association of an Isa95Base parent, appending when the index is
        /// -1 and inserting otherwise. If the parent variant holds a service description, the add
        /// is only announced through the service locator. It returns true only when a resync was
        /// requested.
        /// </summary>
        private bool ProcessAddListNotification(UpdatePackage update, List<ListAddedArgs> listAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessAddListNotification({update})");
            if (update.m_Object.Type == VarType.ReferenceType && update.m_Object.ReferenceTypeValue is Contracts.Data.Isa95Base)
            {
                Contracts.Data.Isa95Base objAddIsa = (Contracts.Data.Isa95Base)update.m_Object.ReferenceTypeValue;
                bool created = false;
                // The child is fetched from the cache, or added to it, before the parent's version
                // check. So the cache can gain the child even when the update is then skipped or a
                // resync stops the packet.
                Isa95Base proxyIsa = (Isa95Base)_session?.ObjectCache.GetOrAddPersistBase(objAddIsa, out created);
                bool processed = true;
                AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                int index = update.m_AssociationUpdate.m_nIndex;
                Isa95Base proxyIsa95 = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

                // A child that this update added to the cache is recorded with the created flag.
                // Later updates to it in the same packet then always pass SkipUpdateOrResync's
                // newer-or-equal test. An entry already present for that id is left as it is.
                if (created)
                {
                    if (!versionDictionary.ContainsKey(proxyIsa.OID))
                    {
                        versionDictionary.Add(proxyIsa.OID, new KeyValuePair<int, bool>(proxyIsa.Version, true));
                    }
                }

                // The version check runs on the parent, not on the child being added.
                SkipResult skipResult = SkipUpdateOrResync(proxyIsa95, update, versionDictionary,true);
                if (skipResult.Reload)
                {
                    return true;
                }
                if (skipResult.Skip)
                {
                    return false;
                }

                if (proxyIsa95 != null)
                {
                    // An index of -1 means append. The reported index is the list's count before
                    // the add. Example: a list of 3 items gives index 3 in the event args.
                    if (index == -1)
                    {
                        switch (associationId)
                        {
                            case AssociationIds.WorkCell_SubWorkCells:
                                index = ((WorkCell)proxyIsa95).SubWorkCells.Count;
                                ((WorkCell)proxyIsa95).SubWorkCells.AddInternalCheckExisting((WorkCell)proxyIsa);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                index = ((ProductionLine)proxyIsa95).WorkCells.Count;
                                ((ProductionLine)proxyIsa95).WorkCells.AddInternalCheckExisting((WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Area_WorkCells:
                                index = ((Area)proxyIsa95).WorkCells.Count;
                                ((Area)proxyIsa95).WorkCells.AddInternalCheckExisting((WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                index = ((Area)proxyIsa95).ProductionLines.Count;
                                ((Area)proxyIsa95).ProductionLines.AddInternalCheckExisting((ProductionLine)proxyIsa);
                                break;
                            case AssociationIds.Area_StorageZones:
                                index = ((Area)proxyIsa95).StorageZones.Count;
                                ((Area)proxyIsa95).StorageZones.AddInternalCheckExisting((StorageZone)proxyIsa);
                                break;
                            case AssociationIds.Site_WorkCells:
                                index = ((Site)proxyIsa95).WorkCells.Count;
                                ((Site)proxyIsa95).WorkCells.AddInternalCheckExisting((WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                index = ((Site)proxyIsa95).ProductionLines.Count;
                                ((Site)proxyIsa95).ProductionLines.AddInternalCheckExisting((ProductionLine)proxyIsa);
                                break;
                            case AssociationIds.Site_Areas:
                                index = ((Site)proxyIsa95).Areas.Count;
                                ((Site)proxyIsa95).Areas.AddInternalCheckExisting((Area)proxyIsa);
                                break;
                            case AssociationIds.Enterise_Sites:
                                index = ((Enterprise)proxyIsa95).Sites.Count;
                                ((Enterprise)proxyIsa95).Sites.AddInternalCheckExisting((Site)proxyIsa);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                index = ((StorageZone)proxyIsa95).StorageUnits.Count;
                                ((StorageZone)proxyIsa95).StorageUnits.AddInternalCheckExisting((StorageUnit)proxyIsa);
                                break;
                            default:
                                Logger.DoLog($"ProcessAddListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                                processed = false;
                                break;
                        }
                    }
                    else
                    {
                        // With an explicit index the child is inserted at that position, and the
                        // args report that same index.
                        switch (associationId)
                        {
                            case AssociationIds.WorkCell_SubWorkCells:
                                ((WorkCell)proxyIsa95).SubWorkCells.InsertInternalCheckExisting(index, (WorkCell)proxyIsa);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                ((ProductionLine)proxyIsa95).WorkCells.InsertInternalCheckExisting(index, (WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Area_WorkCells:
                                ((Area)proxyIsa95).WorkCells.InsertInternalCheckExisting(index, (WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                ((Area)proxyIsa95).ProductionLines.InsertInternalCheckExisting(index, (ProductionLine)proxyIsa);
                                break;
                            case AssociationIds.Area_StorageZones:
                                ((Area)proxyIsa95).StorageZones.InsertInternalCheckExisting(index, (StorageZone)proxyIsa);
                                break;
                            case AssociationIds.Site_WorkCells:
                                ((Site)proxyIsa95).WorkCells.InsertInternalCheckExisting(index, (WorkCell)proxyIsa);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                ((Site)proxyIsa95).ProductionLines.InsertInternalCheckExisting(index, (ProductionLine)proxyIsa);
                                break;
                            case AssociationIds.Site_Areas:
                                ((Site)proxyIsa95).Areas.InsertInternalCheckExisting(index, (Area)proxyIsa);
                                break;
                            case AssociationIds.Enterise_Sites:
                                ((Enterprise)proxyIsa95).Sites.InsertInternalCheckExisting(index, (Site)proxyIsa);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                ((StorageZone)proxyIsa95).StorageUnits.InsertInternalCheckExisting(index, (StorageUnit)proxyIsa);
                                break;
                            default:
                                Logger.DoLog($"ProcessDeleteListNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                                processed = false;
                                break;
                        }
                    }
                    if (processed)
                    {
                        // The child proxy is wrapped in a variant for the event, while the parent
                        // and index identify where it went.
                        var cmv = new CMVariant(proxyIsa);
                        var args = new ListAddedArgs(proxyIsa95, cmv, index, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListAdded(args);
                        listAdded.Add(args);
                        allArgs.Add(args);
                    }
                }
            }
            else
            {
                // For service descriptions the update's raw object and index are passed on
                // unchanged and the list itself is not modified.
                if (update.VariantParentObject.ReferenceTypeValue is Contracts.Data.ServiceDescription sd)
                {
                    ListAddedArgs args = new ListAddedArgs(_session?.ServiceLocator.ToProxyServiceDescription(CollectionHelper.ToSLWCF(sd)), update.m_Object, update.m_AssociationUpdate.m_nIndex, (AssociationIds)update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.ServiceLocator.FireListAdded(args);
                    listAdded.Add(args);
                    allArgs.Add(args);
                }
                else
                {
                    // Logged at Error with the object, its variant type, the parent and the
                    // versions.
                    Logger.DoLog(Logger.LogLevel.Error, "AddList: Object:{0}, Type: {1}, Parent: {2}, Version: {3}", new object[] { update.m_Object, update.m_Object.Type, update.m_ParentObject, update.m_NewVersion, update.m_OldVersion });
                }
            }
            return false;
        }

        /// <summary>
        /// Removes one keyed entry from a dictionary association (custom attributes or client
        /// references) of a cached parent, after the version check. It returns true only when a
        /// resync was requested.
        /// </summary>
        private bool ProcessDeleteDictionaryNotification(UpdatePackage update, List<DictionaryRemovedArgs> dictionaryRemoved, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessDeleteDictionaryNotification({update})");
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            if (proxyObject != null)
            {
                // Both cases use the key's StringValue. The parent is cast to the type that owns
                // the dictionary, and a mismatch throws into ProcessPacket's catch.
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        ((Isa95Base)proxyObject).RemoveCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue);
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        ((ExternalReferencesManager)proxyObject).ReferencesOfClient.RemoveInternal(update.m_AssociationUpdate.m_Key.StringValue);
                        break;
                    default:
                        Logger.DoLog($"ProcessDeleteDictionaryNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // The removed value is not looked up, so the args always carry null as the
                    // value.
                    var args = new DictionaryRemovedArgs(update.m_AssociationUpdate.m_Key, null, proxyObject, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryRemoved(args);
                    dictionaryRemoved.Add(args);
                    allArgs.Add(args);
                }
            }
            return false;
        }

        /// <summary>
        /// Adds one keyed entry to a dictionary association of a cached parent, after the version
        /// check. An existing custom attribute is not overwritten, and a referenced object is taken
        /// from the cache or added to it. It returns true only when a resync was requested.
        /// </summary>
        private bool ProcessAddDictionaryNotification(UpdatePackage update, List<DictionaryAddedArgs> dictionaryAdded, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessAddDictionaryNotification({update})");
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            if (proxyObject != null)
            {
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        Isa95Base proxyIsa95 = (Isa95Base)proxyObject;
                        // The add is made only when the key is absent, so a repeated notification
                        // does not change the attribute.
                        if (!proxyIsa95.CustomAttributes.ContainsKey(update.m_AssociationUpdate.m_Key.StringValue))
                        {
                            proxyIsa95.AddCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue, update.m_AssociationUpdate.m_Value.StringValue);
                        }
                        else
                        {
                            // A key that exists with a different value is logged at Error. The
                            // cached value stays as it was, but the event below still carries the
                            // new value.
                            if (proxyIsa95.CustomAttributes[update.m_AssociationUpdate.m_Key.StringValue] != update.m_AssociationUpdate.m_Value.StringValue)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "Got Dictionary Add for existing Key {0} but changed value {1}", new object[] { update.m_AssociationUpdate.m_Key.StringValue, update.m_AssociationUpdate.m_Value.StringValue });
                            }
                            // We already have the attribute! Just skip it
                            break;
                        }
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        Contracts.Data.PersistBase extRefProxy = update.m_AssociationUpdate.m_Value.ReferenceTypeValue as Contracts.Data.PersistBase;
                        // A value that is not a PersistBase leaves the dictionary unchanged.
                        // processed stays true, so DictionaryAdded still fires.
                        if (extRefProxy == null) break;
                        // The cached object with that id is cast to ExternalReferences. An object
                        // of another type throws into ProcessPacket's catch.
                        ExternalReferences newObject = (ExternalReferences)_session?.ObjectCache.GetPersistBaseNullable(extRefProxy.ID);
                        // A reference already in the cache is not created again, but it is still
                        // added to ReferencesOfClient. Cache first, so the dictionary entry holds
                        // the cached instance.
                        if (newObject == null)
                            newObject = (ExternalReferences)_session?.ObjectCache.AddToObjectCacheBase(extRefProxy);
                        ((ExternalReferencesManager)proxyObject).ReferencesOfClient.AddInternal(update.m_AssociationUpdate.m_Key.StringValue, newObject);
                        break;
                    default:
                        Logger.DoLog($"ProcessAddDictionaryNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // The args carry the key and value as sent in the update, whichever branch
                    // ran.
                    var args = new DictionaryAddedArgs(update.m_AssociationUpdate.m_Key, update.m_AssociationUpdate.m_Value, proxyObject, associationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryAdded(args);
                    dictionaryAdded.Add(args);
                    allArgs.Add(args);
                }
            }
            return false;
        }

        /// <summary>
        /// Empties a dictionary association of a cached parent after the version check. The removed
        /// entries are passed to listeners. It returns true only when a resync was requested.
        /// </summary>
        private bool ProcessClearDictionaryNotification(UpdatePackage update, List<DictionaryClearedArgs> dictionaryCleared, Dictionary<int, KeyValuePair<int, bool>> versionDictionary, List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed) return false;

            Logger.DoLog($"ProcessClearDictionaryNotification({update})");
            PersistBase proxyObject = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID);

            SkipResult skipResult = SkipUpdateOrResync(proxyObject, update, versionDictionary, true);
            if (skipResult.Reload)
            {
                return true;
            }
            if (skipResult.Skip)
            {
                return false;
            }

            AssociationIds associationId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool processed = true;
            // Starts as an empty map so the args always have a collection. Each known association
            // replaces it with the entries its clear returned.
            Dictionary<CMVariant, CMVariant> values = new Dictionary<CMVariant, CMVariant>();
            if (proxyObject != null)
            {
                switch (associationId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        values = ((Isa95Base)proxyObject).ClearCustomAttributes();
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        values = ((ExternalReferencesManager)proxyObject).ReferencesOfClient.ClearInternal();
                        break;
                    default:
                        Logger.DoLog($"ProcessClearDictionaryNotification() got unexpected AssociationId: {update.m_AssociationUpdate.m_AssociationId}");
                        processed = false;
                        break;
                }
                if (processed)
                {
                    // Listeners get the key/value pairs that were in the dictionary before it was
                    // cleared.
                    var args = new DictionaryClearedArgs(proxyObject, associationId, values, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryCleared(args);
                    dictionaryCleared.Add(args);
                    allArgs.Add(args);
                }
            }
            return false;
        }

        /// <summary>
        /// Refreshes the shared factory, then gets a channel from EndpointCache under the proxy's
        /// cache name, logging at Warn. CheckAlive2 and InitializeCallbackService use this
        /// overload.
        /// </summary>
        private ITransactionNotificationService GetProxy()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
            return EndpointCache.GetChannel<ITransactionNotificationService>("ConfigurationManagerProxy", _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Same as GetProxy() but with a caller-chosen open timeout, an extra true flag and
        /// Debug-level logging. Stop uses it so a failed shutdown call logs quietly.
        /// </summary>
        private ITransactionNotificationService GetProxy(TimeSpan openTimeout)
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>("ITransactionNotificationService", _factory);
            return EndpointCache.GetChannel<ITransactionNotificationService>("ConfigurationManagerProxy", _factory, openTimeout, true, Logger.LogLevel.Debug);
        }

        /// <summary>
        /// Each tick drains the queue. The timer is disabled while ProcessUpdates runs, so ticks
        /// never overlap. Re-enabling restarts the countdown, so the next tick comes one interval
        /// after the batch ends, not on a fixed schedule.
        /// </summary>
        private void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args)
        {
            try
            {
                if (_timerProcessPackets != null)
                {
                    // The null check covers a tick that is still pending after Dispose has cleared
                    // the field.
                    _timerProcessPackets.Enabled = false;
                }
                ProcessUpdates();
            }
            finally
            {
                // Re-enabled in finally, so an exception from ProcessUpdates does not stop later
                // ticks. The exception itself still propagates out of the handler.
                if (_timerProcessPackets != null)
                {
                    _timerProcessPackets.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Local teardown only: unlike Stop, no call is made to the remote service. After Dispose
        /// the session reference is gone, so any remaining processing path returns early.
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog($"TransactionNotificationService:Dispose() called.");
            // Clearing the session first makes ProcessUpdates, ProcessPacket and every handler
            // return at once from here on.
            _session = null;
            // The host is stopped only if one is running, and the id is reset so a later
            // InitializeCallbackService would host again.
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }
            // Disabling the timer, removing the handler and dropping the reference keep the timer
            // from calling into this instance again. A new timer is never created, so the packet
            // timer cannot be restarted after Dispose.
            if (_timerProcessPackets != null)
            {
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.Elapsed -= TimerProcessPacketsOnElapsed;
                _timerProcessPackets = null;
            }

            // Packets that were queued but not yet processed are discarded.
            _queuePacketsIncoming?.Clear();
        }
    }
}

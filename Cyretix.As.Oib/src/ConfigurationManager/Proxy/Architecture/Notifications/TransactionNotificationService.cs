/*
 * Receives transaction notification packets through a hosted callback endpoint and replays them
 * onto the session's cached proxy objects, raising an event per change and one summary event per
 * packet. InitializeCallbackService starts the callback host, either directly or behind a gateway
 * address. It then enables a one-second timer and registers the callback address with the remote
 * service through Start. Packets enter a shared queue through EnqueuePacket. Each timer tick
 * drains that queue under its lock and passes each packet to ProcessPacket, which dispatches every
 * update by type to a ProcessXxxNotification method. Those methods consult
 * SkipUpdateOrResynchronize and a per-packet version dictionary to drop stale updates or to start
 * a resynchronization, which abandons the rest of the packet.
 */
#region using

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Timers;
using PersistBaseWCF = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.PersistBase;
using Isa95BaseWCF = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Isa95Base;
using ServiceDescriptionWCF = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ServiceDescription;

#endregion using

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Holds one Session together with its channel factory, callback host registration and incoming
    /// packet queue. Every processing method checks the session reference first, so when Dispose
    /// sets it to null, work stops at the next check.
    /// </summary>
    internal class TransactionNotificationService : IDisposable
    {
        #region private Members

        /// <summary>
        /// Created in the constructor and replaced on each GetProxy call, with the previous factory
        /// passed back in. The same instance is handed to EndpointCache for the Start call in
        /// InitializeCallbackService.
        /// </summary>
        private ChannelFactory<ITransactionNotificationService> _factory;

        /// <summary>
        /// Local callback address. Each host start gives it a fresh GUID suffix, and the host may
        /// then overwrite it with the address it actually listens on. Stop resets it to an empty
        /// string.
        /// </summary>
        private string _callbackEndpoint;
        /// <summary>
        /// When non-empty, this is the address the remote service is told to call instead of
        /// _callbackEndpoint, and the host is started through the gateway variant.
        /// </summary>
        private string _callbackEndpointGateway;
        /// <summary>
        /// The object cache, service locator and events of this session receive every applied
        /// update. It is null after Dispose, and each processing step returns early in that case.
        /// </summary>
        private Session _session;

        /// <summary>
        /// Created anew each time a host is started and registered with that host as the service
        /// instance. Stop sets it to null.
        /// </summary>
        private TransactionNotificationServiceCallback _transactionNotificationServiceCallback;
        /// <summary>
        /// The id returned by ThreadedCallbackHost, or -1 when no host is running.
        /// InitializeCallbackService starts a host only while it is -1. Dispose stops the host only
        /// when it is not -1.
        /// </summary>
        private int _callbackThreadId = -1;
        /// <summary>
        /// Incremented once for each packet that reaches the try block in ProcessPacket, including
        /// packets that throw. It is only read by ToString and a log line.
        /// </summary>
        private long _processedPackets;

        #endregion private Members

        #region internal Properties

        /// <summary>
        /// The producer/consumer buffer between EnqueuePacket and the timer-driven ProcessUpdates.
        /// Both of those methods lock on this queue instance itself.
        /// </summary>
        private Queue<NotificationUserPacket> QueuePacketsIncoming { get; } = new Queue<NotificationUserPacket>();
        /// <summary>
        /// Static, so GetProxy calls from every instance of this class are serialized while the
        /// shared factory field is refreshed.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Fires every 1000 ms and drives ProcessUpdates. It does not run until
        /// InitializeCallbackService sets Enabled, and Dispose disables it and sets it to null.
        /// </summary>
        private System.Timers.Timer _timerProcessPackets = new System.Timers.Timer(1000);

        #endregion internal Properties

        #region Constructor

        /// <summary>
        /// Create a new instance of the TransactionNotificationService class.
        /// </summary>
        /// <param name="session">The session that will be logged in to.</param>
        internal TransactionNotificationService(Session session)
        {
            // The session must be set before the timer can tick, because ProcessUpdates returns at
            // once while it is null.
            _session = session;

            // When the session asks for events on its creator thread, assigning
            // SynchronizingObject makes the Elapsed handler run through that object. Every event
            // fired during packet processing then runs there as well.
            if (Session.MarshalEventsToSessionCreatorThreadStatic)
            {
                _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
            }

            // Subscribing here does not start processing; the timer stays disabled until
            // InitializeCallbackService enables it.
            _timerProcessPackets.Elapsed += TimerProcessPacketsOnElapsed;

            // The factory is built up front; GetProxy later passes this instance to the same
            // helper as the existing factory.
            _factory =
                ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>(
                    "ITransactionNotificationService", _factory);
        }

        #endregion Constructor

        #region internal  Functions

        /// <summary>
        /// Null before the first start, the hosted local address after a start, and an empty string
        /// after Stop.
        /// </summary>
        internal string CallbackEndpoint => _callbackEndpoint;

        #endregion internal  Functions

        #region Proxied methods
        /// <summary>
        /// Asks the remote service to stop sending notifications, using a 10 second open timeout,
        /// and then tears down the local host whether or not the remote call succeeded.
        /// </summary>
        public void Stop()
        {
            // Failures of the remote call are logged at Debug level and swallowed, so the local
            // teardown below still runs when the server cannot be reached.
            try
            {
                GetProxy(TimeSpan.FromSeconds(10)).Stop();
            }
            catch (Exception expected)
            {
                Logger.DoLog("TransactionNotificationService.Stop()", Logger.LogLevel.Debug, expected);
            }
            // StopCallback is called even when the id is already -1. Resetting the id to -1 makes
            // the next InitializeCallbackService start a new host on a new GUID address.
            ThreadedCallbackHost.StopCallback(_callbackThreadId);
            _callbackThreadId = -1;
            // The timer is not disabled here, so packets already queued are still drained on later
            // ticks while the session is alive.
            _callbackEndpoint = _callbackEndpointGateway = string.Empty;
            _transactionNotificationServiceCallback = null;
        }
        /// <summary>
        /// Builds a one-line diagnostic string. The gateway part appears only when a gateway
        /// address is set, and any formatting exception is swallowed, returning whatever text was
        /// built so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe(" CallbackEndpoint: '{0}', ", _callbackEndpoint);
                if (!String.IsNullOrEmpty(_callbackEndpointGateway))
                {
                    sb.AppendFormatSafe(" CallbackEndpointGateway: '{0}', ", _callbackEndpointGateway);
                }
                sb.AppendFormatSafe(" ThreadId: '{0}', ", _callbackThreadId);
                sb.AppendFormatSafe(" ProcessedPackets: '{0}', ", _processedPackets);
            }
            catch
            {
                // Intentionally left blank
            }
            return sb.ToString();
        }

        /// <summary>
        /// Uses a short 2 second open timeout. Unlike Stop, it lets any exception from opening the
        /// channel or from the call reach the caller.
        /// </summary>
        internal int CheckAlive2()
        {
            return GetProxy(TimeSpan.FromSeconds(2)).CheckAlive2();
        }

        #endregion Proxied methods

        #region TransactionNotificationService specific methods

        /// <summary>
        /// Can be called again while a host is running. In that case it skips host creation and
        /// only re-enables the timer and re-registers the current address with the remote service
        /// via Start.
        /// </summary>
        internal void InitializeCallbackService()
        {
            try
            {
                // A host is created only once until Stop or Dispose resets the id to -1.
                if (_callbackThreadId == -1)
                {
                    _callbackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback");
                    // Appending a backslash and a new GUID to the configured base address gives
                    // each started host its own distinct address.
                    _callbackEndpoint = _callbackEndpoint + "\\" + Guid.NewGuid().ToString();
                    // Derived from the local address; a null or empty result means no gateway is
                    // used.
                    _callbackEndpointGateway = ProxyEndpointHelper.GetCallbackAddressOfGateway(_callbackEndpoint);
                    var useCalbacKGateway = !String.IsNullOrEmpty(_callbackEndpointGateway);
                    //  The easy check if we forgot to remove the ip address of the knowngateway!
                    if (useCalbacKGateway && (_callbackEndpointGateway.Equals(_callbackEndpoint, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Thrown before any host is started, so _callbackThreadId stays -1 while
                        // the endpoint fields already hold the new strings. The catch below logs
                        // the exception and rethrows it.
                        throw new ArgumentException("The gateway address for the callback and the actual callback address must be different! Callback address: " + _callbackEndpoint + ", Gateway address: " + _callbackEndpointGateway);
                    }
                    // A new callback object is created for each host start and registered as the
                    // service instance of that host.
                    _transactionNotificationServiceCallback = new TransactionNotificationServiceCallback(this);
                    if (!useCalbacKGateway)
                    {
                        // Without a gateway, the host listens directly on the address. The out
                        // argument overwrites _callbackEndpoint with the address the host reports
                        // back.
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(_callbackEndpoint, _transactionNotificationServiceCallback,
                            typeof(ITransactionNotificationServiceCallback), true,
                            ProxyEndpointHelper.CallbackSecurityParameters, out _callbackEndpoint);
                    }
                    else
                    {
                        // With a gateway, the local and gateway addresses travel together in one
                        // parameter object, with AllowDifferentPort held at false as the inline
                        // note requires.
                        var parameters = new CallbackParameters(
                            _callbackEndpoint,
                            _callbackEndpointGateway,
                            _transactionNotificationServiceCallback,
                            typeof(ITransactionNotificationServiceCallback),
                            true,
                            ProxyEndpointHelper.CallbackSecurityParameters)
                        {
                            AllowDifferentPort = false //  MUST NOT USE!
                        };
                        _callbackThreadId = ThreadedCallbackHost.StartCallbackNew(parameters);
                        // The first hosted listen URI becomes the local endpoint. If the host
                        // reports none, FirstOrDefault leaves _callbackEndpoint null.
                        _callbackEndpoint = parameters.HostedListenUrisAndEndpoints.Keys.FirstOrDefault();
                    }
                }
                // The timer is enabled on every call, including calls where the host already
                // existed, and it is running before the remote service is asked to start sending.
                _timerProcessPackets.Enabled = true;
                // need to pass this into distributor - otherwise the two services are trying to
                // communicate via mixed (http, net.tcp) bindings which is not allowed
                string callbackAddress = string.IsNullOrEmpty(_callbackEndpointGateway) ? _callbackEndpoint : _callbackEndpointGateway;
                // Gets a channel with no explicit open timeout. Only the Start method group is
                // passed on; the actual invocation, together with the factory, is left to
                // EndpointCache.DoReliableCallVoidFactory.
                ITransactionNotificationService proxyTransactionNotificationService = GetProxy();
                // With certificate security, the callback certificate common name is sent along
                // with the callback address; otherwise an empty string is sent in its place.
                if (ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate)
                {
                    EndpointCache.DoReliableCallVoidFactory("ConfigurationManagerProxy", proxyTransactionNotificationService.Start, callbackAddress,
                        ProxyEndpointHelper.CallbackCertificateCommonName, _factory);
                }
                else
                {
                    EndpointCache.DoReliableCallVoidFactory("ConfigurationManagerProxy", proxyTransactionNotificationService.Start, callbackAddress, string.Empty,
                       _factory);
                }
            }
            catch (Exception expected)
            {
                // Any failure is logged at Warn and rethrown unchanged. Work already done, such as
                // a started host or an enabled timer, is not rolled back.
                Logger.DoLog("TransactionNotificationService:InitializeCallbackService() got exception: " + expected,
                    Logger.LogLevel.Warn);
                throw;
            }
        }

        /// <summary>
        /// Producer side of the queue. It may run on a callback thread at the same moment the timer
        /// drains the queue, which is why it takes the same lock.
        /// </summary>
        internal void EnqueuePacket(NotificationUserPacket packet)
        {
            lock (QueuePacketsIncoming)
            {
                QueuePacketsIncoming.Enqueue(packet);

                // Logs the packet's transaction id and the queue length after each enqueue, so a
                // growing count in the log shows packets arriving faster than ticks drain them.
                Logger.DoLog("EnqueuePacket({0}), current count QueuePacketsIncoming: {1}", packet.TransactionId, QueuePacketsIncoming.Count);
            }
        }

        /// <summary>
        /// Consumer side, run on each timer tick. It moves every queued packet into a local queue
        /// and then processes them in arrival order.
        /// </summary>
        internal void ProcessUpdates()
        {
            // While the session is missing or disposed, queued packets are left where they are and
            // nothing is drained.
            if (_session == null || _session.Disposed)
            {
                return;
            }

            // Draining into a local queue keeps the lock held only for the move and not while
            // events fire. Packets enqueued during processing wait for the next tick.
            Queue<NotificationUserPacket> queueToProcess = new Queue<NotificationUserPacket>();

            lock (QueuePacketsIncoming)
            {
                while (QueuePacketsIncoming.Count > 0)
                {
                    NotificationUserPacket packet = QueuePacketsIncoming.Dequeue();
                    queueToProcess.Enqueue(packet);
                }
            }
            if (queueToProcess.Count > 0)
            {
                // Logged only when at least one packet was drained; an empty tick takes the lock
                // once and produces no output.
                Logger.DoLog("TransactionNotificationService.ProcessUpdates(): processing {0} packets", queueToProcess.Count);

                while (queueToProcess.Count > 0)
                {
                    // Checked again before each packet because event handlers run during
                    // processing can dispose the session. The remaining drained packets are then
                    // dropped, since they are no longer in the shared queue.
                    if (_session == null || _session.Disposed)
                    {
                        return;
                    }
                    NotificationUserPacket packet = queueToProcess.Dequeue();
                    ProcessPacket(packet);
                }
            }
        }

        /// <summary>
        /// Turns one packet into changes on cached proxy objects and a summary TransactionCommitted
        /// event. A non-null ServiceLocatorUpdates selects the service-locator format; otherwise
        /// ListUpdates is processed.
        /// </summary>
        private void ProcessPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(): " + packet);
            // Returns before the try block, so a packet rejected here is not counted in
            // _processedPackets.
            if (_session == null || _session.Disposed)
            {
                return;
            }
            // Set to true when a handler has started a resynchronization. It stops the update loop
            // and suppresses the summary event.
            bool doLockVersionCache = false;
            try
            {
                // Maps an OID to the version first seen or recorded for it in this packet, plus a
                // flag marking objects created by this packet. It is shared by every update of the
                // packet, so later updates to the same object see the earlier entry.
                Dictionary<int, KeyValuePair<int, bool>> dictVersion = new Dictionary<int, KeyValuePair<int, bool>>();

                #region original code base before 'combine' transaction notification update and remove IP dependency
                // Service-locator packets carry only list add and remove, property update, and
                // object create and delete. Their summary event goes to the ServiceLocator, not to
                // the session.
                if (packet.ServiceLocatorUpdates != null)
                {
                    List<PropertyUpdateArgs> listPropertyUpdates = new List<PropertyUpdateArgs>();
                    List<ListAddedArgs> listListAdded = new List<ListAddedArgs>();
                    List<ListRemovedArgs> listListRemoved = new List<ListRemovedArgs>();
                    List<ObjectCreatedArgs> listObjectCreated = new List<ObjectCreatedArgs>();
                    List<ObjectDeletedArgs> listObjectDeleted = new List<ObjectDeletedArgs>();
                    // The capacity comes from the update count. allArgs gathers the args of every
                    // category in the order the updates arrive.
                    List<NotificationBaseArgs> allArgs = new List<NotificationBaseArgs>(packet.ServiceLocatorUpdates.Count);

                    foreach (UpdatePackage update in packet.ServiceLocatorUpdates)
                    {
                        switch (update.m_Type)
                        {
                            case UpdateType.AddList:
                                ProcessAddListNotification(update, listListAdded, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.DeleteList:
                                ProcessDeleteListNotification(update, listListRemoved, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.UpdateObject:
                                ProcessUpdateObjectNotification(update, listPropertyUpdates, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.Reserved_1:
                                //  CreateObject (Globals::CreateObject(ID_AREA))
                                ProcessCreateObjectNotification(update, listObjectCreated, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.Reserved_2:
                                //  DeleteObject(Globals::GetOrAddIObjectPtr2(ID_SCREEN), ID_AREA)
                                ProcessDeleteObjectNotification(update, listObjectDeleted, allArgs, packet.UserAccountName);
                                break;

                            // An unknown update type is logged and skipped; the remaining updates
                            // of the packet still run.
                            default:
                                Logger.DoLog("TransactionComplete: Got unexpected Update Type: " + update.m_Type);
                                break;
                        }
                    }

                    // The summary is built even when no handler collected anything; ContainsData
                    // below decides whether it is fired.
                    TransactionCommittedArgs transactionComitted = new TransactionCommittedArgs(listPropertyUpdates, listListAdded, listListRemoved, listObjectCreated, listObjectDeleted,
                        allArgs, packet.UserAccountName);

                    // Fired only for a non-empty packet whose summary args report data.
                    if (packet.ServiceLocatorUpdates.Count > 0 && transactionComitted.ContainsData)
                    {
                        _session.ServiceLocator.FireTransactionCommitted(transactionComitted);
                    }
                }
                #endregion
                else
                {
                    // List-updates format, with separate collections for the property, dictionary,
                    // list and set categories.
                    List<PropertyUpdateArgs> listPropertyUpdates = new List<PropertyUpdateArgs>();
                    List<DictionaryAddedArgs> listDictionaryAdded = new List<DictionaryAddedArgs>();
                    List<DictionaryClearedArgs> listDictionaryCleared = new List<DictionaryClearedArgs>();
                    List<DictionaryRemovedArgs> listDictionaryRemoved = new List<DictionaryRemovedArgs>();
                    List<ListAddedArgs> listListAdded = new List<ListAddedArgs>();
                    List<ListClearedArgs> listListCleared = new List<ListClearedArgs>();
                    List<ListMovedArgs> listListMoved = new List<ListMovedArgs>();
                    List<ListRemovedArgs> listListRemoved = new List<ListRemovedArgs>();
                    List<ListSwappedArgs> listListSwapped = new List<ListSwappedArgs>();
                    List<SetAddedArgs> listSetAdded = new List<SetAddedArgs>();
                    List<SetClearedArgs> listSetCleared = new List<SetClearedArgs>();
                    List<SetRemovedArgs> listSetRemoved = new List<SetRemovedArgs>();
                    // When ServiceLocatorUpdates is null, ListUpdates is read directly. A null
                    // ListUpdates throws here, and the catch below logs it.
                    List<NotificationBaseArgs> allArgs = new List<NotificationBaseArgs>(packet.ListUpdates.Count);

                    foreach (UpdatePackage update in packet.ListUpdates)
                    {
                        switch (update.m_Type)
                        {
                            case UpdateType.AddList:
                                // Each case overwrites the flag with its handler's result. The
                                // check after the switch acts on it before the next update can
                                // reset it.
                                doLockVersionCache = ProcessAddListNotification(update, listListAdded, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.DeleteList:
                                doLockVersionCache = ProcessDeleteListNotification(update, listListRemoved, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.SwapList:
                                doLockVersionCache = ProcessSwapListNotification(update, listListSwapped, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.UpdateObject:
                                doLockVersionCache = ProcessUpdateObjectNotification(update, listPropertyUpdates, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.ClearList:
                                doLockVersionCache = ProcessClearListNotification(update, listListCleared, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.MoveList:
                                doLockVersionCache = ProcessMoveListNotification(update, listListMoved, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            // A rearrange reports each of its index pairs as a swap, so its args
                            // join the same list as SwapList updates.
                            case UpdateType.RearrangeList:
                                doLockVersionCache = ProcessRearrangeListNotification(update, listListSwapped, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.AddDictionary:
                                doLockVersionCache = ProcessAddDictionaryNotification(update, listDictionaryAdded, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.DeleteDictionary:
                                doLockVersionCache = ProcessDeleteDictionaryNotification(update, listDictionaryRemoved, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.ClearDictionary:
                                doLockVersionCache = ProcessClearDictionaryNotification(update, listDictionaryCleared, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.ClearSet:
                                doLockVersionCache = ProcessClearSetNotification(update, listSetCleared, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.DeleteSet:
                                doLockVersionCache = ProcessDeleteSetNotification(update, listSetRemoved, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            case UpdateType.AddSet:
                                doLockVersionCache = ProcessAddSetNotification(update, listSetAdded, dictVersion, allArgs, packet.UserAccountName);
                                break;

                            // Unknown types are logged; the flag keeps its previous value, which
                            // is false because a true value would already have ended the loop.
                            default:
                                Logger.DoLog("TransactionComplete: Got unexpected Update Type: " + update.m_Type);
                                break;
                        }

                        // Once a resynchronization was started, the remaining updates of this
                        // packet are not applied. Per-change events already fired for earlier
                        // updates stand.
                        if (doLockVersionCache)
                        {
                            break;
                        }
                    }

                    TransactionCommittedArgs tca = new TransactionCommittedArgs(true, listPropertyUpdates, listDictionaryAdded, listDictionaryCleared, listDictionaryRemoved,
                        listListAdded, listListCleared, listListMoved, listListRemoved, listListSwapped, listSetAdded, listSetCleared, listSetRemoved, allArgs, packet.UserAccountName);

                    // Fired only if the packet had updates, no resynchronization happened, and
                    // something was collected. This summary goes to the session rather than to the
                    // ServiceLocator.
                    if (packet.ListUpdates.Count > 0 && !doLockVersionCache && tca.ContainsData)
                    {
                        _session?.FireTransactionCommitted(tca);
                    }
                }
            }
            catch (Exception expected)
            {
                // Exceptions from any handler, cast or event subscriber are logged at Error and
                // swallowed, so ProcessUpdates goes on to the next packet.
                Logger.DoLog("TransactionComplete(): Got exception!", Logger.LogLevel.Error, expected);
            }
            finally
            {
                // Runs on success, on exception and after a resynchronization break alike; the log
                // reports whether the packet ended through a resynchronization.
                _processedPackets++;
                Logger.DoLog("Leaving TransactionComplete() breakExecutionSinceReloadWasDone: {0}, ProcessedPackets: {1}", doLockVersionCache, _processedPackets);
            }
        }
        /// <summary>
        /// Reload means a resynchronization was started and the caller must return true to end the
        /// packet. Skip means this update must not be applied. The code produces (true, true),
        /// (false, true) and (false, false).
        /// </summary>
        private readonly struct SkipResult
        {
            internal SkipResult(bool reload, bool skip)
            {
                Skip = skip; Reload = reload;
            }
            internal bool Skip { get; }
            internal bool Reload { get; }
        }
        /// <summary>
        /// Decides per update whether to apply, skip or resynchronize by comparing the cached proxy
        /// version with the update's old and new versions. With proxy v4 and an update (old 5, new
        /// 6), 4 &lt; 5 starts a resynchronization. With proxy v6, 6 &gt;= 6 skips the update. With
        /// proxy v5, the update applies and the version becomes 6. A null proxy or data object
        /// always gives a plain skip.
        /// </summary>
        private SkipResult SkipUpdateOrResynchronize(PersistBase proxyObject, UpdatePackage update,
                                                    Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                    bool useParentObject)
        {
            PersistBaseWCF dataObject;
            // Association updates pass true and need the parent data object. Property updates pass
            // false and need the referenced object itself. Only the presence of the data object is
            // checked; its contents are not read here.
            if (useParentObject)
            {
                dataObject = update.m_ParentObject;
            }
            else
            {
                dataObject = update.m_Object.ReferenceTypeValue as PersistBaseWCF;
            }
            int oldVersion = update.m_OldVersion;
            int newVersion = update.m_NewVersion;
            if (proxyObject != null && dataObject != null)
            {
                // Check if we added this item - otherwise the version becomes inconsistent in the proxy
                var newItemAddedWithThisTransaction = versionDictionary.ContainsKey(proxyObject.OID);
                // True only for entries that ProcessAddListNotification recorded for objects it
                // had just created; it bypasses the already-up-to-date skip below.
                var markHitWorkAround = false;
                var proxyVersion = proxyObject.Version;

                if (!newItemAddedWithThisTransaction)
                {
                    // The first sighting of an OID records its current proxy version with the
                    // created flag false.
                    versionDictionary.Add(proxyObject.OID, new KeyValuePair<int, bool>(proxyObject.Version, false));
                }
                else
                {
                    // Later updates to the same OID compare against the version recorded at first
                    // sighting, not the one SetVersion stored. With proxy v5 and updates (5 to 6)
                    // then (6 to 7), the second check is 5 >= 7, which is false, so it applies and
                    // sets 7.
                    proxyVersion = versionDictionary[proxyObject.OID].Key;
                    markHitWorkAround = versionDictionary[proxyObject.OID].Value;
                }
                // The stale check runs only on the first sighting of an object in the packet. A
                // proxy version below the update's old version means the cache missed earlier
                // changes.
                if (proxyVersion < oldVersion && !newItemAddedWithThisTransaction)
                {
                    Logger.DoLog("SkipUpdateOrResynchronize(oldVersion: {1}, newVersion: {2}, proxyVersion: {3}): Proxy object has older state than update, resynchronize before processing the update and then skip: {0}.", proxyObject, oldVersion, newVersion, proxyVersion);

                    // Starts the session's resynchronization; the returned Reload makes the caller
                    // return true and ProcessPacket stop the loop.
                    _session?.Resynchronize();
                    return new SkipResult(true, true);
                }
                // A proxy already at or past the new version has this change, unless it was
                // created by this packet. For example, a new object at v3 with an update (2 to 3)
                // still applies.
                if (proxyVersion >= newVersion && !markHitWorkAround)
                {
                    Logger.DoLog("SkipUpdateOrResynchronize(oldVersion: {1}, newVersion: {2}, proxyVersion: {3}): Proxy object has newer or equal state than update, skip the update: {0}.", proxyObject, oldVersion, newVersion, proxyVersion);
                    return new SkipResult(false, true);
                }
                // The version is advanced before the caller applies the change. If the caller then
                // finds no matching association or property, the version has moved anyway.
                proxyObject.SetVersion(newVersion);
                return new SkipResult(false, false);
            }
            if (proxyObject == null)
            {
                Logger.DoLog("SkipUpdateOrResynchronize(null, {0}, {1}): skipping since proxyObject is null!", update, useParentObject);
            }
            if (dataObject == null)
            {
                Logger.DoLog("SkipUpdateOrResynchronize(proxyObject, {1}, {2}): skipping since dataObject is null, proxyObject: {0}", proxyObject, update, useParentObject);
            }
            // Reached only when the proxy or data object is null; the logs above say which one,
            // and the update is skipped without resynchronizing.
            return new SkipResult(false, true);
        }

        #region ProcessNotification methods

        /// <summary>
        /// Handles only service descriptions; any other object kind in the update is ignored
        /// without a log. No version check is made. The event fires immediately, and the args are
        /// also collected for the summary.
        /// </summary>
        private void ProcessCreateObjectNotification(UpdatePackage update, List<ObjectCreatedArgs> createdUpdates,
                                                     List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return;
            }

            Logger.DoLog("ProcessCreateObjectNotification({0})", update);

            ServiceDescriptionWCF serviceDescription = update.m_Object.ReferenceTypeValue as ServiceDescriptionWCF;
            if (serviceDescription != null)
            {
                // The converted data is merged into the locator's cache or added to it, and the
                // returned cached instance is what the args carry.
                ServiceDescription ss = _session?.ServiceLocator.GetAndUpdateOrAddServiceDescription(
                    CollectionHelper.ToSLWCF(serviceDescription));
                ObjectCreatedArgs metadataObject = new ObjectCreatedArgs(ss, update.m_NewVersion, update.m_OldVersion,
                    userAccountName);
                _session?.ServiceLocator.FireObjectCreated(metadataObject);
                createdUpdates.Add(metadataObject);
                allArgs.Add(metadataObject);
            }
        }

        /// <summary>
        /// Looks up the service description first, which may add it to the cache. It fires
        /// ObjectDeleted and only then removes the description from the locator's cache, so
        /// subscribers still find it cached while the event runs.
        /// </summary>
        private void ProcessDeleteObjectNotification(UpdatePackage update,
                                                     List<ObjectDeletedArgs> deletedUpdates,
                                                     List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return;
            }

            Logger.DoLog("ProcessCreateObjectNotification({0})", update);

            ServiceDescriptionWCF serviceDescription = update.m_Object.ReferenceTypeValue as ServiceDescriptionWCF;
            if (serviceDescription != null)
            {
                ServiceDescription proxyServiceDescrib = _session?.ServiceLocator.GetAndUpdateOrAddServiceDescription(
                    CollectionHelper.ToSLWCF(serviceDescription));
                // If no cached description comes back, only a warning is logged and no event is
                // raised.
                if (proxyServiceDescrib == null)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Could not get proxy service description from {0}", serviceDescription);
                    return;
                }
                ObjectDeletedArgs metadataObject = new ObjectDeletedArgs(proxyServiceDescrib, update.m_NewVersion,
                    update.m_OldVersion, userAccountName);
                _session?.ServiceLocator.FireObjectDeleted(metadataObject);
                deletedUpdates.Add(metadataObject);
                allArgs.Add(metadataObject);

                _session?.ServiceLocator.RemoveServiceDescriptionFromCache(proxyServiceDescrib);
            }
        }

        /// <summary>
        /// Applies a single property change to either a cached Isa95 object or a service
        /// description. It returns true only when the version check started a resynchronization.
        /// </summary>
        private bool ProcessUpdateObjectNotification(UpdatePackage update, List<PropertyUpdateArgs> propertyUpdates,
                                                     Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                     List<NotificationBaseArgs> allArgs,
                                                     string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessUpdateObjectNotification({0})", update);

            Isa95BaseWCF dataObject = update.m_Object.ReferenceTypeValue as Isa95BaseWCF;
            if (dataObject != null)
            {
                // The cached PersistBase is cast to Isa95Base. An entry of another type makes the
                // cast throw, and ProcessPacket logs the exception.
                Isa95Base proxyObject =
                    (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(dataObject.ID, false);
                // The version check uses the changed object itself (useParentObject false), not a
                // parent.
                SkipResult skip = SkipUpdateOrResynchronize(proxyObject, update, versionDictionary, false);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }

                // Only name, comment, extension data and extension schema are written back to the
                // proxy; other property ids are logged and raise no event.
                var propId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;
                bool handled = true;
                if (proxyObject != null)
                {
                    switch (propId)
                    {
                        case PropertyIds.Isa95Base_Name:
                            proxyObject.SetName(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;

                        case PropertyIds.Isa95Base_Comment:
                            proxyObject.SetComment(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;

                        case PropertyIds.Isa95Base_ExtensionData:
                            proxyObject.SetExtensionData(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;

                        case PropertyIds.Isa95Base_ExtensionSchema:
                            proxyObject.SetExtensionSchema(update.m_PropertyUpdate.m_newVal.StringValue);
                            break;
                        default:
                            Logger.DoLog("ProcessUpdateObjectNotification() got unexpected AssociationId: " +
                                         update.m_PropertyUpdate.m_PropertyId);
                            // Reached after the version check already advanced the proxy version,
                            // so an unknown property still moves the version.
                            handled = false;
                            break;
                    }

                    if (handled)
                    {
                        // The args carry the new value, the old value, the proxy object and the
                        // data object's type, so subscribers can compare before and after.
                        PropertyUpdateArgs metadataObject = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal,
                            update.m_PropertyUpdate.m_oldVal, proxyObject, dataObject.ObjectType, propId,
                            update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FirePropertyUpdate(metadataObject);
                        propertyUpdates.Add(metadataObject);
                        allArgs.Add(metadataObject);
                    }
                }
            }
            else
            {
                // Service description property updates skip the version check entirely. Nothing
                // here writes the value directly; only the locator's get-update-or-add merge and
                // the event apply.
                ServiceDescriptionWCF serviceDescriptionWCF = update.m_Object.ReferenceTypeValue as ServiceDescriptionWCF;
                if (serviceDescriptionWCF != null)
                {
                    ServiceDescription service = _session?.ServiceLocator.GetAndUpdateOrAddServiceDescription(
                        CollectionHelper.ToSLWCF(serviceDescriptionWCF));
                    var propId = (PropertyIds)update.m_PropertyUpdate.m_PropertyId;

                    PropertyUpdateArgs metadataObject = new PropertyUpdateArgs(update.m_PropertyUpdate.m_newVal,
                        update.m_PropertyUpdate.m_oldVal, service, propId, update.m_NewVersion,
                        update.m_OldVersion, userAccountName);
                    _session?.ServiceLocator.FirePropertyUpdate(metadataObject);
                    propertyUpdates.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }
            return false;
        }
        /// <summary>
        /// Adds a member to a set association on the parent: predecessors or successors of an Isa95
        /// object, or the referenced objects of an ExternalReferences parent.
        /// </summary>
        private bool ProcessAddSetNotification(UpdatePackage update, List<SetAddedArgs> setAdded,
                                               Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                               List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessAddSetNotification({0})", update);

            // The version check runs against the parent, since the association belongs to it.
            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            // A second, typed lookup of the same parent, used only by the predecessor and
            // successor cases.
            Isa95Base objAddParent = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);

            // The member is looked up by the variant's IntValue first. Only when that finds
            // nothing and the variant holds an Isa95 data object is that object's ID tried, and
            // the result is stored separately in objAddIsa.
            Isa95Base objAdd = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue, false);
            Isa95Base objAddIsa = null;
            if (objAdd == null && update.m_Object.ReferenceTypeValue is Isa95BaseWCF refAddIsa)
            {
                objAddIsa = _session?.ObjectCache.GetIsa95BaseNullable(refAddIsa.ID, false);
            }

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        if (objAdd != null && objAddParent != null)
                        {
                            objAddParent.Predecessors.AddInternal(objAdd);
                        }
                        else
                        {
                            // The member is missing, so nothing is added. handled stays true, so
                            // SetAdded still fires with the key and the parent.
                            Logger.DoLog("The notification will be ignored - 'objAddPredecessorSuccessor' is null.");
                        }
                        break;
                    case AssociationIds.Isa95Base_Successors:
                        if (objAdd != null && objAddParent != null)
                        {
                            objAddParent.Successors.AddInternal(objAdd);
                        }
                        else
                        {
                            Logger.DoLog("The notification will be ignored - 'objAddPredecessorSuccessor' is null.");
                        }
                        break;
                    // Uses only the reference-based lookup result; the cast to ExternalReferences
                    // assumes the parent's type matches the association id.
                    case AssociationIds.ExternalReferences_ReferencedObjects:

                        if (objAddIsa != null)
                        {
                            ((ExternalReferences)objParent).ReferencedObjects.AddInternal(objAddIsa);
                        }
                        else
                        {
                            Logger.DoLog("The notification will be ignored - 'objAddIsa' is null.");
                        }

                        break;
                    default:
                        Logger.DoLog("ProcessAddSetNotification() got unexpected AssociationId: " +
                                     update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }

                if (handled)
                {
                    // The args report the association key from the update, not the resolved member
                    // object.
                    SetAddedArgs metadataObject = new SetAddedArgs(update.m_AssociationUpdate.m_Key, objParent, assocId,
                        update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireSetAdded(metadataObject);
                    setAdded.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }

            return false;
        }
        /// <summary>
        /// Mirror of ProcessAddSetNotification for removal: same version check on the parent, same
        /// two-step member lookup, and RemoveInternal on the matching collection.
        /// </summary>
        private bool ProcessDeleteSetNotification(UpdatePackage update, List<SetRemovedArgs> setRemoved,
                                                  Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                  List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessDeleteSetNotification({0})", update);

            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            Isa95Base objAddParent = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);

            Isa95Base objRemove = _session?.ObjectCache.GetIsa95BaseNullable(update.m_Object.IntValue, false);
            Isa95Base objRemoveIsa = null;
            if (objRemove == null && update.m_Object.ReferenceTypeValue is Isa95BaseWCF refRemoveIsa)
            {
                objRemoveIsa = _session?.ObjectCache.GetIsa95BaseNullable(refRemoveIsa.ID, false);
            }

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        if (objRemove != null && objAddParent != null)
                        {
                            objAddParent.Predecessors.RemoveInternal(objRemove);
                        }
                        else
                        {
                            // The member is missing, so nothing is removed, yet SetRemoved still
                            // fires because handled stays true.
                            Logger.DoLog("The notification will be ignored - 'objRemovePredecessorSuccessor' is null.");
                        }
                        break;

                    case AssociationIds.Isa95Base_Successors:
                        if (objRemove != null && objAddParent != null)
                        {
                            objAddParent.Successors.RemoveInternal(objRemove);
                        }
                        else
                        {
                            Logger.DoLog("The notification will be ignored - 'objRemovePredecessorSuccessor' is null.");
                        }
                        break;
                    case AssociationIds.ExternalReferences_ReferencedObjects:
                        if (objRemoveIsa != null)
                        {
                            ((ExternalReferences)objParent).ReferencedObjects.RemoveInternal(objRemoveIsa);
                        }
                        else
                        {
                            Logger.DoLog("The notification will be ignored - 'objRemoveIsa' is null.");
                        }
                        break;
                    default:
                        Logger.DoLog("ProcessDeleteSetNotification() got unexpected AssociationId: " +
                                     update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }

                if (handled)
                {
                    SetRemovedArgs metadataObject = new SetRemovedArgs(update.m_AssociationUpdate.m_Key, objParent, assocId,
                        update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireSetRemoved(metadataObject);
                    setRemoved.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }

            return false;
        }
        /// <summary>
        /// Clears a set association on the parent. Unlike add and delete, it needs no member
        /// lookup.
        /// </summary>
        private bool ProcessClearSetNotification(UpdatePackage update, List<SetClearedArgs> setCleared,
                                                 Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                 List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessClearSetNotification({0})", update);

            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            // A typed parent lookup, used only by the predecessor and successor cases; when it is
            // null those cases clear nothing.
            Isa95Base objClearParent = _session?.ObjectCache.GetIsa95BaseNullable(update.m_ParentObject.ID, false);

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_Predecessors:
                        if (objClearParent != null)
                        {
                            objClearParent.Predecessors.ClearInternal();
                        }
                        break;
                    case AssociationIds.Isa95Base_Successors:
                        if (objClearParent != null)
                        {
                            objClearParent.Successors.ClearInternal();
                        }
                        break;
                    case AssociationIds.ExternalReferences_ReferencedObjects:
                        ((ExternalReferences)objParent).ReferencedObjects.ClearInternal();
                        break;
                    default:
                        Logger.DoLog("ProcessClearSetNotification() got unexpected AssociationId: " +
                                     update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }
            }

            if (handled)
            {
                // Passes an empty CMVariant array, so subscribers are not told which members were
                // removed.
                SetClearedArgs metadataObject = new SetClearedArgs(objParent, assocId, new CMVariant[0], update.m_NewVersion, update.m_OldVersion, userAccountName);
                _session?.FireSetCleared(metadataObject);
                setCleared.Add(metadataObject);
                allArgs.Add(metadataObject);
            }

            return false;
        }

        /// <summary>
        /// Applies a multi-pair rearrangement as a series of swaps, one for each entry of
        /// m_dictIndexes in the dictionary's enumeration order. Each swap raises its own
        /// ListSwapped event; for example, pairs {0:2, 1:3} swap 0 with 2, then 1 with 3, and raise
        /// two events.
        /// </summary>
        private bool ProcessRearrangeListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped,
                                                      Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                      List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessRearrangeListNotification({0})", update);

            // Only an Isa95 parent is handled; any other parent type is logged as an error and
            // nothing is applied.
            if (update.m_ParentObject is Isa95BaseWCF)
            {
                // The cached parent is cast to Isa95Base here, and to the concrete owner type in
                // each case according to the association id.
                Isa95Base objSwapParent = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
                SkipResult skip = SkipUpdateOrResynchronize(objSwapParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }

                var associationIds = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                bool handled = true;
                if (objSwapParent != null)
                {
                    // A single version check covers the whole update, even though each pair
                    // changes the list.
                    foreach (KeyValuePair<int, int> pair in update.m_AssociationUpdate.m_dictIndexes)
                    {
                        switch (associationIds)
                        {
                            case AssociationIds.WorkCell_SubWorkCells:
                                ((WorkCell)objSwapParent).SubWorkCells.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                ((ProductionLine)objSwapParent).WorkCells.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Area_WorkCells:
                                ((Area)objSwapParent).WorkCells.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                ((Area)objSwapParent).ProductionLines.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Area_StorageZones:
                                ((Area)objSwapParent).StorageZones.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Site_WorkCells:
                                ((Site)objSwapParent).WorkCells.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                ((Site)objSwapParent).ProductionLines.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Site_Areas:
                                ((Site)objSwapParent).Areas.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.Enterise_Sites:
                                ((Enterprise)objSwapParent).Sites.SwapInternal(pair.Key, pair.Value);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                ((StorageZone)objSwapParent).StorageUnits.SwapInternal(pair.Key, pair.Value);
                                break;
                            default:
                                Logger.DoLog("ProcessRearrangeListNotification() got unexpected AssociationId: " +
                                             update.m_AssociationUpdate.m_AssociationId);
                                // The association id is the same on every iteration, so an unknown
                                // id leaves every pair unapplied and raises no events.
                                handled = false;
                                break;
                        }

                        if (handled)
                        {
                            ListSwappedArgs metadataObject = new ListSwappedArgs(objSwapParent, associationIds,
                                pair.Key, pair.Value, update.m_NewVersion, update.m_OldVersion, userAccountName);
                            _session?.FireListSwapped(metadataObject);
                            listSwapped.Add(metadataObject);
                            allArgs.Add(metadataObject);
                        }
                    }
                }
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Error, "ProcessRearrangeListNotification UNEXPECTED: OID Parent:{0}, AID: {1}, # Rearranged indexes: {2}, Version: {3}"
                                                          , update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_dictIndexes.Count, update.m_NewVersion, update.m_OldVersion);
            }
            return false;
        }

        /// <summary>
        /// Moves one list item from m_nIndex to m_nIndex2 in the association named by the id, after
        /// a version check against the parent.
        /// </summary>
        private bool ProcessMoveListNotification(UpdatePackage update, List<ListMovedArgs> listMoved,
                                                 Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                 List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessMoveListNotification({0})", update);

            if (update.m_ParentObject is Isa95BaseWCF)
            {
                Isa95Base objMoveParent = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
                SkipResult skip = SkipUpdateOrResynchronize(objMoveParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }

                // The association id selects both the concrete parent type to cast to and the list
                // to change; the two must agree or the cast throws.
                var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                bool handled = true;
                if (objMoveParent != null)
                {
                    switch (assocId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            ((WorkCell)objMoveParent).SubWorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            ((ProductionLine)objMoveParent).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_WorkCells:
                            ((Area)objMoveParent).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            ((Area)objMoveParent).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_StorageZones:
                            ((Area)objMoveParent).StorageZones.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_WorkCells:
                            ((Site)objMoveParent).WorkCells.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            ((Site)objMoveParent).ProductionLines.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_Areas:
                            ((Site)objMoveParent).Areas.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Enterise_Sites:
                            ((Enterprise)objMoveParent).Sites.MoveInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            ((StorageZone)objMoveParent).StorageUnits.MoveInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        default:
                            Logger.DoLog("ProcessMoveListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
                            handled = false;
                            break;
                    }

                    if (handled)
                    {
                        // One event per move; it carries both the source index and the target
                        // index.
                        ListMovedArgs metadataObject = new ListMovedArgs(objMoveParent, assocId, update.m_AssociationUpdate.m_nIndex,
                            update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListMoved(metadataObject);
                        listMoved.Add(metadataObject);
                        allArgs.Add(metadataObject);
                    }
                }
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Error, "ProcessMoveListNotification UNEXPECTED : OID Parent:{0}, AID: {1}, IndexFrom: {2}, IndexTo: {3}, Version: {4}",
                                                          update.m_ParentObject.ID, update.m_AssociationUpdate.m_AssociationId, update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2,
                                                          update.m_NewVersion, update.m_OldVersion);
            }
            return false;
        }

        /// <summary>
        /// Empties a list association. The entries that ClearInternal returns, and the ids it
        /// reports through removedIndexes, are evicted from the object cache in one batch.
        /// </summary>
        private bool ProcessClearListNotification(UpdatePackage update, List<ListClearedArgs> listCleared,
                                                  Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                  List<NotificationBaseArgs> allArgs,
                                                  string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessClearListNotification({0})", update);

            if (update.m_ParentObject is Isa95BaseWCF)
            {
                Isa95Base objClearParent = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
                SkipResult skip = SkipUpdateOrResynchronize(objClearParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }
                var doSendEvent = true;
                var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                // Both stay null when the association id is unknown; doSendEvent is then false, so
                // neither is used.
                List<CMVariant> enumerable = null;
                List<int> removedIndexes = null;
                if (objClearParent != null)
                {
                    switch (assocId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            enumerable = ((WorkCell)objClearParent).SubWorkCells.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            enumerable = ((ProductionLine)objClearParent).WorkCells.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Area_WorkCells:
                            enumerable = ((Area)objClearParent).WorkCells.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            enumerable = ((Area)objClearParent).ProductionLines.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Area_StorageZones:
                            enumerable = ((Area)objClearParent).StorageZones.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Site_WorkCells:
                            enumerable = ((Site)objClearParent).WorkCells.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            enumerable = ((Site)objClearParent).ProductionLines.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Site_Areas:
                            enumerable = ((Site)objClearParent).Areas.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.Enterise_Sites:
                            enumerable = ((Enterprise)objClearParent).Sites.ClearInternal(out removedIndexes);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            enumerable = ((StorageZone)objClearParent).StorageUnits.ClearInternal(out removedIndexes);
                            break;
                        default:
                            Logger.DoLog("ProcessClearListNotification() got unexpected AssociationId: " +
                                         update.m_AssociationUpdate.m_AssociationId);
                            doSendEvent = false;
                            break;
                    }

                    if (doSendEvent)
                    {
                        // The cache is cleaned before the event fires, so subscribers get the
                        // removed objects through the args dictionary after they have left the
                        // cache.
                        Dictionary<PersistBase, string> dictionaryOfRemovedObjects = _session?.ObjectCache.RemoveBatch(removedIndexes);
                        ListClearedArgs metadataObject = new ListClearedArgs(objClearParent, assocId, enumerable, update.m_NewVersion, update.m_OldVersion, dictionaryOfRemovedObjects, userAccountName);
                        _session?.FireListCleared(metadataObject);
                        listCleared.Add(metadataObject);
                        allArgs.Add(metadataObject);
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
        /// Swaps exactly one pair of indexes, m_nIndex and m_nIndex2, after a version check against
        /// the parent, and raises one ListSwapped event.
        /// </summary>
        private bool ProcessSwapListNotification(UpdatePackage update, List<ListSwappedArgs> listSwapped,
                                                 Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                 List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessSwapListNotification({0})", update);

            if (update.m_ParentObject is Isa95BaseWCF)
            {
                Isa95Base objSwapParent = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
                SkipResult skip = SkipUpdateOrResynchronize(objSwapParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }

                var doSendEvent = true;
                var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                if (objSwapParent != null)
                {
                    switch (assocId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            ((WorkCell)objSwapParent).SubWorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            ((ProductionLine)objSwapParent).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_WorkCells:
                            ((Area)objSwapParent).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            ((Area)objSwapParent).ProductionLines.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Area_StorageZones:
                            ((Area)objSwapParent).StorageZones.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_WorkCells:
                            ((Site)objSwapParent).WorkCells.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            ((Site)objSwapParent).ProductionLines.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Site_Areas:
                            ((Site)objSwapParent).Areas.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.Enterise_Sites:
                            ((Enterprise)objSwapParent).Sites.SwapInternal(update.m_AssociationUpdate.m_nIndex,
                                update.m_AssociationUpdate.m_nIndex2);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            ((StorageZone)objSwapParent).StorageUnits.SwapInternal(update.m_AssociationUpdate.m_nIndex, update.m_AssociationUpdate.m_nIndex2);
                            break;
                        default:
                            Logger.DoLog("ProcessSwapListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
                            doSendEvent = false;
                            break;
                    }

                    if (doSendEvent)
                    {
                        ListSwappedArgs metadataObject = new ListSwappedArgs(objSwapParent, assocId, update.m_AssociationUpdate.m_nIndex,
                            update.m_AssociationUpdate.m_nIndex2, update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListSwapped(metadataObject);
                        listSwapped.Add(metadataObject);
                        allArgs.Add(metadataObject);
                    }
                }
            }
            else
            {
                Logger.DoLog("SwapList UNEXPECTED: OID Parent:{0}, AID: {1}, Index1: {2}, Index2: {3}, Version: {4}", update.m_ParentObject.ID,
                                                                                   update.m_AssociationUpdate.m_AssociationId,
                                                                                   update.m_AssociationUpdate.m_nIndex,
                                                                                   update.m_AssociationUpdate.m_nIndex2,
                                                                                   update.m_NewVersion, update.m_OldVersion);
            }

            return false;
        }

        /// <summary>
        /// Removes a child from a parent's list association and evicts the child from the object
        /// cache. Service description parents instead get only an event through the locator.
        /// </summary>
        private bool ProcessDeleteListNotification(UpdatePackage update, List<ListRemovedArgs> listRemoved,
                                                   Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                   List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessDeleteListNotification({0})", update);

            Isa95BaseWCF data = null;
            // Only a reference-typed variant can hold Isa95 data. Any other variant falls through
            // to the service description branch below.
            if (update.m_Object.Type == VarType.ReferenceType)
            {
                data = update.m_Object.ReferenceTypeValue as Isa95BaseWCF;
            }
            if (data != null)
            {
                // Neither the child nor the parent is created here. A missing child leaves the
                // list unchanged, and no event is raised, even after the version check passes.
                Isa95Base proxyListObject = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(data.ID, false);
                Isa95Base remParent =
                    (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
                // Versions are compared on the parent, whose list is what changes.
                SkipResult skip = SkipUpdateOrResynchronize(remParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }
                var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;

                bool handled = true;

                // Stays -1 until RemoveInternal reports the position the item was removed from.
                int futureListIndex = -1;

                if (remParent != null && proxyListObject != null)
                {
                    // ListRemoving fires before the item is removed, so subscribers still see it
                    // in the parent's list.
                    ListRemovingArgs metadataObject = new ListRemovingArgs(remParent, new CMVariant(proxyListObject), assocId, update.m_NewVersion, update.m_OldVersion, userAccountName);

                    _session?.FireListRemoving(metadataObject);

                    bool handledRemoval = false;

                    switch (assocId)
                    {
                        case AssociationIds.WorkCell_SubWorkCells:
                            handledRemoval = ((WorkCell)remParent).SubWorkCells.RemoveInternal((WorkCell)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.ProductionLine_WorkCells:
                            handledRemoval = ((ProductionLine)remParent).WorkCells.RemoveInternal((WorkCell)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Area_WorkCells:
                            handledRemoval = ((Area)remParent).WorkCells.RemoveInternal((WorkCell)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Area_ProductionLines:
                            handledRemoval = ((Area)remParent).ProductionLines.RemoveInternal((ProductionLine)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Area_StorageZones:
                            handledRemoval = ((Area)remParent).StorageZones.RemoveInternal((StorageZone)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Site_WorkCells:
                            handledRemoval = ((Site)remParent).WorkCells.RemoveInternal((WorkCell)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Site_ProductionLines:
                            handledRemoval = ((Site)remParent).ProductionLines.RemoveInternal((ProductionLine)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Site_Areas:
                            handledRemoval = ((Site)remParent).Areas.RemoveInternal((Area)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.Enterise_Sites:
                            handledRemoval = ((Enterprise)remParent).Sites.RemoveInternal((Site)proxyListObject, out futureListIndex);
                            break;
                        case AssociationIds.StorageZone_StorageUnits:
                            handledRemoval = ((StorageZone)remParent).StorageUnits.RemoveInternal((StorageUnit)proxyListObject, out futureListIndex);
                            break;
                        default:
                            Logger.DoLog("ProcessDeleteListNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
                            handled = false;
                            break;
                    }

                    // A failed removal is only logged. If the association id was known, the cache
                    // eviction and the ListRemoved event below still happen.
                    if (!handledRemoval)
                    {
                        Logger.DoLog("The item was not removed at index {0}: {1}", futureListIndex, proxyListObject);
                    }

                    if (handled)
                    {
                        // Evicts the removed child from the object cache. The returned dictionary
                        // of removed objects travels in the ListRemoved args.
                        Dictionary<PersistBase, string> dictionaryOfRemovedObjects = _session?.ObjectCache.RemovePersistBaseFromObjectCache(proxyListObject, true, true);
                        var msgDataObj = new CMVariant(proxyListObject);

                        ListRemovedArgs metadataObject2 = new ListRemovedArgs(remParent, msgDataObj,
                                                                              dictionaryOfRemovedObjects, futureListIndex,
                                                                              assocId,
                                                                              update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListRemoved(metadataObject2);
                        listRemoved.Add(metadataObject2);
                        allArgs.Add(metadataObject2);
                    }
                }
            }
            else
            {
                // For service description parents, the item is the raw m_Object variant and the
                // index comes straight from the update. No list is changed here.
                ServiceDescriptionWCF serviceDescription = update.VariantParentObject.ReferenceTypeValue as ServiceDescriptionWCF;
                if (serviceDescription != null)
                {
                    ListRemovedArgs metadataObject = new ListRemovedArgs(_session?.ServiceLocator.GetAndUpdateOrAddServiceDescription(
                                                             CollectionHelper.ToSLWCF(serviceDescription)),
                                                                          update.m_Object, update.m_AssociationUpdate.m_nIndex,
                                                                          (AssociationIds)update.m_AssociationUpdate.m_AssociationId,
                                                                          update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.ServiceLocator.FireListRemoved(metadataObject);
                    listRemoved.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Error, "DeleteList: UNEXPECTED Object:{0}, Type: {1}, Parent: {2}, Version: {3}", update.m_Object, update.m_Object.Type, update.m_ParentObject.ID, update.m_NewVersion, update.m_OldVersion);
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a child to a parent's list association. The child is created in the object cache if
        /// missing, and such a newly created child is registered in the version dictionary so later
        /// updates in the same packet are not skipped.
        /// </summary>
        private bool ProcessAddListNotification(UpdatePackage update, List<ListAddedArgs> listAdded,
                                                Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessAddListNotification({0})", update);

            Isa95BaseWCF data = null;
            if (update.m_Object.Type == VarType.ReferenceType)
            {
                data = update.m_Object.ReferenceTypeValue as Isa95BaseWCF;
            }
            if (data != null)
            {
                var proxyListObjectCreated = false;
                // Looks the child up or creates it from the data object; proxyListObjectCreated
                // reports whether a new cache entry was made.
                Isa95Base proxyListObject = (Isa95Base)_session?.ObjectCache.GetOrAddPersistBase(data, out proxyListObjectCreated);
                var handled = true;

                var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
                var listIndex = update.m_AssociationUpdate.m_nIndex;
                Isa95Base addParent = (Isa95Base)_session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);

                //  Add the object creation to the version cache, if we created it now!
                if (proxyListObjectCreated && !versionDictionary.ContainsKey(proxyListObject.OID))
                {
                    // The flag true makes SkipUpdateOrResynchronize apply later updates to this
                    // new object even when its version already matches. For example, a child
                    // created at v3 followed by an update (2 to 3) is applied, not skipped.
                    versionDictionary.Add(proxyListObject.OID, new KeyValuePair<int, bool>(proxyListObject.Version, true));
                }

                // The check runs against the parent. If it skips or resynchronizes, a child
                // created above stays in the cache without being linked to the parent.
                SkipResult skip = SkipUpdateOrResynchronize(addParent, update, versionDictionary, true);
                if (skip.Reload)
                {
                    return true;
                }
                if (skip.Skip)
                {
                    return false;
                }

                if (addParent != null)
                {
                    // An index of -1 means append. The current Count is taken first so the args
                    // report the appended position; for example, a list of 4 items yields index 4.
                    if (listIndex == -1)
                    {
                        switch (assocId)
                        {
                            case AssociationIds.WorkCell_SubWorkCells:
                                listIndex = ((WorkCell)addParent).SubWorkCells.Count;
                                ((WorkCell)addParent).SubWorkCells.AddInternalCheckExisting((WorkCell)proxyListObject);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                listIndex = ((ProductionLine)addParent).WorkCells.Count;
                                ((ProductionLine)addParent).WorkCells.AddInternalCheckExisting((WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Area_WorkCells:
                                listIndex = ((Area)addParent).WorkCells.Count;
                                ((Area)addParent).WorkCells.AddInternalCheckExisting((WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                listIndex = ((Area)addParent).ProductionLines.Count;
                                ((Area)addParent).ProductionLines.AddInternalCheckExisting((ProductionLine)proxyListObject);
                                break;
                            case AssociationIds.Area_StorageZones:
                                listIndex = ((Area)addParent).StorageZones.Count;
                                ((Area)addParent).StorageZones.AddInternalCheckExisting((StorageZone)proxyListObject);
                                break;
                            case AssociationIds.Site_WorkCells:
                                listIndex = ((Site)addParent).WorkCells.Count;
                                ((Site)addParent).WorkCells.AddInternalCheckExisting((WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                listIndex = ((Site)addParent).ProductionLines.Count;
                                ((Site)addParent).ProductionLines.AddInternalCheckExisting((ProductionLine)proxyListObject);
                                break;
                            case AssociationIds.Site_Areas:
                                listIndex = ((Site)addParent).Areas.Count;
                                ((Site)addParent).Areas.AddInternalCheckExisting((Area)proxyListObject);
                                break;
                            case AssociationIds.Enterise_Sites:
                                listIndex = ((Enterprise)addParent).Sites.Count;
                                ((Enterprise)addParent).Sites.AddInternalCheckExisting((Site)proxyListObject);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                listIndex = ((StorageZone)addParent).StorageUnits.Count;
                                ((StorageZone)addParent).StorageUnits.AddInternalCheckExisting((StorageUnit)proxyListObject);
                                break;
                            default:
                                Logger.DoLog("ProcessAddListNotification() got unexpected AssociationId: " +
                                             update.m_AssociationUpdate.m_AssociationId);
                                handled = false;
                                break;
                        }
                    }
                    else
                    {
                        // An explicit index inserts at that position, and the args carry the index
                        // from the update unchanged.
                        switch (assocId)
                        {
                            case AssociationIds.WorkCell_SubWorkCells:
                                ((WorkCell)addParent).SubWorkCells.InsertInternalCheckExisting(listIndex, (WorkCell)proxyListObject);
                                break;
                            case AssociationIds.ProductionLine_WorkCells:
                                ((ProductionLine)addParent).WorkCells.InsertInternalCheckExisting(listIndex, (WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Area_WorkCells:
                                ((Area)addParent).WorkCells.InsertInternalCheckExisting(listIndex, (WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Area_ProductionLines:
                                ((Area)addParent).ProductionLines.InsertInternalCheckExisting(listIndex, (ProductionLine)proxyListObject);
                                break;
                            case AssociationIds.Area_StorageZones:
                                ((Area)addParent).StorageZones.InsertInternalCheckExisting(listIndex, (StorageZone)proxyListObject);
                                break;
                            case AssociationIds.Site_WorkCells:
                                ((Site)addParent).WorkCells.InsertInternalCheckExisting(listIndex, (WorkCell)proxyListObject);
                                break;
                            case AssociationIds.Site_ProductionLines:
                                ((Site)addParent).ProductionLines.InsertInternalCheckExisting(listIndex, (ProductionLine)proxyListObject);
                                break;
                            case AssociationIds.Site_Areas:
                                ((Site)addParent).Areas.InsertInternalCheckExisting(listIndex, (Area)proxyListObject);
                                break;
                            case AssociationIds.Enterise_Sites:
                                ((Enterprise)addParent).Sites.InsertInternalCheckExisting(listIndex, (Site)proxyListObject);
                                break;
                            case AssociationIds.StorageZone_StorageUnits:
                                ((StorageZone)addParent).StorageUnits.InsertInternalCheckExisting(listIndex, (StorageUnit)proxyListObject);
                                break;
                            default:
                                Logger.DoLog("ProcessDeleteListNotification() got unexpected AssociationId: " +
                                             update.m_AssociationUpdate.m_AssociationId);
                                handled = false;
                                break;
                        }
                    }

                    if (handled)
                    {
                        // The args wrap the cached proxy child rather than the raw data object
                        // from the update.
                        var objAdded = new CMVariant(proxyListObject);
                        ListAddedArgs metadataObject = new ListAddedArgs(addParent, objAdded, listIndex, assocId,
                            update.m_NewVersion, update.m_OldVersion, userAccountName);
                        _session?.FireListAdded(metadataObject);
                        listAdded.Add(metadataObject);
                        allArgs.Add(metadataObject);
                    }
                }
            }
            else
            {
                // For service description parents, the raw m_Object variant and the update's index
                // are reported through the locator's ListAdded event.
                ServiceDescriptionWCF serviceDescription = update.VariantParentObject.ReferenceTypeValue as ServiceDescriptionWCF;
                if (serviceDescription != null)
                {
                    ListAddedArgs metadataObject = new ListAddedArgs(_session?.ServiceLocator.GetAndUpdateOrAddServiceDescription(
                                                         CollectionHelper.ToSLWCF(serviceDescription)),
                        update.m_Object, update.m_AssociationUpdate.m_nIndex,
                        (AssociationIds)update.m_AssociationUpdate.m_AssociationId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.ServiceLocator.FireListAdded(metadataObject);
                    listAdded.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Error, "AddList: Object:{0}, Type: {1}, Parent: {2}, Version: {3}",
                        update.m_Object,
                        update.m_Object.Type, update.m_ParentObject,
                        update.m_NewVersion, update.m_OldVersion);
                }
            }

            return false;
        }

        /// <summary>
        /// Removes an entry by its string key from either the custom attributes of an Isa95 object
        /// or the ReferencesOfClient dictionary, after a version check against the parent.
        /// </summary>
        private bool ProcessDeleteDictionaryNotification(UpdatePackage update, List<DictionaryRemovedArgs> dictionaryRemoved,
                                                         Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                         List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessDeleteDictionaryNotification({0})", update);

            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        ((Isa95Base)objParent).RemoveCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue);
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        ((ExternalReferencesManager)objParent).ReferencesOfClient.RemoveInternal(
                            update.m_AssociationUpdate.m_Key.StringValue);
                        break;
                    default:
                        Logger.DoLog("ProcessDeleteDictionaryNotification() got unexpected AssociationId: " +
                                     update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }

                if (handled)
                {
                    // The removed value is passed as null; only the key identifies what was
                    // removed.
                    DictionaryRemovedArgs metadataObject = new DictionaryRemovedArgs(update.m_AssociationUpdate.m_Key, null, objParent, assocId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryRemoved(metadataObject);
                    dictionaryRemoved.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a dictionary entry to the custom attributes or to ReferencesOfClient after a
        /// version check against the parent. A key that already exists in the custom attributes is
        /// not overwritten.
        /// </summary>
        private bool ProcessAddDictionaryNotification(UpdatePackage update, List<DictionaryAddedArgs> dictionaryAdded,
                                                      Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                      List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessAddDictionaryNotification({0})", update);

            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        Isa95Base isa95 = ((Isa95Base)objParent);
                        // If key A already exists with value x and the update brings y, an error
                        // is logged, the cache keeps x, and the DictionaryAdded event below still
                        // carries y.
                        if (!isa95.CustomAttributes.ContainsKey(update.m_AssociationUpdate.m_Key.StringValue))
                        {
                            isa95.AddCustomAttribute(update.m_AssociationUpdate.m_Key.StringValue,
                                                     update.m_AssociationUpdate.m_Value.StringValue);
                        }
                        else
                        {
                            if (isa95.CustomAttributes[update.m_AssociationUpdate.m_Key.StringValue] !=
                                update.m_AssociationUpdate.m_Value.StringValue)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "Got Dictionary Add for existing Key {0} but changed value {1}", update.m_AssociationUpdate.m_Key.StringValue, update.m_AssociationUpdate.m_Value.StringValue);
                            }
                        }
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        PersistBaseWCF dataObject = update.m_AssociationUpdate.m_Value.ReferenceTypeValue as PersistBaseWCF;
                        // A value that is not a persisted data object adds nothing, but handled
                        // stays true, so the event still fires.
                        if (dataObject == null)
                        {
                            break;
                        }
                        var client = (ExternalReferences)_session?.ObjectCache.GetPersistBaseNullable(dataObject.ID, false);
                        // The client is only added to the cache when it is not cached yet. The
                        // reference is added to ReferencesOfClient either way.
                        if (client == null)
                        {
                            // The client is created in the object cache from the data object when
                            // the lookup found nothing.
                            client = (ExternalReferences)_session?.ObjectCache.AddToObjectCacheBase(dataObject);
                        }
                        ((ExternalReferencesManager)objParent).ReferencesOfClient.AddInternal(
                            update.m_AssociationUpdate.m_Key.StringValue, client);
                        break;
                    default:
                        Logger.DoLog("ProcessAddDictionaryNotification() got unexpected AssociationId: " +
                                     update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }

                if (handled)
                {
                    DictionaryAddedArgs metadataObject = new DictionaryAddedArgs(update.m_AssociationUpdate.m_Key, update.m_AssociationUpdate.m_Value, objParent, assocId, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryAdded(metadataObject);
                    dictionaryAdded.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }

            return false;
        }

        /// <summary>
        /// Empties either the custom attributes or ReferencesOfClient and reports the removed
        /// key/value pairs in the DictionaryCleared args.
        /// </summary>
        private bool ProcessClearDictionaryNotification(UpdatePackage update, List<DictionaryClearedArgs> dictionaryCleared,
                                                        Dictionary<int, KeyValuePair<int, bool>> versionDictionary,
                                                        List<NotificationBaseArgs> allArgs, string userAccountName)
        {
            if (_session == null || _session.Disposed)
            {
                return false;
            }

            Logger.DoLog("ProcessClearDictionaryNotification({0})", update);

            PersistBase objParent = _session?.ObjectCache.GetPersistBaseNullable(update.m_ParentObject.ID, false);
            SkipResult skip = SkipUpdateOrResynchronize(objParent, update, versionDictionary, true);
            if (skip.Reload)
            {
                return true;
            }
            if (skip.Skip)
            {
                return false;
            }

            var assocId = (AssociationIds)update.m_AssociationUpdate.m_AssociationId;
            bool handled = true;
            // Starts empty and is replaced by the clear result; an unknown association id raises
            // no event.
            Dictionary<CMVariant, CMVariant> removedItems = new Dictionary<CMVariant, CMVariant>();
            if (objParent != null)
            {
                switch (assocId)
                {
                    case AssociationIds.Isa95Base_CustomAttributes:
                        removedItems = ((Isa95Base)objParent).ClearCustomAttributes();
                        break;
                    case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                        removedItems = ((ExternalReferencesManager)objParent).ReferencesOfClient.ClearInternal();
                        break;
                    default:
                        Logger.DoLog("ProcessClearDictionaryNotification() got unexpected AssociationId: " + update.m_AssociationUpdate.m_AssociationId);
                        handled = false;
                        break;
                }

                if (handled)
                {
                    DictionaryClearedArgs metadataObject = new DictionaryClearedArgs(objParent, assocId, removedItems, update.m_NewVersion, update.m_OldVersion, userAccountName);
                    _session?.FireDictionaryCleared(metadataObject);
                    dictionaryCleared.Add(metadataObject);
                    allArgs.Add(metadataObject);
                }
            }

            return false;
        }
        #endregion

        #endregion TransactionNotificationService specific methods

        #region Helper methods

        /// <summary>
        /// Gets the proxy, or throws an exception if it cannot be gotten.
        /// </summary>
        /// <returns></returns>
        private ITransactionNotificationService GetProxy()
        {
            // All instances share this static lock. The factory is refreshed on every call before
            // a channel is taken from EndpointCache under the ConfigurationManagerProxy key, with
            // failures logged at Warn.
            lock (LockObject)
            {
                _factory =
                    ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>(
                        "ITransactionNotificationService", _factory);

                return
                    EndpointCache.GetChannel("ConfigurationManagerProxy", _factory, Logger.LogLevel.Warn);
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but with an explicit open timeout, the additional
        /// false argument and Debug-level logging; Stop and CheckAlive2 use it with 10 s and 2 s.
        /// </summary>
        private ITransactionNotificationService GetProxy(TimeSpan openTimeout)
        {
            lock (LockObject)
            {
                _factory =
                    ProxyEndpointHelper.GetChannelFactory<ITransactionNotificationService>(
                        "ITransactionNotificationService", _factory);

                return EndpointCache.GetChannel("ConfigurationManagerProxy", _factory,
                    openTimeout, false, Logger.LogLevel.Debug);
            }
        }

        /// <summary>
        /// Runs on every tick whether or not packets are queued; an empty queue costs one lock and
        /// returns.
        /// </summary>
        private void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args)
        {
            _timerProcessPackets.ExecuteTimerMethodSafe(ProcessUpdates);
        }

        #endregion Helper methods

        #region IDisposable Members

        /// <summary>
        /// Unlike Stop, no remote call is made. The session is cleared first, so a ProcessUpdates
        /// run in progress stops at its next session check. Calling Dispose twice is harmless
        /// because of the id and null checks.
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("TransactionNotificationService:Dispose() called.");
            _session = null;

            // Only a running host is stopped; the id is reset so a second Dispose call skips this
            // step.
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }

            if (_timerProcessPackets != null)
            {
                // The timer is disabled and the handler detached before the reference is dropped,
                // so no later tick reaches ProcessUpdates.
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.Elapsed -= TimerProcessPacketsOnElapsed;
                _timerProcessPackets = null;
            }

            // Packets still waiting in the queue are discarded without being processed.
            QueuePacketsIncoming?.Clear();
        }

        #endregion IDisposable Members
    }
}

/*
 * Receives transaction notification packets from a remote service, queues them and replays them on
 * a timer against the session's caches and client events. InitializeCallbackService hosts a
 * callback endpoint and registers it with the service. EnqueuePacket adds arriving packets to an
 * incoming queue, and each timer tick moves them to a local queue and runs ProcessPacket on each
 * one. ProcessPacket calls the Send steps in a fixed order, with deletions first and the batch and
 * commit events last. Those steps share a has-data flag, an event-argument list and a
 * folder-security list. Remote packets change cached objects, while local packets mostly only
 * raise events.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using System.Timers;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;

    /// <summary>
    ///     Implements the transaction event service
    /// </summary>
    public class TransactionNotificationService : IDisposable, IProxy
    {
        /// <summary>
        /// Id of the hosted callback, or -1 when none is running. InitializeCallbackService starts
        /// a host only while this is -1. Reinitialize, Stop and Dispose stop the host and put the
        /// value back to -1.
        /// </summary>
        [NonSerialized] private int _callbackThreadId = -1;

        /// <summary>
        ///     Endpoint of _TransactionNotificationService - use Enable(), Disable() and Stop() for activating/deactivating
        /// </summary>
        private string _callbackEndpoint;
        /// <summary>
        /// Set by InitializeCallbackService and never cleared in this class. Reinitialize does
        /// nothing until it is true, so a service that was never started is not brought up by a
        /// reconnect.
        /// </summary>
        private bool _bStarted;
        /// <summary>
        /// Owning session. It supplies the caches, the client update, subscription and monitor
        /// services, the Disposed flag that every processing step checks, and the synchronizing
        /// object for the timer.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Written by EnqueuePacket, which the callback side calls, and read by ProcessUpdates on
        /// the timer. Every access holds the lock on this queue itself.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsIncoming = new Queue<NotificationUserPacket>();
        /// <summary>
        /// Working queue drained by ProcessUpdates. Packets are moved here while the incoming lock
        /// is held, so the incoming lock covers only the move and not the slow processing. The
        /// callback side can keep enqueuing while earlier packets are being applied.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsLocal = new Queue<NotificationUserPacket>();

        /// <summary>
        /// Volatile because Enable may read it from another thread while the timer handler writes
        /// it. While it is true, Enable leaves the timer alone, because the handler's finally block
        /// turns the timer back on when processing ends.
        /// </summary>
        private volatile bool _currentlyProcessingPackets;
        /// <summary>
        /// Polls for queued packets every 1000 ms. IsEnabled reports its Enabled flag. Dispose sets
        /// the field to null, which is why the tick handler checks for null before touching it.
        /// </summary>
        private System.Timers.Timer _timerProcessPackets = new System.Timers.Timer(1000);


        /// <summary>
        /// Only wires up the timer and does not start it. Because a SynchronizingObject is set,
        /// System.Timers raises Elapsed through that object, so packets are applied on the
        /// session's synchronizing context rather than on a thread-pool thread.
        /// </summary>
        internal TransactionNotificationService(Session session)
        {
            _session = session;
            _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
            _timerProcessPackets.Elapsed += TimerProcessPacketsOnElapsed;
        }

        /// <summary>
        /// The timer is switched off for the whole run so that a slow ProcessUpdates cannot overlap
        /// the next 1000 ms tick. The finally block switches it back on even when processing
        /// throws, which keeps polling alive after a failure.
        /// </summary>
        void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args)
        {
            try
            {
                // Dispose may have nulled the timer before this tick ran, so each access to it is
                // guarded.
                if (_timerProcessPackets != null)
                {
                    _timerProcessPackets.Enabled = false;
                }
                // Set before processing and cleared in finally. Enable reads it to avoid enabling
                // the timer in the middle of a run.
                _currentlyProcessingPackets = true;
                ProcessUpdates();
            }
            finally
            {
                _currentlyProcessingPackets = false;
                if (_timerProcessPackets != null)
                {
                    _timerProcessPackets.Enabled = true;
                }
            }
        }

        /// <summary>
        /// After InitializeCallbackService this holds the address reported back by the callback
        /// host, not the address that was requested.
        /// </summary>
        internal string CallBackEndpoint
        {
            get { return _callbackEndpoint; }
        }

        /// <summary>
        ///     Creates the callback objects and the server objects
        /// </summary>
        internal void InitializeCallbackService()
        {
            // On the first call a callback host is created. On every call, including repeated
            // ones, the timer is enabled and the endpoint is registered with the remote service
            // through Start.
            try
            {
                if (_callbackThreadId == -1)
                {
                    // Requested address: the base callback address for this service, a backslash,
                    // then a new Guid. Each host therefore gets a unique path, and a restart
                    // through Reinitialize gets a fresh one.
                    _callbackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback") + @"\" + Guid.NewGuid();
                    string callBackAddress;
                    // StartCallback returns the id that is needed later to stop the host, and it
                    // reports the address that was really used. That reported address replaces the
                    // requested one in the next line and is what the remote service is told.
                    _callbackThreadId = ThreadedCallbackHost.StartCallback(_callbackEndpoint, null, typeof(TransactionNotificationServiceCallback), typeof(ITransactionNotificationServiceCallback), out callBackAddress);
                    _callbackEndpoint = callBackAddress;
                }

                // Marks the service as started so that Reinitialize will rebuild it. The timer
                // starts polling before the remote Start call, so packets that arrive right after
                // registration are picked up.
                _bStarted = true;
                _timerProcessPackets.Enabled = true;
                // The Start call goes through ReliableChannelHelper with this instance, the
                // endpoint, an empty string and the session. The remote service uses the endpoint
                // to send packets back.
                ReliableChannelHelper.ExecuteInitializingDelegateVoid(this, GetProxy().Start, _callbackEndpoint, "", _session);
                Logger.DoLog("TransactionNotificationService:Start called.", Logger.LogLevel.Debug);
            }
            catch (Exception ex)
            {
                // Failures are logged with the full exception text and rethrown, so callers see
                // that registration failed. Any host created above stays in place, because
                // _callbackThreadId is already set.
                Logger.DoLog("TransactionNotificationService:InitializeCallbackService() got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Used to rebuild the callback after a reconnect. If the service was started, the old host
        /// is stopped and the id reset to -1. That makes InitializeCallbackService create a host at
        /// a new Guid address and register it again with Start.
        /// </summary>
        internal void Reinitialize()
        {
            if (_bStarted)
            {
                if (_callbackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callbackThreadId);
                }
                _callbackThreadId = -1;
                InitializeCallbackService();
            }
        }

        /// <summary>
        /// Copies the session's current synchronizing object onto the timer. A running timer is
        /// stopped for the swap and then restarted, so no tick is raised while the object is being
        /// replaced. A stopped timer just takes the new object and stays stopped.
        /// </summary>
        internal void ResetTimerSynchronitzingObject()
        {
            if ( _timerProcessPackets.Enabled )
            {
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
                _timerProcessPackets.Enabled = true;
            }
            else
            {
                _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
            }
        }

        /// <summary>
        ///     Should be called before Session instance is disposed, calls Stop
        /// </summary>
        public void Disable()
        {
            // Passes true, so a failure of the remote Disable call reaches the caller as an
            // exception.
            InternalDisable(true);
        }

        /// <summary>
        ///     Disables the transaction notification server object
        /// </summary>
        internal bool InternalDisable(bool throwException)
        {
            // Local polling stops before the remote call and stays stopped whether or not that
            // call succeeds. Packets that still arrive keep collecting in the incoming queue until
            // the timer runs again.
            if (_timerProcessPackets.Enabled)
            {
                _timerProcessPackets.Enabled = false;
            }

            try
            {
                // GetProxy is evaluated before ExecuteDelegateVoid runs, so the channel for the
                // Disable method group is fetched at this point.
                ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetProxy().Disable);
            }
            catch (Exception)
            {
                // With throwException false, a failed remote call is reported only through the
                // false return value. True means the remote Disable call completed.
                if (throwException) throw;
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Enables the transaction notification server object
        /// </summary>
        public void Enable()
        {
            // Uses the session's current liveness, so the remote Enable is skipped while the
            // service is not reachable. The local timer is still enabled.
            Enable(_session.IsServiceAlive);
        }

        /// <summary>
        ///     Stops the transaction notification server object and callbacks, should be called before Session instance is disposed.
        /// </summary>
        public void Stop()
        {
            // The remote Stop is called before the callback host and the timer are stopped. If it
            // throws, the exception propagates before the local steps are reached.
            ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetProxy().Stop);
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
            }
            _callbackThreadId = -1;
            _timerProcessPackets.Enabled = false;
        }

        /// <summary>
        ///     Determines whether the transaction notification service is enabled
        /// </summary>
        public bool IsEnabled
        {
            // Reflects only the local polling timer, not the remote server object. It also reads
            // false while a tick is running, because the tick handler disables the timer for the
            // length of the run.
            get { return _timerProcessPackets.Enabled; }
        }

        /// <summary>
        ///     Enables the transaction notification server object
        /// </summary>
        internal void Enable(bool isServiceAlive)
        {
            // The tick handler's finally block will enable the timer once processing ends, so only
            // the log entry is written here.
            if (_currentlyProcessingPackets)
            {
                Logger.DoLog("Enable({0}) do not enable the timer since we are currently processing updates.", isServiceAlive);
            }
            else
            {
                _timerProcessPackets.Enabled = true;
                Logger.DoLog("Enable({0}) enabled the timer now.", isServiceAlive);
            }

            // The remote Enable is attempted only when the caller says the service is alive. Local
            // polling does not depend on this call.
            if (isServiceAlive)
                ReliableChannelHelper.ExecuteDelegateVoid(this, _session, GetProxy().Enable);
        }

        /// <summary>
        /// Adds a packet under the incoming lock. Packets are processed in arrival order on a later
        /// timer tick, not right away.
        /// </summary>
        internal void EnqueuePacket(NotificationUserPacket packet)
        {
            lock (_queuePacketsIncoming)
            {
                _queuePacketsIncoming.Enqueue(packet);
                Logger.DoLog("EnqueuePacket({0}), current count _queuePacketsIncoming: {1}", packet.PacketNumer, _queuePacketsIncoming.Count);
            }
        }

        /// <summary>
        /// Returns at once if the session is disposed. Otherwise it takes the local lock and then
        /// the incoming lock, always in that order, moves every incoming packet across, releases
        /// the incoming lock and applies the packets one by one.
        /// </summary>
        internal void ProcessUpdates()
        {
            if (_session.Disposed) return;
            lock (_queuePacketsLocal)
            {
                // The incoming lock is nested inside the local lock only for the transfer, so
                // EnqueuePacket is blocked for just this loop.
                lock (_queuePacketsIncoming)
                {
                    while (_queuePacketsIncoming.Count > 0)
                    {
                        NotificationUserPacket packet = _queuePacketsIncoming.Dequeue();
                        _queuePacketsLocal.Enqueue(packet);
                    }
                }

                // An empty queue produces no log entry and no work.
                if (_queuePacketsLocal.Count > 0)
                {
                    Logger.DoLog("{0}: processing {1} packets", "TransactionNotificationService.ProcessUpdates()", _queuePacketsLocal.Count);
                    while (_queuePacketsLocal.Count > 0)
                    {
                        // Checked before each packet, so a session disposed in the middle of a
                        // batch stops processing. Packets left in the local queue stay there until
                        // a later call.
                        if (_session.Disposed) return;
                        NotificationUserPacket packet = _queuePacketsLocal.Dequeue();
                        ProcessPacket(packet);
                    }
                }
            }
        }

        /// <summary>
        /// Applies only the version numbers of a packet's updates, outside the queue and outside
        /// the Send pipeline. It needs all three session services, logs exceptions instead of
        /// rethrowing them, and always logs the time it took.
        /// </summary>
        internal void ProcessVersionNumbersFromPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessVersionNumbersFromPacket({0})", packet.PacketNumer);
            List<UpdateEventArgs> transactionEvents = new List<UpdateEventArgs>();
            PerformanceTrace perfTrace = new PerformanceTrace(true);
            try
            {
                // Missing services make the call a no-op apart from the timing log.
                if (_session.ClientUpdateService != null && _session.SubscriptionService != null && _session.SystemMonitor != null)
                {
                    UpdateVersionNumbers(packet, transactionEvents);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ITransactionNotificationService:ProcessVersionNumbersFromPacket(): Got exception!", Logger.LogLevel.Error, ex);
            }
            finally
            {
                perfTrace.Stop();
                Logger.DoLog("Leaving {0} took {1} ms", "TransactionNotificationService:ProcessVersionNumbersFromPacket", perfTrace.ElapsedMiliseconds);
            }
        }

        /// <exclude />
        public void Dispose()
        {
            // Stops the callback host, detaches and drops the timer, and empties the incoming
            // queue. Packets already moved to the local queue are not cleared. The remote service
            // is not called here, so Stop or Disable has to be called first to reach it.
            Logger.DoLog("{0}:Dispose() called.", "TransactionNotificationService");
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }

            if (_timerProcessPackets != null)
            {
                _timerProcessPackets.Enabled = false;
                // Unhooking the handler before dropping the timer means a late tick cannot call
                // back into this instance.
                _timerProcessPackets.Elapsed -= TimerProcessPacketsOnElapsed;
                _timerProcessPackets = null;
            }

            if (_queuePacketsIncoming != null)
            {
                _queuePacketsIncoming.Clear();
            }
        }

        /// <summary>
        /// Looks the channel up by name from SessionManager on every call instead of caching it.
        /// </summary>
        private ITransactionNotificationService GetProxy()
        {
            return SessionManager.GetChannel<ITransactionNotificationService>("ITransactionNotificationService", _session);
        }

        /// <summary>
        /// Applies one packet. It resolves the acting user, raises the transaction start, runs
        /// every Send step in a fixed order and then always runs SendBatchUpdates in a finally
        /// block. Exceptions are logged and swallowed, so one bad packet does not stop the queue.
        /// </summary>
        private void ProcessPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(), PacketNumber: " + packet.PacketNumer);
            // Collects the UpdateEventArgs produced by the subscription service during the
            // sub-object and update steps. It is handed to FireTransactionCommit at the end of the
            // packet.
            List<UpdateEventArgs> transactionEvents = new List<UpdateEventArgs>();
            if (_session.Disposed) return;
            PerformanceTrace perfTrace = new PerformanceTrace(true);
            try
            {
                bool bPacketHasData = false;
                // Without the client update, subscription and monitor services, the packet is
                // dropped with no events at all. Only the timing is logged.
                if (_session.ClientUpdateService != null && _session.SubscriptionService != null && _session.SystemMonitor != null)
                {
                    String strUserIdentityName = String.Empty;
                    Int32 nUserIdentityOid = 0;

                    // A user OID of -1 is rewritten to 90000 before the lookup. The packet object
                    // itself is changed.
                    if (packet.UserOid == -1)
                    {
                        packet.UserOid = 90000;
                    }

                    Identity userIdentity = _session.GetIdentityNoRetry(packet.UserOid);

                    // Only a direct hit fills in the name and the OID used by the Send steps and
                    // by the remote batch event.
                    if (userIdentity != null)
                    {
                        strUserIdentityName = userIdentity.Name;
                        nUserIdentityOid = userIdentity.OID;
                    }
                    else
                    {
                        // Fallback: the first identity that matches "User:*" is used as the acting
                        // user. In this branch the name stays empty and nUserIdentityOid stays 0,
                        // so the remote batch event carries 0.
                        var ret = _session.GetIdentities("User:*");

                        if (ret.Count > 0)
                        {
                            userIdentity = ret[0];
                        }
                    }

                    try
                    {
                        if (_session.Disposed) return;
                        // Pairs with the FireTransactionCommit call in SendBatchUpdates, which
                        // runs in the finally block below.
                        if (_session.SubscriptionService != null) _session.SubscriptionService.FireTransactionStart(packet.IsLocalUpdate);

                        // Filled by SendDeletedSubObjects and SendNewSubObjects with folders whose
                        // security association changed. SendUpdateFolders reads it, so it has to
                        // run after both.
                        List<Folder> listFolderSecurityUpdated = new List<Folder>();

                        // Early deletions run before any creations, so an object deleted and
                        // re-created in one packet is cleared from the caches before the new one
                        // is added.
                        SendFirstDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);

                        SendNewFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData);

                        SendNewObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);

                        SendDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);

                        SendDeletedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents, listFolderSecurityUpdated);

                        // Must run before SendUpdateObjects, which skips every update this step
                        // marks as Processed.
                        SendUpdateObjectReferences(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents);

                        // Appends embedded updates to ListUpdateObjects, so it must run before
                        // SendUpdateObjects for those updates to be applied.
                        SendNewSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents, listFolderSecurityUpdated);

                        SendSwappedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents);

                        SendMovedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents);

                        SendUpdateObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, transactionEvents);

                        SendIdentityObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);

                        // Runs after both sub-object steps because it raises the folder security
                        // events those steps collected.
                        SendUpdateFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listFolderSecurityUpdated);

                        SendInvalidSecurity(packet, userIdentity);

                        SendAliasRemovesFromXMLImport(packet, userIdentity, ref bPacketHasData);

                        SendXmlOverwrites(packet, userIdentity, ref bPacketHasData);

                        SendObjectsRequireReloadFromServer(packet, userIdentity, ref bPacketHasData);
                    }
                    finally
                    {
                        // Runs even when a step throws or returns early, so subscribers always
                        // receive a commit for the transaction start above. When the session is
                        // disposed, SendBatchUpdates itself returns without firing anything.
                        SendBatchUpdates(packet, bPacketHasData, nUserIdentityOid, transactionEvents);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on a disposed session is expected teardown noise and is logged at Info
                // instead of Error.
                if (!_session.Disposed)
                {
                    Logger.DoLog("ITransactionNotificationService:ProcessPacket(): Got exception!", Logger.LogLevel.Error, ex);
                }
                else
                {
                    Logger.DoLog("ITransactionNotificationService:ProcessPacket(): Got exception most probably because session is already disposed while processing this update!", Logger.LogLevel.Info, ex);
                }
            }
            finally
            {
                perfTrace.Stop();
                Logger.DoLog("Leaving {0} took {1} ms", "TransactionNotificationService:ProcessPacket", perfTrace.ElapsedMiliseconds);
            }
        }

        /// <summary>
        /// Used for objects the server says must be reloaded. It refreshes the timestamps on each
        /// cached identity, raises a per-object reload event for remote packets whose server object
        /// is loaded, and finally raises one aggregated event for all the cached identities.
        /// </summary>
        private void SendObjectsRequireReloadFromServer(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            if (_session.Disposed) return;
            // A null list means the packet carries no reload section. This is the only step that
            // guards its list against null.
            if (packet.ListObjectsRequireReloadFromServer == null) return;

            List<Identity> reloadObjects = new List<Identity>();

            foreach (NotificationUpdateIdentity notificationUpdateIdentity in packet.ListObjectsRequireReloadFromServer)
            {
                if (_session.Disposed) return;
                // Marks the packet as having data for every entry, even when the identity is not
                // cached.
                bPacketHasData = true;
                Identity identity = _session.IdentityCache.GetIdentity(notificationUpdateIdentity.OID);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(notificationUpdateIdentity.LastUpdated, notificationUpdateIdentity.ObjectCreated, notificationUpdateIdentity.ServerVersion);
                    reloadObjects.Add(identity);
                    Logger.DoLog("{0}: Updated Identity: {1}", "SendObjectsRequireReloadFromServer()", identity);
                }

                // If the server object is loaded
                if (packet.IsLocalUpdate == false)
                {
                    // Only a loaded server object gets the single-object event. The args carry the
                    // identity looked up above.
                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(notificationUpdateIdentity.OID);
                    if (serverObject != null)
                    {
                        _session.ClientUpdateService?.FireObjectRequiresReload(new ObjectRequiresReloadArgs(packet.SessionId, identity, userIdentity, packet.PacketNumer));
                        Logger.DoLog("{0}: FireObjectRequiresReload called for loaded server: {1}", "SendObjectsRequireReloadFromServer()", identity);
                    }
                }
            }

            // The aggregated event lists only the identities that were found in the identity
            // cache.
            if (reloadObjects.Count > 0)
            {
                _session.ClientUpdateService?.FireObjectsRequireReload(new ObjectsRequireReloadArgs(packet.SessionId, userIdentity, reloadObjects, packet.PacketNumer));
            }
        }

        /// <summary>
        /// Remote creations add the folder to the folder cache and raise the remote event. Local
        /// creations expect the folder to be cached already and raise the local event. Both paths
        /// report the creation to the system monitor.
        /// </summary>
        private void SendNewFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (_session.Disposed) return;
            foreach (NotificationCreateObject notificationCreateObject in packet.ListNewFolders.Values)
            {
                if (_session.Disposed) return;
                Folder folder;
                if (packet.IsLocalUpdate == false)
                {
                    // AddOrGetFolder means a folder that is already cached is reused instead of
                    // being duplicated.
                    folder = _session.FolderCache.AddOrGetFolder(notificationCreateObject);
                    Logger.DoLog("{0}: New Folder {1}, ID:{2} ","TransactionComplete()",folder.FullPath, folder.OID);
                    
                    if (_session.Disposed) return;
                    _session.ClientUpdateService?.FireRemoteNewFolder(new RemoteFolderCreatedArgs(packet.SessionId, userIdentity, folder, folder.Identity, packet.PacketNumer));

                    // The remote path passes the folder's identity to the monitor. The local path
                    // below passes null.
                    _session.SystemMonitor?.ProcessCreateObject(packet.SessionId, folder.Identity, notificationCreateObject.OID, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                else
                {
                    folder = _session.FolderCache.GetFolder(notificationCreateObject.OID, false);
                    if (folder == null)
                    {
                        // Placeholder built from the notification. It is used only for the event
                        // and is not added to the cache.
                        folder = new Folder(_session, notificationCreateObject, true);
                        Logger.DoLog(Logger.LogLevel.Warn, string.Concat("Did not find folder for local create in cache, created new instance without adding to the cache now:", folder));
                    }

                    if (_session.Disposed) return;
                    _session.ClientUpdateService?.FireFolderCreated(new FolderCreatedArgs(packet.SessionId, folder, folder.Identity, packet.PacketNumer));

                    _session.SystemMonitor?.ProcessCreateObject(packet.SessionId, null, notificationCreateObject.OID, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                bPacketHasData = true;
            }
        }

        /// <summary>
        /// Builds a new Identity from each creation record without consulting the caches. Remote
        /// packets raise the remote event and local packets the local one, and every record is
        /// reported to the monitor.
        /// </summary>
        private void SendNewObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            foreach (NotificationCreateObject notificationCreateObject in packet.ListNewObjects.Values)
            {
                if (_session.Disposed) return;
                Identity identity = new Identity(_session, notificationCreateObject, packet.IsLocalUpdate);

                Logger.DoLog("{0}: New Object {1}", "SendNewObjects()", identity);
                bPacketHasData = true;

                if (packet.IsLocalUpdate == false)
                {
                    _session.ClientUpdateService?.FireRemoteNewObject(new RemoteObjectCreated(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                }
                else
                {
                    _session.ClientUpdateService?.FireObjectCreated(new ObjectCreatedArgs(packet.SessionId, identity, packet.PacketNumer));
                }

                _session.SystemMonitor?.ProcessCreateObject(packet.SessionId, identity, notificationCreateObject.OID, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Resolves each deleted OID to an identity, marks any loaded object as deleted, purges the
        /// caches for remote packets and raises a folder or object deletion event. For local
        /// packets the folder stays null, so only object events are raised.
        /// </summary>
        private void SendDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            foreach (int nOid in packet.ListDeleteObjects)
            {
                if (_session.Disposed) return;
                Folder folder = null;
                Identity identity;
                if (packet.IsLocalUpdate)
                {
                    // Local deletions have already left the normal caches, so the identity comes
                    // from the deleted-identity lookup.
                    identity = _session.GetDeletedIdentityForNotification(nOid, true);
                }
                else
                {
                    identity = _session.GetIdentityNoRetry(nOid);
                    if (identity == null)
                    {
                        // Remote deletions that are not plain objects are looked for in the folder
                        // cache. A match makes the folder events fire below.
                        if (_session.FolderCache.TryGetFolder(nOid, out folder))
                        {
                            identity = folder.Identity;
                        }
                    }
                }

                // Unresolved OIDs are skipped without marking the packet as having data.
                if (identity == null)
                {
                    Logger.DoLog("SendDeletedObjects(): Deleted Object " + nOid + " was NOT found!");
                    continue;
                }

                Logger.DoLog("SendDeletedObjects(): Deleted Object " + identity);
                bPacketHasData = true;

                // The loaded object is flagged as deleted before it leaves the caches, so code
                // still holding a reference to it can see that.
                ObjectBase loadedServer = _session.ObjectCache.GetObject(nOid, true) as ObjectBase;
                if (loadedServer != null)
                {
                    loadedServer.SetDeleted();
                }

                // Only remote packets purge the folder, object and identity caches.
                if (packet.IsLocalUpdate == false)
                {
                    _session.FolderCache.Remove(nOid);
                    _session.ObjectCache.RemoveServerObject(nOid);
                    _session.IdentityCache.Remove(nOid);
                }

                if (packet.IsLocalUpdate == false)
                {
                    if (folder == null)
                    {
                        _session.ClientUpdateService?.FireRemoteObjectDeleted(new RemoteObjectDeletedArgs(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireRemoteDeleteFolder(new RemoteFolderDeletedArgs(packet.SessionId, userIdentity, folder, folder.Identity, packet.PacketNumer));
                    }
                }
                else
                {
                    if (folder == null)
                    {
                        _session.ClientUpdateService?.FireObjectDeleted(new ObjectDeletedArgs(identity, packet.SessionId, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireFolderDeleted(new FolderDeletedArgs(folder, packet.SessionId, folder.Identity, packet.PacketNumer));
                    }
                }

                _session.SystemMonitor?.ProcessDeleteObject(packet.SessionId, identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }
        }
        /// <summary>
        /// Same flow as SendDeletedObjects, but for the deletions the packet marks to run first.
        /// Here the local path falls back to the deleted-folder lookup, and the remote path never
        /// consults the folder cache, so remote entries always raise the object deletion event.
        /// </summary>
        private void SendFirstDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            foreach (int nOid in packet.ListDeleteObjectsFirst)
            {
                if (_session.Disposed) return;
                Folder folder = null;
                Identity identity;
                if (packet.IsLocalUpdate)
                {
                    identity = _session.GetDeletedIdentityForNotification(nOid, true);
                    if (identity == null)
                    {
                        folder = _session.GetDeletedFolderIdentityForNotification(nOid, true);
                        if (folder != null)
                        {
                            identity = folder.Identity;
                        }
                    }
                }
                else
                {
                    identity = _session.GetIdentityNoRetry(nOid, true);
                }

                if (identity == null)
                {
                    Logger.DoLog("SendFirstDeletedObjects(): Deleted Object " + nOid + " was NOT found!");
                    continue;
                }

                Logger.DoLog("SendFirstDeletedObjects(): Deleted Object " + identity);
                bPacketHasData = true;

                var obj = _session.ObjectCache.GetObject(nOid, true);

                ObjectBase objectBase = obj as ObjectBase;
                if (objectBase!= null)
                {
                    objectBase.SetDeleted();
                }

                if (packet.IsLocalUpdate == false)
                {
                    _session.FolderCache.Remove(nOid);
                    _session.ObjectCache.RemoveServerObject(nOid);
                    _session.IdentityCache.Remove(nOid);
                }

                if (packet.IsLocalUpdate == false)
                {
                    if (folder != null)
                    {
                        _session.ClientUpdateService?.FireRemoteDeleteFolder(new RemoteFolderDeletedArgs(packet.SessionId, userIdentity, folder, folder.Identity, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireRemoteObjectDeleted(new RemoteObjectDeletedArgs(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                    }
                }
                else
                {
                    if (folder != null)
                    {
                        _session.ClientUpdateService?.FireFolderDeleted(new FolderDeletedArgs(folder, packet.SessionId, folder.Identity, packet.PacketNumer));

                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectDeleted(new ObjectDeletedArgs(identity, packet.SessionId, packet.PacketNumer));

                    }
                }

                _session.SystemMonitor?.ProcessDeleteObject(packet.SessionId, identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Handles sub-object deletions. It finds the owning server object, removes the sub-object
        /// from its parent for remote packets, handles remodeled deletions and raises an update
        /// event for the owner. It also records folder security changes and always reports the
        /// entry to the subscriptions and the monitor, unless a remote entry is skipped.
        /// </summary>
        private void SendDeletedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated)
        {
            foreach (KeyValuePair<int, NotificationDeleteSubObject> keyValuePair in packet.ListDeleteSubObjectsNew)
            {
                if (_session.Disposed) return;
                int groupServerId = keyValuePair.Value.ServerId;
                AssociationId associationId = (AssociationId)keyValuePair.Value.AID_Int;
                int oid = keyValuePair.Value.OID;
                ObjectType objectType = (ObjectType)keyValuePair.Value.ObjectType_Int;
                bool isFolder = false;

                // The identity refreshes timestamps and tells whether the owner is a folder. The
                // folder cache is tried only when there is neither an identity nor a loaded server
                // object.
                var identity = _session.IdentityCache.GetIdentity(groupServerId, false);
                var serverObject = _session.ObjectCache.GetServerObject(groupServerId);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(keyValuePair.Value.LastUpdated, keyValuePair.Value.ObjectCreated, keyValuePair.Value.Version);
                    isFolder = identity.IsObjectFolder;
                }
                else if (serverObject == null)
                {
                    Folder folder;
                    if (_session.FolderCache.TryGetFolder(groupServerId, out folder))
                    {
                        isFolder = true;
                        serverObject = folder;
                    }
                }

                IObject deletedObject = null;
                if (serverObject != null)
                {
                    bPacketHasData = true;
                    // Only supported association ids are searched. The remodeled lookup is tried
                    // first and the plain sub-object lookup is the fallback.
                    if (SupportedIds.IsSupported(associationId))
                    {
                        deletedObject = (serverObject.InternalFindSubObjectIncludingRemodeled(oid, associationId)) ?? serverObject.InternalFindSubObject(oid);
                        if (deletedObject == null)
                        {
                            Logger.DoLog("{0}: Object not found!!!", "SendDeletedSubObjects()");
                        }
                        else if (objectType == ObjectType.Null)
                        {
                            // An ObjectType of Null in the notification is replaced by the type of
                            // the object that was found, so the subscriptions and the monitor get
                            // a real type.
                            objectType = deletedObject.ObjectType;
                        }
                    }
                }

                Logger.DoLog("{0}: Delete Sub object ID {1}, AID: {2}, Server ID: {3}, ObjectType: {4}", "SendDeletedSubObjects()", oid, associationId, groupServerId, objectType);

                if (serverObject != null)
                {
                    IObject parentObject = null;
                    if (!packet.IsLocalUpdate)
                    {
                        if (deletedObject == null)
                        {
                            Logger.DoLog("*** Could not find deleted sub-object with OID {0} and AID {2} in server object {1} . This might be ok if the server object was just reloaded before and is already up-to-date", oid, serverObject.ParameterizedPath, associationId);
                            // For remote packets a missing sub-object skips the rest of this
                            // entry, including the subscription and monitor calls.
                            continue;
                        }

                        ObjectBase deletedObjectBase = deletedObject as ObjectBase;
                        if (deletedObjectBase != null)
                        {
                            deletedObjectBase.SetDeleted();
                        }

                        // A parent that is itself an ObjectBase removes the child directly. A
                        // collection parent, IDictionary or IList, hands the removal to the object
                        // that owns the collection.
                        parentObject = deletedObject.Parent;
                        if (parentObject != null)
                        {
                            ObjectBase po = parentObject as ObjectBase;
                            if (po != null)
                            {
                                po.ProcessDeleteSubObjectNotification(oid);
                            }
                            else if (parentObject is IDictionary || parentObject is IList)
                            {
                                ((ObjectBase)parentObject.Parent).ProcessDeleteSubObjectNotification(oid);
                            }
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find parent object of deleted sub-object with OID {0}", deletedObject.OID);
                        }
                    }

                    // Runs for local and remote packets alike. For local packets the parent is
                    // still null here.
                    ProcessPossibleRemodeledDeleteSubObjects(serverObject, parentObject, keyValuePair.Value);

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObject.Identity, false, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObject.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObject.Identity, packet.PacketNumer));
                    }
                }

                // A folder whose security info association changed is recorded once.
                // SendUpdateFolders raises one security event for it after the folder updates.
                if (isFolder && associationId == AssociationId.Folder_m_spSecurityInfo)
                {
                    if (!listFolderSecurityUpdated.Contains((Folder)serverObject))
                    {
                        listFolderSecurityUpdated.Add((Folder)serverObject);
                    }
                }
                // Runs even when no server object is loaded, so subscriptions and the monitor see
                // every deletion.
                _session.SubscriptionService?.ProcessDeleteSubscriptions(groupServerId, oid, associationId, objectType, packet.IsLocalUpdate, listOfArgs, keyValuePair.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer);
                _session.SystemMonitor?.ProcessDeleteSubObject(packet.SessionId, groupServerId, oid, strUserIdentityName, packet.ComputerName, packet.UserName, associationId, packet.IsLocalUpdate, objectType, keyValuePair.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Handles sub-object creations. It attaches any embedded update to the packet's update
        /// list, finds the owner and the parent, lets the parent create the child for remote
        /// packets, handles remodeled creations and raises an update event for the owner.
        /// Subscriptions and the monitor are always told.
        /// </summary>
        private void SendNewSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated)
        {
            foreach (KeyValuePair<int, NotificationCreateSubObject> keyValuePair in packet.ListNewSubObjects)
            {
                if (_session.Disposed) return;
                if (keyValuePair.Value.NotificationUpdate != null)
                {
                    // The packet's update list grows here, and SendUpdateObjects, which runs
                    // later, applies these updates.
                    packet.ListUpdateObjects.Add(keyValuePair.Value.NotificationUpdate);
                }
                NotificationCreateSubObject obj = keyValuePair.Value;
                bool isFolder = false;

                AssociationId associationId = (AssociationId)keyValuePair.Value.AID_Int;

                Logger.DoLog("{0}: New Sub-object {1}, AID:{2}", "SendNewSubObjects()", obj, associationId);

                var serverObject = _session.ObjectCache.GetServerObject(obj.ServerId);
                var identity = _session.IdentityCache.GetIdentity(obj.ServerId, false);
                if (identity != null)
                {
                    identity.UpdateTimeStamps(obj.LastUpdated, obj.ObjectCreated, obj.Version);
                    // Folder detection here uses ObjectServerType, while the delete step uses
                    // IsObjectFolder.
                    isFolder = (identity.ObjectServerType == ObjectServerType.Folder);
                }
                else if (serverObject == null)
                {
                    Folder folder;
                    if (_session.FolderCache.TryGetFolder(obj.ServerId, out folder))
                    {
                        isFolder = true;
                        serverObject = folder;
                    }
                }

                if (serverObject != null)
                {
                    IObject parent = null;
                    // When the new child hangs directly off the server object, the server object
                    // is its parent and no search is needed.
                    if (serverObject.OID == obj.ParentId)
                    {
                        parent = serverObject;
                    }
                    bPacketHasData = true;
                    if (!packet.IsLocalUpdate)
                    {
                        // Remote creations are applied only when both the object type and the
                        // association id are supported.
                        if (SupportedIds.IsSupported((ObjectType)obj.ObjectType_Int) && SupportedIds.IsSupported((AssociationId)obj.AID_Int))
                        {
                            if (parent == null)
                            {
                                // The remodeled flag on the notification decides which lookup is
                                // used to find the parent by ParentId.
                                parent = obj.Remodeled ? serverObject.InternalFindRemodeledSubObject(obj.ParentId) : serverObject.InternalFindSubObject(obj.ParentId);
                                if (parent == null)
                                {
                                    Logger.DoLog("{0}: Object not found!!!", "SendNewSubObjects()");
                                }
                            }

                            if (parent != null)
                            {
                                ((ObjectBase)parent).ProcessCreateNotification(obj);
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find parent object with OID {1} of newly created sub-object {2} with OID {0} in server object {3}", obj.OID, obj.ParentId, (ObjectType)obj.ObjectType_Int, serverObject.ParameterizedPath);
                            }
                        }
                    }

                    // The parent found above, or null, is passed on so remodeled creations can
                    // reuse it without searching again.
                    ProcessPossibleRemodeledCreateSubObjects(keyValuePair.Value, serverObject, parent);

                    if (!packet.IsLocalUpdate)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObject.Identity, false, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObject.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObject.Identity, packet.PacketNumer));
                    }

                    if (isFolder && associationId == AssociationId.Folder_m_spSecurityInfo)
                    {
                        if (!listFolderSecurityUpdated.Contains((Folder)serverObject))
                        {
                            listFolderSecurityUpdated.Add((Folder)serverObject);
                        }
                    }
                }
                _session.SubscriptionService?.ProcessCreateSubObjectSubscriptions(keyValuePair.Value, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                _session.SystemMonitor?.ProcessCreateSubObject(packet.SessionId, obj, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Handles swaps of two sub-objects. For remote packets the swap is applied through the
        /// parent list's non-public ProcessSwapNotification, found by reflection, and remodeled
        /// swaps are then applied. An update event is raised for the owner, and the swap is
        /// reported to subscriptions and the monitor.
        /// </summary>
        private void SendSwappedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationSwapSubObject notificationSwapSubObject in packet.ListSwappedSubObjects)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Swapping Sub-object with OID {1} with other one with OId {2} and AID {3}", "SendSwappedSubObjects()", notificationSwapSubObject.OID, notificationSwapSubObject.OID2, (AssociationId)notificationSwapSubObject.AID_Int);

                AssociationId associationId = (AssociationId)notificationSwapSubObject.AID_Int;
                ObjectType objectType = (ObjectType)notificationSwapSubObject.ObjectType_Int;

                var serverObject = _session.ObjectCache.GetServerObject(notificationSwapSubObject.ServerId);

                IObject swapObj = null;
                var identity = _session.IdentityCache.GetIdentity(notificationSwapSubObject.ServerId, false);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(notificationSwapSubObject.LastUpdated, notificationSwapSubObject.ObjectCreated, notificationSwapSubObject.Version);
                }
               
                if (serverObject != null)
                {
                    swapObj = serverObject.InternalFindSubObject(notificationSwapSubObject.OID);
                    if (swapObj == null)
                    {
                        Logger.DoLog("{0}: Object not found!!!", "SendSwappedSubObjects()");
                    }

                    if (SupportedIds.IsSupported((ObjectType)notificationSwapSubObject.ObjectType_Int))
                    {
                        bPacketHasData = true;

                        // An association id of 0 means the notification left it out, so the type
                        // and association are taken from the object that was found. This needs a
                        // supported type and a found object.
                        if ((associationId == 0) && (swapObj != null))
                        {
                            objectType = swapObj.ObjectType;
                            associationId = swapObj.AssociationId;
                        }
                    }
                }
                if (serverObject != null)
                {
                    if (packet.IsLocalUpdate == false)
                    {
                        if (swapObj != null)
                        {
                            IObject idictionary = swapObj.Parent;
                            // Only list parents take part in swaps. If the parent type has no
                            // ProcessSwapNotification method, the swap is silently not applied.
                            if (idictionary is IList)
                            {
                                MethodInfo method = swapObj.Parent.GetType().GetMethod("ProcessSwapNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                                if (method != null)
                                {
                                    method.Invoke(swapObj.Parent, new object[] { notificationSwapSubObject });
                                }
                            }
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find swapped object {1} with OID {0}", notificationSwapSubObject.OID, (ObjectType)notificationSwapSubObject.ObjectType_Int);
                        }
                    }
                    // Runs for local packets too. The call does nothing when swapObj is null.
                    ProcessPossibleRemodeledSwaps(notificationSwapSubObject, swapObj);

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObject.Identity, false, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObject.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObject.Identity, packet.PacketNumer));
                    }
                }

                _session.SubscriptionService?.ProcessSwapSubscriptions(notificationSwapSubObject, associationId, objectType, packet.IsLocalUpdate, listOfArgs, notificationSwapSubObject.RemodeledNotificationSwapSubObjects, packet.PacketNumer);
                _session.SystemMonitor?.ProcessSwapObject(packet.SessionId, notificationSwapSubObject.ServerId, notificationSwapSubObject.OID, notificationSwapSubObject.OID2, objectType, strUserIdentityName, packet.ComputerName, packet.UserName, associationId, packet.IsLocalUpdate, notificationSwapSubObject.RemodeledNotificationSwapSubObjects, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Handles sub-object moves in the same way as swaps, but through ProcessMoveNotification.
        /// That method returns an index, which is written back to KeyTo before KeyTo is passed to
        /// the monitor.
        /// </summary>
        private void SendMovedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationMoveSubObject notificationMoveSubObject in packet.ListMovedSubObjects)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Moving Sub-object with OID {1} , AID {3} to index {2}", "SendMovedSubObjects()", notificationMoveSubObject.OID, notificationMoveSubObject.KeyTo, (AssociationId)notificationMoveSubObject.AID_Int);

                var serverObject = _session.ObjectCache.GetServerObject(notificationMoveSubObject.ServerId);

                AssociationId associationId = (AssociationId)notificationMoveSubObject.AID_Int;
                ObjectType objectType = (ObjectType)notificationMoveSubObject.ObjectType_Int;

                IObject moveObj = null;
                // Kept in a local so the same remodeled list reaches the subscriptions and the
                // monitor below.
                List<RemodeledNotificationMoveSubObject> listRemodeled = notificationMoveSubObject.RemodeledNotificationMoveSubObjects;
                var identity = _session.IdentityCache.GetIdentity(notificationMoveSubObject.ServerId, false);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(notificationMoveSubObject.LastUpdated, notificationMoveSubObject.ObjectCreated, notificationMoveSubObject.Version);
                }

                if (serverObject != null)
                {
                    moveObj = serverObject.InternalFindSubObject(notificationMoveSubObject.OID);
                    if (moveObj == null)
                    {
                        Logger.DoLog("{0}: Object not found!!!", "SendMovedSubObjects()");
                    }

                    if (SupportedIds.IsSupported((ObjectType)notificationMoveSubObject.ObjectType_Int))
                    {
                        bPacketHasData = true;

                        if ((associationId == 0) && (moveObj != null))
                        {
                            objectType = moveObj.ObjectType;
                            associationId = moveObj.AssociationId;
                        }
                    }
                }
                if (serverObject != null)
                {
                    if (packet.IsLocalUpdate == false)
                    {
                        if (moveObj != null)
                        {
                            IObject idictionary = moveObj.Parent;
                            if (idictionary is IList)
                            {
                                MethodInfo method = moveObj.Parent.GetType().GetMethod("ProcessMoveNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                                if (method != null)
                                {
                                    // The index the list reports after the move overrides the
                                    // KeyTo the server sent. For example, a requested KeyTo of 5
                                    // becomes whatever position the list returns.
                                    notificationMoveSubObject.KeyTo = (int)method.Invoke(moveObj.Parent, new object[] { notificationMoveSubObject });
                                }
                            }
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find moved object {1} with OID {0}", notificationMoveSubObject.OID, notificationMoveSubObject.ObjectType_Int);
                        }
                    }
                    // Unlike the main move above, remodeled moves ignore the index that
                    // ProcessMoveNotification returns.
                    ProcessPossibleRemodeledMoves(notificationMoveSubObject, moveObj);

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObject.Identity, false, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObject.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObject.Identity, packet.PacketNumer));
                    }
                }

                _session.SubscriptionService?.ProcessMoveSubscriptions(notificationMoveSubObject, associationId, objectType, packet.IsLocalUpdate, listOfArgs, listRemodeled, packet.PacketNumer);
                _session.SystemMonitor?.ProcessMoveObject(packet.SessionId, notificationMoveSubObject.ServerId, notificationMoveSubObject.OID, notificationMoveSubObject.KeyTo, objectType, strUserIdentityName, packet.ComputerName, packet.UserName, associationId, packet.IsLocalUpdate, listRemodeled, packet.PacketNumer);
            }
        }

        /// <summary>
        /// Applies updates to object references before the general updates. Each entry's Processed
        /// flag records whether the change was applied without an exception, and SendUpdateObjects
        /// later skips entries that are marked.
        /// </summary>
        private void SendUpdateObjectReferences(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationUpdate notificationUpdate in packet.ListUpdateObjectReferences)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Update Object {1}", "SendUpdateObjectReferences()", notificationUpdate);
                bool bSuccess = true;

                var serverObject = _session.ObjectCache.GetServerObject(notificationUpdate.ServerId);
                var identity = _session.IdentityCache.GetIdentity(notificationUpdate.ServerId, false);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(notificationUpdate.LastUpdated, notificationUpdate.ObjectCreated, notificationUpdate.ServerVersion);
                }

                if (serverObject != null)
                {
                    // Linked entries and local packets are not applied to the cached object, but
                    // the events and notifications below still run.
                    if (packet.IsLocalUpdate == false && notificationUpdate.Linked == false)
                    {
                        // Both the type itself must be supported and the pairing of owner and type
                        // must pass IsSupported. For example, a StreamWrapper under a Recipe owner
                        // is skipped.
                        if (SupportedIds.IsSupported((ObjectType)notificationUpdate.ObjectType_Int) && IsSupported(serverObject.ObjectType, (ObjectType)notificationUpdate.ObjectType_Int))
                        {
                            bPacketHasData = true;

                            IObject iObject;
                            // The update may target the server object itself or one of its
                            // sub-objects.
                            if (serverObject.OID == notificationUpdate.OID)
                            {
                                iObject = serverObject;
                            }
                            else
                            {
                                iObject = serverObject.InternalFindSubObject(notificationUpdate.OID);
                                if (iObject == null)
                                {
                                    Logger.DoLog("{0}: Object not found !!!", "SendUpdateObjectReferences()");
                                }
                            }

                            if (iObject != null)
                            {
                                try
                                {
                                    ObjectBase objectBase = (ObjectBase)iObject;
                                    // The update is applied only when the cached object's type
                                    // matches the notification's type.
                                    if ((int)objectBase.ObjectType == notificationUpdate.ObjectType_Int)
                                    {
                                        objectBase.ProcessUpdateNotification(notificationUpdate);
                                    }
                                    else
                                    {
                                        Logger.DoLog(Logger.LogLevel.Warn, "{0}: Skipping unknown object type!", "SendUpdateObjectReferences()");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(Logger.LogLevel.Error, "SendUpdateObjectReferences() got exception: " + ex);
                                    // A failed apply leaves Processed false, so SendUpdateObjects
                                    // can try again. For local packets the local update events are
                                    // also withheld.
                                    bSuccess = false;
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find updated sub-object {2} with OID {0} in server object {1}", notificationUpdate.OID, serverObject.ParameterizedPath, notificationUpdate.ObjectType_Int);
                            }
                        }
                        else
                        {
                            Logger.DoLog("{0}: Skipping unsupported object!", "SendUpdateObjects()");
                        }
                    }
                    else
                    {
                        Logger.DoLog(notificationUpdate.Linked ? "{0}: Skipping linked object!" : "{0}: Skipping local update!", "SendUpdateObjects()");
                    }

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObject.Identity, false, packet.PacketNumer));
                    }
                    else if (bSuccess)
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObject.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObject.Identity, packet.PacketNumer));
                    }
                }
                else
                {
                    // An owner that is not loaded skips the local work, but subscriptions and the
                    // monitor are still told and the entry is still marked Processed.
                    Logger.DoLog("{0}: Server with OID: '{1}' not loaded, skipping update!", "SendUpdateObjects()", notificationUpdate.ServerId);
                }
                _session.SubscriptionService?.ProcessUpdateSubscriptions(notificationUpdate, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                _session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, notificationUpdate, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);

                // IndexOf matches by Equals. When the update list holds an equal but different
                // instance, the flag is copied to it, so SendUpdateObjects sees the entry as
                // processed.
                notificationUpdate.Processed = bSuccess;
                int ix = packet.ListUpdateObjects.IndexOf(notificationUpdate);
                if (ix != -1)
                {
                    NotificationUpdate listUpdate = packet.ListUpdateObjects[ix];
                    if (listUpdate != notificationUpdate)
                    {
                        listUpdate.Processed = notificationUpdate.Processed;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the general property updates, skipping entries that SendUpdateObjectReferences
        /// already handled. For remote, unlinked entries the changed properties are applied to the
        /// resolved object or its parent collection. Linked or local entries only get their
        /// remodeled updates applied. Events, subscriptions and the monitor follow for every entry
        /// that is not skipped.
        /// </summary>
        private void SendUpdateObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationUpdate notificationUpdate in packet.ListUpdateObjects)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Update Object {1}", "SendUpdateObjects()", notificationUpdate);

                if (notificationUpdate.Processed)
                {
                    Logger.DoLog("{0}: SKIPPING Update Object {1} since it was already processed", "SendUpdateObjects()", notificationUpdate);
                    continue;
                }

                var identity = _session.IdentityCache.GetIdentity(notificationUpdate.ServerId, false);

                if (identity != null)
                {
                    identity.UpdateTimeStamps(notificationUpdate.LastUpdated, notificationUpdate.ObjectCreated, notificationUpdate.ServerVersion);
                }

                var serverObj = _session.ObjectCache.GetServerObject(notificationUpdate.ServerId);

                if (serverObj != null)
                {
                    if (packet.IsLocalUpdate == false && notificationUpdate.Linked == false)
                    {
                        if (SupportedIds.IsSupported((ObjectType)notificationUpdate.ObjectType_Int) && IsSupported(serverObj.ObjectType, (ObjectType)notificationUpdate.ObjectType_Int))
                        {
                            bPacketHasData = true;

                            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
                            {
                                // Values for these four property ids arrive as Base64 text and are
                                // replaced by a MemoryStream before being applied. An empty value
                                // becomes null.
                                if (updatePacket.PropertyId_Int == 843 || updatePacket.PropertyId_Int == 17 || updatePacket.PropertyId_Int == 122 || updatePacket.PropertyId_Int == 945)
                                {
                                    updatePacket.NewValue = ConvertStringToStream((string)updatePacket.NewValue);
                                }
                            }

                            // Returns the server object, a sub-object of the requested type, or
                            // null.
                            var objectBase = GetUpdateObject(notificationUpdate.OID, notificationUpdate.ObjectType_Int, serverObj);
                            ObjectBase updateObjectBase = objectBase as ObjectBase;
                            if (updateObjectBase != null)
                            {
                                ObjectBase objBase = updateObjectBase;
                                // A type mismatch sends the update to the parent collection's
                                // non-public ProcessUpdateNotification, found by reflection, for
                                // IDictionary and IList parents alike.
                                if ((int)objBase.ObjectType == notificationUpdate.ObjectType_Int)
                                {
                                    objBase.ProcessUpdateNotification(notificationUpdate);
                                }
                                else
                                {
                                    if (objBase.Parent is IDictionary)
                                    {
                                        MethodInfo method = objBase.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                                        if (method != null)
                                        {
                                            method.Invoke(objBase.Parent, new object[] { notificationUpdate });
                                        }
                                    }
                                    else if (objBase.Parent is IList)
                                    {
                                        MethodInfo method = objBase.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                                        if (method != null)
                                        {
                                            method.Invoke(objBase.Parent, new object[] { notificationUpdate });
                                        }
                                    }
                                    else
                                    {
                                        Logger.DoLog(Logger.LogLevel.Warn, "{0}: Skipping unknown object type!", "SendUpdateObjects()");
                                    }
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find updated sub-object {2} with OID {0} in server object {1}", notificationUpdate.OID, serverObj.ParameterizedPath, (ObjectType)notificationUpdate.ObjectType_Int);
                            }
                        }
                        else
                        {
                            Logger.DoLog("{0}: Skipping unsupported object!", "SendUpdateObjects()");
                        }
                    }
                    else
                    {
                        // Linked or local entries do not change the object directly, but their
                        // remodeled sub-packets are still applied.
                        Logger.DoLog(notificationUpdate.Linked ? "{0}: Skipping linked object but checking for remodeled packets!" : "{0}: Skipping local update but checking for remodeled packets!", "SendUpdateObjects()");
                        ProcessPossibleRemodeledUpdates(notificationUpdate, serverObj);
                    }

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, serverObj.Identity, false, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireObjectUpdated(new ObjectUpdatedArgs(serverObj.Identity, packet.SessionId, packet.PacketNumer));
                        _session.ClientUpdateService?.FireObjectUpdatedFast(new ObjectUpdatedFastArgs(packet.SessionId, serverObj.Identity, packet.PacketNumer));
                    }
                }
                else
                {
                    Logger.DoLog("{0}: Server with OID: '{1}' not loaded, skipping update!", "SendUpdateObjects()", notificationUpdate.ServerId);
                }

                _session.SubscriptionService?.ProcessUpdateSubscriptions(notificationUpdate, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                _session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, notificationUpdate, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }
            Logger.DoLog("Finished {0}", "SendUpdateObjects()");
        }

        /// <summary>
        /// Feeds each update to the subscription service's version-number handling. There is no
        /// disposal check and no other cache work.
        /// </summary>
        private void UpdateVersionNumbers(NotificationUserPacket packet, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationUpdate notificationUpdate in packet.ListUpdateObjects)
            {
                Logger.DoLog("{0}: Update Object {1}", "UpdateVersionNumbers()", notificationUpdate);
                _session.SubscriptionService?.ProcessVersionNumberUpdates(notificationUpdate, packet.IsLocalUpdate, listOfArgs);
            }
        }


        /// <summary>
        /// Resolves the object an update targets. The server object matches only when both the OID
        /// and the type agree. Otherwise the remodeled lookup is tried when requested, then the
        /// plain sub-object lookup, and a plain match of the wrong type is dropped. For example, an
        /// OID of 10 that the server finds with a type other than the requested one yields null.
        /// </summary>
        static IObject GetUpdateObject(int nOid, int objectType, NamedObjectBase server, bool remodeled = false)
        {
            IObject iObject = null;

            // If the server packet was a reference to a sub-object, then look it up in the server object.  Otherwise, it was the
            // actual server object.
            if (server.OID == nOid && (int) server.ObjectType == objectType)
            {
                iObject = server;
            }
            else
            {
                if (remodeled)
                {
                    iObject = server.InternalFindRemodeledSubObject(nOid);
                }
                if (iObject == null)
                {
                    iObject = server.InternalFindSubObject(nOid);
                    if (iObject != null && (int) iObject.ObjectType != objectType)
                    {
                        iObject = null;
                    }
                }

                if (iObject == null)
                {
                    Logger.DoLog("SendUpdateObjects({0}, {1}): Object with type {2} not found: !!!", nOid, server.FullTypePath, (ObjectType)objectType);
                }
            }

            return iObject;
        }

        /// <summary>
        /// Applies identity changes such as renames, alias moves and removals, and user text. The
        /// old name and path are captured first so the rename events can report both. Only remote
        /// packets change the cached identity, and each packet kind then raises its own
        /// operation-specific event.
        /// </summary>
        private void SendIdentityObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            foreach (NotificationUpdateIdentity notificationUpdateIdentity in packet.ListUpdateIdentities)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Update: {1}", "SendIdentityObjects()", notificationUpdateIdentity);

                Identity identity = _session.GetIdentityNoRetry(notificationUpdateIdentity.OID);

                // An identity that was deleted in the same transaction is still found through the
                // deleted-identity lookup, so its changes are reported.
                if (identity == null)
                {
                    identity = _session.GetDeletedIdentityForNotification(notificationUpdateIdentity.OID, false);
                    if (identity != null)
                        Logger.DoLog("{0}: Found deleted Identity: {1}", "SendIdentityObjects()", identity);
                }

                if (identity != null)
                {
                    bPacketHasData = true;

                    string oldName = identity.Name;
                    string oldPath = identity.Folder.FullPath;

                    if (packet.IsLocalUpdate == false)
                    {
                        identity.ProcessUpdateNotification(notificationUpdateIdentity);
                        Logger.DoLog("{0}: Updated Identity: {1}", "SendIdentityObjects()", identity);
                    }

                    if (packet.IsLocalUpdate == false)
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateObject(new RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, identity, true, packet.PacketNumer));
                        switch (notificationUpdateIdentity.OperationType_Int)
                        {
                            case 1: // RemoveAlias
                                _session.ClientUpdateService?.FireRemoteAliasDeleted(new RemoteAliasDeletedArgs(packet.SessionId, userIdentity, notificationUpdateIdentity.AliasID, identity.FolderType, identity, packet.PacketNumer));
                                break;
                            case 2: // Rename
                                // A rename counts as a name change when it targets the default
                                // name or the identity has no aliases. Otherwise it is reported as
                                // a rename of the alias with the given AliasID.
                                if (notificationUpdateIdentity.IsDefault || identity.AliasCount == 0)
                                {
                                    _session.ClientUpdateService?.FireRemoteNameChange(new RemoteNameChangedArgs(packet.SessionId, userIdentity, identity, oldName, oldPath, packet.PacketNumer));
                                }
                                else
                                {
                                    _session.ClientUpdateService?.FireRemoteAliasRenamed(new RemoteAliasRenamedArgs(packet.SessionId, userIdentity, identity.GetAlias(notificationUpdateIdentity.AliasID), identity.FolderType, identity, packet.PacketNumer));
                                }
                                break;
                            case 3: // MOVE 
                                _session.ClientUpdateService?.FireRemoteAliasMoved(new RemoteAliasMovedArgs(packet.SessionId, userIdentity, identity.GetAlias(notificationUpdateIdentity.AliasID), identity.FolderType, identity, packet.PacketNumer));
                                break;
                            case 9: // User Text Changed
                                _session.ClientUpdateService?.FireRemoteUserTextChanged(new RemoteUserTextChangedArgs(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                                break;
                        }
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireIdentityUpdated(new IdentityUpdatedArgs(packet.SessionId, identity, packet.PacketNumer));
                        switch (notificationUpdateIdentity.OperationType_Int)
                        {
                            case 1: // RemoveAlias
                                _session.ClientUpdateService?.FireAliasDeleted(new AliasDeletedArgs(packet.SessionId, notificationUpdateIdentity.AliasID, identity.FolderType, identity, packet.PacketNumer));
                                break;
                            case 2: // Rename
                                if (notificationUpdateIdentity.IsDefault || identity.AliasCount == 0)
                                {
                                    _session.ClientUpdateService?.FireNameChange(new NameChangedArgs(packet.SessionId, identity, oldName, oldPath, userIdentity, packet.PacketNumer));
                                }
                                else
                                {
                                    _session.ClientUpdateService?.FireAliasRenamed(new AliasRenamedArgs(packet.SessionId, identity.GetAlias(notificationUpdateIdentity.AliasID), identity.FolderType, identity, packet.PacketNumer));
                                }
                                break;
                            case 3: // MOVE 
                                _session.ClientUpdateService?.FireAliasMoved(new AliasMovedArgs(packet.SessionId, identity.GetAlias(notificationUpdateIdentity.AliasID), identity.FolderType, identity, packet.PacketNumer));
                                break;
                            case 9: // User Text Changed
                                _session.ClientUpdateService?.FireUserTextChanged(new UserTextChangedArgs(packet.SessionId, identity, packet.PacketNumer));
                                break;
                        }
                    }
                    // The monitor always gets the old name and the current default display-name
                    // index.
                    _session.SystemMonitor?.ProcessUpdateAlias(packet.SessionId, notificationUpdateIdentity, oldName, identity.DefaultDisplayNameIndex, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
            }
        }

        /// <summary>
        /// Applies folder updates keyed by folder id, including folders deleted in the same
        /// transaction. Remote packets change the cached folder, and each packet kind raises its
        /// folder update event. Afterwards one security event is raised for each folder collected
        /// by the sub-object steps.
        /// </summary>
        private void SendUpdateFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<Folder> listFolderSecurityUpdated)
        {
            foreach (KeyValuePair<int, NotificationUpdate> keyValuePair in packet.ListUpdateFolders)
            {
                if (_session.Disposed) return;
                Logger.DoLog("{0}: Update Folder Type {1}, ID 1 {2}", "SendUpdateFolders()", (ObjectType)keyValuePair.Value.ObjectType_Int, keyValuePair.Value.OID);

                // The lookup uses the dictionary key, not the OID inside the notification.
                Folder folder = _session.FolderCache.GetFolder(keyValuePair.Key, false);

                if (folder == null)
                {
                    folder = _session.GetDeletedFolderIdentityForNotification(keyValuePair.Key, false);
                    if (folder != null)
                        Logger.DoLog("{0}: Found deleted Folder: {1}", "SendUpdateFolders()", folder);
                }

                if (folder != null)
                {
                    if (folder.Identity != null)
                    {
                        folder.Identity.UpdateTimeStamps(keyValuePair.Value.LastUpdated, keyValuePair.Value.ObjectCreated, keyValuePair.Value.ServerVersion);
                    }   
                    bPacketHasData = true;
                    if (packet.IsLocalUpdate == false)
                    {
                        folder.ProcessUpdateNotification(keyValuePair.Value);
                        Logger.DoLog("{0}: Updated Folder: {1}", "SendUpdateFolders()", folder);
                    }

                    if (packet.IsLocalUpdate == true)
                    {
                        _session.ClientUpdateService?.FireUpdateFolder(new FolderUpdatedArgs(packet.SessionId, folder, folder.Identity, packet.PacketNumer));
                    }
                    else
                    {
                        _session.ClientUpdateService?.FireRemoteUpdateFolder(new RemoteFolderUpdatedArgs(packet.SessionId, userIdentity, folder, folder.Identity, packet.PacketNumer));
                    }
                }

                // The monitor is told even when no folder was found.
                _session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, keyValuePair.Value, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
            }

            // Security events come last, after all folder updates in this packet have been
            // applied.
            foreach (Folder folder in listFolderSecurityUpdated)
            {
                _session.ClientUpdateService?.FireUpdateFolderSecurity(new FolderSecurityUpdatedArgs(folder, packet.PacketNumer));
            }
        }

        /// <summary>
        /// Raises a security-invalidated event when the packet asks for one. It does not mark the
        /// packet as having data, so on its own it does not cause a batch event.
        /// </summary>
        private void SendInvalidSecurity(NotificationUserPacket packet, Identity userIdentity)
        {
            if (_session.Disposed) return;
            if (packet.IsSecurityInvalid)
            {
                if (packet.IsLocalUpdate == false)
                {
                    // The acting user is passed in both identity positions of the remote args.
                    _session.ClientUpdateService?.FireRemoteInvalidSecurity(new RemoteInvalidSecurityArgs(packet.SessionId, userIdentity, userIdentity, packet.PacketNumer));
                }
                else
                {
                    _session.ClientUpdateService?.FireInvalidSecurity(new InvalidSecurityArgs(packet.SessionId, userIdentity, packet.PacketNumer));
                }
            }
        }

        /// <summary>
        /// Reloads every loaded server object that the overwrite data names, reports them to the
        /// monitor and raises one reloaded event. The packet counts as having data once the list is
        /// non-empty, even if no server object is loaded.
        /// </summary>
        private void SendXmlOverwrites(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            if (packet.ListOverwriteData2.Count > 0)
            {
                if (_session.Disposed) return;
                bPacketHasData = true;
                List<Identity> reloadedObjects = new List<Identity>();
                List<NamedObjectBase> serverObjects = _session.ObjectCache.GetServerObjectsForReload(packet.ListOverwriteData2);
                foreach (NamedObjectBase serverObject in serverObjects)
                {
                    serverObject.Reload();
                    reloadedObjects.Add(serverObject.Identity);
                    Logger.DoLog("{0}: Notifying Client that Server Object has been Reloaded: [{1}]", "SendXmlOverwrites()", serverObject.Identity);
                }

                _session.SystemMonitor?.ProcessXMLOverwriteObject(packet.SessionId, reloadedObjects, userIdentity.Name, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);

                if (reloadedObjects.Count > 0)
                {
                    _session.ClientUpdateService?.FireObjectsReloaded(new ObjectsReloadedArgs(packet.SessionId, userIdentity, reloadedObjects, packet.PacketNumer));
                }
            }
        }

        /// <summary>
        /// Applies alias removals to cached identities for local and remote packets alike and
        /// reports them to the monitor. No client event is raised here. The name passed as oldName
        /// is read after ProcessUpdateNotification has run.
        /// </summary>
        private void SendAliasRemovesFromXMLImport(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            foreach (NotificationUpdateIdentity notificationUpdateIdentity in packet.ListDeletedAliases)
            {
                if (_session.Disposed) return;
                Identity identity = _session.IdentityCache.GetIdentity(notificationUpdateIdentity.OID, false);

                if (identity != null)
                {
                    bPacketHasData = true;
                    identity.ProcessUpdateNotification(notificationUpdateIdentity);
                    Logger.DoLog("{0}: Identity: {1}", "SendAliasRemovesFromXMLImport()", identity);

                    string oldName = identity.Name;

                    _session.SystemMonitor?.ProcessUpdateAlias(packet.SessionId, notificationUpdateIdentity, oldName, identity.DefaultDisplayNameIndex, userIdentity.Name, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
            }
        }

        /// <summary>
        /// Closes the packet. A batch update event, local or remote, is raised only when some step
        /// found data, and the subscription commit always follows unless the session is disposed.
        /// </summary>
        private void SendBatchUpdates(NotificationUserPacket packet, bool bPacketHasData, int nUserIdentityOid, List<UpdateEventArgs> listOfArgs)
        {
            if (_session.Disposed) return;
            if (bPacketHasData)
            {
                if (packet.IsLocalUpdate)
                {
                    _session.ClientUpdateService?.FireBatchObjectUpdate(new ObjectBatchUpdatedArgs(packet.SessionId, packet.PacketNumer));
                }
                else
                {
                    // The remote batch event carries the acting user's OID, which is 0 when
                    // ProcessPacket fell back to the identity search.
                    _session.ClientUpdateService?.FireRemoteBatchObjectUpdate(new RemoteObjectBatchUpdatedArgs(nUserIdentityOid, packet.SessionId, packet.PacketNumer));
                }
            }
            _session.SubscriptionService?.FireTransactionCommit(packet.IsLocalUpdate, listOfArgs);
        }

        /// <summary>
        /// Decodes Base64 text into a stream positioned at the start. Null or empty input gives
        /// null, and text that is not valid Base64 makes Convert.FromBase64String throw a
        /// FormatException.
        /// </summary>
        private static MemoryStream ConvertStringToStream(string strStream)
        {
            if (string.IsNullOrEmpty(strStream))
            {
                return null;
            }

            byte[] binary = Convert.FromBase64String(strStream);
            MemoryStream content = new MemoryStream(binary) { Position = 0 };
            return content;
        }

        /// <summary>
        /// Rejects only StreamWrapper updates under a Recipe owner. Every other pairing is
        /// accepted.
        /// </summary>
        static bool IsSupported(ObjectType serverObjectType, ObjectType objectType)
        {
            if (serverObjectType == ObjectType.Recipe)
            {
                return objectType != ObjectType.StreamWrapper;
            }
            return true;
        }

        /// <summary>
        /// Exposes the current channel through IProxy, looked up fresh each time like GetProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetProxy();
        }

        /// <summary>
        /// Used for linked or local updates. It converts the same four stream property ids as
        /// SendUpdateObjects and then applies each packet's remodeled sub-packets. A null server
        /// object skips everything.
        /// </summary>
        static void ProcessPossibleRemodeledUpdates(NotificationUpdate update, NamedObjectBase server)
        {
            if (server != null)
            {
                foreach (NotificationUpdatePacket p in update.Packets)
                {
                    if (p.PropertyId_Int == 843 || p.PropertyId_Int == 17 || p.PropertyId_Int == 122 || p.PropertyId_Int == 945)
                    {
                        p.NewValue = ConvertStringToStream((string)p.NewValue);
                    }
                    ProcessRemodeledUpdates(p, update, server);
                }
            }
        }

        /// <summary>
        /// Resolves each remodeled sub-packet with the remodeled lookup enabled. An ObjectBase
        /// target gets a one-packet update built from the outer update. A collection record gets
        /// its value written through its parent dictionary. Any other result, including null, is
        /// ignored.
        /// </summary>
        static void ProcessRemodeledUpdates(NotificationUpdatePacket notificationUpdatePacket, NotificationUpdate update, NamedObjectBase server)
        {
            foreach (RemodeledNotificationUpdatePacket p in notificationUpdatePacket.RemodeledNotificationUpdatePackets)
            {
                var objectBase = GetUpdateObject(p.OID, p.ObjectType_Int, server, true);

                // Newly remodeled sub-object
                if (objectBase is ObjectBase)
                {
                    // The synthesized update copies the outer update's linked, processed,
                    // timestamp and version fields but targets the remodeled OID and type with
                    // exactly one property.
                    NotificationUpdate newUpdate = new NotificationUpdate()
                        {
                            OID = p.OID, 
                            ObjectType_Int = p.ObjectType_Int, 
                            ServerId = server.OID, 
                            Linked = update.Linked,
                            Processed = update.Processed,
                            LastUpdated = update.LastUpdated,
                            ObjectCreated = update.ObjectCreated,
                            ServerVersion = update.ServerVersion,
                            PropertyCount = 1, 
                            Packets = new List<NotificationUpdatePacket>()
                        };
                    // The packet keeps the outer packet's OID and server-reference flag and takes
                    // the record, property and values from the remodeled entry.
                    NotificationUpdatePacket packet = new NotificationUpdatePacket
                        {
                            OID = notificationUpdatePacket.OID, IsReferenceToServer = notificationUpdatePacket.IsReferenceToServer, 
                            RecordId = p.RecordId, PropertyId_Int = p.PropertyId_Int, 
                            NewValue = p.NewValue, OldValue = p.OldValue
                        };

                    newUpdate.Packets.Add(packet);
                    Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.ProcessUpdateNotification({1})", objectBase, newUpdate);
                    ((ObjectBase)objectBase).ProcessUpdateNotification(newUpdate);
                    Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.ProcessUpdateNotification({1})", objectBase, newUpdate);
                }
                else if (objectBase is ICollectionRecord)
                {
                    ICollectionRecord record = objectBase as ICollectionRecord;
                    DictionaryProxyBase dict = objectBase.Parent as DictionaryProxyBase;
                    if (dict != null)
                    {
                        Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.UpdateValue({1}, {2})", dict, record, p.NewValue);
                        dict.UpdateValue(record, p.NewValue);
                        Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.UpdateValue({1}, {2})", dict, record, p.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Removes remodeled sub-objects. A collection parent is replaced by its owning object
        /// first. For each supported entry, a ParentId of -1 means the current parent. Any other
        /// parent is searched for in the server object, and the result carries over to the next
        /// entry. Entries whose parent cannot be resolved to an ObjectBase are skipped.
        /// </summary>
        static void ProcessPossibleRemodeledDeleteSubObjects(NamedObjectBase server, IObject parent, NotificationDeleteSubObject deleteSubObject)
        {
            List<RemodeledNotificationDeleteSubObject> remodeledDeletes = deleteSubObject.RemodeledNotificationDeleteSubObjects;

            if ((parent is IDictionary || parent is IList) && parent != null)
            {
                parent = parent.Parent;
            }

            if (remodeledDeletes != null)
            {
                if (server != null)
                {
                    foreach (RemodeledNotificationDeleteSubObject remodeled in remodeledDeletes)
                    {
                        var remodeledAssociationId = (AssociationId)remodeled.AID_Int;

                        if (SupportedIds.IsSupported(remodeledAssociationId))
                        {
                            ObjectType remodeledObjectType = (ObjectType)remodeled.ParentObjectType;
                            int remodeledParentId = remodeled.ParentId;
                            // When the entry already names the current parent by OID and type, no
                            // search is needed.
                            bool isParentSet = parent != null && remodeledParentId == parent.OID && remodeledObjectType == parent.ObjectType;

                            // A ParentId of -1 is replaced by the current parent's OID and type.
                            // With a null parent it stays -1, so no search happens and the entry
                            // is skipped.
                            if (remodeledParentId == -1 && parent != null)
                            {
                                remodeledParentId = parent.OID;
                                remodeledObjectType = parent.ObjectType;
                            }

                            if (isParentSet == false && remodeledParentId != -1)
                            {
                                parent = server.InternalFindSubObjectIncludingRemodeled(remodeledParentId, remodeledObjectType);
                            }

                            ObjectBase parentBase = parent as ObjectBase;
                            if (parentBase == null)
                                continue;
                            parentBase.ProcessDeleteSubObjectNotification(remodeled.OID);
                        }
                    }
                }
            }
        }  
        
        /// <summary>
        /// Creates remodeled sub-objects using the same parent resolution as the remodeled delete
        /// step. Here the support check uses the object type after any -1 substitution, and a
        /// collection found by the search hands creation to its owner. Each entry is rebuilt as a
        /// NotificationCreateSubObject marked Remodeled.
        /// </summary>
        static void ProcessPossibleRemodeledCreateSubObjects(NotificationCreateSubObject update, NamedObjectBase server, IObject parent)
        {
            if (server != null)
            {
                if ((parent is IDictionary || parent is IList) && parent != null)
                {
                    parent = parent.Parent;
                }

                List<RemodeledNotificationCreateSubObject> remodeledPackets = update.RemodeledNotificationCreateSubObjects;
                if (remodeledPackets != null)
                {
                    foreach (RemodeledNotificationCreateSubObject remodeled in remodeledPackets)
                    {
                        var remodeledAssociationId = (AssociationId)remodeled.AID_Int;
                        var remodeledObjectType = (ObjectType)remodeled.ParentObjectType;
                        int remodeledParentId = remodeled.ParentId;
                        bool isParentSet = parent != null && remodeledParentId == parent.OID && remodeledObjectType == parent.ObjectType;

                        if (remodeledParentId == -1 && parent != null)
                        {
                            remodeledParentId = parent.OID;
                            remodeledObjectType = parent.ObjectType;
                        }

                        if (SupportedIds.IsSupported(remodeledObjectType) && SupportedIds.IsSupported(remodeledAssociationId))
                        {
                            if (isParentSet == false && remodeledParentId != -1)
                            {
                                // The search result replaces the parent for this entry and for
                                // later ones.
                                parent = server.InternalFindSubObjectIncludingRemodeled(remodeledParentId, remodeledObjectType);
                            }

                            if (parent != null)
                            {
                                ObjectBase parentBase = parent as ObjectBase;
                                if (parentBase == null)
                                {
                                    if (parent is IDictionary || parent is IList)
                                    {
                                        parentBase = (ObjectBase)parent.Parent;
                                    }
                                }
                                if (parentBase != null)
                                {
                                    // ParentId is copied from the remodeled entry as is, so it can
                                    // still be -1, while ServerId comes from the outer
                                    // notification.
                                    NotificationCreateSubObject remodeledUpdate = new NotificationCreateSubObject()
                                    {
                                        OID = remodeled.OID,
                                        ObjectType_Int = remodeled.ObjectType_Int,
                                        ServerId = update.ServerId,
                                        ParentId = remodeled.ParentId,
                                        AID_Int = remodeled.AID_Int,
                                        SymbolicId = remodeled.SymbolicId,
                                        NotificationUpdate = remodeled.NotificationUpdate,
                                        Remodeled = true,
                                        ServerVersion = remodeled.ServerVersion,
                                        LastUpdated = remodeled.LastUpdated,
                                        ObjectCreated = remodeled.ObjectCreated
                                    };
                                    parentBase.ProcessCreateNotification(remodeledUpdate);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies remodeled swaps only when the main swapped object was found, the remodeled list
        /// is non-empty, its parent is a list and that list type has a non-public
        /// ProcessSwapNotification method.
        /// </summary>
        static void ProcessPossibleRemodeledSwaps(NotificationSwapSubObject update, IObject swapObj)
        {
            if (swapObj != null)
            {
                List<RemodeledNotificationSwapSubObject> remodeledPackets = update.RemodeledNotificationSwapSubObjects;
                if (remodeledPackets != null && remodeledPackets.Count > 0 )
                {
                    IObject idictionary = swapObj.Parent;
                    if (idictionary is IList)
                    {
                        MethodInfo method = swapObj.Parent.GetType().GetMethod("ProcessSwapNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (method != null)
                        {
                            ProcessRemodeledSwaps(idictionary, update, remodeledPackets, method);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each remodeled entry becomes a NotificationSwapSubObject with the outer version and
        /// server id and is passed to the list's swap method through reflection.
        /// </summary>
        private static void ProcessRemodeledSwaps(IObject parentObject, NotificationSwapSubObject notificationUpdate, List<RemodeledNotificationSwapSubObject> remodeledPackets, MethodInfo methodinfo)
        {
            if (parentObject != null)
            {
                foreach (RemodeledNotificationSwapSubObject remodeled in remodeledPackets)
                {
                    NotificationSwapSubObject remodeledUpdate = 
                        new NotificationSwapSubObject()
                            {
                                OID = remodeled.OID,
                                ObjectType_Int = remodeled.ObjectType_Int,
                                OID2 = remodeled.OID2,
                                Version = notificationUpdate.Version,
                                ServerId = notificationUpdate.ServerId,
                                AID_Int = remodeled.AID_Int
                                
                            };
                    methodinfo.Invoke(parentObject, new object[] { remodeledUpdate });
                }
            }
        }

        /// <summary>
        /// Same checks as the remodeled swaps, but with the list's non-public
        /// ProcessMoveNotification.
        /// </summary>
        static void ProcessPossibleRemodeledMoves(NotificationMoveSubObject update, IObject moveObj)
        {
            if (moveObj != null)
            {
                List<RemodeledNotificationMoveSubObject> remodeledPackets = update.RemodeledNotificationMoveSubObjects;
                if (remodeledPackets != null && remodeledPackets.Count > 0)
                {
                    IObject idictionary = moveObj.Parent;
                    if (idictionary is IList)
                    {
                        MethodInfo method = moveObj.Parent.GetType().GetMethod("ProcessMoveNotification", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (method != null)
                        {
                            ProcessRemodeledMoves(idictionary, update, remodeledPackets, method);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each remodeled entry becomes a NotificationMoveSubObject with the outer server id. The
        /// index the method returns is discarded here.
        /// </summary>
        private static void ProcessRemodeledMoves(IObject parentObject, NotificationMoveSubObject notificationUpdate, List<RemodeledNotificationMoveSubObject> remodeledPackets, MethodInfo methodinfo)
        {
            if (parentObject != null)
            {
                foreach (RemodeledNotificationMoveSubObject remodeled in remodeledPackets)
                {
                    NotificationMoveSubObject remodeledUpdate =
                        new NotificationMoveSubObject()
                            {
                                OID = remodeled.OID,
                                ObjectType_Int = remodeled.ObjectType_Int,
                                KeyTo = remodeled.KeyTo,
                                ServerId = notificationUpdate.ServerId,
                                AID_Int = remodeled.AID_Int
                            };
                    methodinfo.Invoke(parentObject, new object[] { remodeledUpdate });
                }
            }
        }
    }
}

/*
 * Receives transaction notification packets for one Session and replays them against that
 * session's caches, client update events, subscriptions and system monitor.
 * InitializeCallbackService starts a callback host under a unique endpoint and passes that
 * endpoint to the server's Start call. Incoming packets go through EnqueuePacket into a locked
 * incoming queue. A one-second timer, marshalled through the session's synchronizing object, moves
 * them to a local queue and runs ProcessPacket on each in turn. ProcessPacket opens a subscription
 * transaction, runs the Send steps in a fixed order in which earlier steps hand data to later
 * ones, and closes the transaction in SendBatchUpdates.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using System.Timers;

    /// <summary>
    /// This thin class on the proxy makes sure that the server has a callback on this exact proxy.
    /// This is done via Start() and Stop() and Enable() and Disable() methods.
    /// </summary>
    public class TransactionNotificationService : IDisposable, IProxy
    {
        #region privates

        /// <summary>
        /// Address of the callback host as reported by ThreadedCallbackHost.StartCallback. It is
        /// passed to the server on Start and exposed through CallBackEndpoint, and stays null until
        /// the first InitializeCallbackService.
        /// </summary>
        private string _callbackEndpoint = null;
        /// <summary>
        /// Set once InitializeCallbackService gets past host creation; Reinitialize does nothing
        /// while it is false. Nothing in this class sets it back to false, so after Stop a
        /// Reinitialize call still restarts the callback.
        /// </summary>
        private bool _bStarted = false;
        private readonly Session _session;
        /// <summary>
        /// True while the timer handler runs ProcessUpdates. Enable(bool) reads it so it does not
        /// switch the timer on in the middle of a run, because the handler's finally turns the
        /// timer back on. Volatile, so a read from another thread sees the latest value.
        /// </summary>
        private volatile bool _currentlyProcessingPackets;

        /// <summary>
        /// Id returned by ThreadedCallbackHost.StartCallback; -1 means no callback host is running.
        /// InitializeCallbackService creates a host only while the id is -1, and Stop, Reinitialize
        /// and Dispose stop the host and put the id back to -1.
        /// </summary>
        [NonSerialized]
        private int _callbackThreadId = -1;

        /// <summary>
        /// Written by EnqueuePacket and emptied by ProcessUpdates, in both cases under a lock on
        /// this queue. Because it is separate from the local queue, new packets can be enqueued
        /// while earlier ones are still being processed.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsIncoming = new Queue<NotificationUserPacket>();
        /// <summary>
        /// Working queue that ProcessUpdates fills from the incoming queue and then drains one
        /// packet at a time while holding its lock. Packets left here when the session is disposed
        /// mid-run stay queued, and Dispose clears only the incoming queue.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsLocal = new Queue<NotificationUserPacket>();
        /// <summary>
        /// Polling timer with a 1000 ms interval. A System.Timers.Timer starts disabled, so no
        /// packet is processed until InitializeCallbackService or Enable switches it on. Its
        /// Enabled flag is all that IsEnabled reports, and Dispose sets this field to null.
        /// </summary>
        private System.Timers.Timer _timerProcessPackets = new System.Timers.Timer(1000d);

        #endregion

        #region Constructor

        /// <summary>
        /// Binds the service to one session. Setting SynchronizingObject makes the timer raise
        /// Elapsed through the session's synchronize-invoke object instead of on a thread-pool
        /// thread, so all packet handling runs wherever that object marshals its calls.
        /// ResetTimerSynchronizingObject re-reads the object later.
        /// </summary>
        internal TransactionNotificationService(Session session)
        {
            this._session = session;
            this._timerProcessPackets.SynchronizingObject = this._session.SynchronizeInvokeObject;
            this._timerProcessPackets.Elapsed += TimerProcessPacketsOnElapsed;
        }

        #endregion

        #region internals

        /// <summary>
        /// Null until InitializeCallbackService runs. After that it holds the address the callback
        /// host reported, not the address that was requested.
        /// </summary>
        internal string CallBackEndpoint => this._callbackEndpoint;

        /// <summary>
        /// Turns the timer off for the whole run, so ticks cannot overlap or pile up while a slow
        /// batch is processed. The next tick therefore comes about one interval after processing
        /// ends, not after it began. The null checks cover Dispose having cleared the field, in
        /// which case the timer is not switched back on.
        /// </summary>
        private void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args)
        {
            try
            {
                if (this._timerProcessPackets != null)
                {
                    this._timerProcessPackets.Enabled = false;
                }

                this._currentlyProcessingPackets = true;
                this.ProcessUpdates();
            }
            finally
            {
                // The flag is cleared in the finally, so an exception cannot leave Enable
                // permanently refusing to start the timer.
                this._currentlyProcessingPackets = false;
                if (this._timerProcessPackets != null)
                {
                    this._timerProcessPackets.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Starts the callback host if none is running, then marks the service as started, switches
        /// the timer on and asks the server to start sending to the endpoint. Any exception is
        /// logged and rethrown. If the server call is what failed, _bStarted and the timer are
        /// already set by then.
        /// </summary>
        internal void InitializeCallbackService()
        {
            try
            {
                if (this._callbackThreadId == -1)
                {
                    // A backslash and a new GUID are appended to the base callback address, so
                    // every host started here gets its own resource name. For a base of A, the
                    // requested address is A\ followed by a hyphenated GUID.
                    this._callbackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback") +
                                             "\\" + Guid.NewGuid(); // Top-level Resource-Name

                    string callbackEndpoint;
                    // StartCallback hosts TransactionNotificationServiceCallback under the
                    // requested address and returns, through the out parameter, the address it
                    // reports. That value replaces the requested one on the next line, and it is
                    // the value the server receives.
                    this._callbackThreadId = ThreadedCallbackHost.StartCallback(this._callbackEndpoint, null,
                            typeof(TransactionNotificationServiceCallback),
                            typeof(ITransactionNotificationServiceCallback), out callbackEndpoint);
                    this._callbackEndpoint = callbackEndpoint;
                }

                this._bStarted = true;
                this._timerProcessPackets.Enabled = true;
                // The flag and the timer are set before the server Start call, so packets enqueued
                // as soon as the server starts sending are picked up on the next tick. The call
                // passes this service, the Start delegate, the endpoint, an empty string and the
                // session to ExecuteInitializingDelegateVoid.
                ReliableChannelHelper.ExecuteInitializingDelegateVoid(
                                    this,
                                    GetProxy().Start,
                                    this._callbackEndpoint,
                                    string.Empty,
                                    this._session);
                Logger.DoLog("TransactionNotificationService:Start called.", Logger.LogLevel.Debug);
            }
            catch (Exception e)
            {
                Logger.DoLog("TransactionNotificationService:InitializeCallbackService() got exception: " + e,
                             Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the callback connection, but only for a service that was started. The old host
        /// is stopped and the id reset to -1, so InitializeCallbackService creates a new host with
        /// a fresh GUID endpoint and repeats the server Start call with it. On a service that was
        /// never started it does nothing.
        /// </summary>
        internal void Reinitialize()
        {
            if (this._bStarted)
            {
                if (this._callbackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(this._callbackThreadId);
                }

                this._callbackThreadId = -1;
                this.InitializeCallbackService();
            }
        }

        /// <summary>
        /// Copies the session's current synchronize-invoke object into the timer. A running timer
        /// is stopped for the swap and started again, which also restarts its interval. A stopped
        /// timer just gets the new object and stays stopped.
        /// </summary>
        internal void ResetTimerSynchronizingObject()
        {
            if (_timerProcessPackets.Enabled)
            {
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.SynchronizingObject = this._session.SynchronizeInvokeObject;
                _timerProcessPackets.Enabled = true;
            }
            else
            {
                _timerProcessPackets.SynchronizingObject = this._session.SynchronizeInvokeObject;
            }
        }
        #endregion

        #region public: Disable(), Enable(), Dispose()

        /// <summary>
        /// Disables the service
        /// </summary>
        public void Disable()
        {
            // Throwing variant: if the server Disable call fails, the exception reaches the
            // caller, and by then the local timer is already off.
            this.InternalDisable(true);
        }

        /// <summary>
        /// Stops local polling first, then asks the server to stop sending. With throwException
        /// false, a failing server call is swallowed and reported as false; true means the server
        /// call succeeded. Packets already queued stay queued until the timer runs again.
        /// </summary>
        internal bool InternalDisable(bool throwException)
        {
            if (this._timerProcessPackets.Enabled)
            {
                this._timerProcessPackets.Enabled = false;
            }

            try
            {
                ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetProxy().Disable);
            }
            catch (Exception)
            {
                if (throwException)
                {
                    throw;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Enables this Service.
        /// </summary>
        public void Enable()
        {
            // Passes the session's current IsServiceAlive, so the server is contacted only when
            // the session reports its service alive. The local timer is switched on either way.
            this.Enable(this._session.IsServiceAlive);
        }

        /// <summary>
        /// Stops this service
        /// </summary>
        public void Stop()
        {
            // The server is asked to stop before the local callback host is torn down and the
            // timer switched off. Queued packets are not cleared, and _bStarted stays true.
            ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetProxy().Stop);

            if (this._callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(this._callbackThreadId);
            }
            this._callbackThreadId = -1;

            this._timerProcessPackets.Enabled = false;
        }

        /// <summary>
        /// Gets if this service is enabled or not
        /// </summary>
        public bool IsEnabled => this._timerProcessPackets.Enabled;

        /// <summary>
        /// Switches local polling on unless a run is in progress, because the handler's finally
        /// turns the timer back on anyway. The server Enable call is made only when isServiceAlive
        /// is true. With a dead service, packets already queued are still processed but the server
        /// is not contacted.
        /// </summary>
        internal void Enable(bool isServiceAlive)
        {
            if (this._currentlyProcessingPackets)
            {
                Logger.DoLog("Enable({0}) do not enable the timer since we are currently processing updates.",
                             isServiceAlive);
            }
            else
            {
                this._timerProcessPackets.Enabled = true;
                Logger.DoLog("Enable({0}) enabled the timer now.", isServiceAlive);
            }

            if (isServiceAlive)
            {
                ReliableChannelHelper.ExecuteDelegateVoid(this, this._session, GetProxy().Enable);
            }
        }

        /// <summary>
        /// Stops the callback host, switches the timer off, unhooks the handler and drops the
        /// timer, so the handler's null checks skip it from then on. Only the incoming queue is
        /// cleared. The local queue is left as it is, and no server Stop call is made here.
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("TransactionNotificationService:Dispose() called.");
            if (this._callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(this._callbackThreadId);
                this._callbackThreadId = -1;
            }

            if (this._timerProcessPackets != null)
            {
                this._timerProcessPackets.Enabled = false;
                this._timerProcessPackets.Elapsed -= TimerProcessPacketsOnElapsed;
                this._timerProcessPackets = null;
            }

            this._queuePacketsIncoming?.Clear();
        }

        #endregion

        #region Packet processing

        /// <summary>
        /// Producer side of the two-queue handoff. It takes only the incoming queue's lock, so it
        /// can run on another thread while ProcessUpdates handles packets from the local queue.
        /// Nothing is processed here; the packet waits for the next timer tick.
        /// </summary>
        internal void EnqueuePacket(NotificationUserPacket packet)
        {
            lock (this._queuePacketsIncoming)
            {
                this._queuePacketsIncoming.Enqueue(packet);
                Logger.DoLog("EnqueuePacket({0}), current count _queuePacketsIncoming: {1}", packet.PacketNumer, this._queuePacketsIncoming.Count);
            }
        }

        /// <summary>
        /// Moves all waiting packets from the incoming queue to the local queue under both locks,
        /// then releases the incoming lock and processes the local queue in arrival order. Locks
        /// are taken local first, then incoming, and any new code that takes both must keep that
        /// order or risk deadlock. A disposed session stops the run before and between packets,
        /// leaving the rest queued.
        /// </summary>
        internal void ProcessUpdates()
        {
            if (this._session.Disposed)
            {
                return;
            }

            lock (this._queuePacketsLocal)
            {
                lock (this._queuePacketsIncoming)
                {
                    while (this._queuePacketsIncoming.Count > 0)
                    {
                        NotificationUserPacket packet = this._queuePacketsIncoming.Dequeue();
                        this._queuePacketsLocal.Enqueue(packet);
                    }
                }

                if (this._queuePacketsLocal.Count > 0)
                {
                    Logger.DoLog("TransactionNotificationService.ProcessUpdates(): processing {0} packets",
                                 this._queuePacketsLocal.Count);

                    while (this._queuePacketsLocal.Count > 0)
                    {
                        if (this._session.Disposed)
                        {
                            return;
                        }

                        NotificationUserPacket packet = this._queuePacketsLocal.Dequeue();
                        // ProcessPacket catches and logs its own exceptions, so one bad packet
                        // does not stop the loop from handling the next.
                        this.ProcessPacket(packet);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only the version-number part of a packet: each entry of ListUpdateObjects goes to
        /// the subscription service, with no cache changes and no client events. It returns early
        /// when any of the three session services is missing, and it logs exceptions rather than
        /// rethrowing them. The args list it builds is local to the call.
        /// </summary>
        internal void ProcessVersionNumbersFromPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessVersionNumbersFromPacket({0})",
                         packet.PacketNumer);
            List<UpdateEventArgs> listOfArgs = new List<UpdateEventArgs>();
            PerformanceTrace stopwatch = new PerformanceTrace(true);

            try
            {
                if (this._session.ClientUpdateService == null || this._session.SubscriptionService == null ||
                    this._session.SystemMonitor == null)
                {
                    return;
                }

                this.UpdateVersionNumbers(packet, listOfArgs);
            }
            catch (Exception e)
            {
                Logger.DoLog("ITransactionNotificationService:ProcessVersionNumbersFromPacket(): Got exception!",
                             Logger.LogLevel.Error, e);
            }
            finally
            {
                stopwatch.Stop();
                Logger.DoLog("Leaving TransactionNotificationService:ProcessVersionNumbersFromPacket took {0} ms",
                             stopwatch.ElapsedMiliseconds);
            }
        }

        /// <summary>
        /// Applies one packet to the session. It resolves the acting user's identity, opens a
        /// subscription transaction, runs the Send steps in a fixed order, and always calls
        /// SendBatchUpdates in the inner finally, so the commit is fired even when a step throws.
        /// Every exception ends in the outer catch and is logged, at Info level if the session was
        /// disposed meanwhile, so none reaches ProcessUpdates.
        /// </summary>
        private void ProcessPacket(NotificationUserPacket packet)
        {
            Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(), PacketNumber: " + packet.PacketNumer);
            List<UpdateEventArgs> listOfArgs = new List<UpdateEventArgs>();
            if (this._session.Disposed)
            {
                return;
            }

            PerformanceTrace stopwatch = new PerformanceTrace(true);
            try
            {
                // Starts false and is set by any Send step that found something to apply.
                // SendBatchUpdates fires a batch event only when it is true.
                bool bPacketHasData = false;
                // Without all three services nothing is applied. The return comes before the inner
                // try, so no transaction is opened and no commit is fired; only the timing log in
                // the outer finally runs.
                if (this._session.ClientUpdateService == null || this._session.SubscriptionService == null ||
                    this._session.SystemMonitor == null)
                {
                    return;
                }

                string strUserIdentityName = string.Empty;
                long nUserIdentityOid = 0;
                // The replacement is written into the packet itself, not a local copy, so the
                // packet carries the fixed fallback OID from here on.
                if (packet.UserOid_Long == -1)
                {
                    packet.UserOid_Long = 90000L;
                }

                Identity userIdentity = this._session.GetIdentityNoRetry(packet.UserOid_Long);
                // Name and OID are taken only from the direct lookup. When the fallback search
                // below supplies the identity, strUserIdentityName stays empty and
                // nUserIdentityOid stays 0, while event args still get the identity found. If the
                // search finds nothing, userIdentity stays null and is passed on as null.
                if (userIdentity != null)
                {
                    strUserIdentityName = userIdentity.Name;
                    nUserIdentityOid = userIdentity.OID_Long;
                }
                else
                {
                    // Fallback OID: Search for Admin-Oid as Fallback when no user was found.
                    List<Identity> listIdentities = this._session.GetIdentities("User:*");
                    if (listIdentities.Count > 0)
                    {
                        userIdentity = listIdentities[0];
                    }
                }

                try
                {
                    // A last check before the transaction opens. On this return the finally still
                    // runs, but SendBatchUpdates sees the disposed session and does nothing.
                    if (this._session.Disposed)
                    {
                        return;
                    }
                    // Paired with FireTransactionCommit in SendBatchUpdates. The args list filled
                    // by the sub-object and update steps is handed to that commit.
                    this._session.SubscriptionService?.FireTransactionStart(packet.IsLocalUpdate);

                    // Filled by SendDeletedSubObjects and SendNewSubObjects and read by
                    // SendUpdateFolders. It is created here, once per packet, so all three steps
                    // share the same list.
                    List<Folder> listFolderSecurityUpdated = new List<Folder>();
                    // Order matters. First-deletes run before any creation, and for remote packets
                    // they evict the OID from the folder, object and identity caches, so later
                    // steps no longer find it. SendUpdateObjectReferences runs before
                    // SendUpdateObjects and marks entries Processed. SendNewSubObjects appends
                    // embedded updates to ListUpdateObjects before SendUpdateObjects reads that
                    // list.
                    this.SendFirstDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    this.SendNewFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    this.SendNewObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    this.SendDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    this.SendDeletedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs, listFolderSecurityUpdated);
                    this.SendUpdateObjectReferences(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    this.SendNewSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs, listFolderSecurityUpdated);
                    this.SendSwappedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    this.SendMovedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    this.SendUpdateObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);

                    this.SendIdentityObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    this.SendUpdateFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listFolderSecurityUpdated);
                    this.SendInvalidSecurity(packet, userIdentity);

                    this.SendAliasRemovesFromXMLImport(packet, userIdentity, ref bPacketHasData);
                    this.SendXmlOverwrites(packet, userIdentity, ref bPacketHasData);
                    this.SendObjectsRequireReloadFromServer(packet, userIdentity, ref bPacketHasData);
                }
                finally
                {
                    // In a finally so the transaction opened above is always committed, even when
                    // a Send step throws. The exception then continues to the outer catch.
                    this.SendBatchUpdates(packet, bPacketHasData, nUserIdentityOid, listOfArgs);
                }
            }
            catch (Exception e)
            {
                if (!this._session.Disposed)
                {
                    Logger.DoLog("ITransactionNotificationService:ProcessPacket(): Got exception!",
                                 Logger.LogLevel.Error, e);
                }
                else
                {
                    Logger.DoLog(
                        "ITransactionNotificationService:ProcessPacket(): Got exception most probably because session is already disposed while processing this update!",
                        Logger.LogLevel.Info, e);
                }
            }
            finally
            {
                stopwatch.Stop();
                Logger.DoLog("Leaving TransactionNotificationService:ProcessPacket took {0} ms",
                             stopwatch.ElapsedMiliseconds);
            }
        }

        /// <summary>
        /// Handles objects the server says must be reloaded. For each entry it marks the packet as
        /// having data and refreshes the cached identity's timestamps. For remote packets it also
        /// fires a per-object reload event when that server object is loaded. Afterwards a single
        /// aggregate event carries every identity found in the identity cache. Entries with no
        /// cached identity still count as data but are left out of that event.
        /// </summary>
        private void SendObjectsRequireReloadFromServer(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            if (this._session.Disposed)
            {
                return;
            }

            // This list is checked for null, and null is treated the same as an empty list.
            if (packet.ListObjectsRequireReloadFromServer == null)
            {
                return;
            }

            if (packet.ListObjectsRequireReloadFromServer.Count > 0)
            {
                Logger.DoLog("SendObjectsRequireReloadFromServer(): processing {0} Objects RequireReloadFromServer",
                             packet.ListObjectsRequireReloadFromServer.Count);
                List<Identity> listIdentities = new List<Identity>();
                foreach (NotificationUpdateIdentity update in packet.ListObjectsRequireReloadFromServer)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    bPacketHasData = true;
                    Identity identity = this._session.IdentityCache.GetIdentity(update.OID_Long);
                    if (identity != null)
                    {
                        identity.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.ServerVersion);
                        listIdentities.Add(identity);
                        Logger.DoLog("SendObjectsRequireReloadFromServer(): Updated Identity: {0}", identity);
                    }

                    // Local packets only refresh timestamps and join the aggregate. A remote
                    // change also gets its own event, but only when the server object is loaded in
                    // the object cache.
                    if (!packet.IsLocalUpdate)
                    {
                        if (this._session.ObjectCache.GetServerObject(update.OID_Long) != null)
                        {
                            this._session.ClientUpdateService?.
                                FireObjectRequiresReload(
                                    new ClientUpdateService.ObjectRequiresReloadArgs(packet.SessionId, identity, userIdentity, packet.PacketNumer));
                            Logger.DoLog("SendObjectsRequireReloadFromServer(): FireObjectRequiresReload called for loaded server: {0}", identity);
                        }
                    }
                }

                if (listIdentities.Count > 0)
                {
                    this._session.ClientUpdateService?.FireObjectsRequireReload(new ClientUpdateService.ObjectsRequireReloadArgs(packet.SessionId, userIdentity, listIdentities, packet.PacketNumer));
                }

                Logger.DoLog("SendObjectsRequireReloadFromServer(): finished processing {0} Objects RequireReloadFromServer",
                             packet.ListObjectsRequireReloadFromServer.Count);
            }
        }

        /// <summary>
        /// Remote creations go through FolderCache.AddOrGetFolder, so the folder is in the cache
        /// before FireRemoteNewFolder fires, and the monitor gets its identity. Local creations
        /// only look the folder up. If it is missing, a Folder is built for the event without being
        /// added to the cache, and the monitor gets a null identity. Each entry sets
        /// bPacketHasData.
        /// </summary>
        private void SendNewFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (packet.ListNewFolders_Long.Count > 0)
            {
                Logger.DoLog("SendNewFolders(): processing {0} New Folder Updates",
                             packet.ListNewFolders_Long.Count);
                if (this._session.Disposed)
                {
                    return;
                }

                foreach (NotificationCreateObject newObject in packet.ListNewFolders_Long.Values)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Folder newFolder;
                    if (!packet.IsLocalUpdate)
                    {
                        newFolder = this._session.FolderCache.AddOrGetFolder(newObject);
                        Logger.DoLog("SendNewFolders(): Created new Folder {0}", newFolder);
                        if (this._session.Disposed)
                        {
                            return;
                        }

                        this._session.ClientUpdateService?.FireRemoteNewFolder(new ClientUpdateService.RemoteFolderCreatedArgs(packet.SessionId, userIdentity, newFolder, newFolder.Identity, packet.PacketNumer));

                        this._session.SystemMonitor?.ProcessCreateObject(packet.SessionId, newFolder.Identity, newObject.OID_Long,
                                                         strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                    else
                    {
                        newFolder = this._session.FolderCache.GetFolder(newObject.OID_Long, false);
                        if (newFolder == null)
                        {
                            newFolder = new Folder(this._session, newObject, true);
                            Logger.DoLog(Logger.LogLevel.Warn,
                                         "Did not find folder for local create in cache, created new instance without adding to the cache now: " +
                                         newFolder);
                        }

                        if (this._session.Disposed)
                        {
                            return;
                        }

                        this._session.ClientUpdateService?.FireFolderCreated(
                             new ClientUpdateService.FolderCreatedArgs(packet.SessionId, newFolder, newFolder.Identity, packet.PacketNumer));

                        this._session.SystemMonitor?.ProcessCreateObject(packet.SessionId, null, newObject.OID_Long,
                                                         strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }

                    bPacketHasData = true;
                }

                Logger.DoLog("SendNewFolders(): finished processing {0} New Folder Updates",
                             packet.ListNewFolders_Long.Count);
            }
        }

        /// <summary>
        /// Builds a fresh Identity from each create entry instead of looking one up, passing the
        /// session and IsLocalUpdate to its constructor. Local creations fire ObjectCreated, and
        /// remote ones fire RemoteNewObject with the acting user. Every entry goes to the system
        /// monitor with the new identity. The method makes no cache call of its own.
        /// </summary>
        private void SendNewObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (packet.ListNewObjects_Long.Count > 0)
            {
                Logger.DoLog("SendNewObjects(): processing {0} New Objects Updates",
                             packet.ListNewObjects_Long.Count);

                foreach (NotificationCreateObject newObject in packet.ListNewObjects_Long.Values)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Identity identity = new Identity(this._session, newObject, packet.IsLocalUpdate);
                    Logger.DoLog("SendNewObjects(): New Object {0}", identity);
                    bPacketHasData = true;
                    if (packet.IsLocalUpdate)
                    {
                        this._session.ClientUpdateService?.FireObjectCreated(
                             new ClientUpdateService.ObjectCreatedArgs(packet.SessionId, identity, packet.PacketNumer));
                    }
                    else
                    {
                        this._session.ClientUpdateService?.FireRemoteNewObject(
                            new ClientUpdateService.RemoteObjectCreated(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                    }

                    this._session.SystemMonitor?.ProcessCreateObject(packet.SessionId, identity, newObject.OID_Long,
                                                     strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                Logger.DoLog("SendNewObjects(): finished processing {0} New Objects Updates",
                             packet.ListNewObjects_Long.Count);
            }
        }

        /// <summary>
        /// Handles the ordinary delete list. Local deletes never set deletedFolder, so they always
        /// fire ObjectDeleted. Remote deletes use the live identity and fall back to the folder
        /// cache only when that identity is gone, so a remote folder whose identity is still cached
        /// fires RemoteObjectDeleted. An OID found nowhere is only logged. For remote packets the
        /// OID is then removed from the folder, object and identity caches.
        /// </summary>
        private void SendDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (packet.ListDeleteObjects_Long.Count > 0)
            {
                Logger.DoLog("SendDeletedObjects(): processing {0} Deleted Objects",
                             packet.ListDeleteObjects_Long.Count);

                foreach (long lOid in packet.ListDeleteObjects_Long)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Folder deletedFolder = null;
                    Identity identity;

                    if (packet.IsLocalUpdate)
                    {
                        identity = this._session.GetDeletedIdentityForNotification(lOid, true);
                    }
                    else
                    {
                        identity = this._session.GetIdentityNoRetry(lOid);
                        // The folder cache is consulted only when no live identity exists. A hit
                        // supplies both the identity and the folder used for the folder event.
                        if (identity == null &&
                            this._session.FolderCache.TryGetFolder(lOid, out deletedFolder))
                        {
                            identity = deletedFolder.Identity;
                        }
                    }

                    if (identity == null)
                    {
                        Logger.DoLog("SendDeletedObjects(): Deleted Object " + lOid + " was NOT found!");
                    }
                    else
                    {
                        Logger.DoLog("SendDeletedObjects(): Deleted Object " + identity);
                        bPacketHasData = true;
                        // The loaded object is flagged as deleted before the caches drop the OID,
                        // so an instance still referenced elsewhere is marked. An OID with no
                        // loaded object is skipped by the null-conditional call.
                        this._session.ObjectCache.GetObject(lOid, true)?.SetDeleted();
                        if(!packet.IsLocalUpdate)
                        {
                            this._session.FolderCache.Remove(lOid);
                            this._session.ObjectCache.RemoveServerObject(lOid);
                            this._session.IdentityCache.Remove(lOid);
                        }

                        if (!packet.IsLocalUpdate)
                        {
                            if (deletedFolder == null)
                            {
                                this._session.ClientUpdateService?.FireRemoteObjectDeleted(new ClientUpdateService.RemoteObjectDeletedArgs(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                            }
                            else
                            {
                                this._session.ClientUpdateService?.FireRemoteDeleteFolder(new ClientUpdateService.RemoteFolderDeletedArgs(packet.SessionId, userIdentity, deletedFolder, deletedFolder.Identity, packet.PacketNumer));
                            }
                        }
                        else
                        {
                            if (deletedFolder == null)
                            {
                                this._session.ClientUpdateService?.FireObjectDeleted(
                                    new ClientUpdateService.ObjectDeletedArgs(identity, packet.SessionId, packet.PacketNumer));
                            }
                            else
                            {
                                this._session.ClientUpdateService?.FireFolderDeleted(
                                    new ClientUpdateService.FolderDeletedArgs(deletedFolder, packet.SessionId, deletedFolder.Identity, packet.PacketNumer));
                            }
                        }

                        this._session.SystemMonitor?.ProcessDeleteObject(packet.SessionId, identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }

                Logger.DoLog("SendDeletedObjects(): finished processing {0} Deleted Objects",
                             packet.ListDeleteObjects_Long.Count);
            }
        }

        /// <summary>
        /// Same flow as SendDeletedObjects, for the list ProcessPacket applies first, but with
        /// different folder detection. Local deletes fall back to
        /// GetDeletedFolderIdentityForNotification when no deleted identity exists. Remote deletes
        /// fetch the folder only when the identity reports IsObjectFolder. Here, unlike the
        /// ordinary list, a remote folder with a cached identity fires the folder event, and a
        /// local folder delete can too.
        /// </summary>
        private void SendFirstDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (packet.ListDeleteObjectsFirst_Long.Count > 0)
            {
                Logger.DoLog("SendFirstDeletedObjects(): processing {0} First Deleted Objects",
                             packet.ListDeleteObjectsFirst_Long.Count);

                foreach (long lOid in packet.ListDeleteObjectsFirst_Long)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Folder deletedFolder = null;
                    Identity identity;

                    if (packet.IsLocalUpdate)
                    {
                        identity = this._session.GetDeletedIdentityForNotification(lOid, true);
                        if (identity == null)
                        {
                            deletedFolder = this._session.GetDeletedFolderIdentityForNotification(lOid, true);
                            if (deletedFolder != null)
                            {
                                identity = deletedFolder.Identity;
                            }
                        }
                    }
                    else
                    {
                        identity = this._session.GetIdentityNoRetry(lOid, true);
                        if (identity != null &&
                            identity.IsObjectFolder)
                        {
                            // TryGetFolder runs before the cache removal below, so deletedFolder
                            // still refers to the folder when its event fires.
                            this._session.FolderCache.TryGetFolder(lOid, out deletedFolder);
                        }
                    }

                    if (identity == null)
                    {
                        Logger.DoLog("SendFirstDeletedObjects(): Deleted Object " + lOid + " was NOT found!");
                    }
                    else
                    {
                        Logger.DoLog("SendFirstDeletedObjects(): Deleted Object " + identity);
                        bPacketHasData = true;
                        this._session.ObjectCache.GetObject(lOid, true)?.SetDeleted();
                        if (!packet.IsLocalUpdate)
                        {
                            this._session.FolderCache.Remove(lOid);
                            this._session.ObjectCache.RemoveServerObject(lOid);
                            this._session.IdentityCache.Remove(lOid);
                        }

                        if (!packet.IsLocalUpdate)
                        {
                            if (deletedFolder != null)
                            {
                                this._session.ClientUpdateService?.FireRemoteDeleteFolder(
                                                  new ClientUpdateService.RemoteFolderDeletedArgs(packet.SessionId, userIdentity, deletedFolder, deletedFolder.Identity, packet.PacketNumer));
                            }
                            else
                            {
                                this._session.ClientUpdateService?.FireRemoteObjectDeleted(
                                                  new ClientUpdateService.RemoteObjectDeletedArgs(packet.SessionId, userIdentity, identity, packet.PacketNumer));
                            }
                        }
                        else
                        {
                            if (deletedFolder != null)
                            {
                                this._session.ClientUpdateService?.FireFolderDeleted(
                                    new ClientUpdateService.FolderDeletedArgs(deletedFolder, packet.SessionId, deletedFolder.Identity, packet.PacketNumer));
                            }
                            else
                            {
                                this._session.ClientUpdateService?.FireObjectDeleted(
                                    new ClientUpdateService.ObjectDeletedArgs(identity, packet.SessionId, packet.PacketNumer));
                            }
                        }

                        this._session.SystemMonitor?.ProcessDeleteObject(packet.SessionId, identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }

                Logger.DoLog("SendFirstDeletedObjects(): finished processing {0} First Deleted Objects",
                             packet.ListDeleteObjectsFirst_Long.Count);
            }
        }

        /// <summary>
        /// Applies sub-object deletions. The owning server comes from the object cache, or from the
        /// folder cache when neither its identity nor its server object is cached. For remote
        /// packets the sub-object is marked deleted and its owner notified. Remodeled deletes, the
        /// server update event and folder-security tracking follow. Subscription and monitor calls
        /// happen for every entry not skipped, even when the server is not loaded.
        /// </summary>
        private void SendDeletedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated)
        {
            if (packet.ListDeleteSubObjectsNew_Long.Count > 0)
            {
                Logger.DoLog("SendDeletedSubObjects(): processing {0} Deleted SubObjects Updates",
                             packet.ListDeleteSubObjectsNew_Long.Count);

                foreach (var kvp in packet.ListDeleteSubObjectsNew_Long)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    long serverOID = kvp.Value.ServerId_Long;
                    AssociationId aidOrig = (AssociationId)kvp.Value.AID_Int;
                    long nOid = kvp.Value.OID_Long;
                    ObjectType objType = (ObjectType)kvp.Value.ObjectType_Int;

                    bool isFolder = false;
                    Identity sIdentity = this._session.IdentityCache.GetIdentity(serverOID, false);
                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(serverOID);
                    if (sIdentity != null)
                    {
                        sIdentity.UpdateTimeStamps(kvp.Value.LastUpdated, kvp.Value.ObjectCreated, kvp.Value.Version);
                        isFolder = sIdentity.IsObjectFolder;
                    }
                    else
                    {
                        Folder folder;
                        if (server == null)
                        {
                            if (this._session.FolderCache.TryGetFolder(serverOID, out folder)) 
                            { 
                                isFolder = true;
                                server = folder;
                            }
                        }
                    }

                    IObject deleteObj = null;
                    if (server != null)
                    {
                        bPacketHasData = true;
                        if (SupportedIds.IsSupported(aidOrig))
                        {
                            // The search includes remodeled sub-objects and runs only for a
                            // supported association. An Undefined object type in the entry is
                            // replaced by the found object's type, so the subscription service and
                            // monitor get a concrete type whenever the object is found.
                            deleteObj = server.InternalFindSubObjectIncludingRemodeled(nOid, aidOrig, false);
                            if (deleteObj == null)
                            {
                                Logger.DoLog("SendDeletedSubObjects(): Object not found!!!");
                            }
                            else
                            {
                                if (objType == ObjectType.Undefined)
                                {
                                    objType = deleteObj.ObjectType;
                                }
                            }
                        }
                    }

                    Logger.DoLog("SendDeletedSubObjects(): Delete Sub object ID {0}, AID: {1}, Server ID: {2}, ObjectType: {3}", nOid, aidOrig, serverOID, objType);
                    if (server != null)
                    {
                        IObject deleteTopParent = null;
                        if (!packet.IsLocalUpdate)
                        {
                            // A remote delete whose sub-object is missing is skipped with
                            // continue. For that entry there is no remodeled handling, no update
                            // event, and no subscription or monitor call.
                            if (deleteObj == null)
                            {
                                Logger.DoLog("*** Could not find deleted sub-object with OID {0} and AID {2} in server object {1} . This might be ok if the server object was just reloaded before and is already up-to-date",
                                             nOid, server.ParameterizedPath, aidOrig);
                                continue;
                            }
                            (deleteObj as ObjectBase)?.SetDeleted();

                            // The deletion is reported to the parent. When the parent is a
                            // dictionary or list wrapper rather than an ObjectBase, the
                            // notification goes one level further up, to the object that owns the
                            // collection. A parent of any other kind gets nothing.
                            deleteTopParent = deleteObj.Parent;
                            if (deleteTopParent != null)
                            {
                                var baseObject = deleteTopParent as ObjectBase;
                                if (baseObject != null)
                                {
                                    baseObject.ProcessDeleteSubObjectNotification(nOid);
                                }
                                else
                                {
                                    if (deleteTopParent is IDictionary ||
                                        deleteTopParent is IList)
                                    {
                                        ((ObjectBase)deleteTopParent.Parent).ProcessDeleteSubObjectNotification(nOid);
                                    }
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn,
                                             "*** Could not find parent object of deleted sub-object with OID {0}", deleteObj.OID_Long);
                            }
                        }

                        // For local packets deleteTopParent is still null here, so the remodeled
                        // helper has to find each parent by OID in the server object.
                        ProcessPossibleRemodeledDeleteSubObjects(server, deleteTopParent, kvp.Value);
                        // Remote packets fire one RemoteUpdateObject for the server per entry,
                        // while local packets fire both ObjectUpdated and ObjectUpdatedFast. The
                        // create, swap, move and update steps use the same pattern.
                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireObjectUpdated(
                                    new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                            this._session.ClientUpdateService?.
                                FireObjectUpdatedFast(
                                    new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                        }
                    }

                    // Only entries on the folder security association are added to
                    // listFolderSecurityUpdated. Contains keeps each folder once, so two security
                    // deletions on the same folder still produce a single security event.
                    if (isFolder && 
                        aidOrig == AssociationId.Folder_m_spSecurityInfo &&
                        !listFolderSecurityUpdated.Contains((Folder)server))
                    {
                        listFolderSecurityUpdated.Add((Folder)server);
                    }

                    // Subscription processing adds to listOfArgs, which ProcessPacket later hands
                    // to FireTransactionCommit. The entry's remodeled delete list is passed along
                    // with it.
                    this._session.SubscriptionService?.ProcessDeleteSubscriptions(serverOID, nOid, aidOrig, objType, packet.IsLocalUpdate, listOfArgs, kvp.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessDeleteSubObject(packet.SessionId, serverOID, nOid, strUserIdentityName,
                                                        packet.ComputerName, packet.UserName,
                                                        aidOrig, packet.IsLocalUpdate, objType, kvp.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer);
                }

                Logger.DoLog("SendDeletedSubObjects(): finished processing {0} Deleted SubObjects Updates",
                             packet.ListDeleteSubObjectsNew_Long.Count);
            }
        }
        /// <summary>
        /// Applies the extra delete entries of a remodeled structure. A collection parent is first
        /// replaced by its owner. For each entry with a supported association, the current parent
        /// is reused if its OID and type match; otherwise the server is searched by the entry's
        /// parent OID and type. The resolved parent carries over to the next entry, and only an
        /// ObjectBase parent receives the notification.
        /// </summary>
        private static void ProcessPossibleRemodeledDeleteSubObjects(NamedObjectBase server, 
                                                                      IObject parent,
                                                                      NotificationDeleteSubObject deleteSubObject)
        {
            if (deleteSubObject.RemodeledNotificationDeleteSubObjects?.Count > 0 &&
                server != null)
            {
                Logger.DoLog("ProcessPossibleRemodeledDeleteSubObjects(): processing {0} Remodeled Delete Sub Objects",
                             deleteSubObject.RemodeledNotificationDeleteSubObjects.Count);

                if ((parent is IDictionary) ||
                    (parent is IList))
                {
                    parent = parent.Parent;
                }
                foreach (RemodeledNotificationDeleteSubObject remodeledUpdatePacket in deleteSubObject.RemodeledNotificationDeleteSubObjects)
                {
                    if (SupportedIds.IsSupported((AssociationId)remodeledUpdatePacket.AID_Int))
                    {
                        ObjectType typeOfTopParent = (ObjectType)remodeledUpdatePacket.ParentObjectType;
                        long oidOfTopParent = remodeledUpdatePacket.ParentId_Long;
                        // Example: with the current parent at OID 7 and an entry giving parent -1,
                        // foundParent is false because -1 differs from 7. The -1 is then replaced
                        // by 7 and its type, and the search below still runs for OID 7. With no
                        // current parent, an entry giving -1 leaves parent null, and nothing is
                        // notified.
                        bool foundParent = (parent != null) && (oidOfTopParent == parent.OID_Long) &&
                                           (typeOfTopParent == parent.ObjectType);
                        if ((oidOfTopParent == -1) &&
                            (parent != null))
                        {
                            oidOfTopParent = parent.OID_Long;
                            typeOfTopParent = parent.ObjectType;
                        }

                        if (!foundParent && (oidOfTopParent != -1))
                        {
                            // A failed search sets parent to null. It stays null for the following
                            // entries until one names an OID other than -1 that is found.
                            parent = server.InternalFindSubObjectIncludingRemodeled(oidOfTopParent, typeOfTopParent, true);
                        }

                        (parent as ObjectBase)
                            ?.ProcessDeleteSubObjectNotification(remodeledUpdatePacket.OID_Long);
                    }
                }

                Logger.DoLog("ProcessRemodeledUpdates(): finished processing {0} Remodeled Delete Sub Objects",
                             deleteSubObject.RemodeledNotificationDeleteSubObjects.Count);
            }
        }
        /// <summary>
        /// Applies sub-object creations. An entry with an embedded NotificationUpdate has it
        /// appended to packet.ListUpdateObjects, so SendUpdateObjects, which runs later, applies it
        /// once the sub-object exists. The server comes from the object cache or, when neither
        /// identity nor server object is cached, from the folder cache. Remote packets with
        /// supported type and association call ProcessCreateNotification on the parent; the
        /// remaining calls follow as in the delete step.
        /// </summary>
        private void SendNewSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated)
        {
            if (packet.ListNewSubObjects_Long.Count > 0)
            {
                Logger.DoLog("SendNewSubObjects(): processing {0} New SubObjects Updates",
                             packet.ListNewSubObjects_Long.Count);

                foreach (var kvp in packet.ListNewSubObjects_Long)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    if (kvp.Value.NotificationUpdate != null)
                    {
                        packet.ListUpdateObjects.Add(kvp.Value.NotificationUpdate);
                    }

                    NotificationCreateSubObject update = kvp.Value;
                    bool isFolder = false;
                    AssociationId t_aidToUpdate = (AssociationId)kvp.Value.AID_Int;
                    Logger.DoLog("SendNewSubObjects(): New Sub-object {0}, AID:{1}", update, t_aidToUpdate);
                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(update.ServerId_Long);
                    Identity sIdentity = this._session.IdentityCache.GetIdentity(update.ServerId_Long, false);
                    if (sIdentity != null)
                    {
                        sIdentity.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.Version);
                        isFolder = sIdentity.ObjectServerType == ObjectServerType.Folder;
                    }
                    else
                    {
                        Folder folder;
                        if (server == null &&
                            this._session.FolderCache.TryGetFolder(update.ServerId_Long, out folder))
                        {
                            isFolder = true;
                            server = folder;
                        }
                    }

                    if (server != null)
                    {
                        IObject t_objectParent = null;
                        // The server itself is the parent when the entry's parent OID equals the
                        // server OID. Otherwise the parent is searched for below, and only for
                        // remote packets.
                        if (server.OID_Long == update.ParentId_Long)
                        {
                            t_objectParent = server;
                        }

                        bPacketHasData = true;
                        if (!packet.IsLocalUpdate &&
                            SupportedIds.IsSupported((ObjectType)update.ObjectType_Int) &&
                            SupportedIds.IsSupported((AssociationId)update.AID_Int))
                        {
                            if (t_objectParent == null)
                            {
                                // Remodeled entries search only remodeled sub-objects, and plain
                                // entries search only ordinary ones. A parent found here is then
                                // used as an ObjectBase.
                                t_objectParent = update.Remodeled ? server.InternalFindRemodeledSubObject(update.ParentId_Long) : server.InternalFindSubObject(update.ParentId_Long);
                                if (t_objectParent == null)
                                {
                                    Logger.DoLog("SendNewSubObjects(): Object not found!!!");
                                }
                            }

                            if (t_objectParent != null)
                            {
                                ((ObjectBase)t_objectParent).ProcessCreateNotification(update);
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn,
                                             "*** Could not find parent object with OID {1} of newly created sub-object {2} with OID {0} in server object {3}",
                                             update.OID_Long, update.ParentId_Long, (ObjectType)update.ObjectType_Int, server.ParameterizedPath);
                            }
                        }
                        // Called for local packets too. There, t_objectParent is set only when the
                        // parent is the server itself; otherwise the remodeled helper searches by
                        // OID.
                        ProcessPossibleRemodeledCreateSubObjects(kvp.Value, server, t_objectParent);

                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireObjectUpdated(
                                    new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                            this._session.ClientUpdateService?.
                                FireObjectUpdatedFast(
                                    new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                        }

                        if (isFolder &&
                            t_aidToUpdate == AssociationId.Folder_m_spSecurityInfo &&
                            !listFolderSecurityUpdated.Contains((Folder)server))
                        {
                            listFolderSecurityUpdated.Add((Folder)server);
                        }
                    }

                    // Runs even when the server object is not loaded, so the subscription service
                    // and monitor see every creation entry.
                    this._session.SubscriptionService?.ProcessCreateSubObjectSubscriptions(kvp.Value, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessCreateSubObject(packet.SessionId, update, strUserIdentityName, packet.ComputerName,
                                                        packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                Logger.DoLog("SendNewSubObjects(): finished processing {0} New SubObjects Updates",
                             packet.ListNewSubObjects_Long.Count);
            }
        }
        /// <summary>
        /// Replays the remodeled create entries attached to one creation. Parent resolution follows
        /// the delete helper: a collection parent is replaced by its owner, a matching OID and type
        /// reuses the current parent, -1 means the current parent, and any other OID is searched
        /// for. Unlike the delete helper, the support check covers the resolved parent type and the
        /// association, and a found collection is stepped up to its owning ObjectBase.
        /// </summary>
        private static void ProcessPossibleRemodeledCreateSubObjects(
            NotificationCreateSubObject update,
            NamedObjectBase server,
            IObject parent)
        {
            if (update.RemodeledNotificationCreateSubObjects?.Count > 0 && 
                server != null)
            {
                Logger.DoLog("ProcessPossibleRemodeledCreateSubObjects(): processing {0} Create Subobject Updates",
                             update.RemodeledNotificationCreateSubObjects.Count);

                if ((parent is IDictionary) ||
                    (parent is IList))
                {
                    parent = parent.Parent;
                }
                foreach (RemodeledNotificationCreateSubObject remodeledCreatePacket in update.RemodeledNotificationCreateSubObjects)
                {
                    AssociationId aidToUpdate = (AssociationId)remodeledCreatePacket.AID_Int;
                    ObjectType typeOfTopParent = (ObjectType)remodeledCreatePacket.ParentObjectType;
                    long oidOfTopParent = remodeledCreatePacket.ParentId_Long;
                    bool foundParent = (parent != null) && (oidOfTopParent == parent.OID_Long) && (typeOfTopParent == parent.ObjectType);
                    if ((oidOfTopParent == -1) &&
                        (parent != null))
                    {
                        oidOfTopParent = parent.OID_Long;
                        typeOfTopParent = parent.ObjectType;
                    }

                    if (SupportedIds.IsSupported(typeOfTopParent) &&
                        SupportedIds.IsSupported(aidToUpdate))
                    {
                        if (!foundParent && (oidOfTopParent != -1))
                        {
                            parent = server.InternalFindSubObjectIncludingRemodeled(oidOfTopParent, typeOfTopParent, true);
                        }

                        if (parent != null)
                        {
                            var baseObject = parent as ObjectBase;
                            if (baseObject == null &&
                                (parent is IDictionary ||
                                parent is IList))
                            {
                                baseObject = (ObjectBase)parent.Parent;
                            }
                            if (baseObject != null)
                            {
                                // The rebuilt entry takes the server id from the outer creation
                                // and every other field from the remodeled entry, with Remodeled
                                // forced to true. ParentId_Long is copied as given, so it can be
                                // -1 even though a parent was resolved.
                                NotificationCreateSubObject parentUpdate = new NotificationCreateSubObject
                                {
                                    OID_Long = remodeledCreatePacket.OID_Long,
                                    ParentId_Long = remodeledCreatePacket.ParentId_Long,
                                    SymbolicId_Long = remodeledCreatePacket.SymbolicId_Long,
                                    ServerId_Long = update.ServerId_Long,
                                    ObjectType_Int = remodeledCreatePacket.ObjectType_Int,
                                    AID_Int = remodeledCreatePacket.AID_Int,
                                    NotificationUpdate = remodeledCreatePacket.NotificationUpdate,
                                    Remodeled = true,
                                    ServerVersion = remodeledCreatePacket.ServerVersion,
                                    LastUpdated = remodeledCreatePacket.LastUpdated,
                                    ObjectCreated = remodeledCreatePacket.ObjectCreated
                                };
                                baseObject.ProcessCreateNotification(parentUpdate);
                            }
                        }
                    }
                }

                Logger.DoLog("ProcessPossibleRemodeledCreateSubObjects(): finished processing {0} Create Subobject Updates",
                             update.RemodeledNotificationCreateSubObjects.Count);
            }
        }
        /// <summary>
        /// Applies swaps of two sub-objects in list collections. The server is looked up only in
        /// the object cache. The identity's timestamps are refreshed whether or not the server is
        /// loaded. Remote packets hand the entry to the owning list's non-public
        /// ProcessSwapNotification through reflection. Remodeled swaps, events, and subscription
        /// and monitor calls follow.
        /// </summary>
        private void SendSwappedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            if (packet.ListSwappedSubObjects.Count > 0)
            {
                Logger.DoLog("ListSwappedSubObjects(): processing {0} Swapped SubObjects Updates",
                             packet.ListSwappedSubObjects.Count);

                foreach (
                    NotificationSwapSubObject reader in packet.ListSwappedSubObjects)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }
                    Logger.DoLog("SendSwappedSubObjects(): Swapping Sub-object with OID {0} with other one with OId {1} and AID {2}", reader.OID_Long, reader.OID2_Long, (AssociationId)reader.AID_Int);
                    AssociationId aidToSwap = (AssociationId)reader.AID_Int;
                    ObjectType theObjType = (ObjectType)reader.ObjectType_Int;
                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(reader.ServerId_Long);
                    IObject swapObj = null;
                    Identity sIdentity = this._session.IdentityCache.GetIdentity(reader.ServerId_Long, false);
                    sIdentity?.UpdateTimeStamps(reader.LastUpdated, reader.ObjectCreated, reader.Version);
                    if (server != null)
                    {
                        swapObj = server.InternalFindSubObject(reader.OID_Long);
                        if (swapObj == null)
                        {
                            Logger.DoLog("SendSwappedSubObjects(): Object not found!!!");
                        }

                        if (SupportedIds.IsSupported((ObjectType)reader.ObjectType_Int))
                        {
                            bPacketHasData = true;
                            // The fill-in needs both a supported object type and a found object.
                            // Otherwise the subscription service and monitor get the packet's own
                            // association and type, Undefined included.
                            if ((aidToSwap == AssociationId.Undefined) && (swapObj != null))
                            {
                                theObjType = swapObj.ObjectType;
                                aidToSwap = swapObj.AssociationId;
                            }
                        }
                    }

                    if (server != null)
                    {
                        if (!packet.IsLocalUpdate)
                        {
                            if (swapObj != null)
                            {
                                if (swapObj.Parent is IList)
                                {
                                    // Reflection is used because ProcessSwapNotification on the
                                    // list is non-public. If the list type has no such instance
                                    // method, GetMethod returns null and the swap is skipped with
                                    // no log entry. A parent that is not an IList gets nothing.
                                    MethodInfo delegateToUpdate = swapObj.Parent.GetType().GetMethod("ProcessSwapNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                    delegateToUpdate?.Invoke(swapObj.Parent, new object[] { reader });

                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find swapped object {1} with OID {0}",
                                             reader.OID_Long, (ObjectType)reader.ObjectType_Int);
                            }
                        }

                        // Runs for local packets as well. swapObj is looked up regardless of
                        // IsLocalUpdate, so remodeled swaps reach the list even when the main swap
                        // was not applied here.
                        ProcessPossibleRemodeledSwaps(reader, swapObj);
                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireObjectUpdated(
                                    new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                            this._session.ClientUpdateService?.
                                FireObjectUpdatedFast(
                                    new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                        }
                    }

                    this._session.SubscriptionService?.ProcessSwapSubscriptions(reader, aidToSwap, theObjType, packet.IsLocalUpdate, listOfArgs, reader.RemodeledNotificationSwapSubObjects, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessSwapObject(packet.SessionId, reader.ServerId_Long, reader.OID_Long, reader.OID2_Long,
                                                   theObjType, strUserIdentityName, packet.ComputerName,
                                                   packet.UserName, aidToSwap, packet.IsLocalUpdate, reader.RemodeledNotificationSwapSubObjects, packet.PacketNumer);
                }

                Logger.DoLog("ListSwappedSubObjects(): finished processing {0} Swapped SubObjects Updates",
                             packet.ListSwappedSubObjects.Count);
            }
        }

        /// <summary>
        /// Needs the main swapped object to find the list; without it, or without remodeled
        /// entries, nothing happens. It uses the same reflection lookup as the main swap, and when
        /// ProcessSwapNotification exists, every remodeled entry is replayed against that same
        /// list.
        /// </summary>
        private static void ProcessPossibleRemodeledSwaps(
            NotificationSwapSubObject update,
            IObject swapObj)
        {
            if (swapObj != null)
            {
                if (update.RemodeledNotificationSwapSubObjects?.Count > 0)
                {
                    Logger.DoLog(
                        "ProcessPossibleRemodeledSwaps(): processing {0} Swap Subobject Updates",
                        update.RemodeledNotificationSwapSubObjects.Count);
                    IObject swapParent = swapObj.Parent;
                    if (swapParent is IList)
                    {
                        MethodInfo delegateToUpdate =
                            swapObj.Parent.GetType()
                                   .GetMethod(
                                       "ProcessSwapNotification",
                                       BindingFlags.NonPublic | BindingFlags.Instance);

                        if (delegateToUpdate != null)
                        {
                            ProcessRemodeledSwaps(swapParent, update, update.RemodeledNotificationSwapSubObjects, delegateToUpdate);
                        }
                    }

                    Logger.DoLog(
                        "ProcessPossibleRemodeledSwaps(): finished processing {0} Swap Subobject Updates",
                        update.RemodeledNotificationSwapSubObjects.Count);
                }
            }
        }

        /// <summary>
        /// Each remodeled entry becomes a NotificationSwapSubObject. Its OIDs, object type and
        /// association come from the entry, and its server id and version come from the outer swap.
        /// Entries are applied in list order, one reflection call each.
        /// </summary>
        private static void ProcessRemodeledSwaps(
            IObject parentObject,
            NotificationSwapSubObject notificationUpdate,
            List<RemodeledNotificationSwapSubObject> remodeledPackets,
            MethodInfo methodinfo)
        {
            if (parentObject != null)
            {
                foreach (RemodeledNotificationSwapSubObject remodeledUpdatePacket in remodeledPackets)
                {
                    NotificationSwapSubObject update = new NotificationSwapSubObject
                    {
                        OID = remodeledUpdatePacket.OID,
                        OID2 = remodeledUpdatePacket.OID2,
                        ServerId = notificationUpdate.ServerId,
                        OID_Long = remodeledUpdatePacket.OID_Long,
                        OID2_Long = remodeledUpdatePacket.OID2_Long,
                        ServerId_Long = notificationUpdate.ServerId_Long,
                        ObjectType_Int = remodeledUpdatePacket.ObjectType_Int,
                        Version = notificationUpdate.Version,
                        AID_Int = remodeledUpdatePacket.AID_Int
                    };
                    methodinfo.Invoke(parentObject, new object[] { update });
                }
            }
        }

        /// <summary>
        /// Moves a sub-object to another index in a list collection, in the same shape as the swap
        /// step. For remote packets the list's non-public ProcessMoveNotification is invoked and
        /// its int result is written into reader.KeyTo. The system monitor below therefore receives
        /// that value rather than the one the packet arrived with, while local packets keep the
        /// packet's own KeyTo.
        /// </summary>
        private void SendMovedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            if (packet.ListMovedSubObjects.Count > 0)
            {
                Logger.DoLog("SendMovedSubObjects(): processing {0} Moved SubObjects Updates",
                             packet.ListMovedSubObjects.Count);

                foreach (
                    NotificationMoveSubObject reader in packet.ListMovedSubObjects)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }
                    Logger.DoLog("SendMovedSubObjects(): Moving Sub-object with OID {0} , AID {2} to index {1}", reader.OID_Long, reader.KeyTo, (AssociationId)reader.AID_Int);

                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(reader.ServerId_Long);
                    AssociationId aidToMove = (AssociationId)reader.AID_Int;
                    ObjectType theObjType = (ObjectType)reader.ObjectType_Int;
                    IObject moveObj = null;
                    List<RemodeledNotificationMoveSubObject> remodeled = reader.RemodeledNotificationMoveSubObjects;

                    Identity sIdentity = this._session.IdentityCache.GetIdentity(reader.ServerId_Long, false);
                    sIdentity?.UpdateTimeStamps(reader.LastUpdated, reader.ObjectCreated, reader.Version);
                    if (server != null)
                    {
                        moveObj = server.InternalFindSubObject(reader.OID_Long);
                        if (moveObj == null)
                        {
                            Logger.DoLog("SendMovedSubObjects(): Object not found!!!");
                        }

                        if (SupportedIds.IsSupported((ObjectType)reader.ObjectType_Int))
                        {
                            bPacketHasData = true;
                            if ((aidToMove == AssociationId.Undefined) && (moveObj != null))
                            {
                                theObjType = moveObj.ObjectType;
                                aidToMove = moveObj.AssociationId;
                            }
                        }
                    }

                    if (server != null)
                    {
                        if (!packet.IsLocalUpdate)
                        {
                            if (moveObj != null)
                            {
                                if (moveObj.Parent is IList)
                                {
                                    MethodInfo changeSubObjectNotificationMethodInfo =
                                        moveObj.Parent.GetType()
                                               .GetMethod("ProcessMoveNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                    // reader.KeyTo is calculated in ProcessMoveNotification.
                                    if (changeSubObjectNotificationMethodInfo != null)
                                    {
                                        // Writing the result into reader changes the packet entry
                                        // itself, and the subscription service also receives that
                                        // entry below.
                                        reader.KeyTo = (int)changeSubObjectNotificationMethodInfo.Invoke(moveObj.Parent, new object[] { reader });

                                    }
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find moved object {1} with OID {0}",
                                             reader.OID_Long, reader.ObjectType_Int);
                            }

                        }
                        // The moved object is passed, so the remodeled moves go to the list that
                        // holds it.
                        ProcessPossibleRemodeledMoves(reader, moveObj);
                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireObjectUpdated(
                                    new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                            this._session.ClientUpdateService?.
                                FireObjectUpdatedFast(
                                    new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                        }
                    }

                    this._session.SubscriptionService?.ProcessMoveSubscriptions(reader, aidToMove, theObjType, packet.IsLocalUpdate, listOfArgs, remodeled, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessMoveObject(packet.SessionId, reader.ServerId_Long, reader.OID_Long, reader.KeyTo,
                                                   theObjType, strUserIdentityName, packet.ComputerName, packet.UserName,
                                                   aidToMove, packet.IsLocalUpdate, remodeled, packet.PacketNumer);
                }

                Logger.DoLog("SendMovedSubObjects(): finished processing {0} Moved SubObjects Updates",
                             packet.ListMovedSubObjects.Count);
            }
        }

        /// <summary>
        /// Mirrors the swap helper. Without the moved object or remodeled entries nothing happens.
        /// The entries are replayed only when the object's parent is a list with a non-public
        /// ProcessMoveNotification.
        /// </summary>
        private static void ProcessPossibleRemodeledMoves(
            NotificationMoveSubObject update,
            IObject moveObj)
        {
            if (moveObj != null)
            {
                if (update.RemodeledNotificationMoveSubObjects?.Count > 0)
                {
                    Logger.DoLog(
                        "ProcessPossibleRemodeledMoves(): processing {0} Move Subobject Updates",
                        update.RemodeledNotificationMoveSubObjects.Count);
                    IObject moveParent = moveObj.Parent;
                    if (moveParent is IList)
                    {
                        MethodInfo delegateToUpdate =
                            moveObj.Parent.GetType()
                                   .GetMethod(
                                       "ProcessMoveNotification",
                                       BindingFlags.NonPublic | BindingFlags.Instance);

                        if (delegateToUpdate != null)
                        {
                            ProcessRemodeledMoves(moveParent, update, update.RemodeledNotificationMoveSubObjects, delegateToUpdate);
                        }
                    }

                    Logger.DoLog(
                        "ProcessPossibleRemodeledMoves(): finished processing {0} Move Subobject Updates",
                        update.RemodeledNotificationMoveSubObjects.Count);
                }
            }
        }

        /// <summary>
        /// Each remodeled entry is rebuilt with its own OID, target index, object type and
        /// association, plus the outer server id. The int the list method returns is not stored, so
        /// these entries keep the KeyTo they arrived with.
        /// </summary>
        private static void ProcessRemodeledMoves(
            IObject parentObject,
            NotificationMoveSubObject notificationUpdate,
            List<RemodeledNotificationMoveSubObject> remodeledPackets,
            MethodInfo methodinfo)
        {
            if (parentObject != null)
            {
                foreach (RemodeledNotificationMoveSubObject remodeledUpdatePacket in remodeledPackets)
                {
                    NotificationMoveSubObject update = new NotificationMoveSubObject
                    {
                        OID_Long = remodeledUpdatePacket.OID_Long,
                        KeyTo = remodeledUpdatePacket.KeyTo,
                        ServerId_Long = notificationUpdate.ServerId_Long,
                        ObjectType_Int = remodeledUpdatePacket.ObjectType_Int,
                        AID_Int = remodeledUpdatePacket.AID_Int
                    };
                    methodinfo.Invoke(parentObject, new object[] { update });
                }
            }
        }

        /// <summary>
        /// Applies reference updates before the create, swap, move and general update steps. For
        /// remote, non-linked entries on a loaded server, the target is the server itself when the
        /// OIDs match, otherwise the sub-object with that OID. It is updated only when its type
        /// matches. The outcome goes into reader.Processed and onto the matching ListUpdateObjects
        /// entry, so SendUpdateObjects skips what was handled here and retries failures.
        /// </summary>
        private void SendUpdateObjectReferences(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            if (packet.ListUpdateObjectReferences.Count > 0)
            {
                Logger.DoLog("SendUpdateObjectReferences(): processing {0} ObjectReferences Updates",
                             packet.ListUpdateObjectReferences.Count);

                foreach (
                    NotificationUpdate reader in packet.ListUpdateObjectReferences)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Logger.DoLog("SendUpdateObjectReferences(): Update Object {0}", reader);

                    // Stays true unless applying the update throws. Entries that were skipped,
                    // unsupported, local or on an unloaded server therefore count as processed,
                    // and SendUpdateObjects does not apply them again.
                    bool successful = true;

                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(reader.ServerId_Long);
                    this._session.IdentityCache.GetIdentity(reader.ServerId_Long, false)?.UpdateTimeStamps(reader.LastUpdated, reader.ObjectCreated, reader.ServerVersion);
                    if (server != null)
                    {
                        if (!packet.IsLocalUpdate && !reader.Linked)
                        {
                            // Two filters apply. The object type must be supported at all, and the
                            // IsSupported helper rejects only a StreamWrapper inside a Recipe
                            // server.
                            if (SupportedIds.IsSupported((ObjectType)reader.ObjectType_Int) &&
                                IsSupported(server.ObjectType, (ObjectType)reader.ObjectType_Int))
                            {
                                bPacketHasData = true;
                                IObject updateObj;
                                if (server.OID_Long == reader.OID_Long)
                                {
                                    updateObj = server;
                                }
                                else
                                {
                                    updateObj = server.InternalFindSubObject(reader.OID_Long);
                                    if (updateObj == null)
                                    {
                                        Logger.DoLog("SendUpdateObjectReferences(): Object not found !!!");
                                    }
                                }

                                if (updateObj != null)
                                {
                                    try
                                    {
                                        ObjectBase objbase = (ObjectBase)updateObj;
                                        if (objbase.ObjectType == (ObjectType)reader.ObjectType_Int)
                                        {
                                            objbase.ProcessUpdateNotification(reader);
                                        }
                                        else
                                        {
                                            Logger.DoLog(Logger.LogLevel.Warn, "SendUpdateObjectReferences(): Skipping unknown object type!");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.DoLog(Logger.LogLevel.Error, "SendUpdateObjectReferences() got exception: " + e);
                                        // The exception is logged, not rethrown, so the remaining
                                        // entries still run; this entry's Processed flag ends up
                                        // false.
                                        successful = false;
                                    }
                                }
                                else
                                {
                                    Logger.DoLog(Logger.LogLevel.Warn,
                                                 "*** Could not find updated sub-object {2} with OID {0} in server object {1}",
                                                 reader.OID_Long, server.ParameterizedPath, reader.ObjectType_Int);
                                }
                            }
                            else
                            {
                                Logger.DoLog("SendUpdateObjectReferences(): Skipping unsupported object!");
                            }
                        }
                        else
                        {
                            Logger.DoLog(reader.Linked ? "SendUpdateObjectReferences(): Skipping linked object!" : "SendUpdateObjectReferences(): Skipping local update!");
                        }

                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            if (successful)
                            {
                                this._session.ClientUpdateService?.
                                    FireObjectUpdated(
                                        new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                                this._session.ClientUpdateService?.
                                    FireObjectUpdatedFast(
                                        new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                            }
                        }
                    }
                    else
                    {
                        Logger.DoLog("SendUpdateObjectReferences(): Server with OID: '{0}' not loaded, skipping update!",
                                             reader.ServerId_Long);
                    }

                    this._session.SubscriptionService?.ProcessUpdateSubscriptions(reader, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, reader, strUserIdentityName,
                            packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    reader.Processed = successful;

                    // IndexOf compares with Equals, so the match may be a different but equal
                    // instance, and Processed is copied onto it. Only the first match is updated.
                    // Entries that SendNewSubObjects appends later are not covered, because that
                    // step runs after this one.
                    int nIndex = packet.ListUpdateObjects.IndexOf(reader);
                    if (nIndex != -1)
                    {
                        NotificationUpdate update = packet.ListUpdateObjects[nIndex];
                        if (!ReferenceEquals(update, reader))
                        {
                            update.Processed = reader.Processed;
                        }
                    }
                }

                Logger.DoLog("SendUpdateObjectReferences(): finished processing {0} ObjectReferences Updates",
                             packet.ListUpdateObjectReferences.Count);
            }
        }

        /// <summary>
        /// Applies property updates, including those appended by SendNewSubObjects, and skips
        /// entries SendUpdateObjectReferences already marked Processed. For remote, non-linked
        /// entries on a loaded server with supported types, stream-valued properties are decoded
        /// first and the target is found with GetUpdateObject. Local or linked entries only have
        /// their remodeled updates applied. Events, and subscription and monitor calls, follow as
        /// in the other steps.
        /// </summary>
        private void SendUpdateObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs)
        {
            if (packet.ListUpdateObjects.Count > 0)
            {
                Logger.DoLog("SendIdentityObjects(): processing {0} Object Updates",
                             packet.ListUpdateObjects.Count);

                foreach (
                    NotificationUpdate reader in packet.ListUpdateObjects)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Logger.DoLog("SendUpdateObjects(): Update Object {0}", reader);
                    if (reader.Processed)
                    {
                        Logger.DoLog("SendUpdateObjects(): SKIPPING Update Object {0} since it was already processed", reader);
                        continue;
                    }
                    this._session.IdentityCache.GetIdentity(reader.ServerId_Long, false)?.UpdateTimeStamps(reader.LastUpdated, reader.ObjectCreated, reader.ServerVersion);
                    NamedObjectBase server = this._session.ObjectCache.GetServerObject(reader.ServerId_Long);
                    if (server != null)
                    {
                        if (!packet.IsLocalUpdate && !reader.Linked)
                        {
                            if (SupportedIds.IsSupported((ObjectType)reader.ObjectType_Int) &&
                                IsSupported(server.ObjectType, (ObjectType)reader.ObjectType_Int))
                            {
                                bPacketHasData = true;

                                foreach (var up in reader.Packets)
                                {
                                    // The listed property ids carry their new value as a base64
                                    // string, which ConvertStringToStream replaces with a
                                    // MemoryStream inside the packet. An empty string becomes
                                    // null. A value that is not valid base64 throws, and that ends
                                    // the whole packet in ProcessPacket's catch.
                                    if (up.PropertyId_Int == 843 ||
                                        up.PropertyId_Int == 17 ||
                                        up.PropertyId_Int == 122 ||
                                        up.PropertyId_Int == 945)
                                    {
                                        up.NewValue = ConvertStringToStream((string)up.NewValue);
                                    }
                                }

                                // GetUpdateObject is called without the remodeled flag, so only
                                // the server itself or an ordinary sub-object with the same OID
                                // and type can be returned.
                                if (GetUpdateObject(reader.OID_Long, reader.ObjectType_Int, server) is ObjectBase objbase)
                                {
                                    if (objbase.ObjectType == (ObjectType)reader.ObjectType_Int)
                                    {
                                        objbase.ProcessUpdateNotification(reader);
                                    }
                                    else if(objbase.Parent is IDictionary)
                                    {
                                        MethodInfo delegateToUpdate = objbase.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                        delegateToUpdate?.Invoke(objbase.Parent, new object[] { reader });
                                    }
                                    else if (objbase.Parent is IList)
                                    {
                                        MethodInfo delegateToUpdate = objbase.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                        delegateToUpdate?.Invoke(objbase.Parent, new object[] { reader });
                                    }
                                    else
                                    {
                                        Logger.DoLog(Logger.LogLevel.Warn, "SendUpdateObjects(): Skipping unknown object type!");
                                    }
                                }
                                else
                                {
                                    Logger.DoLog(Logger.LogLevel.Warn,
                                        "*** Could not find updated sub-object {2} with OID {0} in server object {1}",
                                        reader.OID_Long, server.ParameterizedPath, (ObjectType)reader.ObjectType_Int);
                                }
                            }
                            else
                            {
                                Logger.DoLog("SendUpdateObjects(): Skipping unsupported object!");
                            }
                        }
                        else
                        {
                            Logger.DoLog(reader.Linked ? "SendUpdateObjects(): Skipping linked object but checking for remodeled packets!" : "SendUpdateObjects(): Skipping local update but checking for remodeled packets!");
                            // Local or linked entries are not applied to the loaded object here.
                            // Only their remodeled packets are replayed, after the same base64
                            // conversion.
                            this.ProcessPossibleRemodeledUpdates(reader, server);
                        }

                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity,
                                                                                    server.Identity, false, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireObjectUpdated(
                                    new ClientUpdateService.ObjectUpdatedArgs(server.Identity, packet.SessionId, packet.PacketNumer));
                            this._session.ClientUpdateService?.
                                FireObjectUpdatedFast(
                                    new ClientUpdateService.ObjectUpdatedFastArgs(packet.SessionId, server.Identity, packet.PacketNumer));
                        }
                    }
                    else
                    {
                        Logger.DoLog("SendUpdateObjects(): Server with OID: '{0}' not loaded, skipping update!", reader.ServerId_Long);
                    }

                    this._session.SubscriptionService?.ProcessUpdateSubscriptions(reader, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);
                    this._session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, reader, strUserIdentityName,
                            packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                Logger.DoLog("SendUpdateObjects(): finished processing {0} Object Updates",
                             packet.ListUpdateObjects.Count);
            }
        }

        /// <summary>
        /// Walks every property packet of the update, converts the same stream-valued property ids
        /// as SendUpdateObjects, and replays each packet's remodeled updates. Without a server
        /// object nothing happens.
        /// </summary>
        private void ProcessPossibleRemodeledUpdates(NotificationUpdate update, NamedObjectBase server)
        {
            if (server != null)
            {
                foreach (NotificationUpdatePacket updatePacket in update.Packets)
                {
                    if (updatePacket.PropertyId_Int == 843 ||
                        updatePacket.PropertyId_Int == 17 ||
                        updatePacket.PropertyId_Int == 122 ||
                        updatePacket.PropertyId_Int == 945)
                    {
                        updatePacket.NewValue = ConvertStringToStream((string)updatePacket.NewValue);
                    }

                    this.ProcessRemodeledUpdates(updatePacket, update, server);
                }
            }
        }

        /// <summary>
        /// A remodeled packet may belong to another server object. When its ServerOID differs from
        /// the current one, the loaded server with that OID is fetched and kept for the following
        /// packets; a packet whose server is not loaded is skipped. An ObjectBase target gets a
        /// NotificationUpdate combined from the outer update, the remodeled packet and the property
        /// packet. A collection record in a DictionaryProxyBase has its value set directly, and
        /// anything else is ignored.
        /// </summary>
        private void ProcessRemodeledUpdates(NotificationUpdatePacket notificationUpdatePacket, NotificationUpdate update, NamedObjectBase server)
        {
            if (notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count > 0)
            {
                Logger.DoLog("ProcessRemodeledUpdates(): processing {0} Remodeled Updates",
                             notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count);

                foreach (RemodeledNotificationUpdatePacket remodeledUpdatePacket in notificationUpdatePacket.RemodeledNotificationUpdatePackets)
                {
                    // Example: with server 10 and packets for servers 10, 12 and 12, the first
                    // packet uses the given server, the second loads server 12, and the third
                    // reuses it without a lookup. If server 12 were not loaded, both of its
                    // packets would be skipped.
                    if (remodeledUpdatePacket.ServerOID != server?.OID_Long)
                    {
                        server = this._session.ObjectCache.GetServerObject(remodeledUpdatePacket.ServerOID);
                        if (server == null)
                        {
                            continue;
                        }
                    }

                    IObject updateObj = GetUpdateObject(remodeledUpdatePacket.OID_Long, remodeledUpdatePacket.ObjectType_Int, server, true);
                    if (updateObj is ObjectBase objbase)
                    {
                        NotificationUpdate remodeledUpdate = new NotificationUpdate(update, remodeledUpdatePacket, notificationUpdatePacket);
                        Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.ProcessUpdateNotification({1})", objbase, remodeledUpdate);
                        objbase.ProcessUpdateNotification(remodeledUpdate);
                        Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.ProcessUpdateNotification({1})", objbase, remodeledUpdate);
                    }
                    else if (updateObj is ICollectionRecord)
                    {
                        ICollectionRecord record = updateObj as ICollectionRecord;
                        if (updateObj.Parent is DictionaryProxyBase dictionary)
                        {
                            Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.UpdateValue({1}, {2})", dictionary, record, remodeledUpdatePacket.NewValue);
                            dictionary.UpdateValue(record, remodeledUpdatePacket.NewValue);
                            Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.UpdateValue({1}, {2})", dictionary, record, remodeledUpdatePacket.NewValue);
                        }
                    }
                }

                Logger.DoLog("ProcessRemodeledUpdates(): finished processing {0} Remodeled Updates",
                             notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count);
            }
        }

        /// <summary>
        /// Hands every entry of ListUpdateObjects, processed or not, to the subscription service's
        /// version-number handling. Its only caller is ProcessVersionNumbersFromPacket.
        /// </summary>
        private void UpdateVersionNumbers(NotificationUserPacket packet, List<UpdateEventArgs> listOfArgs)
        {
            foreach (NotificationUpdate updatePacket in packet.ListUpdateObjects)
            {
                Logger.DoLog("UpdateVersionNumbers(): Update Object {0}", updatePacket);
                this._session.SubscriptionService?.ProcessVersionNumberUpdates(updatePacket, packet.IsLocalUpdate, listOfArgs);
            }
        }

        /// <summary>
        /// Finds the object an update addresses within one server object. The server itself
        /// qualifies only when both OID and object type match. Otherwise the remodeled search runs
        /// first when remodeled is true, then the ordinary sub-object search, whose result is
        /// dropped if its type differs; a remodeled hit is returned without that check. Example: a
        /// request for the server's own OID but another type skips the server and searches
        /// sub-objects for that OID.
        /// </summary>
        private static IObject GetUpdateObject(long nOid,
                                                int objectType,
                                                NamedObjectBase server,
                                                bool remodeled = false)
        {
            IObject updateObj = null;
            if (server.OID_Long == nOid && (int)server.ObjectType == objectType)
            {
                updateObj = server;
            }
            else
            {
                if (remodeled)
                {
                    updateObj = server.InternalFindRemodeledSubObject(nOid);
                }

                if (updateObj == null)
                {
                    updateObj = server.InternalFindSubObject(nOid);
                    if (updateObj != null && updateObj.ObjectType != (ObjectType)objectType)
                    {
                        updateObj = null;
                    }
                }

                if (updateObj == null)
                {
                    Logger.DoLog("SendUpdateObjects({0}, {1}): Object with type {2} not found: !!!",
                                    nOid, server.FullTypePath, (ObjectType)objectType);
                }
            }

            return updateObj;
        }

        /// <summary>
        /// Applies identity changes such as names and aliases. The identity comes from the live
        /// lookup or, failing that, from the deleted identities. The old name and the folder's full
        /// path are read before the update, so the name-change events can carry the earlier values.
        /// Remote packets apply the update and fire RemoteUpdateObject plus an operation-specific
        /// event; local packets fire IdentityUpdated plus the local counterpart. Operation codes
        /// outside the handled cases fire only the general event.
        /// </summary>
        private void SendIdentityObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData)
        {
            if (packet.ListUpdateIdentities.Count > 0)
            {
                Logger.DoLog("SendIdentityObjects(): processing {0} Identity Updates",
                             packet.ListUpdateIdentities.Count);

                foreach (
                    NotificationUpdateIdentity reader in packet.ListUpdateIdentities)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Logger.DoLog("SendIdentityObjects(): Update: {0}", reader);
                    Identity identity = this._session.GetIdentityNoRetry(reader.OID_Long);
                    if (identity == null)
                    {
                        identity = this._session.GetDeletedIdentityForNotification(reader.OID_Long, false);
                        if (identity != null)
                        {
                            Logger.DoLog("SendIdentityObjects(): Found deleted Identity: {0}", identity);
                        }
                    }

                    if (identity != null)
                    {
                        bPacketHasData = true;
                        string sOldIdentityName = identity.Name;
                        string oldFolderDisplayPath = identity.Folder.FullPath;

                        if (!packet.IsLocalUpdate)
                        {
                            identity.ProcessUpdateNotification(reader);
                            Logger.DoLog("SendIdentityObjects(): Updated Identity: {0}", identity);
                        }

                        if (!packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateObject(
                                    new ClientUpdateService.RemoteObjectUpdatedArgs(packet.SessionId, userIdentity, identity, true, packet.PacketNumer));
                            switch (reader.OperationType_Int)
                            {
                                case 1:
                                    this._session.ClientUpdateService?.
                                        FireRemoteAliasDeleted(
                                            new ClientUpdateService.RemoteAliasDeletedArgs(packet.SessionId,
                                                                                            userIdentity,
                                                                                            reader.AliasID_Long,
                                                                                            identity.FolderType, identity, packet.PacketNumer));
                                    break;
                                case 2:
                                    // A rename of the default name, or of an identity with no
                                    // aliases, is reported as a name change with the old name and
                                    // path. Any other rename is reported as an alias rename, with
                                    // the alias looked up by AliasID_Long.
                                    if (reader.IsDefault || identity.AliasCount == 0)
                                    {
                                        this._session.ClientUpdateService?.
                                            FireRemoteNameChange(
                                                new ClientUpdateService.RemoteNameChangedArgs(packet.SessionId,
                                                                                                userIdentity, identity, sOldIdentityName, oldFolderDisplayPath, packet.PacketNumer));

                                    }
                                    else
                                    {
                                        this._session.ClientUpdateService?.
                                            FireRemoteAliasRenamed(
                                                new ClientUpdateService.RemoteAliasRenamedArgs(packet.SessionId,
                                                                                                userIdentity,
                                                                                                identity.
                                                                                                    GetAlias(reader.
                                                                                                                AliasID_Long),
                                                                                                identity.FolderType, identity, packet.PacketNumer));

                                    }
                                    break;
                                case 3:
                                    this._session.ClientUpdateService?.
                                        FireRemoteAliasMoved(
                                            new ClientUpdateService.RemoteAliasMovedArgs(packet.SessionId,
                                                                                            userIdentity,
                                                                                            identity.
                                                                                                GetAlias(reader.
                                                                                                            AliasID_Long),
                                                                                            identity.FolderType, identity, packet.PacketNumer));

                                    break;
                                case 9:
                                    this._session.ClientUpdateService?.FireRemoteUserTextChanged(
                                        new ClientUpdateService.RemoteUserTextChangedArgs(packet.SessionId, userIdentity,
                                                                                          identity, packet.PacketNumer));
                                    break;
                            }
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireIdentityUpdated(
                                    new ClientUpdateService.IdentityUpdatedArgs(packet.SessionId, identity, packet.PacketNumer));
                            switch (reader.OperationType_Int)
                            {
                                case 1:
                                    this._session.ClientUpdateService?.
                                        FireAliasDeleted(
                                            new ClientUpdateService.AliasDeletedArgs(packet.SessionId, reader.AliasID_Long,
                                                                                        identity.FolderType, identity, packet.PacketNumer));

                                    break;
                                case 2:
                                    if (reader.IsDefault || identity.AliasCount == 0)
                                    {
                                        this._session.ClientUpdateService?.
                                            FireNameChange(
                                                new ClientUpdateService.NameChangedArgs(packet.SessionId, identity,
                                                                                        sOldIdentityName, oldFolderDisplayPath,
                                                                                        userIdentity, packet.PacketNumer));

                                    }
                                    else
                                    {
                                        this._session.ClientUpdateService?.
                                            FireAliasRenamed(
                                                new ClientUpdateService.AliasRenamedArgs(packet.SessionId,
                                                                                            identity.
                                                                                                GetAlias(reader.
                                                                                                            AliasID_Long),
                                                                                            identity.FolderType, identity, packet.PacketNumer));

                                    }
                                    break;
                                case 3:
                                    this._session.ClientUpdateService?.
                                        FireAliasMoved(
                                            new ClientUpdateService.AliasMovedArgs(packet.SessionId,
                                                                                    identity.GetAlias(reader.AliasID_Long),
                                                                                    identity.FolderType, identity, packet.PacketNumer));
                                    break;
                                case 9:
                                    this._session.ClientUpdateService?.FireUserTextChanged(
                                        new ClientUpdateService.UserTextChangedArgs(packet.SessionId, identity, packet.PacketNumer));
                                    break;
                            }
                        }

                        // The monitor gets the name captured before the update, together with the
                        // identity's current default display name index.
                        this._session.SystemMonitor?.ProcessUpdateAlias(packet.SessionId, reader, sOldIdentityName, identity.DefaultDisplayNameIndex,
                                                        strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }

                Logger.DoLog("SendIdentityObjects(): finished processing {0} Identity Updates",
                             packet.ListUpdateIdentities.Count);
            }
        }

        /// <summary>
        /// Applies folder property updates keyed by folder OID. The folder comes from the folder
        /// cache or, failing that, from the deleted folders. A folder found in neither is only
        /// logged, but the entry still reaches the system monitor. Remote packets apply the update
        /// before the folder event fires; local packets only refresh timestamps and fire the event.
        /// </summary>
        private void SendUpdateFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<Folder> listFolderSecurityUpdated)
        {
            if (packet.ListUpdateFolders_Long.Count > 0)
            {
                Logger.DoLog("SendUpdateFolders(): processing {0} Folder Updates",
                             packet.ListUpdateFolders_Long.Count);

                foreach (KeyValuePair<long, NotificationUpdate> kvp in packet.ListUpdateFolders_Long)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Folder update = this._session.FolderCache.GetFolder(kvp.Key, false);
                    if (update == null)
                    {
                        update = this._session.GetDeletedFolderIdentityForNotification(kvp.Key, false);
                        if (update != null)
                        {
                            Logger.DoLog("SendUpdateFolders(): Found deleted Folder: {0}", update);
                        }
                        else
                        {
                            Logger.DoLog("SendUpdateFolders(): Update Folder with ID {0}, but did not find it in cache!",
                                         kvp.Value.OID_Long);
                        }
                    }

                    if (update != null)
                    {
                        update.Identity?.UpdateTimeStamps(kvp.Value.LastUpdated, kvp.Value.ObjectCreated, kvp.Value.ServerVersion);
                        bPacketHasData = true;

                        if (!packet.IsLocalUpdate)
                        {
                            update.ProcessUpdateNotification(kvp.Value);
                            Logger.DoLog("SendUpdateFolders(): Updated Folder: {0} with Update Packages: {1}", update, kvp.Value.Packets.Log());
                        }

                        if (packet.IsLocalUpdate)
                        {
                            this._session.ClientUpdateService?.
                                FireUpdateFolder(new ClientUpdateService.FolderUpdatedArgs(packet.SessionId, update, update.Identity, packet.PacketNumer));
                        }
                        else
                        {
                            this._session.ClientUpdateService?.
                                FireRemoteUpdateFolder(new ClientUpdateService.RemoteFolderUpdatedArgs(packet.SessionId, userIdentity, update, update.Identity, packet.PacketNumer));
                        }
                    }

                    this._session.SystemMonitor?.ProcessUpdateObject(packet.SessionId, kvp.Value, strUserIdentityName, packet.ComputerName,
                                                     packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                // This loop sits inside the folder-update count check. Security changes gathered
                // by the sub-object steps therefore fire events only in packets that also carry
                // folder updates.
                foreach (Folder folder in listFolderSecurityUpdated)
                {
                    this._session.ClientUpdateService?.
                        FireUpdateFolderSecurity(new ClientUpdateService.FolderSecurityUpdatedArgs(folder, packet.PacketNumer));
                }

                Logger.DoLog("SendUpdateFolders(): finished processing {0} Folder Updates",
                             packet.ListUpdateFolders_Long.Count);
            }
        }

        /// <summary>
        /// Fires an invalid-security event when the packet's flag is set. The remote variant passes
        /// userIdentity twice, in both identity positions of the args. The method takes no
        /// bPacketHasData, so a packet carrying only this flag produces no batch event, though it
        /// is still committed.
        /// </summary>
        private void SendInvalidSecurity(NotificationUserPacket packet, Identity userIdentity)
        {
            if (this._session.Disposed)
            {
                return;
            }

            if (packet.IsSecurityInvalid)
            {
                Logger.DoLog("SendInvalidSecurity()");

                if (!packet.IsLocalUpdate)
                {
                    this._session.ClientUpdateService?.
                        FireRemoteInvalidSecurity(
                            new ClientUpdateService.RemoteInvalidSecurityArgs(packet.SessionId, userIdentity, userIdentity, packet.PacketNumer));
                }
                else
                {
                    this._session.ClientUpdateService?.
                        FireInvalidSecurity(new ClientUpdateService.InvalidSecurityArgs(packet.SessionId, userIdentity, packet.PacketNumer));
                }
            }
        }

        /// <summary>
        /// Handles XML overwrites by reloading the affected server objects. bPacketHasData is set
        /// as soon as the list is non-empty, even if no server object comes back for reload. Each
        /// returned object is reloaded and its identity collected. The monitor is told about the
        /// collected identities, possibly none, and the client gets one ObjectsReloaded event only
        /// when at least one object was reloaded.
        /// </summary>
        private void SendXmlOverwrites(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            if (packet.ListOverwriteData2_Long.Count > 0)
            {
                Logger.DoLog("SendXmlOverwrites(): processing {0} XML Overwrites ",
                             packet.ListOverwriteData2_Long.Count);

                if (this._session.Disposed)
                {
                    return;
                }

                bPacketHasData = true;
                List<Identity> listIdentities = new List<Identity>();
                foreach (
                    NamedObjectBase server in this._session.ObjectCache.GetServerObjectsForReload(packet.ListOverwriteData2_Long))
                {
                    // Each object is reloaded before any event fires, so the ObjectsReloaded event
                    // refers to objects that have already been reloaded.
                    server.Reload();
                    listIdentities.Add(server.Identity);
                    Logger.DoLog("SendXmlOverwrites(): Notifying Client that Server Object has been Reloaded: [{0}]", server.Identity);
                }

                this._session.SystemMonitor?.ProcessXMLOverwriteObject(packet.SessionId, listIdentities, userIdentity.Name, packet.ComputerName,
                                                       packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);

                if (listIdentities.Count > 0)
                {
                    this._session.ClientUpdateService?.
                        FireObjectsReloaded(
                            new ClientUpdateService.ObjectsReloadedArgs(packet.SessionId, userIdentity,
                                                                        listIdentities, packet.PacketNumer));
                }

                Logger.DoLog("SendXmlOverwrites(): finished processing {0} XML Overwrites ",
                             packet.ListOverwriteData2_Long.Count);
            }
        }

        /// <summary>
        /// Applies alias removals from an XML import to identities already in the identity cache,
        /// for local and remote packets alike. It fires no client event, only the monitor call.
        /// sOldIdentityName is read after ProcessUpdateNotification, so the monitor receives the
        /// name as it stands after the update.
        /// </summary>
        private void SendAliasRemovesFromXMLImport(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData)
        {
            if (packet.ListDeletedAliases.Count > 0)
            {
                Logger.DoLog("SendAliasRemovesFromXMLImport(): processing {0} Alias removes from XML Import",
                             packet.ListDeletedAliases.Count);

                foreach (
                    NotificationUpdateIdentity update in packet.ListDeletedAliases)
                {
                    if (this._session.Disposed)
                    {
                        return;
                    }

                    Identity identity = this._session.IdentityCache.GetIdentity(update.OID_Long, false);
                    if (identity != null)
                    {
                        bPacketHasData = true;
                        identity.ProcessUpdateNotification(update);
                        Logger.DoLog("SendAliasRemovesFromXMLImport(): Identity: {0}", identity);
                        string sOldIdentityName = identity.Name;
                        this._session.SystemMonitor?.ProcessUpdateAlias(packet.SessionId, update, sOldIdentityName,
                                                        identity.DefaultDisplayNameIndex, userIdentity.Name, packet.ComputerName,
                                                        packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }

                Logger.DoLog("SendAliasRemovesFromXMLImport(): finished processing {0} Alias removes from XML Import",
                             packet.ListDeletedAliases.Count);
            }
        }

        /// <summary>
        /// Closes a packet. A batch event fires only when some step set bPacketHasData. The local
        /// event carries the session id and packet number; the remote one also carries the acting
        /// user's OID, which is 0 when the user was not found by the direct lookup. Unless the
        /// session is disposed, FireTransactionCommit always runs with the collected args, closing
        /// the transaction ProcessPacket opened.
        /// </summary>
        private void SendBatchUpdates(NotificationUserPacket packet, bool bPacketHasData, long nUserIdentityOid, List<UpdateEventArgs> listOfArgs)
        {
            if (this._session.Disposed)
            {
                return;
            }

            if (bPacketHasData)
            {
                if (packet.IsLocalUpdate)
                {
                    this._session.ClientUpdateService?.
                        FireBatchObjectUpdate(new ClientUpdateService.ObjectBatchUpdatedArgs(packet.SessionId, packet.PacketNumer));
                }
                else
                {
                    this._session.ClientUpdateService?.
                        FireRemoteBatchObjectUpdate(new ClientUpdateService.RemoteObjectBatchUpdatedArgs(nUserIdentityOid, packet.SessionId, packet.PacketNumer));
                }
            }

            this._session.SubscriptionService?.FireTransactionCommit(packet.IsLocalUpdate, listOfArgs);
        }
        #endregion

        #region helper functions
        /// <summary>
        /// Decodes a base64 property value into a MemoryStream positioned at its start; null or
        /// empty input gives null. Example: "AQID" yields a three-byte stream holding 1, 2 and 3.
        /// Input that is not valid base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        private static System.IO.MemoryStream ConvertStringToStream(string strStream)
        {
            if (string.IsNullOrEmpty(strStream))
            {
                return null;
            }

            return new System.IO.MemoryStream(Convert.FromBase64String(strStream)) { Position = 0 };
        }

        /// <summary>
        /// Rejects only a StreamWrapper update inside a Recipe server. Every other pair is
        /// accepted, including any type under a server that is not a Recipe.
        /// </summary>
        private static bool IsSupported(ObjectType serverObjectType, ObjectType objectType)
        {
            if (serverObjectType == ObjectType.Recipe)
            {
                if (objectType == ObjectType.StreamWrapper)
                {
                    return false;
                }
                return true;
            }

            return true;
        }
        #endregion

        #region IProxy
        /// <summary>
        /// Asks SessionManager for the channel registered under the contract name for this session,
        /// on every call. Start, Enable, Disable and Stop all reach the server through it via
        /// ReliableChannelHelper.
        /// </summary>
        private ITransactionNotificationService GetProxy()
        {
            return SessionManager.GetChannel<ITransactionNotificationService>("ITransactionNotificationService", this._session);
        }

        /// <summary>
        /// Gets the proxy associated with this service.
        /// </summary>
        object IProxy.GetProxy()
        {
            // Exposes the same channel, untyped, to callers that use the IProxy interface.
            return GetProxy();
        }
        #endregion IProxy
    }
}

/*
 * Replays transaction notification packets into a session's identity, folder and object caches and
 * raises client, subscription and system monitor events. Packets given to EnqueuePacket wait in a
 * locked queue; a one-second timer, marshalled through the session's synchronizing object, runs
 * ProcessUpdates, which drains that queue and hands each packet to ProcessPacket. ProcessPacket
 * wraps the Send stages in a transaction start and a finally raising batch and commit events, in a
 * fixed order because later stages read flags, lists and entries that earlier ones write.
 * InitializeCallbackService, Enable, Disable, Stop and Dispose host the callback and switch timer
 * and server channel.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using System.Timers;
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

    // ReSharper disable FunctionComplexityOverflow

    /// <summary>
    ///     This class implements the ITransactionNotificationService interface
    /// </summary>
    public class TransactionNotificationService : IDisposable, IProxy {
        #region Constructor

        /// <summary>
        ///     Creates a new TransactionNotificationService instance. This can ONLY be call by the session class!
        /// </summary>
        internal TransactionNotificationService(Session session) {
            // The session is stored before the timer is wired because the synchronizing object
            // read next, the lock used around every channel call and all caches touched during
            // packet processing come from it.
            _session = session;

            // With a non-null SynchronizingObject, System.Timers.Timer raises Elapsed through that
            // object's invoke instead of on a thread-pool thread, so ProcessUpdates and every
            // cache change it makes run on the thread that object invokes on.
            // ResetTimerSynchronizingObject reads the session's object again when it has to be
            // replaced.
            _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;

            // A new System.Timers.Timer starts disabled with AutoReset on, so this handler fires
            // every 1000 ms only after Enable or InitializeCallbackService sets Enabled; Dispose
            // removes the same handler before dropping the timer.
            _timerProcessPackets.Elapsed += TimerProcessPacketsOnElapsed;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Producer-side buffer: EnqueuePacket adds to it and ProcessUpdates empties it, each while
        /// holding a lock on this queue, so the two sides can run on different threads. Dispose
        /// clears it, dropping any packet not yet moved on.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsIncoming = new Queue<NotificationUserPacket>();

        /// <summary>
        /// Consumer-side buffer, touched only inside ProcessUpdates while holding its lock. Moving
        /// packets here lets the incoming lock be released before the slow per-packet work starts,
        /// and the lock on this queue keeps two overlapping ticks from processing packets at the
        /// same time or out of order.
        /// </summary>
        private readonly Queue<NotificationUserPacket> _queuePacketsLocal = new Queue<NotificationUserPacket>();

        /// <summary>
        /// Owner of this service; every channel call, the lock around it, the caches and the event
        /// services used below are reached through it.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Set to true by InitializeCallbackService and never set back to false in this class;
        /// Reinitialize does nothing until it is true. It is set before the server Start call, so
        /// it stays true even when that call throws.
        /// </summary>
        private bool _bStarted;

        /// <summary>
        /// Id returned by ThreadedCallbackHost.StartCallback for the hosted callback, or -1 when
        /// none is hosted. InitializeCallbackService hosts a new endpoint only while it is -1, and
        /// Stop, Dispose and Reinitialize stop the host and put it back to -1.
        /// </summary>
        [NonSerialized]
        private int _callbackThreadId = -1;

        /// <summary>
        /// Arrival time of the latest packet, pings included, kept as a DateTime.ToBinary value
        /// because Interlocked works on a long but not on a DateTime. The start value
        /// DateTime.MinValue means nothing has arrived yet, which ToString uses to suppress its
        /// delay warning.
        /// </summary>
        private long _lastIncomingPacketTimeBinary = DateTime.MinValue.ToBinary();

        /// <summary>
        /// Count of packets that entered ProcessPacket's try block, incremented in its finally, so
        /// packets that failed or returned early for missing services are counted too; packets
        /// turned away because the session was already disposed are not. It appears only in logs
        /// and ToString.
        /// </summary>
        [NonSerialized]
        private long _processedPackets;

        /// <summary>
        /// Interval of 1000 ms: a queued packet usually waits up to one tick, plus the time spent
        /// on packets ahead of it, before processing starts. Dispose sets this field to null.
        /// </summary>
        private System.Timers.Timer _timerProcessPackets = new System.Timers.Timer(1000);

        #endregion

        #region Properties

        /// <summary>
        /// Address the server is told to call back on. InitializeCallbackService first stores the
        /// address it asked the host for, then overwrites it with the address the host reports
        /// back, so after a successful start this holds the host's address.
        /// </summary>
        internal string CallBackEndpoint {
            get;
            private set;
        }

        /// <summary>
        ///     Common name of the certificate of the callback endpoint, or "" when the callback uses no certificate.
        /// </summary>
        internal string CertificateCommonName {
            // Read fresh from ProxyEndpointHelper on each access, so a change to the callback
            // security parameters shows up in the next InitializeCallbackService call, which sends
            // this value to the server's Start.
            get { return ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate ? ProxyEndpointHelper.CallbackCertificateCommonName : ""; }
        }

        /// <summary>
        ///     Active property that indicates if the transaction notification service is currently enabled
        ///     or not.
        /// </summary>
        public bool IsEnabled {
            get {
                // Reports only the local timer, not whether the server-side Enable or Disable call
                // succeeded; InternalDisable, for instance, turns the timer off before its channel
                // call and leaves it off even when that call fails.
                return _timerProcessPackets.Enabled;
            }
        }

        public DateTime LastPacketReceived {
            get {
                // Interlocked.Read gives an untorn 64-bit read even in a 32-bit process, pairing
                // with the Interlocked.Exchange in EnqueuePacket; the value is then converted back
                // from its binary form.
                return DateTime.FromBinary(Interlocked.Read(ref _lastIncomingPacketTimeBinary));
            }
        }

        #endregion

        #region IProxy Members

        object IProxy.GetProxy() {
            // Looks the channel up through SessionManager on each call instead of holding one, so
            // IProxy callers get what GetChannel returns for the session at that moment.
            return GetChannel();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Use to disable the transaction notification service.
        /// </summary>
        public void Disable() {
            // Passes true so a failed server call reaches the caller; the timer is already off by
            // then. Internal callers that prefer a result call InternalDisable(false) and get
            // false instead of an exception.
            InternalDisable(true);
        }

        public void Dispose() {
            Logger.DoLog("TransactionNotificationService:Dispose() called.");

            // Dispose, unlike Stop, does not call the server; it stops the hosted callback and
            // resets the id so a repeated Dispose skips this step.
            if (_callbackThreadId != -1) {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }

            // The null check lets Dispose run more than once: the first call disables the timer,
            // unhooks the handler and drops the reference, later calls skip this block.
            if (_timerProcessPackets != null) {
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.Elapsed -= TimerProcessPacketsOnElapsed;
                _timerProcessPackets = null;
            }

            // Packets still waiting in the incoming queue are discarded without being processed.
            _queuePacketsIncoming?.Clear();
        }

        /// <summary>
        ///     Use to enable the transaction notification service.
        /// </summary>
        public void Enable() {
            // When the session reports the service as not alive, only the local timer starts and
            // the server is not asked to enable; see Enable(bool).
            Enable(_session.IsServiceAlive);
        }

        /// <summary>
        ///     Use to shutdown the notification service and release all resources on both the server and client marchine.
        /// </summary>
        public void Stop() {
            // The server is asked to stop first, under the session lock that guards every channel
            // call in this class, and only then is the local callback host stopped and the timer
            // disabled. If the channel call throws, the later steps do not run.
            lock (_session.LockObject) {
                ReliableChannelHelper.ExecuteDelegateVoid(
                    this,
                    _session,
                    GetChannel().Stop);
            }

            if (_callbackThreadId != -1) {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
            }
            // Reset even when no callback was hosted, so a later InitializeCallbackService hosts a
            // fresh endpoint with a new GUID.
            _callbackThreadId = -1;

            // The timer is only disabled, not disposed, so Enable or InitializeCallbackService can
            // start processing again.
            _timerProcessPackets.Enabled = false;
        }

        public override string ToString() {
            // Diagnostic text listing endpoint, callback id, processed count, timer state, started
            // flag and last arrival time.
            StringBuilder builder = new StringBuilder();

            // Any exception while formatting is swallowed, so ToString returns the text gathered
            // up to that point instead of throwing.
            try {
                builder.AppendFormatSafe(" CallbackEndpoint: '{0}', ", CallBackEndpoint);
                builder.AppendFormatSafe(" ThreadId: '{0}', ", _callbackThreadId);
                builder.AppendFormatSafe(" ProcessedPackets: '{0}', ", _processedPackets);
                builder.AppendFormatSafe(" IsEnabled: '{0}', ", IsEnabled);
                builder.AppendFormatSafe(" Started: '{0}', ", _bStarted);
                builder.AppendFormatSafe(" LastPacketReceived: '{0}', ", LastPacketReceived);

                // Delay warning: if the last packet, ping or data, came at 10:00 and the clock now
                // reads 10:11, the gap of 11 minutes exceeds 10 and the marker is appended. With
                // no packet ever received the value is DateTime.MinValue and no marker is added.
                if ((LastPacketReceived != DateTime.MinValue) && (DateTime.Now - LastPacketReceived > TimeSpan.FromMinutes(10))) {
                    builder.AppendFormatSafe("!!!PACKETS MISSING / DELAYED !!!");
                }
            } catch {
            }


            return builder.ToString();
        }

        #endregion

        #region Internal Methods

        internal void Enable(bool isServiceAlive) {
            // The timer is switched on before the server call, so it stays on even when that call
            // throws; the exception still reaches the caller.
            _timerProcessPackets.Enabled = true;
            Logger.DoLog("Enable({0}) enabled the timer now.", isServiceAlive);

            if (isServiceAlive) {
                // Every channel call in this class is made under the session's LockObject,
                // serializing it with the other calls that take that lock.
                lock (_session.LockObject) {
                    ReliableChannelHelper.ExecuteDelegateVoid(
                        this,
                        _session,
                        GetChannel().Enable);
                }
            }
        }

        internal void EnqueuePacket(NotificationUserPacket packet) {
            // Stamped for every packet before the ping check, so LastPacketReceived keeps moving
            // even when only empty pings arrive.
            Interlocked.Exchange(ref _lastIncomingPacketTimeBinary, DateTime.Now.ToBinary());

            // Empty ping packets are logged but never queued, so they are not processed, not
            // counted and raise no events.
            if (!packet.IsEmptyPingPacket) {
                // This lock pairs with the one ProcessUpdates takes while it drains the queue, so
                // enqueueing and draining never interleave.
                lock (_queuePacketsIncoming) {
                    _queuePacketsIncoming.Enqueue(packet);
                    Logger.DoLog("EnqueuePacket({0}), current count _queuePacketsIncoming: {1}", packet.PacketNumer, _queuePacketsIncoming.Count);
                }
            } else {
                Logger.DoLog("EnqueuePacket({0}) got empty ping packet", packet.PacketNumer);
            }
        }

        internal void InitializeCallbackService() {
            try {
                // A callback is hosted only when none is running; on a repeated call with a live
                // host the existing endpoint is kept and only the server Start is sent again.
                if (_callbackThreadId == -1) {
                    // The configured callback address gets a backslash and a new GUID appended, so
                    // every hosting uses a distinct address.
                    string callBackEndpoint = ProxyEndpointHelper.GetCallbackAddress("TransactionNotificationServiceCallback") + "\\" + Guid.NewGuid();
                    CallBackEndpoint = callBackEndpoint;
                    string newCallBackEndpoint;
                    // The host gets the callback implementation type, its contract interface and
                    // the callback security settings; the id it returns is kept for StopCallback.
                    _callbackThreadId = ThreadedCallbackHost.StartCallback(callBackEndpoint, null, typeof(TransactionNotificationServiceCallback), typeof(ITransactionNotificationServiceCallback), ProxyEndpointHelper.CallbackSecurityParameters, out newCallBackEndpoint);
                    // The host reports back the address it actually listens on, and that address
                    // replaces the requested one before it is sent to the server.
                    CallBackEndpoint = newCallBackEndpoint;
                }

                // Marked started before the server call, so Reinitialize will retry even after
                // this attempt throws.
                _bStarted = true;

                // The timer runs before the server is asked to start, so packets that arrive right
                // after Start are picked up on the next tick.
                _timerProcessPackets.Enabled = true;

                lock (_session.LockObject) {
                    // Passes the endpoint and the certificate common name to the server's Start
                    // through the initializing variant of the reliable-channel helper.
                    ReliableChannelHelper.ExecuteInitializingDelegateVoid(
                        this,
                        GetChannel().Start,
                        CallBackEndpoint,
                        CertificateCommonName,
                        _session);
                }

                Logger.DoLog("TransactionNotificationService:Start called.");
            } catch (Exception ex) {
                // The exception is logged and rethrown; a callback already hosted in this call
                // keeps its id, so a later call reuses it rather than hosting another.
                Logger.DoLog("TransactionNotificationService:InitializeCallbackService() got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        internal bool InternalDisable(bool throwException) {
            // The timer is stopped before the server call and stays stopped whatever that call
            // does.
            if (_timerProcessPackets.Enabled) {
                _timerProcessPackets.Enabled = false;
            }
            try {
                lock (_session.LockObject) {
                    ReliableChannelHelper.ExecuteDelegateVoid(
                        this,
                        _session,
                        GetChannel().Disable);
                }
                return true;
            } catch (Exception) {
                if (throwException) {
                    throw;
                }
                return false;
            }
        }

        internal void ProcessUpdates() {
            // Nothing is drained once the session is disposed, so queued packets stay queued.
            if (_session.Disposed) return;

            // Locks are taken local first, then incoming, which is the only nesting of these locks
            // in this class; EnqueuePacket takes only the incoming lock. The incoming lock is held
            // just for the transfer, so new packets can be queued while the batch is processed.
            lock (_queuePacketsLocal) {
                lock (_queuePacketsIncoming) {
                    // Arrival order is kept: packets are moved one by one in the order they were
                    // queued and later dequeued in the same order.
                    while (_queuePacketsIncoming.Count > 0) {
                        NotificationUserPacket packet = _queuePacketsIncoming.Dequeue();
                        _queuePacketsLocal.Enqueue(packet);
                    }
                }

                if (_queuePacketsLocal.Count > 0) {
                    Logger.DoLog("TransactionNotificationService.ProcessUpdates(): processing {0} packets", _queuePacketsLocal.Count);

                    while (_queuePacketsLocal.Count > 0) {
                        // If the session is disposed mid-batch, the remaining packets stay in the
                        // local queue, which Dispose does not clear.
                        if (_session.Disposed) break;
                        NotificationUserPacket packet = _queuePacketsLocal.Dequeue();
                        ProcessPacket(packet);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only the subscription service's version-number handling over the packet's object
        /// updates, with no cache changes or client events; exceptions are logged and not passed
        /// on. Like ProcessPacket it needs all three session services, though it uses only the
        /// subscription service.
        /// </summary>
        internal void ProcessVersionNumbersFromPacket(NotificationUserPacket packet) {
            Logger.DoLog("Starting TransactionNotificationService.ProcessVersionNumbersFromPacket({0})", packet.PacketNumer);
            List<UpdateEventArgs> listOfArgs = new List<UpdateEventArgs>();

            // Stopped in finally, so the elapsed time is logged after the early return and after
            // an exception too.
            PerformanceTrace trace = new PerformanceTrace(true);
            try {
                if (_session.ClientUpdateService == null || _session.SubscriptionService == null || _session.SystemMonitor == null) {
                    return;
                }

                UpdateVersionNumbers(packet, listOfArgs);
            } catch (Exception exception) {
                Logger.DoLog("ITransactionNotificationService:ProcessVersionNumbersFromPacket(): Got exception!", Logger.LogLevel.Error, exception);
            } finally {
                trace.Stop();
                Logger.DoLog("Leaving TransactionNotificationService:ProcessVersionNumbersFromPacket took {0} ms", trace.ElapsedMiliseconds);
            }
        }

        internal void Reinitialize() {
            // Does nothing before the first InitializeCallbackService. Otherwise it stops any
            // hosted callback and resets the id, so InitializeCallbackService hosts a new endpoint
            // under a new GUID and sends Start to the server again.
            if (_bStarted) {
                if (_callbackThreadId != -1) {
                    ThreadedCallbackHost.StopCallback(_callbackThreadId);
                }
                _callbackThreadId = -1;
                InitializeCallbackService();
            }
        }

        internal void ResetTimerSynchronizingObject() {
            // A running timer is disabled while the SynchronizingObject is swapped and then
            // enabled again; a stopped timer only gets the new object and stays stopped.
            if (_timerProcessPackets.Enabled) {
                _timerProcessPackets.Enabled = false;
                _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
                _timerProcessPackets.Enabled = true;
            } else {
                _timerProcessPackets.SynchronizingObject = _session.SynchronizeInvokeObject;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null or empty input gives null rather than an empty stream. Otherwise the base64 text is
        /// decoded into a new MemoryStream at position 0; an 8-character base64 string without
        /// padding, for example, becomes a 6-byte stream. Input that is not valid base64 throws
        /// FormatException to the caller.
        /// </summary>
        private static MemoryStream ConvertStringToStream(string strStream) {
            if (string.IsNullOrEmpty(strStream)) {
                return null;
            }

            return new MemoryStream(Convert.FromBase64String(strStream)) { Position = 0 };
        }

        /// <summary>
        /// Looks up the session's ITransactionNotificationService channel by name on each call;
        /// every server call in this class goes through it.
        /// </summary>
        private ITransactionNotificationService GetChannel() {
            return SessionManager.GetChannel<ITransactionNotificationService>("ITransactionNotificationService", _session);
        }

        /// <summary>
        /// Finds the target of an update within a loaded server object. The server itself matches
        /// only when OID and type both agree. Otherwise a remodeled search runs first when
        /// requested; if it finds nothing, a normal sub-object search follows whose result is
        /// dropped on a type mismatch. A remodeled hit is returned as found. A null result is
        /// logged.
        /// </summary>
        private static IObject GetUpdateObject(long nOid, int objectType, NamedObjectBase server, bool remodeled = false) {
            IObject updateObject = null;

            // Example: with a server of OID 5 and type Recipe, an update for OID 5 with another
            // type does not match here and falls through to the sub-object search.
            if ((server.OID_Long == nOid) && ((int)server.ObjectType == objectType)) {
                updateObject = server;
            } else {
                if (remodeled) {
                    updateObject = server.InternalFindRemodeledSubObject(nOid);
                }

                if (updateObject == null) {
                    updateObject = server.InternalFindSubObject(nOid);
                    // A sub-object with the same OID but a different object type counts as not
                    // found.
                    if ((updateObject != null) && (updateObject.ObjectType != (ObjectType)objectType)) {
                        updateObject = null;
                    }
                }

                if (updateObject == null) {
                    Logger.DoLog("SendUpdateObjects({0}, {1}): Object with type {2} not found: !!!", nOid, server.FullTypePath, ((ObjectType)objectType));
                }
            }

            return updateObject;
        }

        /// <summary>
        /// Some subobject updates are not supported on the client side, but should be propagated to the system monitor.
        /// Recipe Steps currently belong to this group as well as SetupPartLibrary's.
        /// </summary>
        /// <param name="serverObjectType">Type of the server object.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <returns><c>true</c> if the object may belong to the client object tree, <c>false</c> otherwise.</returns>
        private static bool IsSupported(ObjectType serverObjectType, ObjectType objectType) {
            // Only one pair is excluded: a StreamWrapper update inside a Recipe server returns
            // false; every other combination returns true, including StreamWrapper under any other
            // server type.
            if (serverObjectType == ObjectType.Recipe) {
                if (objectType == ObjectType.StreamWrapper) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles one packet end to end: resolves the acting user, raises transaction start, runs
        /// the Send stages and finishes with the batch and commit events from the inner finally.
        /// Exceptions are logged, not rethrown, so the loop in ProcessUpdates goes on with the next
        /// packet.
        /// </summary>
        private void ProcessPacket(NotificationUserPacket packet) {
            Logger.DoLog("Starting TransactionNotificationService.ProcessPacket(), PacketNumber: " + packet.PacketNumer);
            List<UpdateEventArgs> listOfArgs = new List<UpdateEventArgs>();

            // A packet turned away here never enters the try block, so it is not counted in
            // _processedPackets.
            if (_session.Disposed) {
                return;
            }

            // time how long it takes to process the packet
            PerformanceTrace trace = new PerformanceTrace(true);
            try {
                bool bPacketHasData = false;

                // Update received, notify subscribers
                if (_session.ClientUpdateService == null || _session.SubscriptionService == null || _session.SystemMonitor == null) {
                    // Returning here skips transaction start and every event, but the outer
                    // finally still stops the trace and counts the packet.
                    return;
                }



                // Stays empty when the user comes from the fallback search below, so the system
                // monitor then gets an empty name while client events get the fallback identity.
                string strUserIdentityName = string.Empty;
                // A user OID of -1 is replaced with 90000 on the packet object itself before the
                // lookup.
                if (packet.UserOid_Long == -1) {
                    // Hack which is sometimes required
                    packet.UserOid_Long = 90000;
                }

                // Looked up without retry; a null result leads to the fallback.
                Identity userIdentity = _session.GetIdentityNoRetry(packet.UserOid_Long);
                if (userIdentity != null) {
                    strUserIdentityName = userIdentity.Name;
                } else {
                    // Fall-back: Find the "main" user
                    List<Identity> identities = _session.GetIdentities("User:*");
                    // The fallback takes the first identity returned for the pattern User:*; if
                    // there is none, the user identity stays null.
                    if (identities.Count > 0) {
                        userIdentity = identities[0];
                    }
                }

                try {
                    // A disposed session at this point returns before transaction start;
                    // SendBatchUpdates in the finally then returns on its own disposed check, so
                    // neither start nor commit is raised.
                    if (_session.Disposed) {
                        return;
                    }

                    // Raised before any stage changes caches; the matching commit comes from
                    // SendBatchUpdates in the finally even if a stage throws.
                    _session.SubscriptionService?.FireTransactionStart(packet.IsLocalUpdate);

                    // Collects folders whose security association changed; SendDeletedSubObjects
                    // and SendNewSubObjects add to it without duplicates, and SendUpdateFolders
                    // raises one security event per folder.
                    List<Folder> listFolderSecurityUpdated = new List<Folder>();

                    // Stage order matters: SendNewSubObjects appends embedded updates to
                    // packet.ListUpdateObjects and SendUpdateObjectReferences marks entries of
                    // that list as processed, both before SendUpdateObjects reads it; the two
                    // sub-object stages fill the folder security list before SendUpdateFolders
                    // uses it.
                    SendFirstDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    // Notify about new folders
                    SendNewFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    // Notify about new objects
                    SendNewObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    // Notify about deleted objects
                    SendDeletedObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    // Notify about deleted subobjects
                    SendDeletedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs, listFolderSecurityUpdated);
                    // notify about object references
                    SendUpdateObjectReferences(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    // Notify about new subobjects
                    SendNewSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs, listFolderSecurityUpdated);
                    // Notify about swapped subobjects
                    SendSwappedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    // Notify about moved subobjects
                    SendMovedSubObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    // Notify about updated objects
                    SendUpdateObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listOfArgs);
                    // Notify identity updates
                    SendIdentityObjects(packet, userIdentity, strUserIdentityName, ref bPacketHasData);
                    // Notify about folder updates
                    SendUpdateFolders(packet, userIdentity, strUserIdentityName, ref bPacketHasData, listFolderSecurityUpdated);
                    // Notify about invalid security
                    SendInvalidSecurity(packet, userIdentity);
                    // Notify about Alias Removes from XMLImport
                    SendAliasRemovesFromXMLImport(packet, userIdentity, ref bPacketHasData);
                    // Notify about xml overwrites
                    SendXmlOverwrites(packet, userIdentity, ref bPacketHasData);
                    // Notify about objects which require reload
                    SendObjectsRequireReloadFromServer(packet, userIdentity, ref bPacketHasData);


                } finally {
                    // Runs even when a stage throws; it decides on its own whether a batch event
                    // is due and raises the commit unless the session is disposed.
                    SendBatchUpdates(packet, bPacketHasData, userIdentity, listOfArgs);
                }
            } catch (Exception exception) {
                // The log level depends on whether the session was disposed during processing:
                // error while it is alive, info once it is disposed.
                if (!_session.Disposed) {
                    Logger.DoLog("ITransactionNotificationService:ProcessPacket(): Got exception!", Logger.LogLevel.Error, exception);
                } else {
                    // most probably, since session is disposed while processing !
                    Logger.DoLog("ITransactionNotificationService:ProcessPacket(): Got exception most probably because session is already disposed while processing this update!", Logger.LogLevel.Info, exception);
                }
            } finally {
                trace.Stop();
                // Counted in finally, so packets whose handling failed are included.
                _processedPackets++;
                Logger.DoLog("Leaving TransactionNotificationService:ProcessPacket took {0} ms. ProcessedUpdates: {1}", trace.ElapsedMiliseconds, _processedPackets);
            }
        }

        /// <summary>
        /// For each alias removed by an XML import, the identity comes from the cache, or for
        /// remote packets from the server on a miss; local misses are skipped. Unlike
        /// SendIdentityObjects, the cached identity is updated for local packets too, and only the
        /// system monitor is told; no client event is raised, though the packet counts as having
        /// data.
        /// </summary>
        private void SendAliasRemovesFromXMLImport(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData) {
            if (packet.ListDeletedAliases.Count > 0) {
                Logger.DoLog("SendAliasRemovesFromXMLImport(): processing {0} Alias removes from XML Import", packet.ListDeletedAliases.Count);

                foreach (NotificationUpdateIdentity updateIdentity in packet.ListDeletedAliases) {
                    if (_session.Disposed) {
                        return;
                    }

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(updateIdentity.OID_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            // We don't have this one in the list, grap it from the server
                            identity = _session.IdentityCache.GetIdentity(updateIdentity.OID_Long, false);
                        }
                    }

                    if (identity != null) {
                        bPacketHasData = true;

                        // Update cache object
                        identity.ProcessUpdateNotification(updateIdentity);

                        // Monitor
                        Logger.DoLog("SendAliasRemovesFromXMLImport(): Identity: {0}", identity);

                        // Read after the update was applied, so the monitor gets the current name;
                        // SendIdentityObjects, by contrast, captures the name before updating.
                        string name = identity.Name;

                        // Takes the acting user's name from userIdentity, fallback identity
                        // included, where the other stages pass the name string resolved in
                        // ProcessPacket.
                        _session.SystemMonitor?.ProcessUpdateAlias(updateIdentity, name, identity.DefaultDisplayNameIndex, userIdentity.Name, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }
                Logger.DoLog("SendAliasRemovesFromXMLImport(): finished processing {0} Alias removes from XML Import", packet.ListDeletedAliases.Count);
            }
        }

        /// <summary>
        /// Closes one packet: a batch event only when some stage set bPacketHasData, then the
        /// transaction commit with the event arguments the subscription service gathered. A local
        /// batch event carries the session, a remote one the acting user.
        /// </summary>
        private void SendBatchUpdates(NotificationUserPacket packet, bool bPacketHasData, Identity userIdentity, List<UpdateEventArgs> listOfArgs) {
            if (_session.Disposed) {
                return;
            }

            if (bPacketHasData) {
                if (packet.IsLocalUpdate) {
                    _session.ClientUpdateService?.FireBatchObjectUpdate(new ClientUpdateService.ObjectBatchUpdatedArgs(_session, packet.PacketNumer));
                } else {
                    _session.ClientUpdateService?.FireRemoteBatchObjectUpdate(new ClientUpdateService.RemoteObjectBatchUpdatedArgs(userIdentity, packet.PacketNumer));
                }
            }

            // The commit is raised even for packets without data, so each transaction start raised
            // in ProcessPacket is followed by a commit unless the session was disposed in between.
            _session.SubscriptionService?.FireTransactionCommit(packet.IsLocalUpdate, listOfArgs);
        }

        /// <summary>
        /// Handles the main list of deleted objects. Local packets take the identity from the
        /// session's store of deleted identities and never set folder, so they always raise the
        /// object-deleted event here; remote packets try the identity cache, then the server, then
        /// the folder cache, and a folder found that way selects the folder-deleted event instead.
        /// </summary>
        private void SendDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData) {
            if (packet.ListDeleteObjects_Long.Count > 0) {
                Logger.DoLog("SendDeletedObjects(): processing {0} Deleted Objects", packet.ListDeleteObjects_Long.Count);
                foreach (long nOid in packet.ListDeleteObjects_Long) {
                    if (_session.Disposed) {
                        return;
                    }

                    Folder folder = null;

                    Identity identity;
                    if (packet.IsLocalUpdate) {
                        identity = _session.GetDeletedIdentityForNotification(nOid, true);
                    } else {
                        // We don't have this one in the list, grap it from the server
                        if (!_session.IdentityCache.TryGetIdentity(nOid, out identity)) {
                            if (!packet.IsLocalUpdate) {
                                identity = _session.IdentityCache.GetIdentity(nOid, false);
                            }
                        }

                        if ((identity == null) && _session.FolderCache.TryGetFolder(nOid, out folder)) {
                            identity = folder.Identity;
                        }
                    }

                    // An OID resolved by none of the lookups is logged and skipped without events
                    // or monitor entry.
                    if (identity == null) {
                        Logger.DoLog(Logger.LogLevel.Warn, "SendDeletedObjects(): Deleted Object's Identity with OID " + nOid + " was NOT found!");
                        continue;
                    }

                    Logger.DoLog("SendDeletedObjects(): Deleted Object " + identity);

                    bPacketHasData = true;

                    // The cached object, if there is one, is marked deleted for local and remote
                    // packets alike.
                    ObjectBase objectBase = _session.ObjectCache.GetObject(nOid, true);
                    objectBase?.SetDeleted();

                    // Cache entries are dropped only for remote packets; for a local packet the
                    // folder, object and identity caches are left as they are.
                    if (!packet.IsLocalUpdate) {
                        // remove from cache
                        _session.FolderCache.Remove(nOid);
                        _session.ObjectCache.RemoveServerObject(nOid);
                        _session.IdentityCache.Remove(nOid);
                    }

                    if (!packet.IsLocalUpdate) {
                        if (folder == null) {
                            _session.ClientUpdateService?.FireRemoteObjectDeleted(new ClientUpdateService.RemoteObjectDeletedArgs(userIdentity, identity, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireRemoteDeleteFolder(new ClientUpdateService.RemoteFolderDeletedArgs(userIdentity, folder, folder.Identity, packet.PacketNumer));
                        }
                    } else {
                        if (folder == null) {
                            _session.ClientUpdateService?.FireObjectDeleted(new ClientUpdateService.ObjectDeletedArgs(identity, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireFolderDeleted(new ClientUpdateService.FolderDeletedArgs(folder, folder.Identity, packet.PacketNumer));
                        }
                    }

                    // Monitor
                    _session.SystemMonitor?.ProcessDeleteObject(identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                Logger.DoLog("SendDeletedObjects(): finished processing {0} Deleted Objects", packet.ListDeleteObjects_Long.Count);
            }
        }

        /// <summary>
        /// Applies deleted sub-objects to a loaded server object or, when only a cached folder
        /// exists, to that folder. Remote packets locate the child, mark it deleted and tell its
        /// owner; an unfound child skips the rest of the iteration, subscriptions and monitor
        /// included. Otherwise remodeled deletes, update events, the folder security list,
        /// subscriptions and the monitor follow, the first three only with a server object.
        /// </summary>
        private void SendDeletedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated) {
            if (packet.ListDeleteSubObjectsNew_Long.Count > 0) {
                Logger.DoLog("SendDeletedSubObjects(): processing {0} Deleted SubObjects Updates", packet.ListDeleteSubObjectsNew_Long.Count);
                foreach (KeyValuePair<long, NotificationDeleteSubObject> update in packet.ListDeleteSubObjectsNew_Long) {
                    if (_session.Disposed) {
                        return;
                    }

                    long serverOid = update.Value.ServerId_Long;
                    AssociationId associationId = (AssociationId)update.Value.AID_Int;
                    long objectOid = update.Value.OID_Long;
                    ObjectType objectType = (ObjectType)update.Value.ObjectType_Int;
                    bool wasFolder = false;
                    // May be null when the server object is not in the object cache; most of the
                    // work below then does not happen, but subscriptions and the monitor are still
                    // told.
                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(serverOid);

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(serverOid, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(serverOid, false);
                        }
                    }

                    Folder folder;
                    if (identity != null) {
                        // The server object's identity takes the notification's timestamps and
                        // version; its folder flag decides whether the security list is updated.
                        identity.UpdateTimeStamps(update.Value.LastUpdated, update.Value.ObjectCreated, update.Value.Version);
                        wasFolder = identity.IsObjectFolder;
                    } else if ((serverObject == null) && _session.FolderCache.TryGetFolder(serverOid, out folder)) {
                        wasFolder = true;
                        serverObject = folder;
                    }

                    IObject childFound = null;
                    if (serverObject != null) {
                        bPacketHasData = true;

                        // Associations not in SupportedIds are not searched, so childFound stays
                        // null; for a remote packet that leads to the skip below.
                        if (SupportedIds.IsSupported(associationId)) {
                            childFound = serverObject.InternalFindSubObjectIncludingRemodeled(objectOid, associationId, false);

                            if (childFound == null) {
                                Logger.DoLog("SendDeletedSubObjects(): Object not found!!!");
                            } else if (objectType == ObjectType.Null) {
                                objectType = childFound.ObjectType;
                            }
                        }
                    }

                    Logger.DoLog("SendDeletedSubObjects(): Delete Sub object ID {0}, AID: {1}, Server ID: {2}, ObjectType: {3}", objectOid, associationId, serverOid, objectType);

                    if (serverObject != null) {
                        // Delete object from cache
                        IObject parent = null;

                        if (!packet.IsLocalUpdate) {
                            if (childFound == null) {
                                Logger.DoLog("*** Could not find deleted sub-object with OID {0} and AID {2} in server object {1} . This might be ok if the server object was just reloaded before and is already up-to-date", objectOid, serverObject.ParameterizedPath, associationId);
                                continue;
                            }
                            (childFound as ObjectBase)?.SetDeleted();
                            // The owner to notify is the parent object or, for a child held in a
                            // dictionary or list, that collection's parent.
                            parent = childFound.Parent;
                            if (parent != null) {
                                ObjectBase o = parent as ObjectBase;
                                if (o != null) {
                                    o.ProcessDeleteSubObjectNotification(objectOid);
                                } else if ((parent is System.Collections.IDictionary) || (parent is System.Collections.IList)) {
                                    ((ObjectBase)parent.Parent).ProcessDeleteSubObjectNotification(objectOid);
                                }
                            } else {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find parent object of deleted sub-object with OID {0}", childFound.OID_Long);
                            }
                        }

                        // Runs for local packets too; there parent is still null, so remodeled
                        // deletes must carry their own parent OID to find a parent.
                        ProcessPossibleRemodeledDeleteSubObjects(serverObject, parent, update.Value);

                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }
                    }

                    // A deleted security association on a folder adds that folder once to the
                    // security list for SendUpdateFolders.
                    if (wasFolder && (associationId == AssociationId.Folder_m_spSecurityInfo)) {
                        if (!listFolderSecurityUpdated.Contains((Folder)serverObject)) {
                            listFolderSecurityUpdated.Add((Folder)serverObject);
                        }
                    }

                    // Subscriptions get the found child, which is null when the server object is
                    // not loaded, the association is unsupported or the search failed.
                    _session.SubscriptionService?.ProcessDeleteSubscriptions(serverOid, objectOid, associationId, objectType, packet.IsLocalUpdate, listOfArgs, update.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer, childFound);

                    // Monitor
                    _session.SystemMonitor?.ProcessDeleteSubObject(serverOid, objectOid, strUserIdentityName, packet.ComputerName, packet.UserName, associationId, packet.IsLocalUpdate, objectType, update.Value.RemodeledNotificationDeleteSubObjects, packet.PacketNumer);
                }
                Logger.DoLog("SendDeletedSubObjects(): finished processing {0} Deleted SubObjects Updates", packet.ListDeleteSubObjectsNew_Long.Count);
            }
        }

        /// <summary>
        /// Runs before every other stage, for the packet's first-delete list. It differs from
        /// SendDeletedObjects in its lookups: local packets also check the deleted-folder lookup,
        /// and remote packets fetch the identity with GetIdentityNoRetry and take the folder from
        /// the folder cache only when the identity is a folder. Cache removal and events then
        /// follow the same pattern.
        /// </summary>
        private void SendFirstDeletedObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData) {
            if (packet.ListDeleteObjectsFirst_Long.Count > 0) {
                Logger.DoLog("SendFirstDeletedObjects(): processing {0} First Deleted Objects", packet.ListDeleteObjectsFirst_Long.Count);
                foreach (long nOid in packet.ListDeleteObjectsFirst_Long) {
                    if (_session.Disposed) {
                        return;
                    }

                    Folder folder = null;

                    Identity identity;
                    if (packet.IsLocalUpdate) {
                        identity = _session.GetDeletedIdentityForNotification(nOid, true);
                        if (identity == null) {
                            folder = _session.GetDeletedFolderIdentityForNotification(nOid, true);
                            if (folder != null) {
                                identity = folder.Identity;
                            }
                        }
                    } else {
                        identity = _session.GetIdentityNoRetry(nOid, true);
                        if ((identity != null) && identity.IsObjectFolder) {
                            _session.FolderCache.TryGetFolder(nOid, out folder);
                        }
                    }

                    if (identity == null) {
                        Logger.DoLog(Logger.LogLevel.Warn, "SendFirstDeletedObjects(): Deleted Object's Identity with OID " + nOid + " was NOT found!");
                        continue;
                    }

                    Logger.DoLog("SendFirstDeletedObjects(): Deleted Object " + identity);

                    bPacketHasData = true;

                    // Marking and cache removal match SendDeletedObjects: both packet kinds mark
                    // the cached object, only remote packets drop cache entries.
                    ObjectBase objectBase = _session.ObjectCache.GetObject(nOid, true);
                    objectBase?.SetDeleted();

                    if (!packet.IsLocalUpdate) {
                        // remove from cache
                        _session.FolderCache.Remove(nOid);
                        _session.ObjectCache.RemoveServerObject(nOid);
                        _session.IdentityCache.Remove(nOid);
                    }

                    if (!packet.IsLocalUpdate) {
                        // Here a folder resolved above, for local or remote packets, selects the
                        // folder-deleted event.
                        if (folder != null) {
                            _session.ClientUpdateService?.FireRemoteDeleteFolder(new ClientUpdateService.RemoteFolderDeletedArgs(userIdentity, folder, folder.Identity, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireRemoteObjectDeleted(new ClientUpdateService.RemoteObjectDeletedArgs(userIdentity, identity, packet.PacketNumer));
                        }
                    } else {
                        if (folder != null) {
                            _session.ClientUpdateService?.FireFolderDeleted(new ClientUpdateService.FolderDeletedArgs(folder, folder.Identity, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectDeleted(new ClientUpdateService.ObjectDeletedArgs(identity, packet.PacketNumer));
                        }
                    }

                    // Monitor
                    _session.SystemMonitor?.ProcessDeleteObject(identity, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                Logger.DoLog("SendFirstDeletedObjects(): finished processing {0} First Deleted Objects", packet.ListDeleteObjectsFirst_Long.Count);
            }
        }

        /// <summary>
        /// Applies identity changes such as renames, alias changes and user text. The identity
        /// comes from the cache, from the server for remote misses, and finally from the
        /// deleted-identity store for either packet kind.
        /// </summary>
        private void SendIdentityObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData) {
            if (packet.ListUpdateIdentities.Count > 0) {
                Logger.DoLog("SendIdentityObjects(): processing {0} Identity Updates", packet.ListUpdateIdentities.Count);
                foreach (NotificationUpdateIdentity updateIdentity in packet.ListUpdateIdentities) {
                    if (_session.Disposed) {
                        return;
                    }

                    Logger.DoLog("SendIdentityObjects(): Update: {0}", updateIdentity);

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(updateIdentity.OID_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(updateIdentity.OID_Long, false);
                        }
                    }

                    if (identity == null) {
                        identity = _session.GetDeletedIdentityForNotification(updateIdentity.OID_Long, false);
                        if (identity != null) {
                            Logger.DoLog("SendIdentityObjects(): Found deleted Identity: {0}", identity);
                        } else {
                            Logger.DoLog("SendIdentityObjects(): Did not find Identity with OID: {0}", updateIdentity.OID_Long);
                        }
                    }

                    if (identity != null) {
                        bPacketHasData = true;

                        // Store the name & path of the identity BEFORE we change it
                        string changedName = identity.Name;
                        // Name and folder path are read before ProcessUpdateNotification changes
                        // the identity, so the name-change events receive the values from before
                        // the change.
                        string fullPath = identity.Folder.FullPath;

                        // Only remote packets apply the notification to the cached identity; for
                        // local packets the identity is reported as it stands.
                        if (!packet.IsLocalUpdate) {
                            // Update cache object
                            identity.ProcessUpdateNotification(updateIdentity);
                            Logger.DoLog("SendIdentityObjects(): Updated Identity: {0}", identity);
                        }

                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, identity, true, packet.PacketNumer));

                            // OperationType_Int selects one extra event after the general update
                            // event; codes other than 1, 2, 3 and 9 raise only the general one.
                            switch (updateIdentity.OperationType_Int) {
                                case 1: // Deleted
                                    _session.ClientUpdateService?.FireRemoteAliasDeleted(new ClientUpdateService.RemoteAliasDeletedArgs(userIdentity, updateIdentity.AliasID_Long, identity.FolderType, identity, packet.PacketNumer));
                                    break;

                                case 2: // Renamed
                                    // A rename of the default alias, or of an identity with no
                                    // aliases, is a name change; any other rename is an alias
                                    // rename. Example: AliasCount 2 and IsDefault false raise the
                                    // alias-renamed event for the alias found by AliasID_Long.
                                    if (updateIdentity.IsDefault || (identity.AliasCount == 0)) {
                                        _session.ClientUpdateService?.FireRemoteNameChange(new ClientUpdateService.RemoteNameChangedArgs(userIdentity, identity, changedName, fullPath, packet.PacketNumer));
                                    } else {
                                        _session.ClientUpdateService?.FireRemoteAliasRenamed(new ClientUpdateService.RemoteAliasRenamedArgs(userIdentity, identity.GetAlias(updateIdentity.AliasID_Long), identity.FolderType, identity, packet.PacketNumer));
                                    }
                                    break;

                                case 3: // Moved
                                    _session.ClientUpdateService?.FireRemoteAliasMoved(new ClientUpdateService.RemoteAliasMovedArgs(userIdentity, identity.GetAlias(updateIdentity.AliasID_Long), identity.FolderType, identity, packet.PacketNumer));
                                    break;

                                case 9: // UserText changed
                                    _session.ClientUpdateService?.FireRemoteUserTextChanged(new ClientUpdateService.RemoteUserTextChangedArgs(userIdentity, identity, packet.PacketNumer));
                                    break;
                            }
                        } else {
                            // Local packets get the same code dispatch through the non-remote
                            // events, with the identity-updated event first.
                            _session.ClientUpdateService?.FireIdentityUpdated(new ClientUpdateService.IdentityUpdatedArgs(identity, packet.PacketNumer));

                            switch (updateIdentity.OperationType_Int) {
                                case 1: // Deleted
                                    _session.ClientUpdateService?.FireAliasDeleted(new ClientUpdateService.AliasDeletedArgs(updateIdentity.AliasID_Long, identity.FolderType, identity, packet.PacketNumer));
                                    break;

                                case 2: // Renamed
                                    if (updateIdentity.IsDefault || (identity.AliasCount == 0)) {
                                        _session.ClientUpdateService?.FireNameChange(new ClientUpdateService.NameChangedArgs(identity, changedName, fullPath, userIdentity, packet.PacketNumer));
                                    } else {
                                        _session.ClientUpdateService?.FireAliasRenamed(new ClientUpdateService.AliasRenamedArgs(identity.GetAlias(updateIdentity.AliasID_Long), identity.FolderType, identity, packet.PacketNumer));
                                    }
                                    break;

                                case 3: // Moved
                                    _session.ClientUpdateService?.FireAliasMoved(new ClientUpdateService.AliasMovedArgs(identity.GetAlias(updateIdentity.AliasID_Long), identity.FolderType, identity, packet.PacketNumer));
                                    break;

                                case 9: // UserText changed
                                    _session.ClientUpdateService?.FireUserTextChanged(new ClientUpdateService.UserTextChangedArgs(identity, packet.PacketNumer));
                                    break;
                            }
                        }

                        // Monitor
                        _session.SystemMonitor?.ProcessUpdateAlias(updateIdentity, changedName, identity.DefaultDisplayNameIndex, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                }
                Logger.DoLog("SendIdentityObjects(): finished processing {0} Identity Updates", packet.ListUpdateIdentities.Count);
            }
        }

        /// <summary>
        /// Only the packet's IsSecurityInvalid flag matters. It raises a security event but never
        /// sets bPacketHasData, so a packet carrying nothing else gets a commit but no batch event.
        /// </summary>
        private void SendInvalidSecurity(NotificationUserPacket packet, Identity userIdentity) {
            if (_session.Disposed) {
                return;
            }

            if (packet.IsSecurityInvalid) {
                // Security has become invalid, cached EffectiveSecurityMask will be reloaded on demand.
                Logger.DoLog("SendInvalidSecurity()");

                // notify the client
                if (!packet.IsLocalUpdate) {
                    // The remote arguments receive the acting user identity in both positions.
                    _session.ClientUpdateService?.FireRemoteInvalidSecurity(new ClientUpdateService.RemoteInvalidSecurityArgs(userIdentity, userIdentity, packet.PacketNumer));
                } else {
                    _session.ClientUpdateService?.FireInvalidSecurity(new ClientUpdateService.InvalidSecurityArgs(userIdentity, packet.PacketNumer));
                }
            }
        }

        /// <summary>
        /// Applies sub-object moves. The moved object is searched by OID in the loaded server
        /// object, without the remodeled search. For remote packets whose object sits in a list,
        /// the list's non-public ProcessMoveNotification is called by reflection and its int result
        /// replaces update.KeyTo, so subscriptions and the monitor get the index the list reports.
        /// </summary>
        private void SendMovedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs) {
            if (packet.ListMovedSubObjects.Count > 0) {
                Logger.DoLog("SendMovedSubObjects(): processing {0} Moved SubObjects Updates", packet.ListMovedSubObjects.Count);
                foreach (NotificationMoveSubObject update in packet.ListMovedSubObjects) {
                    if (_session.Disposed) {
                        return;
                    }

                    // Check if the sub object is in the object cache
                    Logger.DoLog("SendMovedSubObjects(): Moving Sub-object with OID {0} , AID {2} to index {1}", update.OID_Long, update.KeyTo, (AssociationId)update.AID_Int);
                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(update.ServerId_Long);
                    AssociationId assocId = (AssociationId)update.AID_Int;
                    ObjectType objectType = (ObjectType)update.ObjectType_Int;
                    IObject objectFound = null;
                    List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects = update.RemodeledNotificationMoveSubObjects;

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(update.ServerId_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(update.ServerId_Long, false);
                        }
                    }

                    // Timestamps go to the server object's identity even when that object is not
                    // loaded.
                    identity?.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.Version);

                    if (serverObject != null) {
                        objectFound = serverObject.InternalFindSubObject(update.OID_Long);
                        if (objectFound == null) {
                            Logger.DoLog("SendMovedSubObjects(): Object not found!!!");
                        }

                        // Only a supported object type marks the packet as having data; an
                        // unsupported one still gets events, subscriptions and the monitor below
                        // when the server object is loaded.
                        if (SupportedIds.IsSupported((ObjectType)update.ObjectType_Int)) {
                            bPacketHasData = true;

                            // Fill in the ObjectType and the AssocId if this is from a repository update that doesn't has this value set
                            // because the OID is not changed when object is copied in the repository and the additional methods ProcessCopyReferences are therefore not fired.
                            if ((assocId == 0) && (objectFound != null)) {
                                // Example: a notification with AID 0 whose object was found takes
                                // that object's own type and association, so later steps get real
                                // values.
                                objectType = objectFound.ObjectType;
                                assocId = objectFound.AssociationId;
                            }
                        }
                    }

                    if (serverObject != null) {
                        // If this object is in the cache, run it through as this may just be a move inside the cached tree
                        if (!packet.IsLocalUpdate) {
                            if (objectFound != null) {
                                if (objectFound.Parent is System.Collections.IList) {
                                    // Found by reflection as a non-public instance method on the
                                    // list's runtime type; if the type has none, KeyTo stays as
                                    // received.
                                    MethodInfo method = objectFound.Parent.GetType().GetMethod("ProcessMoveNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                    if (method != null) {
                                        update.KeyTo = (int)method.Invoke(objectFound.Parent, new object[] { update });
                                    }
                                }
                            } else {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find moved object {1} with OID {0}", update.OID_Long, update.ObjectType_Int);
                            }
                        }

                        // Remodeled moves run for local and remote packets, but only when the
                        // moved object was found.
                        ProcessPossibleRemodeledMoves(update, objectFound);

                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }
                    }

                    _session.SubscriptionService?.ProcessMoveSubscriptions(update, assocId, objectType, packet.IsLocalUpdate, listOfArgs, remodeledNotificationMoveSubObjects, packet.PacketNumer);

                    // Monitor
                    _session.SystemMonitor?.ProcessMoveObject(update.ServerId_Long, update.OID_Long, update.KeyTo, objectType, strUserIdentityName, packet.ComputerName, packet.UserName, assocId, packet.IsLocalUpdate, remodeledNotificationMoveSubObjects, packet.PacketNumer);
                }
                Logger.DoLog("SendMovedSubObjects(): finished processing {0} Moved SubObjects Updates", packet.ListMovedSubObjects.Count);
            }
        }

        /// <summary>
        /// Remote packets create or fetch the folder through the folder cache and report its
        /// identity to the monitor. Local packets only look the folder up and, when it is missing,
        /// build an uncached Folder for the event; the monitor then gets a null identity.
        /// </summary>
        private void SendNewFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData) {
            if (packet.ListNewFolders_Long.Count > 0) {
                Logger.DoLog("SendNewFolders(): processing {0} New Folder Updates", packet.ListNewFolders_Long.Count);
                if (_session.Disposed) {
                    return;
                }

                foreach (NotificationCreateObject newFolderUpdate in packet.ListNewFolders_Long.Values) {
                    if (_session.Disposed) {
                        return;
                    }

                    Folder folder;
                    if (!packet.IsLocalUpdate) {
                        folder = _session.FolderCache.AddOrGetFolder(newFolderUpdate);
                        Logger.DoLog("SendNewFolders(): Created new Folder {0}", folder);

                        if (_session.Disposed) {
                            return;
                        }

                        _session.ClientUpdateService?.FireRemoteNewFolder(new ClientUpdateService.RemoteFolderCreatedArgs(userIdentity, folder, folder.Identity, packet.PacketNumer));

                        // Monitor
                        _session.SystemMonitor?.ProcessCreateObject(folder.Identity, newFolderUpdate.OID_Long, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    } else {
                        // From local session - only ferry over Update Event
                        folder = _session.FolderCache.GetFolder(newFolderUpdate.OID_Long, false);
                        if (folder == null) {
                            // This can happen when we have a newly created v-object which is not yet on the localcache. 
                            // In such a case we create a new Cache instance and pass it to the Update event
                            folder = new Folder(_session, newFolderUpdate, true);
                            Logger.DoLog(Logger.LogLevel.Error, "Did not find folder for local create in cache, created new instance without adding to the cache now: " + folder);
                        }

                        if (_session.Disposed) {
                            return;
                        }
                        _session.ClientUpdateService?.FireFolderCreated(new ClientUpdateService.FolderCreatedArgs(folder, folder.Identity, packet.PacketNumer));

                        // Monitor
                        _session.SystemMonitor?.ProcessCreateObject(null, newFolderUpdate.OID_Long, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                    }
                    // Set after the events, once per folder; an early return on a disposed session
                    // leaves the flag as it was.
                    bPacketHasData = true;
                }
                Logger.DoLog("SendNewFolders(): finished processing {0} New Folder Updates", packet.ListNewFolders_Long.Count);
            }
        }

        /// <summary>
        /// Builds a fresh Identity from each create notification, passing whether the packet is
        /// local, and reports it; this stage itself touches neither the folder nor the object
        /// cache.
        /// </summary>
        private void SendNewObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData) {
            if (packet.ListNewObjects_Long.Count > 0) {
                Logger.DoLog("SendNewObjects(): processing {0} New Objects Updates", packet.ListNewObjects_Long.Count);
                foreach (NotificationCreateObject newObjectUpdate in packet.ListNewObjects_Long.Values) {
                    if (_session.Disposed) {
                        return;
                    }

                    Identity identity = new Identity(_session, newObjectUpdate, packet.IsLocalUpdate);

                    Logger.DoLog("SendNewObjects(): New Object {0}", identity);
                    bPacketHasData = true;

                    if (packet.IsLocalUpdate) {
                        _session.ClientUpdateService?.FireObjectCreated(new ClientUpdateService.ObjectCreatedArgs(identity, packet.PacketNumer));
                    } else {
                        _session.ClientUpdateService?.FireRemoteNewObject(new ClientUpdateService.RemoteObjectCreated(userIdentity, identity, packet.PacketNumer));
                    }

                    // Monitor
                    _session.SystemMonitor?.ProcessCreateObject(identity, newObjectUpdate.OID_Long, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                Logger.DoLog("SendNewObjects(): finished processing {0} New Objects Updates", packet.ListNewObjects_Long.Count);
            }
        }

        /// <summary>
        /// Applies new sub-objects. The parent is the server object itself when the notification's
        /// parent id equals its OID; otherwise remote packets of supported type and association
        /// search for it, using the remodeled search when the notification is marked remodeled, and
        /// call ProcessCreateNotification on it. Subscriptions and the monitor are told even when
        /// the server object is not loaded.
        /// </summary>
        private void SendNewSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs, List<Folder> listFolderSecurityUpdated) {
            if (packet.ListNewSubObjects_Long.Count > 0) {
                Logger.DoLog("SendNewSubObjects(): processing {0} New SubObjects Updates", packet.ListNewSubObjects_Long.Count);
                foreach (KeyValuePair<long, NotificationCreateSubObject> update in packet.ListNewSubObjects_Long) {
                    if (_session.Disposed) {
                        return;
                    }

                    // An update embedded in the create is appended to packet.ListUpdateObjects,
                    // for local and remote packets, so SendUpdateObjects handles it later in the
                    // same packet.
                    if (update.Value.NotificationUpdate != null) {
                        packet.ListUpdateObjects.Add(update.Value.NotificationUpdate);
                    }

                    NotificationCreateSubObject newSubObjectUpdate = update.Value;
                    bool bIsFolder = false;
                    AssociationId associationId = (AssociationId)update.Value.AID_Int;

                    Logger.DoLog("SendNewSubObjects(): New Sub-object {0}, AID:{1}", newSubObjectUpdate, associationId);

                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(newSubObjectUpdate.ServerId_Long);
                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(newSubObjectUpdate.ServerId_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(newSubObjectUpdate.ServerId_Long, false);
                        }
                    }
                    if (identity != null) {
                        identity.UpdateTimeStamps(newSubObjectUpdate.LastUpdated, newSubObjectUpdate.ObjectCreated, newSubObjectUpdate.Version);
                        // Folder detection here uses ObjectServerType where SendDeletedSubObjects
                        // uses IsObjectFolder; without an identity, a cached folder is used as the
                        // server object, as there.
                        bIsFolder = identity.ObjectServerType == ObjectServerType.Folder;
                    } else {
                        Folder folder;
                        if ((serverObject == null) && _session.FolderCache.TryGetFolder(newSubObjectUpdate.ServerId_Long, out folder)) {
                            bIsFolder = true;
                            serverObject = folder;
                        }
                    }

                    if (serverObject != null) {
                        IObject parent = null;
                        // Check whether this update is for the parent
                        if (serverObject.OID_Long == newSubObjectUpdate.ParentId_Long) {
                            parent = serverObject;
                        }

                        // Any create against a loaded server object marks the packet as having
                        // data, whatever its type.
                        bPacketHasData = true;

                        // If this object is in the cache, run it through as this may just be a create in the cached tree
                        if (!packet.IsLocalUpdate && SupportedIds.IsSupported((ObjectType)newSubObjectUpdate.ObjectType_Int) && SupportedIds.IsSupported((AssociationId)newSubObjectUpdate.AID_Int)) {
                            //Find the parent obj if is was not the updated obj
                            if (parent == null) {
                                parent = newSubObjectUpdate.Remodeled ? serverObject.InternalFindRemodeledSubObject(newSubObjectUpdate.ParentId_Long) : serverObject.InternalFindSubObject(newSubObjectUpdate.ParentId_Long);
                                if (parent == null) {
                                    Logger.DoLog("SendNewSubObjects(): Object not found!!!");
                                }
                            }

                            if (parent != null) {
                                ((ObjectBase)parent).ProcessCreateNotification(newSubObjectUpdate);
                            } else {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find parent object with OID {1} of newly created sub-object {2} with OID {0} in server object {3}", newSubObjectUpdate.OID_Long, newSubObjectUpdate.ParentId_Long, (ObjectType)newSubObjectUpdate.ObjectType_Int, serverObject.ParameterizedPath);
                            }
                        }
                        // if this is a known remodeled object we have to create the remodeled children package and process them as well
                        ProcessPossibleRemodeledCreateSubObjects(update.Value, serverObject, parent);

                        // Update events fire for every create against a loaded server object,
                        // whether or not a parent was found.
                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }

                        // A created security association on a folder adds that folder once to the
                        // security list for SendUpdateFolders.
                        if (bIsFolder && (associationId == AssociationId.Folder_m_spSecurityInfo)) {
                            if (!listFolderSecurityUpdated.Contains((Folder)serverObject)) {
                                listFolderSecurityUpdated.Add((Folder)serverObject);
                            }
                        }
                    }

                    _session.SubscriptionService?.ProcessCreateSubObjectSubscriptions(update.Value, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);

                    // Monitor
                    _session.SystemMonitor?.ProcessCreateSubObject(newSubObjectUpdate, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                Logger.DoLog("SendNewSubObjects(): finished processing {0} New SubObjects Updates", packet.ListNewSubObjects_Long.Count);
            }
        }

        /// <summary>
        /// Handles objects that must be reloaded. Every entry marks the packet as having data, even
        /// if its identity is not found. Remote packets raise a per-object event only for server
        /// objects already loaded; the aggregated event carries every identity found, for either
        /// packet kind. Example: three entries, two identities found and one loaded remote server
        /// object give one per-object event and one aggregated event with two identities.
        /// </summary>
        private void SendObjectsRequireReloadFromServer(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData) {
            if (_session.Disposed) {
                return;
            }
            // For compatibility issues with earlier OIB constantly check for existance
            if (packet.ListObjectsRequireReloadFromServer == null) {
                return;
            }

            if (packet.ListObjectsRequireReloadFromServer.Count > 0) {
                Logger.DoLog("SendObjectsRequireReloadFromServer(): processing {0} Objects RequireReloadFromServer", packet.ListObjectsRequireReloadFromServer.Count);

                List<Identity> identities = new List<Identity>();

                foreach (NotificationUpdateIdentity notificationUpdateIdentity in packet.ListObjectsRequireReloadFromServer) {
                    if (_session.Disposed) {
                        return;
                    }

                    bPacketHasData = true;

                    Identity identity = _session.IdentityCache.GetIdentity(notificationUpdateIdentity.OID_Long);
                    if (identity != null) {
                        identity.UpdateTimeStamps(notificationUpdateIdentity.LastUpdated, notificationUpdateIdentity.ObjectCreated, notificationUpdateIdentity.ServerVersion);
                        identities.Add(identity);
                        Logger.DoLog("SendObjectsRequireReloadFromServer(): Updated Identity: {0}", identity);
                    }

                    if (!packet.IsLocalUpdate) {
                        if (_session.ObjectCache.GetServerObject(notificationUpdateIdentity.OID_Long) != null) {
                            _session.ClientUpdateService?.FireObjectRequiresReload(new ClientUpdateService.ObjectRequiresReloadArgs(identity, userIdentity, packet.PacketNumer));
                            Logger.DoLog("SendObjectsRequireReloadFromServer(): FireObjectRequiresReload called for loaded server: {0}", identity);
                        }
                    }
                }

                if (identities.Count > 0) {
                    _session.ClientUpdateService?.FireObjectsRequireReload(new ClientUpdateService.ObjectsRequireReloadArgs(userIdentity, identities, packet.PacketNumer));
                }
                Logger.DoLog("SendObjectsRequireReloadFromServer(): finished processing {0} Objects RequireReloadFromServer", packet.ListObjectsRequireReloadFromServer.Count);
            }
        }

        /// <summary>
        /// Applies sub-object swaps much as SendMovedSubObjects applies moves: remote packets whose
        /// found object sits in a list call that list's non-public ProcessSwapNotification by
        /// reflection, with the result ignored, and OID and OID2 name the two swapped entries.
        /// Remodeled swaps follow for both packet kinds when the object was found.
        /// </summary>
        private void SendSwappedSubObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs) {
            if (packet.ListSwappedSubObjects.Count > 0) {
                Logger.DoLog("ListSwappedSubObjects(): processing {0} Swapped SubObjects Updates", packet.ListSwappedSubObjects.Count);
                foreach (NotificationSwapSubObject update in packet.ListSwappedSubObjects) {
                    if (_session.Disposed) {
                        return;
                    }

                    // Check if the sub object is in the object cache
                    Logger.DoLog("SendSwappedSubObjects(): Swapping Sub-object with OID {0} with other one with OId {1} and AID {2}", update.OID_Long, update.OID2_Long, (AssociationId)update.AID_Int);
                    AssociationId associationId = (AssociationId)update.AID_Int;
                    ObjectType objectType = (ObjectType)update.ObjectType_Int;
                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(update.ServerId_Long);
                    IObject objectFound = null;

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(update.ServerId_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(update.ServerId_Long, false);
                        }
                    }

                    identity?.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.Version);

                    if (serverObject != null) {
                        objectFound = serverObject.InternalFindSubObject(update.OID_Long);
                        if (objectFound == null) {
                            Logger.DoLog("SendSwappedSubObjects(): Object not found!!!");
                        }

                        if (SupportedIds.IsSupported((ObjectType)update.ObjectType_Int)) {
                            bPacketHasData = true;

                            // Fill in the ObjectType and the AssocId if this is from a repository update that doesn't has this value set
                            // because the OID is not changed when object is copied in the repository and the additional methods ProcessCopyReferences are therefore not fired.
                            if ((associationId == 0) && (objectFound != null)) {
                                // An AID of 0 with a found object takes the object's own type and
                                // association, as for moves.
                                objectType = objectFound.ObjectType;
                                associationId = objectFound.AssociationId;
                            }
                        }
                    }

                    if (serverObject != null) {
                        // if this is a known remodeled object we have to create the remodeled children package and process them as well
                        if (!packet.IsLocalUpdate) {
                            if (objectFound != null) {
                                if (objectFound.Parent is System.Collections.IList) {
                                    MethodInfo method = objectFound.Parent.GetType().GetMethod("ProcessSwapNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                    // A list type without the method is passed over without any
                                    // log entry.
                                    method?.Invoke(objectFound.Parent, new object[] { update });
                                }
                            } else {
                                Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find swapped object {1} with OID {0}", update.OID_Long, (ObjectType)update.ObjectType_Int);
                            }
                        }

                        ProcessPossibleRemodeledSwaps(update, objectFound);

                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }
                    }

                    _session.SubscriptionService?.ProcessSwapSubscriptions(update, associationId, objectType, packet.IsLocalUpdate, listOfArgs, update.RemodeledNotificationSwapSubObjects, packet.PacketNumer);

                    // Monitor
                    _session.SystemMonitor?.ProcessSwapObject(update.ServerId_Long, update.OID_Long, update.OID2_Long, objectType, strUserIdentityName, packet.ComputerName, packet.UserName, associationId, packet.IsLocalUpdate, update.RemodeledNotificationSwapSubObjects, packet.PacketNumer);
                }
                Logger.DoLog("ListSwappedSubObjects(): finished processing {0} Swapped SubObjects Updates", packet.ListSwappedSubObjects.Count);
            }
        }

        /// <summary>
        /// Applies folder updates. A folder missing from the cache is looked up through the
        /// session's deleted-folder lookup; an update found in neither is still reported to the
        /// monitor. Remote packets apply the update to the folder, and both kinds raise the folder
        /// event. The security events for the folders collected by the sub-object stages are raised
        /// only inside this non-empty check.
        /// </summary>
        private void SendUpdateFolders(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<Folder> listFolderSecurityUpdated) {
            if (packet.ListUpdateFolders_Long.Count > 0) {
                Logger.DoLog("SendUpdateFolders(): processing {0} Folder Updates", packet.ListUpdateFolders_Long.Count);
                foreach (KeyValuePair<long, NotificationUpdate> updateFolderPackets in packet.ListUpdateFolders_Long) {
                    if (_session.Disposed) {
                        return;
                    }

                    Folder folder = _session.FolderCache.GetFolder(updateFolderPackets.Key, false);
                    if (folder == null) {
                        // Maybe the folder was created and deleted in the same transaction? Check by oid only as was already deleted...
                        folder = _session.GetDeletedFolderIdentityForNotification(updateFolderPackets.Key, false);
                        if (folder != null) {
                            Logger.DoLog("SendUpdateFolders(): Found deleted Folder: {0}", folder);
                        } else {
                            Logger.DoLog("SendUpdateFolders(): Update Folder with ID {0}, but did not find it in cache!", updateFolderPackets.Value.OID_Long);
                        }
                    }

                    if (folder != null) {
                        // Timestamps and server version go to the folder's identity when it has
                        // one.
                        folder.Identity?.UpdateTimeStamps(updateFolderPackets.Value.LastUpdated, updateFolderPackets.Value.ObjectCreated, updateFolderPackets.Value.ServerVersion);
                        bPacketHasData = true;

                        if (!packet.IsLocalUpdate) {
                            // Update cache object
                            folder.ProcessUpdateNotification(updateFolderPackets.Value);
                            Logger.DoLog("SendUpdateFolders(): Updated Folder: {0} with Update Packages: {1}", folder, updateFolderPackets.Value.Packets.Log());
                        }

                        if (packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireUpdateFolder(new ClientUpdateService.FolderUpdatedArgs(folder, folder.Identity, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireRemoteUpdateFolder(new ClientUpdateService.RemoteFolderUpdatedArgs(userIdentity, folder, folder.Identity, packet.PacketNumer));
                        }
                    }

                    // Monitor
                    _session.SystemMonitor?.ProcessUpdateObject(updateFolderPackets.Value, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }

                // One non-remote security event per collected folder, for local and remote packets
                // alike; the list was kept free of duplicates while being filled.
                foreach (Folder folder in listFolderSecurityUpdated) {
                    _session.ClientUpdateService?.FireUpdateFolderSecurity(new ClientUpdateService.FolderSecurityUpdatedArgs(folder, packet.PacketNumer));
                }
                Logger.DoLog("SendUpdateFolders(): finished processing {0} Folder Updates", packet.ListUpdateFolders_Long.Count);
            }
        }

        /// <summary>
        /// Handles reference updates before SendUpdateObjects. For remote, non-linked, supported
        /// updates the owner is the server object or a sub-object found by OID, and its type must
        /// match before ProcessUpdateNotification runs. bProcessed turns false only when that call
        /// throws, so skipped, unsupported and unfound updates count as processed too.
        /// </summary>
        private void SendUpdateObjectReferences(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs) {
            if (packet.ListUpdateObjectReferences.Count > 0) {
                Logger.DoLog("SendUpdateObjectReferences(): processing {0} ObjectReferences Updates", packet.ListUpdateObjectReferences.Count);
                foreach (NotificationUpdate update in packet.ListUpdateObjectReferences) {
                    if (_session.Disposed) {
                        return;
                    }

                    Logger.DoLog("SendUpdateObjectReferences(): Update Object {0}", update);
                    bool bProcessed = true;

                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(update.ServerId_Long);

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(update.ServerId_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(update.ServerId_Long, false);
                        }
                    }

                    identity?.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.ServerVersion);

                    if (serverObject != null) {
                        if (!packet.IsLocalUpdate && !update.Linked) {
                            // Both filters must pass: SupportedIds for the type and IsSupported
                            // for the server and type pair, which excludes StreamWrapper updates
                            // inside a Recipe.
                            if (SupportedIds.IsSupported((ObjectType)update.ObjectType_Int) && IsSupported(serverObject.ObjectType, (ObjectType)update.ObjectType_Int)) {
                                bPacketHasData = true;
                                IObject ownerObject;
                                if (serverObject.OID_Long == update.OID_Long) {
                                    ownerObject = serverObject;
                                } else {
                                    ownerObject = serverObject.InternalFindSubObject(update.OID_Long);
                                    if (ownerObject == null) {
                                        Logger.DoLog("SendUpdateObjectReferences(): Object not found !!!");
                                    }
                                }

                                if (ownerObject != null) {
                                    // Update cache object 
                                    try {
                                        ObjectBase o = (ObjectBase)ownerObject;
                                        if (o.ObjectType == (ObjectType)update.ObjectType_Int) {
                                            o.ProcessUpdateNotification(update);
                                        } else {
                                            Logger.DoLog(Logger.LogLevel.Warn, "SendUpdateObjectReferences(): Skipping unknown object type!");
                                        }
                                    } catch (Exception ex) {
                                        // A failure here is logged as a warning and clears
                                        // bProcessed, so SendUpdateObjects handles the matching
                                        // entry again.
                                        Logger.DoLog(Logger.LogLevel.Warn, "SendUpdateObjectReferences() got exception: " + ex);
                                        bProcessed = false;
                                    }
                                } else {
                                    Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find updated sub-object {2} with OID {0} in server object {1}", update.OID_Long, serverObject.ParameterizedPath, update.ObjectType_Int);
                                }
                            } else {
                                Logger.DoLog("SendUpdateObjectReferences(): Skipping unsupported object!");
                            }
                        } else {
                            Logger.DoLog(update.Linked ? "SendUpdateObjectReferences(): Skipping linked object!" : "SendUpdateObjectReferences(): Skipping local update!");
                        }

                        // Remote packets always get the update event; local packets get theirs
                        // when bProcessed holds, which is always the case for them since only
                        // remote updates are applied above.
                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else if (bProcessed) {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }
                    } else {
                        Logger.DoLog("SendUpdateObjectReferences(): Server with OID: '{0}' not loaded, skipping update!", update.ServerId_Long);
                    }

                    _session.SubscriptionService?.ProcessUpdateSubscriptions(update, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);

                    // Monitor
                    _session.SystemMonitor?.ProcessUpdateObject(update, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);

                    // The outcome is stored on the update and copied to its match in
                    // ListUpdateObjects; SendUpdateObjects skips every entry marked processed.
                    update.Processed = bProcessed;

                    // IndexOf matches through the type's Equals, so the entry found may be a
                    // different but equal instance. Example: a reference update applied without
                    // error marks its equal entry processed and SendUpdateObjects skips it; one
                    // whose apply threw leaves the flag false, so the entry is applied again
                    // there.
                    int packetIndex = packet.ListUpdateObjects.IndexOf(update);

                    if (packetIndex != -1) {
                        NotificationUpdate flaggedForProcessing = packet.ListUpdateObjects[packetIndex];

                        // When the entry is the same instance, its flag was already set above.
                        if (!ReferenceEquals(flaggedForProcessing, update)) {
                            flaggedForProcessing.Processed = update.Processed;
                        }
                    }
                }
                Logger.DoLog("SendUpdateObjectReferences(): finished processing {0} ObjectReferences Updates", packet.ListUpdateObjectReferences.Count);
            }
        }

        /// <summary>
        /// Handles object updates not already marked processed. Remote, non-linked, supported
        /// updates have four property ids converted from base64 text to streams, then go to the
        /// target found by GetUpdateObject. Local or linked updates apply only their remodeled
        /// packets. Update events follow for loaded server objects; subscriptions and the monitor
        /// follow for every entry not skipped as processed.
        /// </summary>
        private void SendUpdateObjects(NotificationUserPacket packet, Identity userIdentity, string strUserIdentityName, ref bool bPacketHasData, List<UpdateEventArgs> listOfArgs) {
            if (packet.ListUpdateObjects.Count > 0) {
                Logger.DoLog("SendUpdateObjects(): processing {0} Object Updates", packet.ListUpdateObjects.Count);
                foreach (NotificationUpdate update in packet.ListUpdateObjects) {
                    if (_session.Disposed) {
                        return;
                    }

                    Logger.DoLog("SendUpdateObjects(): Update Object {0}", update);

                    if (update.Processed) {
                        Logger.DoLog("SendUpdateObjects(): SKIPPING Update Object {0} since it was already processed", update);
                        continue;
                    }

                    Identity identity;
                    if (!_session.IdentityCache.TryGetIdentity(update.ServerId_Long, out identity)) {
                        if (!packet.IsLocalUpdate) {
                            identity = _session.IdentityCache.GetIdentity(update.ServerId_Long, false);
                        }
                    }

                    identity?.UpdateTimeStamps(update.LastUpdated, update.ObjectCreated, update.ServerVersion);

                    NamedObjectBase serverObject = _session.ObjectCache.GetServerObject(update.ServerId_Long);

                    if (serverObject != null) {
                        if (!packet.IsLocalUpdate && !update.Linked) {
                            if (SupportedIds.IsSupported((ObjectType)update.ObjectType_Int) && IsSupported(serverObject.ObjectType, (ObjectType)update.ObjectType_Int)) {
                                bPacketHasData = true;

                                // Values for property ids 843, 17, 122 and 945 arrive as base64
                                // strings and are replaced in place with MemoryStreams, so the
                                // same packet objects carry streams into the subscription and
                                // monitor calls below.
                                foreach (NotificationUpdatePacket notificationUpdatePacket in update.Packets) {
                                    if ((notificationUpdatePacket.PropertyId_Int == 843) ||
                                        (notificationUpdatePacket.PropertyId_Int == 17) ||
                                        (notificationUpdatePacket.PropertyId_Int == 122) ||
                                        (notificationUpdatePacket.PropertyId_Int == 945)
                                    ) {
                                        notificationUpdatePacket.NewValue = ConvertStringToStream((string)notificationUpdatePacket.NewValue);
                                    }
                                }
                                {
                                    // Check if the updated object is in the server object cache object
                                    ObjectBase o = GetUpdateObject(update.OID_Long, update.ObjectType_Int, serverObject, false) as ObjectBase;
                                    // A target whose type matches the update processes it itself;
                                    // otherwise a parent dictionary or list receives it through
                                    // its non-public ProcessUpdateNotification, found by
                                    // reflection.
                                    if (o != null) {
                                        // Update cache object 
                                        ObjectBase parent = o;
                                        if (parent.ObjectType == (ObjectType)update.ObjectType_Int) {
                                            parent.ProcessUpdateNotification(update);
                                        }
                                        else if (parent.Parent is System.Collections.IDictionary) {
                                            MethodInfo method = parent.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                            method?.Invoke(parent.Parent, new object[] { update });
                                        }
                                        else if (parent.Parent is System.Collections.IList) {
                                            MethodInfo method = parent.Parent.GetType().GetMethod("ProcessUpdateNotification", BindingFlags.NonPublic | BindingFlags.Instance);
                                            method?.Invoke(parent.Parent, new object[] { update });
                                        }
                                        else {
                                            Logger.DoLog(Logger.LogLevel.Warn, "SendUpdateObjects(): Skipping unknown object type!");
                                        }
                                    } else {
                                        Logger.DoLog(Logger.LogLevel.Warn, "*** Could not find updated sub-object {2} with OID {0} in server object {1}", update.OID_Long, serverObject.ParameterizedPath, (ObjectType)update.ObjectType_Int);
                                    }
                                }
                            } else {
                                // Unsupported remote updates skip both the direct and the
                                // remodeled handling, but the update events below still fire.
                                Logger.DoLog("SendUpdateObjects(): Skipping unsupported object!");
                            }
                        } else {
                            // Local and linked updates skip the direct apply but still run their
                            // remodeled packets, which also converts the four stream property ids.
                            Logger.DoLog(update.Linked ? "SendUpdateObjects(): Skipping linked object but checking for remodeled packets!" : "SendUpdateObjects(): Skipping local update but checking for remodeled packets!");
                            // this is supported and not to be skipped in local updates!
                            ProcessPossibleRemodeledUpdates(update, serverObject);
                        }

                        if (!packet.IsLocalUpdate) {
                            _session.ClientUpdateService?.FireRemoteUpdateObject(new ClientUpdateService.RemoteObjectUpdatedArgs(userIdentity, serverObject.Identity, false, packet.PacketNumer));
                        } else {
                            _session.ClientUpdateService?.FireObjectUpdated(new ClientUpdateService.ObjectUpdatedArgs(serverObject.Identity, packet.PacketNumer));
                            _session.ClientUpdateService?.FireObjectUpdatedFast(new ClientUpdateService.ObjectUpdatedFastArgs(serverObject.Identity, packet.PacketNumer));
                        }
                    } else {
                        Logger.DoLog("SendUpdateObjects(): Server with OID: '{0}' not loaded, skipping update!", update.ServerId_Long);
                    }

                    _session.SubscriptionService?.ProcessUpdateSubscriptions(update, packet.IsLocalUpdate, listOfArgs, packet.PacketNumer);

                    // Monitor
                    _session.SystemMonitor?.ProcessUpdateObject(update, strUserIdentityName, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);
                }
                Logger.DoLog("SendUpdateObjects(): finished processing {0} Object Updates", packet.ListUpdateObjects.Count);
            }
        }

        /// <summary>
        /// Reloads each loaded server object the session's cache selects for the overwrite list,
        /// then reports them. The packet counts as having data whenever the list is non-empty, even
        /// if nothing is reloaded; the monitor gets the reload list even when empty, the client
        /// event only when it is not.
        /// </summary>
        private void SendXmlOverwrites(NotificationUserPacket packet, Identity userIdentity, ref bool bPacketHasData) {
            if (packet.ListOverwriteData2_Long.Count > 0) {
                Logger.DoLog("SendXmlOverwrites(): processing {0} XML Overwrites ", packet.ListOverwriteData2_Long.Count);
                if (_session.Disposed) {
                    return;
                }

                bPacketHasData = true;

                List<Identity> listReloadedObjects = new List<Identity>();

                foreach (NamedObjectBase namedObjectBase in _session.ObjectCache.GetServerObjectsForReload(packet.ListOverwriteData2_Long)) {
                    // Reload runs inside this packet's processing, so a long overwrite list delays
                    // every packet queued behind it.
                    namedObjectBase.Reload();

                    listReloadedObjects.Add(namedObjectBase.Identity);
                    Logger.DoLog("SendXmlOverwrites(): Notifying Client that Server Object has been Reloaded: [{0}]", namedObjectBase.Identity);
                }

                _session.SystemMonitor?.ProcessXMLOverwriteObject(listReloadedObjects, userIdentity.Name, packet.ComputerName, packet.UserName, packet.IsLocalUpdate, packet.PacketNumer);

                if (listReloadedObjects.Count > 0) {
                    _session.ClientUpdateService?.FireObjectsReloaded(new ClientUpdateService.ObjectsReloadedArgs(userIdentity, listReloadedObjects, packet.PacketNumer));
                }
                Logger.DoLog("SendXmlOverwrites(): finished processing {0} XML Overwrites ", packet.ListOverwriteData2_Long.Count);
            }
        }

        /// <summary>
        /// Ticks after the session is disposed return at once; otherwise ProcessUpdates is run
        /// through an extension on the timer rather than called directly.
        /// </summary>
        private void TimerProcessPacketsOnElapsed(object sender, ElapsedEventArgs args) {
            if (_session.Disposed) {
                return;
            }

            _timerProcessPackets.ExecuteTimerMethodSafe(ProcessUpdates);
        }

        /// <summary>
        /// Visits ListUpdateObjects only; the other lists in the packet are ignored. listOfArgs
        /// collects whatever the subscription service adds.
        /// </summary>
        private void UpdateVersionNumbers(NotificationUserPacket packet, List<UpdateEventArgs> listOfArgs) {
            foreach (NotificationUpdate update in packet.ListUpdateObjects) {
                Logger.DoLog("UpdateVersionNumbers(): Update Object {0}", update);

                _session.SubscriptionService?.ProcessVersionNumberUpdates(update, packet.IsLocalUpdate, listOfArgs);
            }
        }

        // this method serves the purpose to update the remodeled subobjects in the server object
        private void ProcessPossibleRemodeledUpdates(NotificationUpdate update, NamedObjectBase server) {
            // With no server object nothing happens. Each update packet first gets the same stream
            // conversion for the four property ids, then its remodeled entries are applied
            // starting from this server object.
            if (server != null) {
                foreach (NotificationUpdatePacket packet in update.Packets) {
                    if ((packet.PropertyId_Int == 843) ||
                        (packet.PropertyId_Int == 17) ||
                        (packet.PropertyId_Int == 122) ||
                        (packet.PropertyId_Int == 945)
                    ) {
                        packet.NewValue = ConvertStringToStream((string)packet.NewValue);
                    }

                    ProcessRemodeledUpdates(packet, update, server);
                }
            }
        }

        /// <summary>
        /// The server parameter is a running context: consecutive remodeled entries for the same
        /// server OID reuse it, and a different OID triggers a cache lookup. Example: entries for
        /// servers A, A, B starting from A do one lookup, for B. An unloaded server skips the entry
        /// and leaves the context null, so the next entry looks up again. The change stays inside
        /// this call.
        /// </summary>
        private void ProcessRemodeledUpdates(NotificationUpdatePacket notificationUpdatePacket, NotificationUpdate update, NamedObjectBase server) {
            if (notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count > 0) {
                Logger.DoLog("ProcessRemodeledUpdates(): processing {0} Remodeled Updates", notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count);

                foreach (RemodeledNotificationUpdatePacket remodeledNotificationUpdatePacket in notificationUpdatePacket.RemodeledNotificationUpdatePackets) {
                    if (remodeledNotificationUpdatePacket.ServerOID != server?.OID_Long) {
                        // to save us from excessive server lookups we look for the object context in our last known server context and set new server context only if different
                        server = _session.ObjectCache.GetServerObject(remodeledNotificationUpdatePacket.ServerOID);
                        if (server == null) {
                            continue;
                        }
                    }
                    // Remodeled lookup first, then the normal sub-object search with its type
                    // check.
                    IObject record = GetUpdateObject(remodeledNotificationUpdatePacket.OID_Long, remodeledNotificationUpdatePacket.ObjectType_Int, server, true);
                    ObjectBase obj = record as ObjectBase;
                    // An ObjectBase target gets a NotificationUpdate built from the outer update,
                    // the remodeled entry and the packet; a collection record instead has its
                    // value set by its parent dictionary proxy; anything else is skipped.
                    if (obj != null) {
                        // the default case, object found and can update itself
                        NotificationUpdate remodeledUpdate = new NotificationUpdate(update, remodeledNotificationUpdatePacket, notificationUpdatePacket);
                        Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.ProcessUpdateNotification({1})", obj, remodeledUpdate);
                        obj.ProcessUpdateNotification(remodeledUpdate);
                        Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.ProcessUpdateNotification({1})", obj, remodeledUpdate);
                    } else if (record is ICollectionRecord) {
                        // more hacking - the DictionaryProxy is optimized away for non - editable dictionaries
                        ICollectionRecord dictRecord = record as ICollectionRecord;
                        // If the record's parent is not a DictionaryProxyBase, the entry is
                        // skipped.
                        DictionaryProxyBase parent = record.Parent as DictionaryProxyBase;
                        if (parent != null) {
                            Logger.DoLog("ProcessRemodeledUpdates() now calling {0}.UpdateValue({1}, {2})", parent, dictRecord, remodeledNotificationUpdatePacket.NewValue);
                            parent.UpdateValue(dictRecord, remodeledNotificationUpdatePacket.NewValue);
                            Logger.DoLog("ProcessRemodeledUpdates() DONE calling {0}.UpdateValue({1}, {2})", parent, dictRecord, remodeledNotificationUpdatePacket.NewValue);
                        }
                    }
                }
                Logger.DoLog("ProcessRemodeledUpdates(): finished processing {0} Remodeled Updates", notificationUpdatePacket.RemodeledNotificationUpdatePackets.Count);
            }
        }

        /// <summary>
        /// Applies remodeled deletes next to a normal delete. A parent that is a dictionary or list
        /// is first replaced by that collection's parent. For each supported association the parent
        /// is reused when OID and type match, otherwise searched in the server including remodeled
        /// objects, and whatever was resolved carries over to the next entry. A null or
        /// non-ObjectBase parent makes the entry a no-op.
        /// </summary>
        private static void ProcessPossibleRemodeledDeleteSubObjects(NamedObjectBase server, IObject parent, NotificationDeleteSubObject deleteSubObject) {
            if ((deleteSubObject.RemodeledNotificationDeleteSubObjects?.Count > 0) && (server != null)) {
                Logger.DoLog("ProcessPossibleRemodeledDeleteSubObjects(): processing {0} Remodeled Delete Sub Objects", deleteSubObject.RemodeledNotificationDeleteSubObjects.Count);
                // Delete object from cache

                if ((parent is System.Collections.IDictionary) || (parent is System.Collections.IList)) {
                    parent = parent.Parent;
                }

                foreach (RemodeledNotificationDeleteSubObject remodeledNotificationDeleteSubObject in deleteSubObject.RemodeledNotificationDeleteSubObjects) {
                    if (SupportedIds.IsSupported((AssociationId)remodeledNotificationDeleteSubObject.AID_Int)) {
                        ObjectType parentObjectType = (ObjectType)remodeledNotificationDeleteSubObject.ParentObjectType;
                        long parentOid = remodeledNotificationDeleteSubObject.ParentId_Long;
                        // Computed before the -1 substitution below. Example: ParentId_Long -1
                        // with parent P gives false, the OID becomes P's, and the search then runs
                        // for P's OID and type.
                        bool matchingParent = (parent != null) && (parentOid == parent.OID_Long) && (parentObjectType == parent.ObjectType);
                        if ((parentOid == -1) && (parent != null)) {
                            parentOid = parent.OID_Long;
                            parentObjectType = parent.ObjectType;
                        }

                        // With ParentId_Long -1 and no parent there is nothing to search, and the
                        // entry is skipped.
                        if (!matchingParent && (parentOid != -1)) {
                            parent = server.InternalFindSubObjectIncludingRemodeled(parentOid, parentObjectType, true);
                        }

                        (parent as ObjectBase)?.ProcessDeleteSubObjectNotification(remodeledNotificationDeleteSubObject.OID_Long);
                    }
                }

                Logger.DoLog("ProcessRemodeledUpdates(): finished processing {0} Remodeled Delete Sub Objects", deleteSubObject.RemodeledNotificationDeleteSubObjects.Count);
            }
        }

        /// <summary>
        /// Creates remodeled children next to a normal create, resolving their parent as remodeled
        /// deletes do. Parent type and association must both be supported; a collection found as
        /// parent passes the create on to its own parent. Each child gets a new
        /// NotificationCreateSubObject marked Remodeled, carrying the outer server id and the
        /// entry's own OIDs, embedded update, version and timestamps.
        /// </summary>
        private static void ProcessPossibleRemodeledCreateSubObjects(NotificationCreateSubObject update, NamedObjectBase server, IObject parent) {
            if ((update.RemodeledNotificationCreateSubObjects?.Count > 0) && (server != null)) {
                Logger.DoLog("ProcessPossibleRemodeledCreateSubObjects(): processing {0} Create Subobject Updates", update.RemodeledNotificationCreateSubObjects.Count);

                // If this is linked to a collection the parent object is that item. First determine the actual parent object.
                if ((parent is System.Collections.IDictionary) || (parent is System.Collections.IList)) {
                    parent = parent.Parent;
                }

                if (update.RemodeledNotificationCreateSubObjects != null) {
                    foreach (RemodeledNotificationCreateSubObject remodeledNotificationCreateSubObject in update.RemodeledNotificationCreateSubObjects) {
                        AssociationId remodeledAssocId = (AssociationId)remodeledNotificationCreateSubObject.AID_Int;
                        ObjectType remodeledParentType = (ObjectType)remodeledNotificationCreateSubObject.ParentObjectType;
                        long remodeledParentOid = remodeledNotificationCreateSubObject.ParentId_Long;
                        // Computed before -1 is replaced by the current parent's OID and type, so
                        // a -1 entry with a parent still triggers a search.
                        bool matchingParent = (parent != null) && (remodeledParentOid == parent.OID_Long) && (remodeledParentType == parent.ObjectType);

                        if ((remodeledParentOid == -1) && (parent != null)) {
                            remodeledParentOid = parent.OID_Long;
                            remodeledParentType = parent.ObjectType;
                        }

                        if (SupportedIds.IsSupported(remodeledParentType) && SupportedIds.IsSupported(remodeledAssocId)) {
                            if (!matchingParent && (remodeledParentOid != -1)) {
                                // A failed search leaves parent null, which also affects the
                                // following entries because parent carries over.
                                parent = server.InternalFindSubObjectIncludingRemodeled(remodeledParentOid, remodeledParentType, true);
                            }

                            if (parent != null) {
                                ObjectBase parentObject = parent as ObjectBase;
                                if (parentObject == null) {
                                    if ((parent is System.Collections.IDictionary) || (parent is System.Collections.IList)) {
                                        parentObject = (ObjectBase)parent.Parent;
                                    }
                                }

                                if (parentObject != null) {
                                    NotificationCreateSubObject createSubObject = new NotificationCreateSubObject {
                                        OID_Long = remodeledNotificationCreateSubObject.OID_Long,
                                        ParentId_Long = remodeledNotificationCreateSubObject.ParentId_Long,
                                        SymbolicId_Long = remodeledNotificationCreateSubObject.SymbolicId_Long,
                                        ServerId_Long = update.ServerId_Long,
                                        ObjectType_Int = remodeledNotificationCreateSubObject.ObjectType_Int,
                                        AID_Int = remodeledNotificationCreateSubObject.AID_Int,
                                        NotificationUpdate = remodeledNotificationCreateSubObject.NotificationUpdate,
                                        Remodeled = true,
                                        ServerVersion = remodeledNotificationCreateSubObject.ServerVersion,
                                        LastUpdated = remodeledNotificationCreateSubObject.LastUpdated,
                                        ObjectCreated = remodeledNotificationCreateSubObject.ObjectCreated
                                    };

                                    // The parent id passed on is the entry's original value, -1
                                    // included, not the substituted one.
                                    parentObject.ProcessCreateNotification(createSubObject);
                                }
                            }
                        }
                    }
                }

                Logger.DoLog("ProcessPossibleRemodeledCreateSubObjects(): finished processing {0} Create Subobject Updates", update.RemodeledNotificationCreateSubObjects.Count);
            }
        }

        /// <summary>
        /// Remodeled swaps are applied only when the swapped object was found and its parent is a
        /// list whose runtime type has a non-public ProcessSwapNotification; otherwise nothing is
        /// applied.
        /// </summary>
        private static void ProcessPossibleRemodeledSwaps(NotificationSwapSubObject update, IObject swapObj) {
            if ((swapObj != null) && (update.RemodeledNotificationSwapSubObjects?.Count > 0)) {
                Logger.DoLog("ProcessPossibleRemodeledSwaps(): processing {0} Swap Subobject Updates", update.RemodeledNotificationSwapSubObjects.Count);

                // Since the remodeled sub-object won't have a parent to their object path, we need to pass in the remodeled object's parent (as the parent object) so that the FullParameterizedPath won't throw an exception saying that "Object has no parent".
                IObject swapObjParent = swapObj.Parent;

                if (swapObjParent is System.Collections.IList) {
                    MethodInfo method = swapObj.Parent.GetType().GetMethod("ProcessSwapNotification", BindingFlags.NonPublic | BindingFlags.Instance);

                    if (method != null) {
                        ProcessRemodeledSwaps(swapObjParent, update, update.RemodeledNotificationSwapSubObjects, method);
                    }
                }

                Logger.DoLog("ProcessPossibleRemodeledSwaps(): finished processing {0} Swap Subobject Updates", update.RemodeledNotificationSwapSubObjects.Count);
            }
        }

        /// <summary>
        /// Each remodeled entry becomes a new NotificationSwapSubObject with the outer server ids
        /// and version plus its own OIDs, type and association, and is passed to the same list
        /// method on the same parent list.
        /// </summary>
        private static void ProcessRemodeledSwaps(IObject parentObject, NotificationSwapSubObject notificationUpdate, List<RemodeledNotificationSwapSubObject> remodeledPackets, MethodInfo methodInfo) {
            if (parentObject != null) {
                foreach (RemodeledNotificationSwapSubObject remodeledNotificationSwapSubObject in remodeledPackets) {
                    NotificationSwapSubObject remodeledSwap = new NotificationSwapSubObject {
                        OID = remodeledNotificationSwapSubObject.OID,
                        OID2 = remodeledNotificationSwapSubObject.OID2,
                        ServerId = notificationUpdate.ServerId,
                        OID_Long = remodeledNotificationSwapSubObject.OID_Long,
                        OID2_Long = remodeledNotificationSwapSubObject.OID2_Long,
                        ServerId_Long = notificationUpdate.ServerId_Long,
                        ObjectType_Int = remodeledNotificationSwapSubObject.ObjectType_Int,
                        Version = notificationUpdate.Version,
                        AID_Int = remodeledNotificationSwapSubObject.AID_Int
                    };

                    // Run it through our notification method again - we might have that one in local cache
                    methodInfo.Invoke(parentObject, new object[] { remodeledSwap });
                }
            }
        }

        /// <summary>
        /// Same gate as for swaps: found object, list parent and a non-public
        /// ProcessMoveNotification on the list's runtime type.
        /// </summary>
        private static void ProcessPossibleRemodeledMoves(NotificationMoveSubObject update, IObject moveObj) {
            if ((moveObj != null) && (update.RemodeledNotificationMoveSubObjects?.Count > 0)) {
                Logger.DoLog("ProcessPossibleRemodeledMoves(): processing {0} Move Subobject Updates", update.RemodeledNotificationMoveSubObjects.Count);
                // Since the remodeled sub-object won't have a parent to their object path, we need to pass in the remodeled object's parent (as the parent object) so that the FullParameterizedPath won't throw an exception saying that "Object has no parent".
                IObject moveObjParent = moveObj.Parent;

                if (moveObjParent is System.Collections.IList) {
                    MethodInfo method = moveObj.Parent.GetType().GetMethod("ProcessMoveNotification", BindingFlags.NonPublic | BindingFlags.Instance);

                    if (method != null) {
                        ProcessRemodeledMoves(moveObjParent, update, update.RemodeledNotificationMoveSubObjects, method);
                    }
                }

                Logger.DoLog("ProcessPossibleRemodeledMoves(): finished processing {0} Move Subobject Updates", update.RemodeledNotificationMoveSubObjects.Count);
            }
        }

        /// <summary>
        /// Each entry becomes a NotificationMoveSubObject with its own OID, target key, type and
        /// association and the outer server id; the version is not copied, and the index the list
        /// method returns is ignored here, unlike in SendMovedSubObjects.
        /// </summary>
        private static void ProcessRemodeledMoves(IObject parentObject, NotificationMoveSubObject notificationUpdate, List<RemodeledNotificationMoveSubObject> remodeledPackets, MethodInfo methodInfo) {
            if (parentObject != null) {
                foreach (RemodeledNotificationMoveSubObject remodeledNotificationMoveSubObject in remodeledPackets) {
                    NotificationMoveSubObject remodeledMove = new NotificationMoveSubObject {
                        OID_Long = remodeledNotificationMoveSubObject.OID_Long,
                        KeyTo = remodeledNotificationMoveSubObject.KeyTo,
                        ServerId_Long = notificationUpdate.ServerId_Long,
                        ObjectType_Int = remodeledNotificationMoveSubObject.ObjectType_Int,
                        AID_Int = remodeledNotificationMoveSubObject.AID_Int
                    };

                    // Run it through our notification method again - we might have that one in local cache
                    methodInfo.Invoke(parentObject, new object[] { remodeledMove });
                }
            }
        }
        #endregion
    }

    // ReSharper restore FunctionComplexityOverflow
}

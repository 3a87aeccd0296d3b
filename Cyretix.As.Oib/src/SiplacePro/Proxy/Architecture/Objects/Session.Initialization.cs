/*
 * Builds, rebuilds and tears down the client-side state of a session against a remote service
 * endpoint. Initialize runs once under a lock: it opens a channel, registers the session, loads a
 * data session through a callback-enabled request, checks versions, creates services and caches,
 * fetches the managers and finally starts a periodic check-alive timer. Reinitialize repeats the
 * data load and cache rebuild on an existing session while keeping services that still exist, then
 * reloads every manager. InternalRollback and ReleaseTransactionLock share the transaction count
 * and mutex, and the resource-file methods persist static cached objects with BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Timers;
using System.Transactions;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using LoadDataRequest = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.LoadDataRequest;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    /// <summary>
    /// The Session is the entry point for all SiplaceProVisionBases operations.<br />
    /// It conains lazy initialized properties for all manager classes which are used to request objects from the server.
    /// </summary>
    public sealed partial class Session : IProxy, IDisposable {
        /// <summary>
        /// Outcome of a proxy cache dump: a success flag, the written file path and, for a failed
        /// dump, the exception that stopped it.
        /// </summary>
        public struct DumpProxyCacheResult {
            public bool Succeeded;
            public string FilePath;
            public Exception Exception;

            public override string ToString() {
                // The exception text is appended only when Succeeded is false, so a successful
                // dump prints just the flag and the path.
                return $"Succeeded={Succeeded}, FilePath={FilePath}{(Succeeded ? "" : Exception.ToString())}";
            }
        }

        #region Initializing


        /// <summary>
        /// Initialize session
        /// </summary>
        private void Initialize(EndpointAddress address) {
            // Records whether a SynchronizationContext was captured and, if so, its type and
            // whether events are marshalled back to the creating thread.
            Logger.DoLog(Logger.LogLevel.Debug, "Session.Initialize({0}) starting, SynchronizationContext is {1} ", address, _sync != null ? "assigned, Type: " + _sync.GetType()?.ToString() + ", MarshalEventsToSessionCreatorThread is " + MarshalEventsToSessionCreatorThread.ToString() : "null");

            // Started before the lock is taken, so the logged elapsed time includes any wait for
            // another session's initialization.
            PerformanceTrace perfTrace = new PerformanceTrace(true);

            lock (_lockObjectInitializing) {
                // Initialize just ONE session at a time. Singleton patter with rights to init.
                _bInitializing = true;
                // InitializingSession and _bInitializing are cleared in the finally block, so they
                // stay set only while this block runs, on success and on failure alike.
                InitializingSession = this;
                // The alive-session counter is incremented before any step that can fail, and it
                // is not decremented on the failure path here.
                s_numberAliveSessions++;
                // Post-increment: this session gets the current counter value and the next session
                // gets that value plus one.
                _instanceId = s_currentInstanceId++;
                try {
                    //the default endpoint
                    if (address == null) {
                        // With no address given, the remote address of the default channel becomes
                        // the session address.
                        _address = ((IClientChannel)GetChannel()).RemoteAddress.MakeComparable();
                    } else {
                        _address = address;
                        GetChannel();
                    }
                    //ClientID initialization must be done before creating the first _address-channel (which might be at loading data session)
                    ClientIdMessageInspector = ClientIdManager.GetOrCreateSPIMessageInspector(_address.ToString());
                    ClientIdMessageInspector.Initialize(true);
                    //for session manager to handle sessions
                    SessionManager.AddSession(_address, this);
                    // The callback service must be initialized before the request below is built,
                    // because the request takes its callback endpoint and certificate common name
                    // from it.
                    _transactionNotificationService = new TransactionNotificationService(this);
                    _transactionNotificationService.InitializeCallbackService();
                    LoadDataRequest loadDataRequest = new LoadDataRequest(TransactionNotificationService.CallBackEndpoint, TransactionNotificationService.CertificateCommonName);
					// The loaded data session supplies the adapter versions, folder and identity
					// counts and worker process id used by the steps that follow.
					_dataSession = this.ExecuteInitializingDelegate<Contracts.Data.Architecture.Objects.Session, LoadDataRequest>(GetChannel().LoadDataEnhanced, loadDataRequest, this);
                    Logger.DoLog(Logger.LogLevel.Info, "Session.Initialize loaded data session: {0}", _dataSession);
                    // compare proxy data contract version number and adapter data contract version number
                    var proxyVersion = Assembly.GetExecutingAssembly().GetName().Version;
                    // Both conditions must hold to refuse the connection. Example: proxy assembly
                    // 5.1 against adapter 5.0 with contracts version 4 against adapter contracts 3
                    // throws; the same assembly versions with equal contracts versions continue.
                    if (proxyVersion > _dataSession.AdapterVersion && Contracts.Constants.ContractsVersion > _dataSession.AdapterDataContractsVersion) {
                        throw new NotSupportedException(Logger.TryFormat(
                                                   "You are trying to connect against a SIPLACE Pro Adapter Version '{0}' [Data Contracts Version '{1}'] with a Proxy Version '{2}' [Data Contracts Version '{3}']. This is not supported! You need to install an OIB Adapter that is higher or equal to the Proxy version.",
                                                   _dataSession.AdapterVersion, _dataSession.AdapterDataContractsVersion, proxyVersion, Contracts.Constants.ContractsVersion));
                    }
                    //store the now correct base endpoint for all events/callbacks (used by all managers which register notifications)
                    _strCallbackEndpointBase = SessionManager.CurrentCallbackEndpointBase;
                    // These services are created only after the callback endpoint base has been
                    // stored, which the preceding comment says the notification-registering
                    // managers depend on.
                    _subscriptionService = new SubscriptionService(this);
                    _systemMonitor = new SystemMonitor(this);
                    _clientUpdateService = new ClientUpdateService(this);
                    IdentityList = new IdentityList(this);
                    Units = new Units();
                    _performanceFacade = new PerformanceFacade(this);
                    //initialize caches
                    FolderCache.Initialize(_dataSession.FolderCount, false);
                    IdentityCache.Initialize(_dataSession.IdentityCount);
                    ObjectCache.Initialize(_dataSession);
                    // Created after the caches are initialized, since it is built for this fully
                    // cached session.
                    _rollbackManager = new RollbackManager(this);
                    // When resource objects are not loaded on demand they are cached locally here,
                    // during initialization, instead.
                    if (!SessionManager.LoadResourceObjectsOnDemand) {
                        CacheResourceObjectsLocal();
                    }
                    // An immediate CheckAlive(true) runs before the cleanup timer starts and
                    // before the managers are requested from the server.
                    CheckAlive(true);
                    ObjectCache.StartCleanupTimer();
                    // The production data and security managers wrap objects fetched from the
                    // server through the same initializing-delegate path used for the data load.
                    _productionDataManager = new Business.Objects.ProductionDataManager(this.ExecuteInitializingDelegate(GetChannel().GetProductionDataManager, this), this);
                    _securityManager = new Business.Objects.SecurityManager(this.ExecuteInitializingDelegate(GetChannel().GetSecurityManager, this), this);
                    // Folder security is initialized only after the security manager exists.
                    FolderCache.InitializeSecurity(_dataSession.FolderCount);
                    // The periodic ping starts last, so timer callbacks can only run against a
                    // completely built session.
                    StartCheckAliveTimer();
                    Logger.DoLog(Logger.LogLevel.Info, "Created new Session in {0}ms: {1}, Total alive sessions in this process:{2}.", (Int32) perfTrace.ElapsedTime.TotalMilliseconds, this, s_numberAliveSessions);
                } catch (Exception ex) {
                    // Any failure in the steps above lands here; Dispose undoes what was already
                    // set up, and its own exceptions are only logged so that the original
                    // exception is the one rethrown.
                    Logger.DoLog(Logger.LogLevel.Error, "Session.Initialize() after {1} got exception: {0}", ex, perfTrace.ElapsedTime);
                    try {
                        Dispose();
                    } catch (Exception innerEx) {
                        Logger.DoLog("Session.Initialize()  got exception trying to Dispose: " + innerEx, Logger.LogLevel.Error);
                    }
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                } finally {
                    _bInitializing = false;
                    InitializingSession = null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Fires when the Service cannot be reached <b>initially</b>.<br />
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Fires when the Service can be reached <b>initially</b> again.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        ///     Fires when the Service cannot be reached <b>initially</b>.<br />
        /// </summary>
        public event ServiceUnreachableExtendedEvent ServiceUnreachableExtended;

        /// <summary>
        ///     Fires when the Service can be reached <b>initially</b> again.
        /// </summary>
        public event ServiceReconnectExtendedEvent ServiceReconnectExtended;

        /// <summary>
        /// Reload all server instances for all managers
        /// </summary>
        /// <param name="bReloadVDM">if true (re)load all values from the server with additional call.</param>
        /// <param name="bReloadComments">if true (re)load all values from the server with additional call.</param>
        /// <param name="bReloadProduction">if true (re)load all values from the server with additional call.</param>
        private void InternalReloadManagers(bool bReloadVDM, bool bReloadComments, bool bReloadProduction) {
            // Each manager is reloaded only when its flag is set and it has been created; the
            // security manager is reloaded whenever it exists, whatever the flags. Managers are
            // reloaded in a fixed order, and an exception stops the remaining reloads and is
            // rethrown after logging.
            try {
                if (bReloadVDM && _visionDataManager != null) {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM=true, bReloadComments={0}, bReloadProduction={1}): Reloading VisionDataManager", bReloadComments, bReloadProduction));
                    _visionDataManager.Reload();
                }
                if (bReloadComments && _commentManager != null) {
                     Logger.DoLog(Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments=true, bReloadProduction={1}): Reloading CommentManager", bReloadVDM, bReloadProduction));
                    _commentManager.Reload();
                }
                if (bReloadProduction && _productionDataManager != null) {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction=true): Reloading ProductionDataManager", bReloadVDM, bReloadComments));
                    _productionDataManager.Reload();
                }
                if (_securityManager != null) {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction={2}): Reloading SecurityManager", bReloadVDM, bReloadComments, bReloadProduction));
                    _securityManager.Reload();
                }
            } catch (Exception ex) {
                Logger.DoLog("Session:InternalReloadManagers({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM, bReloadComments, bReloadProduction);
                throw;
            }
        }

        #region Transaction
        /// <summary>
        /// Internal implemtation of Rollback.
        /// </summary>
        private void InternalRollback(bool useMutex = true) {
            // useMutex is passed on to both the entry check and the final lock release, so the
            // caller decides whether the transaction mutex is involved.
            Logger.DoLog("Starting Session:InternalRollback({0}): TransactionCount: " + _nTransactionCount, useMutex);
            // A false result means no transaction is open, and the method only logs and returns.
            if (EnterClosingTransactionMethod("Rollback", useMutex)) {
                try {
                    // The server-side rollback is skipped while the service is unreachable, but
                    // the local rollback below still runs so client objects are restored either
                    // way.
                    if (IsServiceAlive) {
                        lock (LockObject) {
							this.ExecuteDelegateVoid(this, GetChannel().Rollback);
                        }
                    }
                    // The rollback manager is given the objects collected for reloading on
                    // rollback; the collection is cleared in the finally block.
                    _rollbackManager.Rollback(_rollbackReloads.Values);
                } catch (Exception ex) {
                    Logger.DoLog("Session:InternalRollback(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                } finally {
                    // Cleanup runs even when the rollback throws, so caches, stacks, pending
                    // deletes and the transaction lock are reset in every case.
                    _rollbackReloads.Clear();
                    ObjectCache.RemoveOrphanedObjectsFromCache();
                    IdentityCache.RemoveOrphanedObjectsFromCache();
                    FolderCache.RemoveOrphanedObjectsFromCache();
                    _rollbackManager.ClearStacks();
                    // reset list of server objects waiting for update after MarkForDelete()
                    foreach (var deleteObject in IdentityCache.PendingDeleteIdentityList) {
                        if (_listDeleteServerObjectsWaitingForUpdate.ContainsKey(deleteObject.Key.OID_Long)) {
                            _listDeleteServerObjectsWaitingForUpdate.Remove(deleteObject.Key.OID_Long);
                        }
                    }
                    IdentityCache.UndoPendingDeletesOnRollback();
                    // reset list of client objects waiting for update after MarkForDelete()
                    foreach (var folder in FolderCache.PendingDeleteFolderList) {
                        if (_listDeleteFoldersWaitingForUpdate.ContainsKey(folder.OID_Long)) {
                            _listDeleteFoldersWaitingForUpdate.Remove(folder.OID_Long);
                        }
                    }
                    FolderCache.UndoPendingDeletesOnRollback();
                    Logger.DoLog("Leaving Session:InternalRollback(): TransactionCount before resetting to 0: " + _nTransactionCount);
                    // Passing true drops the transaction count to zero, releasing the mutex once
                    // per level when useMutex is set.
                    ReleaseTransactionLock(true, useMutex);
                    // Transaction notifications are re-enabled only after the lock has been
                    // released.
                    TransactionNotificationService.Enable();
                }
            } else {
                Logger.DoLog("Leaving Session:InternalRollback(): !! No transaction open !! TransactionCount: " + _nTransactionCount);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the session state after reconnecting to the same address while keeping this
        /// object, its address and any services that still exist.
        /// </summary>
        private void Reinitialize() {
            Logger.DoLog("Session:Reinitialize() called {0}", this);

            // Returns at once while the session is initializing or disposed; since _bInitializing
            // is set just below, a second call arriving during a reinitialization also returns
            // here.
            if (_bInitializing || _bDisposed) {
                Logger.DoLog(Logger.LogLevel.Info, "Session:Reinitialize({2}) returning without operation since _bInitializing = {0}, _bDisposed= {1}.", _bInitializing, _bDisposed, AdapterHostName);
                return;
            }
            try {
                _bInitializing = true;
                lock (_reinitializedLockObject) {
                    // Written under its own lock object, separate from the initializing flag,
                    // which is set without a lock.
                    _bReinitializedProxy = true;
                }

                // The per-transaction maps are replaced with new instances rather than cleared,
                // dropping any state from before the reconnect.
                _mapOids = new Dictionary<long, long>();
                _rollbackReloads = new Dictionary<long, ObjectBase>();
                _commitReloads = new Dictionary<long, ObjectBase>();
                _listDeleteServerObjectsWaitingForUpdate = new Dictionary<long, KeyValuePair<Identity, List<long>>>();
                _listDeleteFoldersWaitingForUpdate = new Dictionary<long, Folder>();
                _rollbackManager.ClearStacks();
                var newChannel = GetChannel();
                // SessionId and the worker process id are captured before the data session is
                // reloaded, so a change can be detected and logged afterwards.
                var oldSessionId = SessionId;
                var oldWorkerProcessId = _workerProcessId;
                // An existing notification service is reinitialized rather than replaced; a new
                // one is created only when none exists.
                if (_transactionNotificationService == null) {
                    _transactionNotificationService = new TransactionNotificationService(this);
                    _transactionNotificationService.InitializeCallbackService();
                    Logger.DoLog("Session:Reinitialize({0}): Created new TransactionNotificationService.", AdapterHostName);
                } else {
                    TransactionNotificationService.Reinitialize();
                    Logger.DoLog("Session:Reinitialize({0}): Reinitialized TransactionNotificationService.", AdapterHostName);
                }
                LoadDataRequest loadDataRequest = new LoadDataRequest(TransactionNotificationService.CallBackEndpoint, TransactionNotificationService.CertificateCommonName);

                // The reload uses the channel obtained above, and the same channel is the one kept
                // open when the session manager closes the others.
                _dataSession = this.ExecuteReinitialize(newChannel.LoadDataEnhanced, loadDataRequest);
                Logger.DoLog(Logger.LogLevel.Info, "Session.Reinitialize loaded data session: {0}", _dataSession);
                _workerProcessId = _dataSession.WorkerProcessId;
                // SessionId is read again after _dataSession has been replaced. A different worker
                // process id means a new process answered; the same id means the session was
                // recreated within that process.
                if (oldSessionId != SessionId) {
                    Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != oldWorkerProcessId
                                                                  ? "Session.Reinitialize({2}) got changed SessionId (this means a new worker process has started)! Previous SessionId: {0}, new SessionId: {1}, Previous WorkerProcessId: {3}, new WorkerProcessId: {4}"
                                                                  : "Session.Reinitialize({2}) got changed SessionId but same worker process Id, the SPI Session must have been disposed and newly created! Previous SessionId: {0}, new SessionId: {1}", oldSessionId, SessionId, this, oldWorkerProcessId, _workerProcessId);
                }
                //clean up and close old channels in the SessionManager
                SessionManager.CloseChannelsExceptISessionAndCheckSessionCache(_address, SessionId, this, newChannel);
                Logger.DoLog("Session:Reinitialize({0}): SessionManager.CloseChannelsExceptISessionAndCheckSessionCache finished.", AdapterHostName);
                // Orphans are removed before each cache is reinitialized with the counts of the
                // new data session.
                ObjectCache.RemoveOrphanedObjectsFromCache();
                IdentityCache.RemoveOrphanedObjectsFromCache();
                FolderCache.RemoveOrphanedObjectsFromCache();
                Logger.DoLog("Session:Reinitialize({0}): Removed Orphans from caches.", AdapterHostName);
                FolderCache.Reinitialize(_dataSession.FolderCount);
                IdentityCache.Reinitialize(_dataSession.IdentityCount);
                ObjectCache.Reinitialize(_dataSession);
                Logger.DoLog("Session:Reinitialize({0}): Reinitialized caches.", AdapterHostName);
                // Services are recreated only if they are null; existing instances are kept as
                // they are.
                if (_clientUpdateService == null) {
                    _clientUpdateService = new ClientUpdateService(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new ClientUpdateService.", AdapterHostName);
                }
                if (_subscriptionService == null) {
                    _subscriptionService = new SubscriptionService(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new SubscriptionService.", AdapterHostName);
                }
                if (_systemMonitor == null) {
                    _systemMonitor = new SystemMonitor(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new SystemMonitor.", AdapterHostName);
                }
                //restart ClientID
                ClientIdMessageInspector.Restart(true);
                // The service is marked alive before the managers reload from the server.
                IsServiceAlive = true;
                // All three flags are true, so every existing manager is reloaded, the security
                // manager included.
                InternalReloadManagers(true, true, true);
            } catch (Exception ex) {
                Logger.DoLog(Logger.LogLevel.Error, "Session.Reinitialize({0})  got exception: {1}", AdapterHostName, ex);
                throw;
            } finally {
                // The flag is reset even on failure, so a later Reinitialize call is not refused.
                _bInitializing = false;
            }
        }

        #region ResourceFile Caching


        /// <summary>
        /// Static, so one lock object is shared by every session in the process.
        /// </summary>
        internal static object LockForDeserializationOfStaticObjects = new object();

        static long s_proxySymbolicId = -1073741824L;

        /// <summary>
        /// Null-tolerant release; any exception, such as releasing a mutex the thread does not own,
        /// is logged and not passed on.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex) {
            try {
                mutex?.ReleaseMutex();
            } catch (Exception ex) {
                Logger.DoLog("ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Decrements the transaction count and releases the mutex correctly
        /// </summary>
        /// <param name="rollback">if set to <c>true</c> the transaction count is reduced to 0.</param>
        /// <param name="releaseMutex">if set to <c>true</c> the mutex is released.</param>
        private void ReleaseTransactionLock(bool rollback = false, bool releaseMutex = true) {
            // In rollback mode the count is decremented to zero with one release per level,
            // because a mutex acquired several times by one thread needs a matching number of
            // releases. Example: count 3 gives three decrements and three release attempts, ending
            // at 0. Otherwise one level is dropped.
            try {
                if (rollback) {
                    while (_nTransactionCount > 0) {
                        _nTransactionCount--;
                        if (releaseMutex) {
                            try {
                                _transactionMutex.ReleaseMutex();
                            } catch (ApplicationException ex) {
                                Logger.DoLog(Logger.LogLevel.Info, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
                            }
                        }
                    }
                    Logger.DoLog("### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
                } else {
                    // A single decrement with no check for zero, so calls must match earlier
                    // acquisitions.
                    _nTransactionCount--;
                    if (releaseMutex) {
                        try {
                            _transactionMutex.ReleaseMutex();
                        } catch (ApplicationException ex) {
                            Logger.DoLog(Logger.LogLevel.Info, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
                        }
                    }
                    Logger.DoLog("### [{2}] ReleaseTransactionLock(releaseMutex = {3}) [{1}] , TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
                }
            } catch (Exception ex) {
                // Any other exception is only logged as a warning, so callers such as
                // InternalRollback's finally block carry on.
                Logger.DoLog(Logger.LogLevel.Warn, "### ReleaseTransactionLock({0}, releaseMutex = {3}) [{2}]: Got exception: " + ex, rollback, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
            }
        }

        /// <summary>
        ///     deserialize static server objects from file - other objects will be replaced by server!
        /// </summary>
        /// <returns></returns>
        private bool DeserializeResourceObjects() {

            // The symbolic id is captured before loading so the log below can show its value
            // before and after deserialization.
            var oldNextSymbolicID = s_proxySymbolicId;
            var bLoadedFromFile = false;
            var strFilePath = ResourceFilePath;
            FileStream fileStream = null;
            try {
                // When the file does not exist, nothing is loaded and the method returns false.
                if (File.Exists(strFilePath)) {
                    fileStream = new FileStream(strFilePath, FileMode.Open);
                    IFormatter formatter = new BinaryFormatter();
                    ObjectCache.DeserializeResourceObjects(fileStream, formatter);
                    // The success flag is set only after the whole cache deserialization has
                    // completed.
                    bLoadedFromFile = true;
                    fileStream.Close();
                    // Nulling the stream after closing it keeps the finally block from closing it
                    // a second time.
                    fileStream = null;
                }
            } catch (Exception ex) {
                Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                bLoadedFromFile = false;
            } finally {
                if (fileStream != null)
                    fileStream.Close();
                // Whenever loading did not succeed, including a missing file, the file is deleted,
                // so an unreadable file is not read again on the next attempt; a failed delete is
                // only logged.
                if (!bLoadedFromFile) {
                    try {
                        File.Delete(strFilePath);
                    } catch (Exception ex) {
                        Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                    }
                }
            }
            if (bLoadedFromFile) {
                // Index 0 counts server objects, 1 non-server objects and 2 collections, as the
                // log text shows.
                var counts = ObjectCache.StaticObjectsCount;
                Logger.DoLog("DeserializeResourceObjects() deserialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}, before it was {4}", counts[0], counts[1], counts[2], s_proxySymbolicId, oldNextSymbolicID);
            }

            return bLoadedFromFile;
        }

        /// <summary>
        /// serialize all static server objects to file
        /// </summary>
        /// <returns></returns>
        private void SerializeResourceObjects() {
            FileStream fileStream = null;
            //set path
            var strFilePath = ResourceFilePath;
            try {
                // FileMode.Create overwrites any existing file, and FileShare.None keeps other
                // handles out while writing.
                fileStream = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                IFormatter formatter = new BinaryFormatter();
                // The counts and symbolic id logged below are read after serialization, so they
                // describe what was just written.
                ObjectCache.SerializeResourceObjects(fileStream, formatter);
                fileStream.Flush();
                fileStream.Close();
                var counts = ObjectCache.StaticObjectsCount;
                Logger.DoLog(Logger.LogLevel.Info, $"Successfully wrote file {ResourceFilePath}. Serialized {counts[0]} server objects {counts[1]} nonserver objects and {counts[2]} collections. Next Symbolic id is now {s_proxySymbolicId}.");
                // Nulling the stream after a successful close keeps the catch and finally blocks
                // from closing it again.
                fileStream = null;
                SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);
            } catch (Exception ex) {
                // On failure the file is deleted so that a partly written file is not left behind
                // for DeserializeResourceObjects to read.
                Logger.DoLog("SerializeResourceObjects(): Got exception! Now deleting file again.", Logger.LogLevel.Error, ex);
                if (fileStream != null) {
                    try {
                        fileStream.Close();
                        fileStream = null;
                    } catch (Exception exInner) {
                        Logger.DoLog(Logger.LogLevel.Error, "SerializeResourceObjects(): Got exception when closing file stream ''{0}'; {1}'", strFilePath, exInner);
                    }
                }
                try {
                    File.Delete(strFilePath);
                } catch (Exception exInner) {
                    Logger.DoLog(Logger.LogLevel.Warn, "SerializeResourceObjects(): Got exception when deleting file ''{0}'; {1}'", strFilePath, exInner);
                }
            } finally {
                if (fileStream != null) {
                    try {
                        fileStream.Close();
                    } catch (Exception ex) {
                        Logger.DoLog("SerializeResourceObjects(): Got exception when closing file stream #2!", Logger.LogLevel.Error, ex);
                    }
                }
                // Runs on both success and failure paths, after any deletion in the catch block.
                SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);
            }
        }
        #endregion

        /// <summary>
        /// Holds the four numeric parts of a version as separate integer fields.
        /// </summary>
        internal class SPIVersionInformation {
            internal int BuildVersion;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int ServicePackVersion;
        }

        /// <summary>
        /// Public, static and writable, so one assignment changes the value for every reader in the
        /// process.
        /// </summary>
        public static bool MarshalEventsToSessionCreatorThreadGlobal = true;

        private static object s_initializingLock = new object();

        /// <summary>
        /// Starts a timer that perodically pings the SIPLACE Pro server to check if it is reachable.
        /// </summary>
        private void StartCheckAliveTimer() {
            //initialize with online
            IsServiceAlive = true;
            //initialize interval from the config setting
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            //register timer event
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            //start the timer
            _timerCheckAlive.Enabled = true;
        }

        /// <summary>
        /// Fires when the Check Alive timer is elapsed. Calls CheckAlive unless the session is disposed.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">elapse args</param>
        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e) {
            // System.Timers raises Elapsed on a thread pool thread; the scope tags log entries
            // with the handler name, and the disposed check skips the ping once the session has
            // been disposed.
            using (new Log4NetRuntimeContextScope(nameof(timerCheckAlive_OnElapsed))) {
                if(!_bDisposed)
     	 			 CheckAlive(false);
            }
        }
    }
}

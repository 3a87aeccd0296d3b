using System.Net.Security;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Parallelization;
using Cyretix.As.Oib.Common.Proxy.Parsing;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Support;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Fields

        /// <summary>
        /// Handles the ServiceUnreachable event of the Session control.
        /// </summary>
        /// <remarks>
        /// The use of multiple delegates is deprecated by Microsoft, therefore further development of the Session should consider
        /// breaking these delegate(s).
        /// </remarks>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// The ServiceReconnect event
        /// </summary>
        /// <remarks>
        /// The use of multiple delegates is deprecated by Microsoft, therefore further development of the Session should consider
        /// breaking these delegate(s).
        /// </remarks>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Handles the ServiceUnreachable event of the Session control.
        /// </summary>
        /// <remarks>
        /// The use of multiple delegates is deprecated by Microsoft, therefore further development of the Session should consider
        /// breaking these delegate(s).
        /// </remarks>
        public event ServiceUnreachableExtendedEvent ServiceUnreachableExtended;

        /// <summary>
        /// The ServiceReconnect event
        /// </summary>
        /// <remarks>
        /// The use of multiple delegates is deprecated by Microsoft, therefore further development of the Session should consider
        /// breaking these delegate(s).
        /// </remarks>
        public event ServiceReconnectExtendedEvent ServiceReconnectExtended;

        /// <summary>
        /// Gets a value indicating whether to marshal events to session creator thread.
        /// </summary>
        /// <value>
        /// <c>true</c> if marshal events to session creator thread; otherwise, <c>false</c>.
        /// </value>
        public static bool MarshalEventsToSessionCreatorThreadGlobal = true;

        /// <summary>
        /// The static symbolic identifier counter
        /// </summary>
        private static int s_proxySymbolicId = -1073741824;

        /// <summary>
        /// Lock to allow deserialization of static objects to be executed only once per process, even if multiple sessions are started
        /// </summary>
        internal static object LockForDeserializationOfStaticObjects = new object();

        /// <summary>
        /// This holds the four numeric parts of a version.
        /// </summary>
        internal class SPIVersionInformation
        {
            internal int BuildVersion;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int ServicePackVersion;
        }
        #endregion

        /// <summary>
        /// The server rollback runs only while the service is alive, but the local rollback and the
        /// cleanup in the finally block always run. Any exception is logged and rethrown only after
        /// the transaction lock has been released and notifications re-enabled.
        /// </summary>
        private void InternalRollback(bool useMutex = true)
        {
            Logger.DoLog("Starting Session:InternalRollback({0}): TransactionCount: " + _nTransactionCount, useMutex);
            if (EnterClosingTransactionMethod("Rollback", useMutex))
            {
                try
                {
                    try
                    {
                        if (IsServiceAlive)
                        {
                            // note: since this code will execute in any case even if the
                            // service is not reachable any more, we can not ask the user here
                            // if he wants to try again. We will log this error and go on, that
                            // assumes that the client is smart enough to reestablish his connection
                            // and retry his operation.

                            // don't wait for release mutex here, since this mutex will be
                            // released if the service is not any more reachable!
                            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().Rollback);
                        }
                        // Local rollback runs even when the service is unreachable, so the proxy
                        // state is undone whether or not the server was told.
                        _rollbackManager.Rollback(_rollbackReloads);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Session:InternalRollback(): Got exception!", Logger.LogLevel.Error, ex);

                        // raise the exception for the rollback callers
                        throw;
                    }
                }
                finally
                {
                    // we need to remove the orphans from cache beacuse our rollback may have created objects that never have received an OID
                    ObjectCache.RemoveOrpanedObjectsFromCache();
                    IdentityCache.RemoveOrpanedObjectsFromCache();
                    FolderCache.RemoveOrpanedObjectsFromCache();

                    // This is in the finally block, so the rollback stacks are cleared even when
                    // the rollback above threw.
                    _rollbackManager.ClearStacks();

                    // remove invalid pending deletes
                    foreach (Identity identity in IdentityCache.PendingDeleteIdentityList)
                        if (_listDeleteServerObjectsWaitingforUpdate.ContainsKey(identity.OID))
                            _listDeleteServerObjectsWaitingforUpdate.Remove(identity.OID);

                    // The pending-delete identities have already been taken out of the
                    // waiting-for-update list above, before this undo runs.
                    IdentityCache.UndoPendingDeletesOnRollback();

                    foreach (Folder folder in FolderCache.PendingDeleteFolderList)
                        if (_listDeleteFoldersWaitingforUpdate.ContainsKey(folder.OID))
                            _listDeleteFoldersWaitingforUpdate.Remove(folder.OID);

                    // This follows the same order as for identities: waiting folder deletes are
                    // removed first, then the pending deletes are undone.
                    FolderCache.UndoPendingDeletesOnRollback();

                    Logger.DoLog("Leaving Session:InternalRollback(): TransactionCount before resetting to 0: " + _nTransactionCount);

                    // Passing rollback = true drops every nested transaction level at once, so any
                    // depth of nesting ends at a count of 0. The mutex is released only when
                    // useMutex is set.
                    ReleaseTransactionLock(true, useMutex);

                    // Notifications are enabled again only after the transaction lock has been
                    // released.
                    TransactionNotificationService.Enable();
                }
            }
            else
            {
                // EnterClosingTransactionMethod refused, so nothing was rolled back and no lock or
                // mutex was touched.
                Logger.DoLog("Leaving Session:InternalRollback(): !! No transaction open !! TransactionCount: " + _nTransactionCount);
            }
        }

        #region Reinitialization
        /// <summary>
        /// Reinitializes after a disconnected service. This reinitialization is NOT executed during a transaction so no lock for the internal
        /// WCF proxy is required during the operation.
        /// </summary>
        private void Reinitialize()
        {
            Logger.DoLog("Session:Reinitialize called.");

            if (_bInitializing || _bDisposed)
            {
                Logger.DoLog(
                    "Session:Reinitialize({2}) returning without operation since _bInitializing = {0}, _bDisposed= {1}.",
                    _bInitializing,
                    _bDisposed,
                    AdapterHostName);
                return;
            }

            try
            {
                // This flag makes a reentrant or concurrent call return at the guard above. The
                // finally block resets it even when reinitialization throws.
                _bInitializing = true;

                lock (_reinitializedLockObject)
                {
                    _bReinitializedProxy = true;
                }

                // Local transaction state from before the disconnect is discarded, since it refers
                // to the previous server session.
                _mapOids = new Dictionary<int, int>();
                _rollbackReloads = new List<ObjectBase>();
                _listDeleteServerObjectsWaitingforUpdate = new Dictionary<int, Identity>();
                _listDeleteFoldersWaitingforUpdate = new Dictionary<int, Folder>();
                _rollbackManager.ClearStacks();

                ISession serviceProxy = GetChannel();

                // These are captured before LoadData replaces the session data, so a new server
                // session or worker process can be detected.
                string previousSessionId = SessionId;
                int previousWorkerProcessId = _workerProcessId;

                _dataSession = ReliableChannelHelper.ExecuteReinitialize<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Session>(this, serviceProxy.LoadData);

                _workerProcessId = _dataSession.WorkerProcessId;

                Logger.DoLog("Session:Reinitialize(): LoadData was called successfully.", AdapterHostName);
                // A changed SessionId with an unchanged worker process id is logged separately
                // from a restarted worker process.
                if (previousSessionId != SessionId)
                {
                    bool isNewWorkerProcess = _workerProcessId != previousWorkerProcessId;
                    Logger.DoLog(
                        Logger.LogLevel.Info,
                        isNewWorkerProcess
                            ? "Session.Reinitialize({2}) got changed SessionId (this means a new worker process has started)! Previous SessionId: {0}, new SessionId: {1}, Previous WorkerProcessId: {3}, new WorkerProcessId: {4}"
                            : "Session.Reinitialize({2}) got changed SessionId but same worker process Id, the SPI Session must have been disposed and newly created! Previous SessionId: {0}, new SessionId: {1}",
                        previousSessionId,
                        SessionId,
                        this,
                        previousWorkerProcessId,
                        _workerProcessId);
                }

                // The session is registered again because its SessionId may have changed.
                SessionManager.RemoveAndAddSession(_address, SessionId, this, serviceProxy);
                Logger.DoLog("Session:Reinitialize({0}): SessionManager.RemoveAndAddSession finished.");

                // need to remove the orphans from the caches because they may jave been created outside a transaction.
                ObjectCache.RemoveOrpanedObjectsFromCache();
                IdentityCache.RemoveOrpanedObjectsFromCache();
                FolderCache.RemoveOrpanedObjectsFromCache();
                Logger.DoLog("Session:Reinitialize({0}): Removed Orphans from caches.");
                // The caches are rebuilt from the counts in the freshly loaded session data, after
                // the orphans have been removed.
                FolderCache.Reinitialize(_dataSession.FolderCount);
                IdentityCache.Reinitialize(_dataSession.IdentityCount);
                ObjectCache.Reinitialize();
                Logger.DoLog("Session:Reinitialize({0}): Reinitialized caches.");
                // Services that already exist are kept; only the missing ones are created.
                if (_clientUpdateService == null)
                {
                    _clientUpdateService = new ClientUpdateService(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new ClientUpdateService.", AdapterHostName);
                }

                if (_subscriptionService == null)
                {
                    _subscriptionService = new SubscriptionService(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new SubscriptionService.", AdapterHostName);
                }

                if (_systemMonitor == null)
                {
                    _systemMonitor = new SystemMonitor(this);
                    Logger.DoLog("Session:Reinitialize({0}): Created new SystemMonitor.", AdapterHostName);
                }

                // The callback service is initialized only for a new instance. An existing
                // instance is reinitialized instead.
                if (_transactionNotificationService == null)
                {
                    _transactionNotificationService = new TransactionNotificationService(this);
                    _transactionNotificationService.InitializeCallbackService();
                    Logger.DoLog("Session:Reinitialize({0}): Created new TransactionNotificationService.", AdapterHostName);
                }
                else
                {
                    TransactionNotificationService.Reinitialize();
                    Logger.DoLog("Session:Reinitialize({0}): Reinitialized TransactionNotificationService.", AdapterHostName);
                }

                ClientIdMessageInspector.Restart(true);

                // This is set only after everything above succeeded. If an exception occurs,
                // IsServiceAlive keeps its previous value.
                IsServiceAlive = true;
                InternalReloadManagers(true, true, true);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Session.Reinitialize({0})  got exception: {1}", AdapterHostName, ex);
                throw;
            }
            finally
            {
                _bInitializing = false;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Releases the mutex.
        /// </summary>
        /// <param name="mutex">The mutex.</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            // A null mutex is ignored, and release failures are only logged, so callers never see
            // an exception here.
            try
            {
                if (mutex != null)
                    mutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                Logger.DoLog("ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Releases the transaction lock.
        /// </summary>
        /// <param name="rollback">if set to <c>true</c> [rollback].</param>
        /// <param name="releaseMutex">if set to <c>true</c> [release mutex].</param>
        private void ReleaseTransactionLock(bool rollback = false, bool releaseMutex = true)
        {
            // With rollback set, the count is driven down to zero and the mutex is released once
            // per level, because a thread must release a Mutex as many times as it acquired it.
            // Example: a count of 3 gives three ReleaseMutex calls and ends at 0. Without rollback
            // only one level is dropped. Nothing here throws to the caller; failures are logged.
            try
            {
                if (rollback)
                {
                    while (_nTransactionCount > 0)
                    {
                        _nTransactionCount--;

                        if (releaseMutex)
                        {
                            try
                            {
                                // Mutex.ReleaseMutex throws ApplicationException when the calling
                                // thread no longer owns the mutex. The count was already
                                // decremented above, so it still drops even when the release
                                // fails.
                                _transactionMutex.ReleaseMutex();
                            }
                            catch (ApplicationException ex)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
                            }
                        }
                    }
                    Logger.DoLog("### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
                }
                else
                {
                    _nTransactionCount--;
                    if (releaseMutex)
                    {
                        try
                        {
                            _transactionMutex.ReleaseMutex();
                        }
                        catch (ApplicationException ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " + ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
                        }
                    }
                    Logger.DoLog("### [{2}] ReleaseTransactionLock(releaseMutex = {3}) [{1}] , TransactionCount: {0}", _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "### ReleaseTransactionLock({0}, releaseMutex = {3}) [{2}]: Got exception: " + ex, rollback, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
            }
        }

        private bool DeserializeResourceObjects()
        {
            // The symbolic id counter is kept so the log can show its value before and after
            // deserialization.
            int count = s_proxySymbolicId;

            bool success = false;
            // note: FileNotFoundExceptions are to be expected when resources have
            // been cleared for some reason.
            string filePath = ResourceFilePath;

            FileStream fileStream = null;
            try
            {
                // A missing file leaves success false. The delete below then runs on a path that
                // does not exist, which File.Delete tolerates.
                if (File.Exists(filePath))
                {
                    fileStream = new FileStream(filePath, FileMode.Open);
                    IFormatter formatter = new BinaryFormatter();

                    ObjectCache.DeserializeResourceObjects(fileStream, formatter);
                    success = true;

                    // The stream is set to null after closing so the finally block does not close
                    // it a second time.
                    fileStream.Close();
                    fileStream = null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                // continue with standard startup as a fallback
                success = false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();

                // note: delete only if not successful to avoid multiple attempts
                if (!success)
                {
                    try
                    {
                        // A file that failed to load is deleted so that later startups do not
                        // retry it.
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
                    }
                }
            }

            // The array holds server objects, nonserver objects and collections at indexes 0, 1
            // and 2.
            int[] counts = ObjectCache.StaticObjectsCount;
            Logger.DoLog(
                "DeserializeResourceObjects() deserialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}, before it was {4}",
                counts[0],
                counts[1],
                counts[2],
                s_proxySymbolicId,
                count);
            return success;
        }

        private void SerializeResourceObjects()
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create overwrites any previous resource file.
                fileStream = new FileStream(ResourceFilePath, FileMode.Create);
                IFormatter formatter = new BinaryFormatter();

                ObjectCache.SerializeResourceObjects(fileStream, formatter);
                fileStream.Close();
                fileStream = null;
            }
            catch (Exception ex)
            {
                // Serialization failures are logged and not rethrown.
                Logger.DoLog("SerializeResourceObjects(): Got exception!", Logger.LogLevel.Error, ex);
            }
            finally
            {
                if (fileStream != null)
                {
                    try
                    {
                        fileStream.Close();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Session:SerializeResourceObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    }
                }

                // Access rights are applied even when serialization failed.
                SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);

                int[] counts = ObjectCache.StaticObjectsCount;
                Logger.DoLog(
                    "SerializeResourceObjects() serialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}.",
                    counts[0],
                    counts[1],
                    counts[2],
                    s_proxySymbolicId);
            }
        }

        private void StartCheckAliveTimer()
        {
            // set isalive to default value
            IsServiceAlive = true;

            // The interval comes from the endpoint configuration, in milliseconds as
            // System.Timers.Timer expects.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;

            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            _timerCheckAlive.Enabled = true;
        }

        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed can still fire after disposal, so a disposed session skips the alive check.
            if (_bDisposed)
                return;

            CheckAlive(false);
        }

        #endregion

        #region IDispose Members

        /// <summary>
        /// Structure which stores is the result of the <see cref="DumpToFileAndCreateSession"/> method.
        /// </summary>
        public struct DumpProxyCacheResult
        {
            /// <summary>
            /// True if everything succeeded and resource file was dumped.
            /// False if an exception was raised and resource file was not dumped.
            /// </summary>
            public bool Succeeded;

            /// <summary>
            /// The dumped resource file's path.
            /// </summary>
            public string FilePath;

            /// <summary>
            /// The exception object if it was raised.
            /// </summary>
            public Exception Exception;

            /// <inheritdoc />
            public override string ToString()
            {
                // The exception text is appended only when Succeeded is false.
                return $"Succeeded={Succeeded}, FilePath={FilePath}{(Succeeded ? "" : Exception.ToString())}";
            }
        }
        #endregion
    }
}

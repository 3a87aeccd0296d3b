using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;
using static Cyretix.As.Oib.SiplacePro.Contracts.Constants;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Callback.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.Callback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Security;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Microsoft.Win32;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
  /// <summary>
  ///   This class represents a Session to the SIPLACE SpiService
  ///   There may be multiple sessions to the server in one process, but there is always
  ///   one object of this class
  ///   It does contain links to all the Managers for the solution (i.e. VisionDataManager,
  ///   CommentManager, ProductionDataManager )
  /// </summary>
  public sealed partial class Session : IProxy, IDisposable {
    #region events

    /// <summary>
    ///   Event that occurs, when the communication to the WCF services is no longer possible,
    ///   i.e. both bindings BasicHttpBinding and NetTcpBinding failed after retries.
    /// </summary>
    public event ServiceUnreachableEvent ServiceUnreachable;

    /// <summary>
    ///   Event that occurs each time when the proxy tries to reestablish the communication
    ///   to the WCF services, when the service is not reachable.
    /// </summary>
    public event ServiceReconnectEvent ServiceReconnect;

    /// <summary>
    ///   Extended Event that occurs, when the communication to the WCF services is no longer possible,
    ///   i.e. both bindings BasicHttpBinding and NetTcpBinding failed after retries.
    /// </summary>
    public event ServiceUnreachableExtendedEvent ServiceUnreachableExtended;

    /// <summary>
    ///   Extended Event that occurs each time when the proxy tries to reestablish the communication
    ///   to the WCF services, when the service is not reachable.
    /// </summary>
    public event ServiceReconnectExtendedEvent ServiceReconnectExtended;

    #endregion events

    #region static fields

    /// <summary>
    /// Held while static resource objects are deserialized, so that parallel sessions do not fill
    /// the shared static caches at the same time.
    /// </summary>
    internal static object LockForDeserializationOfStaticObjects = new object();

    /// <summary>
    /// Symbolic ids for objects created on the proxy side start at this negative value. That keeps
    /// them apart from server ids, which are never negative. Deserializing the cache file can move
    /// this value, and the log reports the value before and after.
    /// </summary>
    private static long s_proxySymbolicId = -1073741824L;

    /// <summary>
    /// Process-wide default for marshalling events back to the thread that created the session. It
    /// is public and static, so changing it affects every session created later.
    /// </summary>
    public static bool MarshalEventsToSessionCreatorThreadGlobal = true;

    private static object _initializingLock = new object();

    #endregion static fields

    #region nested types

    /// <summary>
    ///   Result of dumping the proxy cache.
    /// </summary>
    public struct DumpProxyCacheResult {
      public bool Succeeded;
      public string FilePath;
      public Exception Exception;

      public override string ToString() {
        // The exception text is appended only on failure. A result with Succeeded false and a null
        // Exception throws here.
        return string.Format("Succeeded={0}, FilePath={1}{2}", Succeeded, FilePath,
                             Succeeded ? "" : Exception.ToString());
      }
    }

    /// <summary>
    ///   Version information of the SPI.
    /// </summary>
    internal class SPIVersionInformation {
      internal int BuildVersion;
      internal int MajorVersion;
      internal int MinorVersion;
      internal int ServicePackVersion;
    }

    #endregion nested types

    #region constructor

    /// <summary>
    ///   private method - initializes all the variables of this object
    /// </summary>
    /// <param name="address">WCF address of the service to connect.</param>
    /// <exception cref="System.NotSupportedException">When using a higher proxy version then supported by the server.</exception>
    private void Initialize(EndpointAddress address) {
      Logger.DoLog(Logger.LogLevel.Debug,
                   "Session.Initialize({0}) starting, SynchronizationContext is {1} ", address,
                   (_sync != null) ? "assigned, Type: " + _sync.GetType() + ", MarshalEventsToSessionCreatorThread is " +
                                     MarshalEventsToSessionCreatorThread : "null");

      PerformanceTrace stopwatch = new PerformanceTrace(true);
      // Creation of sessions is serialized through this lock. The alive counter and the instance
      // id are shared static counters, and InitializingSession is a single static slot.
      lock (_lockObjectInitializing) {
        _bInitializing     = true;
        InitializingSession = this;
        s_numberAliveSessions++;
        _instanceId =
          s_currentInstanceId++; // must be incremented with lock, otherwise for parallel creation InstanceId would be the same for different sessions!
        try {
          // With no address given, the address is taken from the opened channel and made
          // comparable, so SessionManager lookups by address match.
          if (address == null) {
            _address = Globals.MakeComparable(((IClientChannel)GetChannel()).RemoteAddress);
          } else {
            _address = address;

            GetChannel(); // needed to explicitly open channel in case of same subscription url if subscription service is the only open channel
          }

          // The client id inspector is shared per address string. Initialize(true) runs before the
          // first LoadData so that call already carries the client id.
          ClientIdMessageInspector = ClientIdManager.GetOrCreateSPIMessageInspector(_address.ToString());
          ClientIdMessageInspector.Initialize(true);

          // The session is registered before LoadData. On failure, Dispose in the catch block has
          // to remove it again.
          SessionManager.AddSession(
            _address, this);

          // load the data session structure
          _dataSession =
            ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().LoadData, this);

          Logger.DoLog(Logger.LogLevel.Info,
                       "Session.Initialize loaded data session: {0}", _dataSession);

          // A newer proxy is refused only when both the assembly version and the contracts version
          // exceed the adapter's. A newer assembly with equal contracts is still allowed.
          Version ver = Assembly.GetExecutingAssembly().GetName().Version;
          if (ver > _dataSession.AdapterVersion &&
              //ContractsVersion - limits auf Properties Id extended in highend versions 5.5. => 5.0
              ContractsVersion > _dataSession.AdapterDataContractsVersion) {
            throw new NotSupportedException(
              Logger.TryFormat(
                "You are trying to connect against a SIPLACE Pro Adapter Version '{0}' [Data Contracts Version '{1}'] with a Proxy Version '{2}' [Data Contracts Version '{3}']. This is not supported! You need to install an OIB Adapter that is higher or equal to the Proxy version.",
                _dataSession.AdapterVersion, _dataSession.AdapterDataContractsVersion, ver,
                ContractsVersion));
          }

          // The callback endpoint base has to be known before the notification services below are
          // created.
          _strCallbackEndpointBase = SessionManager.CurrentCallbackEndpointBase;

          _subscriptionService = new SubscriptionService(this);
          _systemMonitor       = new SystemMonitor(this);
          _clientUpdateService = new ClientUpdateService(this);
          IdentityList         = new IdentityList(this);
          Units                = new Units();
          _performanceFacade   = new PerformanceFacade(this);

          _transactionNotificationService = new TransactionNotificationService(this);
          _transactionNotificationService.InitializeCallbackService();

          // preallocate all folders that exist
          FolderCache.Initialize(_dataSession.FolderCount, false);
          IdentityCache.Initialize(_dataSession.IdentityCount);

          // The highest valid resource id is the count minus one. For example, 500 resource ids
          // give 499. The same rule applies in Reinitialize.
          ObjectCache.HighestResourceId = _dataSession.MaxOIDInfo.ResourceIdCount - 1;
          _rollbackManager              = new RollbackManager(this);

          // When objects are loaded eagerly, they come from the local cache file or the server
          // before the first CheckAlive. On-demand loading skips this step.
          if (!SessionManager.LoadResourceObjectsOnDemand) {
            CacheResourceObjectsLocal();
          }

          // directly check active for the first time e.g. Execute = connection still valid
          CheckAlive(true);

          // The cleanup timer starts only after the caches have been sized and filled.
          ObjectCache.StartCleanupTimer();

          // load the superclass before the ProductionDataManager and the SecurityManager, because these need a proxy / not null.
          _productionDataManager =
            new ProductionDataManager(
              ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetProductionDataManager, this),
              this);
          _securityManager =
            new SecurityManager(
              ReliableChannelHelper.ExecuteInitializingDelegate(this, GetChannel().GetSecurityManager, this), this);

          // Folder security is set up after the SecurityManager exists, because it needs that
          // manager.
          FolderCache.InitializeSecurity(_dataSession.FolderCount);

          // The timer is started last, so a CheckAlive tick never runs against a session that is
          // only half built.
          StartCheckAliveTimer();

          Logger.DoLog(Logger.LogLevel.Info,
                       "Created new Session in {0}ms: {1}, Total alive sessions in this process:{2}.",
                       (int)stopwatch.ElapsedTime.TotalMilliseconds, this, s_numberAliveSessions);
        } catch (Exception ex) {
          Logger.DoLog(Logger.LogLevel.Error, "Session.Initialize() after {1} got exception: {0}", ex,
                       stopwatch.ElapsedTime);

          // Undoes the partial registration and channels. A failure while disposing is only
          // logged, so the original exception is the one rethrown.
          try {
            // just try to delete all again.
            Dispose();
          } catch (Exception exDispose) {
            Logger.DoLog(
              "Session.Initialize()  got exception trying to Dispose: " + exDispose,
              Logger.LogLevel.Error);
          }

          throw;
        } finally {
          // These flags are cleared even on failure. Otherwise Reinitialize would stay a no-op
          // forever.
          _bInitializing      = false;
          InitializingSession = null;
        }
      }
    }

    #endregion constructor

    #region reload / rollback / reinit / caching

    /// <summary>
    ///   Reloads the manager's content by requesting the data from the server.
    /// </summary>
    /// <remarks>
    ///   Warning! In this method, data transfer between client and server occurs - that's why this method
    ///   is performance relevant.
    /// </remarks>
    /// <param name="bReloadVDM"></param>
    /// <param name="bReloadComments"></param>
    /// <param name="bReloadProduction"></param>
    private void InternalReloadManagers(bool bReloadVDM, bool bReloadComments, bool bReloadProduction) {
      try {
        if (bReloadVDM && _visionDataManager != null) {
          Logger.DoLog(Logger.LogLevel.Info,
                       string.Format(
                         "InternalReloadManagers(bReloadVDM=true, bReloadComments={0}, bReloadProduction={1}): Reloading VisionDataManager",
                         bReloadComments, bReloadProduction));

          _visionDataManager.Reload();
        }

        if (bReloadComments && _commentManager != null) {
          Logger.DoLog(Logger.LogLevel.Info,
                       string.Format(
                         "InternalReloadManagers(bReloadVDM={0}, bReloadComments=true, bReloadProduction={1}): Reloading CommentManager",
                         bReloadVDM, bReloadProduction));
          _commentManager.Reload();
        }

        if (bReloadProduction && _productionDataManager != null) {
          Logger.DoLog(Logger.LogLevel.Info,
                       string.Format(
                         "InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction=true): Reloading ProductionDataManager",
                         bReloadVDM, bReloadComments));
          _productionDataManager.Reload();
        }

        // The SecurityManager is always reloaded when it exists, whatever the flags say.
        if (_securityManager != null) {
          Logger.DoLog(Logger.LogLevel.Info,
                       string.Format(
                         "InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction={2}): Reloading SecurityManager",
                         bReloadVDM, bReloadComments, bReloadProduction));
          _securityManager.Reload();
        }
      } catch (Exception ex) {
        // The exception is logged and rethrown. A failure partway through leaves the managers
        // before it reloaded and the ones after it untouched.
        Logger.DoLog("Session:InternalReloadManagers({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM, bReloadComments, bReloadProduction);
        throw;
      }
    }

    /// <summary>
    ///   Internal rollback method that implements rollback logic.
    /// </summary>
    /// <param name="useMutex">
    ///   If true, the caller is responsible that a lock on TransactionMutex is made and stays until the rollback process returns.
    /// </param>
    private void InternalRollback(bool useMutex = true) {
      Logger.DoLog("Starting Session:InternalRollback({0}): TransactionCount: " + _nTransactionCount,
                   useMutex);
      // Returns false when no transaction is open. In that case nothing is rolled back and no lock
      // is released.
      if (EnterClosingTransactionMethod("Rollback", useMutex)) {
        try {
          // server transaction is only open if service is alive
          if (IsServiceAlive) {
            lock (LockObject) {
              ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().Rollback);
            }
          }

          // Local objects are restored from the reloads collected during the transaction.
          _rollbackManager.Rollback(_rollbackReloads.Values);
        } catch (Exception ex) {
          Logger.DoLog("Session:InternalRollback(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        } finally {
          // All cleanup happens in finally, so the caches and the transaction lock are reset even
          // when the server rollback throws.
          _rollbackReloads.Clear();

          ObjectCache.RemoveOrphanedObjectsFromCache();
          IdentityCache.RemoveOrphanedObjectsFromCache();
          FolderCache.RemoveOrphanedObjectsFromCache();
          _rollbackManager.ClearStacks();

          // After a Rollback the Objects could already exist in IdentityCache.PendingDeleteIdentityList.
          // in this case the the key is removed from _listDeleteServerObjectsWaitingForUpdate always!
          // all new added Object that was added to the IdentityCache.PendingDeleteIdentityList should removed
          // from the _listDeleteServerObjectsWaitingForUpdate.
          foreach (var curPair in IdentityCache.PendingDeleteIdentityList) {
            if (_listDeleteServerObjectsWaitingForUpdate.ContainsKey(curPair.Key.OID_Long)) {
              _listDeleteServerObjectsWaitingForUpdate.Remove(curPair.Key.OID_Long);
            }
          }

          IdentityCache.UndoPendingDeletesOnRollback();

          // After a Rollback the Objects could already exist in FolderCache.PendingDeleteFolderList.
          // in this case the the key is removed from _listDeleteFoldersWaitingForUpdate always!
          // all new added Object that was added to the FolderCache.PendingDeleteFolderList should removed
          // from the _listDeleteFoldersWaitingForUpdate.
          foreach (var curPair in FolderCache.PendingDeleteFolderList) {
            if (_listDeleteFoldersWaitingForUpdate.ContainsKey(curPair.OID_Long)) {
              _listDeleteFoldersWaitingForUpdate.Remove(curPair.OID_Long);
            }
          }

          FolderCache.UndoPendingDeletesOnRollback();

          Logger.DoLog("Leaving Session:InternalRollback(): TransactionCount before resetting to 0: " +
                       _nTransactionCount);

          // true means every nesting level of the transaction count is released, not just one.
          ReleaseTransactionLock(true, useMutex);

          // Notifications are enabled again only after the transaction lock is released.
          TransactionNotificationService.Enable();
        }
      } else {
        Logger.DoLog("Leaving Session:InternalRollback(): !! No transaction open !! TransactionCount: " +
                     _nTransactionCount);
      }
    }

    /// <summary>
    ///   Reinitializes the Session of this proxy class in case of connection failures.
    /// </summary>
    private void Reinitialize() {
      Logger.DoLog("Session:Reinitialize() called {0}", this);
      // Returns without work while the first initialization or another Reinitialize is running,
      // and after Dispose. This prevents reentry from CheckAlive.
      if (_bInitializing || _bDisposed) {
        Logger.DoLog(Logger.LogLevel.Info,
                     "Session:Reinitialize({2}) returning without operation since _bInitializing = {0}, _bDisposed= {1}.",
                     _bInitializing, _bDisposed, AdapterHostName);

        return;
      }

      try {
        _bInitializing = true;
        lock (_reinitializedLockObject) {
          _bReinitializedProxy = true;
        }

        // unallocated all old ids, since invalid now after Re-Initialization!!
        _mapOids                      = new Dictionary<long, long>();
        _rollbackReloads              = new Dictionary<long, ObjectBase>();
        _commitReloads                = new Dictionary<long, ObjectBase>();
        _listDeleteServerObjectsWaitingForUpdate
                                      = new Dictionary<long, KeyValuePair<Identity, List<long>>>();
        _listDeleteFoldersWaitingForUpdate = new Dictionary<long, Folder>();
        _rollbackManager.ClearStacks();

        ISession session = GetChannel();
        // The session id and worker process id are captured before LoadData, so a change can be
        // detected and logged.
        string sessionIdBefore = SessionId;
        int workerProcessIdBefore = _workerProcessId;

        // reload session
        _dataSession = ReliableChannelHelper.ExecuteReinitialize(this, session.LoadData);

        Logger.DoLog(Logger.LogLevel.Info,
                       "Session.Reinitialize loaded data session: {0}", _dataSession);

        _workerProcessId = _dataSession.WorkerProcessId;

        if (sessionIdBefore != SessionId) {
          Logger.DoLog(Logger.LogLevel.Info,
              (_workerProcessId != workerProcessIdBefore)
                  ? "Session.Reinitialize({2}) got changed SessionId (this means a new worker process has started)! Previous SessionId: {0}, new SessionId: {1}, Previous WorkerProcessId: {3}, new WorkerProcessId: {4}"
                  : "Session.Reinitialize({2}) got changed SessionId but same worker process Id, the SPI Session must have been disposed and newly created! Previous SessionId: {0}, new SessionId: {1}",
              sessionIdBefore, SessionId, this, workerProcessIdBefore, _workerProcessId);
        }

        // All channels except this ISession channel are closed, and the session cache is checked
        // against the possibly new session id.
        SessionManager.CloseChannelsExceptISessionAndCheckSessionCache(_address, SessionId, this, session);

        Logger.DoLog(
          "Session:Reinitialize({0}): SessionManager.CloseChannelsExceptISessionAndCheckSessionCache finished.",
          AdapterHostName);

        // Orphans are removed before the caches are resized to the new server counts.
        ObjectCache.RemoveOrphanedObjectsFromCache();
        IdentityCache.RemoveOrphanedObjectsFromCache();
        FolderCache.RemoveOrphanedObjectsFromCache();

        Logger.DoLog("Session:Reinitialize({0}): Removed Orphans from caches.",
                     AdapterHostName);

        FolderCache.Reinitialize(_dataSession.FolderCount);
        IdentityCache.Reinitialize(_dataSession.IdentityCount);
        ObjectCache.Reinitialize();
        ObjectCache.HighestResourceId = _dataSession.MaxOIDInfo.ResourceIdCount - 1;

        Logger.DoLog("Session:Reinitialize({0}): Reinitialized caches.",
                     AdapterHostName);

        // Services cleared by an earlier Dispose or failure are recreated. Existing ones are kept.
        if (_clientUpdateService == null) {
          _clientUpdateService = new ClientUpdateService(this);
          Logger.DoLog("Session:Reinitialize({0}): Created new ClientUpdateService.",
                       AdapterHostName);
        }

        if (_subscriptionService == null) {
          _subscriptionService = new SubscriptionService(this);
          Logger.DoLog("Session:Reinitialize({0}): Created new SubscriptionService.",
                       AdapterHostName);
        }

        if (_systemMonitor == null) {
          _systemMonitor = new SystemMonitor(this);
          Logger.DoLog("Session:Reinitialize({0}): Created new SystemMonitor.",
                       AdapterHostName);
        }

        if (_transactionNotificationService == null) {
          _transactionNotificationService = new TransactionNotificationService(this);
          _transactionNotificationService.InitializeCallbackService();

          Logger.DoLog("Session:Reinitialize({0}): Created new TransactionNotificationService.",
                       AdapterHostName);
        } else {
          // The transaction notification service is reinitialized before LoadData is called a
          // second time.
          TransactionNotificationService.Reinitialize();

          Logger.DoLog("Session:Reinitialize({0}): Reinitialized TransactionNotificationService.",
                       AdapterHostName);

          // important, because we might have missed some notifications due to the reinitialized client update service.
          _dataSession = ReliableChannelHelper.ExecuteReinitialize(this, session.LoadData);
          Logger.DoLog(Logger.LogLevel.Info,
                       "Session.Reinitialize reloaded data session AGAIN since we might have missed updates since LoadData call: {0}",
                       _dataSession);

          FolderCache.Reinitialize(_dataSession.FolderCount);
          IdentityCache.Reinitialize(_dataSession.IdentityCount);
          ObjectCache.Reinitialize();
          ObjectCache.HighestResourceId = _dataSession.MaxOIDInfo.ResourceIdCount - 1;

          Logger.DoLog("Session:Reinitialize({0}): Reinitialized caches AGAIN.",
                       AdapterHostName);
        }

        ClientIdMessageInspector.Restart(true);
        // The service is marked alive before the managers reload. That reload goes through the
        // channel helpers.
        IsServiceAlive = true;

        // All managers are reloaded, because the server state may have changed during the outage.
        InternalReloadManagers(true, true, true);
        // NORE: do not create transaction here, since reinit is no valid stop point in the debugger! (Thread handling is weired here!)
      } catch (Exception ex) {
        Logger.DoLog(Logger.LogLevel.Error, "Session.Reinitialize({0})  got exception: {1}",
                     AdapterHostName, ex);
        throw;
      } finally {
        _bInitializing = false;
      }
    }

    #endregion

    #region Session local data - helpers

    /// <summary>
    ///   Wrapper for ReleaseMutex to check for exceptions.
    /// </summary>
    /// <param name="mutex">- the mutex object</param>
    private static void ReleaseMutex(Mutex mutex) {
      try {
        // A null mutex is ignored. Release failures, for example when this thread is not the
        // owner, are only logged.
        if (mutex != null) {
          mutex.ReleaseMutex();
        }
      } catch (Exception ex) {
        Logger.DoLog("ReleaseMutex(): Can not release mutex on Exception.",
                     Logger.LogLevel.Error, ex);
      }
    }

    /// <summary>
    ///   Releases the transaction lock and resets the transaction count.
    /// </summary>
    /// <param name="rollback">If true, all transaction locks (multithreading) is released, otherwise only one.</param>
    /// <param name="releaseMutex">If true, mutex is released for rollback and normal transaction end process (commit, rollback)</param>
    /// <remarks>
    /// Parameter releaseMutex is used e.g. for rollback in Disposed(): Normally we are not interested in the rolled back
    /// transaction, but want to care about resources being released in SPI. In KPIReadSessions with multithreading it can
    /// happen that a rollback was never finished and kept on running in an endless loop, because some other thread behind it
    /// still owned the transactionlock and tried to work in the same session. If we would not release the mutex on rollback
    /// to get a spare thread that closes the session, the rolling back thread would never be able to complete system strings
    /// logout and the like.
    /// </remarks>
    private void ReleaseTransactionLock(bool rollback = false, bool releaseMutex = true) {
      try {
        if (rollback) {
          // A rollback undoes every nesting level and releases the mutex once per level, because
          // the mutex was acquired once per level. For example, a count of 3 leads to 3 releases
          // and ends at 0.
          while (_nTransactionCount > 0) {
            _nTransactionCount--;
            if (releaseMutex) {
              try {
                _transactionMutex.ReleaseMutex();
              } catch (ApplicationException ex) {
                // just catch and move on, mutex was already free, which is the desired state here.
                Logger.DoLog(
                  Logger.LogLevel.Warn,
                  "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " +
                  ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
              }
            }
          }

          Logger.DoLog(
            "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}",
            _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
        } else {
          // A normal end undoes one nesting level only. Nothing here checks that the count is
          // above zero first.
          _nTransactionCount--;
          if (releaseMutex) {
            try {
              _transactionMutex.ReleaseMutex();
            } catch (ApplicationException ex) {
              // just catch and move on, mutex was already free, which is the desired state here.)
              Logger.DoLog(
                Logger.LogLevel.Warn,
                "### [{2}] ReleaseTransactionLock(rollback, releaseMutex = {3}) [{1}] TransactionCount: {0}, got exception since this thread does not own Mutex any more: " +
                ex, _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, true);
            }
          }
          Logger.DoLog(
            "### [{2}] ReleaseTransactionLock(releaseMutex = {3}) [{1}] , TransactionCount: {0}",
            _nTransactionCount, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
        }
      } catch (Exception ex) {
        // Errors are swallowed, so releasing the lock never throws into a commit or rollback path.
        Logger.DoLog(Logger.LogLevel.Error,
                     "### ReleaseTransactionLock({0}, releaseMutex = {3}) [{2}]: Got exception: " +
                     ex, rollback, Logger.CurrentThreadId, _transactionNumber, releaseMutex);
      }
    }

    /// <summary>
    ///   Loads / Deserializes the ResourceObjects either from the cache file or from the server.
    /// </summary>
    private bool DeserializeResourceObjects() {
      // The symbolic id is captured only for the log. Deserialization can advance it.
      long oldCacheFilePosition = s_proxySymbolicId;
      bool bSucceededNormalSerialize = false;

      string strCacheFile = ResourceFilePath;

      FileStream fs = null;
      try {
        // A missing cache file is not an error. It returns false, and the finally block then
        // deletes the absent path.
        if (File.Exists(strCacheFile)) {
          // execute local code
          fs = new FileStream(strCacheFile, FileMode.Open);
          IFormatter formatter = new BinaryFormatter();

          ObjectCache.DeserializeResourceObjects(fs, formatter);

          // finally save the info that we could load it locally
          bSucceededNormalSerialize = true;
          // The stream is set to null after closing, so the finally block does not close it a
          // second time.
          fs.Close();
          fs = null;
        }
      } catch (Exception ex) {
        Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
        bSucceededNormalSerialize = false;
      } finally {
        if (fs != null) {
          fs.Close();
        }

        // Any failure deletes the cache file, so a corrupt file is not read again next time. A
        // delete failure is only logged.
        if (!bSucceededNormalSerialize) {
          // we could not deserialize, get rid of the file if possible
          try {
            File.Delete(strCacheFile);
          } catch (Exception ex) {
            Logger.DoLog("Session:DeserializeResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex);
          }
        }
      }

      if (bSucceededNormalSerialize) {
        int[] counter = ObjectCache.StaticObjectsCount;
        Logger.DoLog(
          "DeserializeResourceObjects() deserialized {0} server objects {1} nonserver objects and {2} collections. Next Symbolic id is now {3}, before it was {4}",
          counter[(int)ProxyCreationState.Server],
          counter[(int)ProxyCreationState.Client],
          counter[(int)ProxyCreationState.Collection],
          s_proxySymbolicId, oldCacheFilePosition);
      }

      return bSucceededNormalSerialize;
    }

    /// <summary>
    ///   Serializes the ResourceObjects to the cache file.
    /// </summary>
    private void SerializeResourceObjects() {
      FileStream fs = null;
      string strCacheFile = ResourceFilePath;
      try {
        // FileMode.Create truncates an existing file. FileShare.None keeps other processes out
        // while it is written.
        fs = new FileStream(strCacheFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
        IFormatter formatter = new BinaryFormatter();

        ObjectCache.SerializeResourceObjects(fs, formatter);

        fs.Flush();
        fs.Close();
        int[] counter = ObjectCache.StaticObjectsCount;
        Logger.DoLog(Logger.LogLevel.Info,
                     string.Format(
                       "Successfully wrote file {0}. Serialized {1} server objects {2} nonserver objects and {3} collections. Next Symbolic id is now {4}.",
                       ResourceFilePath, counter[(int)ProxyCreationState.Server],
                       counter[(int)ProxyCreationState.Client],
                       counter[(int)ProxyCreationState.Collection], s_proxySymbolicId));

        // Set to null after a successful close, so the finally block does not close the stream
        // again.
        fs = null;

        SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);
      } catch (Exception ex) {
        Logger.DoLog("SerializeResourceObjects(): Got exception! Now deleting file again.",
                     Logger.LogLevel.Error, ex);
        // The stream has to be closed before File.Delete, or the open handle blocks the delete.
        if (fs != null) {
          // try to close file again, i.e. accessing/removing suceeds
          try {
            fs.Close();
            fs = null;
          } catch (Exception closeEx) {
            Logger.DoLog(Logger.LogLevel.Error,
                         "SerializeResourceObjects(): Got exception when closing file stream ''{0}'; {1}'",
                         strCacheFile, closeEx);
          }
        }

        // delete the file again
        try {
          File.Delete(strCacheFile);
        } catch (Exception delEx) {
          Logger.DoLog(Logger.LogLevel.Warn,
                       "SerializeResourceObjects(): Got exception when deleting file ''{0}'; {1}'",
                       strCacheFile, delEx);
        }
      } finally {
        if (fs != null) {
          try {
            fs.Close();
          } catch (Exception ex) {
            Logger.DoLog("SerializeResourceObjects(): Got exception when closing file stream #2!",
                         Logger.LogLevel.Error, ex);
          }
        }

        // Access rights are set here even after a failure, although the file may already be
        // deleted by then.
        SidTranslator.SetDefaultAccesRightsForFile(ResourceFilePath);
      }
    }
    #endregion

    #region CheckAlive & Timer Handling

    /// <summary>
    ///   Starts the CheckAlive Process (timers)
    /// </summary>
    private void StartCheckAliveTimer() {
      // The service is marked alive before the first tick, because the initial CheckAlive has
      // already passed.
      IsServiceAlive = true;

      // start timer to check if service is still alive.
      _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
      // Each call adds another handler. Calling this method twice would run CheckAlive twice per
      // tick.
      _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
      _timerCheckAlive.Enabled = true;
    }

    /// <summary>
    ///   Method that is called when the timer is raised. Calls CheckAlive asynchronously.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e) {
      // Elapsed can still fire after Dispose, because a timer tick can already be queued. The flag
      // check drops such late ticks.
      if (!_bDisposed) {
        CheckAlive(false);
      }
    }
    #endregion
  }
}

/*
 * Keeps a client session to a remote service usable: it builds and registers the channel factory,
 * performs the initial data load and version check, and watches the connection with a check-alive
 * probe that reinitializes the session and raises reconnect or unreachable events when the service
 * restarts or stops answering. Unreachable notifications are raised on short-lived background
 * threads and, when NeedSendOrPostCallback is set, marshalled synchronously through the stored
 * synchronization context. Initialize and ForceCheckAlive share _lockObjectInitializing, so a
 * probe from another thread never runs while the session is being built. Transactions are
 * serialized through a mutex whose nesting count and transaction number are shared with the
 * rollback logic. Folders, identities and resource objects are served from session caches, and the
 * object cache is cleared whenever SessionManager reports that a new channel requires it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public sealed partial class Session : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, System.IDisposable
    {
        /// <summary>
        /// Logs the comment, then raises the unreachable notification on a new background thread
        /// with the comment as the thread argument, so the caller returns without waiting for
        /// subscriber handlers or a synchronous marshal to the context thread.
        /// </summary>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, "FireServiceUnreachableEvent: " + (strComment), new object[0]);
                System.Threading.ParameterizedThreadStart starterThread = new System.Threading.ParameterizedThreadStart(FireServiceUnreachable);
                System.Threading.Thread t = new System.Threading.Thread(starterThread);
                // A background thread does not keep the process alive, so a handler still running
                // at shutdown cannot delay exit.
                t.IsBackground = true;
                t.Start(strComment);
            }
            catch (System.Exception ex)
            {
                // A failure to create or start the thread is only logged; the caller never sees it
                // and no notification is raised.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Probes the service and reconciles session state with the reply. Returns false at once
        /// when disposed or when another thread holds _lockObjectInitializing. Otherwise it returns
        /// true after a successful probe or a timeout, and false when a failure was recorded, or
        /// rethrows that failure instead when throwException is set. byCheckAliveThread only
        /// changes the log text.
        /// </summary>
        internal bool ForceCheckAlive(bool byCheckAliveThread, bool throwException)
        {
            if (this._bDisposed)
            {
                return false;
            }

            System.Exception ex = null;
            // TryEnter does not block, so a probe arriving during Initialize or another probe
            // gives up immediately; Monitor is reentrant, so the thread that already holds the
            // lock inside Initialize still gets in.
            if (System.Threading.Monitor.TryEnter(this._lockObjectInitializing))
            {
                // LogCheckAliveAsInfo raises the enter and leave messages from Debug to Info,
                // since the timer produces them on every tick.
                var logLevel = LogCheckAliveAsInfo? Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info : Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Debug;

                try
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(logLevel, "Entering ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered"), this.AdapterHostName);
                    // The enhanced probe reply carries both the service worker process id and
                    // whether the service could not deliver all callbacks to this proxy.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CheckAliveResponse response = this.GetChannelForCheckAlive().CheckAliveEnhanced(new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CheckAliveRequest());
                    int workerProcessId = response.ProcessId;
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ForceCheckAlive: Got WorkerProcessId: " + (workerProcessId));
                    // When the service reports its callback channel as faulted, the session is
                    // rebuilt and subscribers are told to resynchronize; the update of
                    // _workerProcessId further down sits only in the else branch, so this path
                    // leaves the stored id as it was.
                    if (response.IsCallbackChannelFaulted)
                    {
                        this.Reinitialize();
                        this.FireServiceReconnectEvent("The service told us to resynchronize since not all updates could be sent to this proxy.");
                    }
                    else
                    {
                        // The service answered but the session was marked dead by an earlier
                        // failed probe, so it is rebuilt and a reconnect is raised with an empty
                        // comment.
                        if (!this.IsServiceAlive)
                        {
                            this.Reinitialize();
                            this.FireServiceReconnectEvent("");
                        }
                        else if ((workerProcessId != this._workerProcessId) && !(this._workerProcessId == -1))
                        {
                            // Reached when the service is alive and the reply's process id differs
                            // from the stored one; a stored id of -1 skips this branch, so the
                            // first reply only records the id. Example: stored 4120, reply 5332,
                            // so an unreachable event is raised, the session is rebuilt and the
                            // reconnect comment names both ids.
                            var oldWorkerProcessId = this._workerProcessId;
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ForceCheckAlive: A new worker process has started for this client, old PID: {0}, new PID: {1}", oldWorkerProcessId, workerProcessId);
                            if (this.IsServiceAlive)
                            {
                                // The unreachable notification is started before Reinitialize
                                // runs, so subscribers see the restart as a drop followed by a
                                // reconnect.
                                this.FireServiceUnreachableEvent("A new worker process has started for this client which was not detected before");
                            }
                            this.Reinitialize();
                            this.FireServiceReconnectEvent("A new worker process has started for this client, old PID: " + oldWorkerProcessId + ", new PID: " + workerProcessId);
                        }
                        // Records the reply's process id as the baseline for the next probe, also
                        // when it is unchanged.
                        this._workerProcessId = workerProcessId;
                    }
                }
                catch (System.TimeoutException t)
                {
                    // A timeout is treated as a busy service: no state changes, no events, and the
                    // method returns true; the finally block still releases the lock before the
                    // value is returned.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "ForceCheckAlive({0}): CheckAlive2() got TimeoutException,  most probably due to the service being busy currently: {1}", this.AdapterHostName, t);
                    return true; // Most probably due to server busy
                }
                catch (System.Exception e)
                {
                    // A socket error wrapped in a CommunicationException is handled by an
                    // immediate reconnect attempt: rebuild the session, probe again to learn the
                    // new process id and raise a reconnect. Any other exception only marks the
                    // session dead.
                    if (e is System.ServiceModel.CommunicationException && e.InnerException is System.Net.Sockets.SocketException)
                    {
                        // Set once the unreachable event has been raised here, so a failure in the
                        // reconnect attempt below does not raise it a second time.
                        bool socketExceptionReported = false;
                        try
                        {
                            if (this.IsServiceAlive)
                            {
                                this.FireServiceUnreachableEvent(e.ToString());
                                socketExceptionReported = true;
                            }
                            this.Reinitialize();
                            // The second probe runs after Reinitialize; its process id becomes the
                            // new baseline, so the next timer probe does not treat it as another
                            // restart.
                            var response = this.GetChannelForCheckAlive().CheckAliveEnhanced(new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CheckAliveRequest());
                            this._workerProcessId = response.ProcessId;
                            this.FireServiceReconnectEvent("The SPI Adapter service might have restarted and we are connected again now. New PID: " + this._workerProcessId);
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CheckAlive2({0}): The SPI Adapter service might have restarted and we are connected again now. New PID: {1}", this.AdapterHostName, this._workerProcessId);
                        }
                        catch (System.Exception exception)
                        {
                            // Remembered so the method returns false, or rethrows it when
                            // throwException is set.
                            ex = exception;
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "ForceCheckAlive({0}): Got exception while reinitializing: {1}", this.AdapterHostName, exception);
                            if (this.IsServiceAlive && !socketExceptionReported)
                            {
                                this.FireServiceUnreachableEvent(exception.ToString());
                            }
                            // Marking the session dead makes the next successful probe take the
                            // not-alive branch and rebuild the session.
                            this.IsServiceAlive = false;
                            // Channels held by SessionManager for this session's address are
                            // removed, so the next GetChannel call does not get them back.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.RemoveEndpointChannels(this._address, null);
                        }
                    }
                    else
                    {
                        // Without a socket error no reconnect is tried; the unreachable event and
                        // the dead flag are set only on the alive-to-dead transition, so repeated
                        // failures on later ticks do not repeat the event.
                        ex = e;
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "ForceCheckAlive({0}): CheckAlive2() got exception: {1}", this.AdapterHostName, e);
                        if (this.IsServiceAlive)
                        {
                            this.FireServiceUnreachableEvent(e.ToString());
                            this.IsServiceAlive = false;
                        }
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.RemoveEndpointChannels(this._address, null);
                    }
                }
                finally
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(logLevel, "Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered"), this.AdapterHostName);
                    // Runs on every path where TryEnter succeeded, including the early return in
                    // the timeout handler, so the lock is never left held.
                    System.Threading.Monitor.Exit(this._lockObjectInitializing);
                }

                if (throwException && ex != null)
                {
                    throw ex;
                }

                // False means the check failed without throwing.
                return ex == null;
            }
            else
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered.. Nothing executed since we are already in this call!"), this.AdapterHostName);
                // Returning false here also reports the probe as not successful, even though
                // nothing was attempted.
                return false; // we did not try to connect, so subsequent CheckAlive callbacks should not be sent. Otherwise we get a steady stream of "connection attempts"
            }
        }

        /// <summary>
        /// Does nothing unless automatic collection is enabled; a timeout of zero selects
        /// ForceGarbageCollection, and any other value is passed to ForceGarbageCollectionWait.
        /// </summary>
        internal void ForceGarbageCollectionInternal()
        {
            if (this._bAutoGarbageCollection)
            {
                if (this._nAutoGarbageCollectionTimeout == 0)
                {
                    this.ForceGarbageCollection();
                }
                else
                {
                    this.ForceGarbageCollectionWait(this._nAutoGarbageCollectionTimeout);
                }
            }
        }

        /// <summary>
        /// Fills the resource object cache on the first request when it was not loaded during
        /// Initialize. While a fill is already underway (_cachingResourceObjects set), no second
        /// fill is started and the lookup goes to the cache as it stands. Errors are logged with
        /// the id and rethrown unchanged.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase GetCachedResourceObject(int resourceId)
        {
            try
            {
                this.CheckDisposed();

                if (!this.ResourceObjectsCached)
                {
                    if (!this._cachingResourceObjects)
                    {
                        this.CacheResourceObjectsLocal();
                    }
                }

                return this.ObjectCache.GetStaticObject(resourceId);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetCachedResourceObject({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, resourceId);
                throw;
            }
        }

        /// <summary>
        /// The factory is created once per session and registered with SessionManager under
        /// "ISession" and this session's address, which falls back to
        /// SessionManager.CurrentSessionEndpoint when none is set. The channel itself is fetched
        /// from SessionManager on every call.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession GetChannel()
        {
            if (this._factory == null)
            {
                this._factory = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession>("ISession", this);
                if (this._address == null)
                {
                    this._address = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.CurrentSessionEndpoint;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.AddFactory("ISession", this._address, this._factory);
            }
            bool bCachesMustBeCleared;
            // bCachesMustBeCleared comes back true when SessionManager tells this session to drop
            // its cached objects along with the channel it hands out.
            Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession proxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession>("ISession", this, out bCachesMustBeCleared);

            if (bCachesMustBeCleared)
            {
                // Cleared before the channel is returned, so callers never read cached objects
                // that SessionManager has told this session to drop.
                this.ObjectCache.Clear();
            }
            if ((proxy != null) && (this._address != null))
            {
                return proxy;
            }
            // Reached when SessionManager gives no channel or no address could be determined,
            // which means neither the configuration file nor SessionManager properties supplied an
            // endpoint.
            throw new System.Configuration.ConfigurationErrorsException("Cannot create SPI proxy. Please configure the proxy either by editing the application configuration file or programmatically by setting the SessionManager properties!");
        }

        internal Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ICheckAliveEnhanced GetChannelForCheckAlive()
        {
            // The check-alive channel is fetched separately, under "ICheckAliveEnhanced", without
            // the cache-clear flag and without creating or registering a factory here.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ICheckAliveEnhanced>("ICheckAliveEnhanced", this);
        }

        /// <summary>
        /// Looks up a deleted folder kept until its delete notification arrives; remove set to true
        /// consumes the entry, false only peeks. Returns null when the id is not present.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetDeletedFolderIdentityForNotification(int folderId, bool remove)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;

            if (this._listDeleteFoldersWaitingforUpdate.ContainsKey(folderId))
            {
                folder = this._listDeleteFoldersWaitingforUpdate[folderId];
                if (remove)
                {
                    this._listDeleteFoldersWaitingforUpdate.Remove(folderId);
                }
            }

            return folder;
        }

        /// <summary>
        /// Same lookup for deleted server objects keyed by server id: null when absent, and the
        /// entry is removed only when remove is true.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity GetDeletedIdentityForNotification(int serverId, bool remove)
        {
            Identity retVal = null;

            if (this._listDeleteServerObjectsWaitingforUpdate.ContainsKey(serverId))
            {
                retVal = this._listDeleteServerObjectsWaitingforUpdate[serverId];

                if (remove)
                {
                    this._listDeleteServerObjectsWaitingforUpdate.Remove(serverId);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Resolves the folder by the coupler's OID through FolderCache; errors are logged with the
        /// coupler and rethrown unchanged.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(Coupler folderId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder retVal;

            try
            {
                this.CheckDisposed();

                retVal = this.FolderCache.GetFolder(folderId.OID);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folderId);
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Same as the single-argument overload, but passes bCheckUpdates through to
        /// FolderCache.GetFolder.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(Coupler folderId, bool bCheckUpdates)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder retVal;

            try
            {
                this.CheckDisposed();

                retVal = this.FolderCache.GetFolder(folderId.OID, bCheckUpdates);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folderId, bCheckUpdates);
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Both Coupler overloads resolve through the OID-based GetObject; the generic one returns
        /// null when the object found is not a T.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase GetObject(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler coupler)
        {
            return this.GetObject(coupler.OID);
        }

        internal T GetObject<T>(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler coupler) where T : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase
        {
            return this.GetObject(coupler.OID) as T;
        }

        /// <summary>
        /// Sends the OIDs of server objects held in the local cache to the service. Failures,
        /// including a channel that cannot be created, are only logged, so the caller continues
        /// regardless.
        /// </summary>
        internal void InternalSynchronizeLoadedServerObjects(System.Collections.Generic.List<int> cachedServerOids)
        {
            try
            {
                this.GetChannel().SynchronizeLoadedServerObjects(cachedServerOids);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "Session:InternalSynchronizeLoadedServerObjects({0}): Got exception: {1}", Cyretix.As.Oib.Common.Utilities.ExtensionMethods.Log(cachedServerOids), ex);
            }
        }

        /// <summary>
        /// Registers an object for reload when the open transaction is rolled back. Only inside a
        /// transaction (count above zero), each object at most once, and only with a positive OID.
        /// Example: an object with OID 0 is skipped, one with OID 17 is added on the first call and
        /// ignored on later calls.
        /// </summary>
        internal void RequiresReloadOnRollback(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase obj)
        {
            if (this._nTransactionCount > 0)
            {
                if (!this._rollbackReloads.Contains(obj))
                {
                    if (obj.OID > 0)
                    {
                        this._rollbackReloads.Add(obj);
                    }
                }
            }
        }

        internal void SendCallback(System.Threading.SendOrPostCallback method)
        {
            // Send runs the callback on the stored context and blocks until it has finished;
            // callers only use this when NeedSendOrPostCallback is set, which implies _sync is
            // assigned.
            this._sync.Send(method, null);
        }

        /// <summary>
        /// Keeps the smallest id seen across all sessions. Example: stored -5, a call with -8
        /// stores -8, a later call with -3 leaves -8.
        /// </summary>
        internal static void SetProxySymbolicId(int symbolicId)
        {
            if (symbolicId < Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.s_proxySymbolicId)
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.s_proxySymbolicId = symbolicId;
            }
        }

        /// <summary>
        /// The timer is paused while the probe runs so it cannot start an overlapping probe, and
        /// re-enabled in finally even when ForceCheckAlive throws. When called from Initialize this
        /// also enables the timer.
        /// </summary>
        private void CheckAlive(bool throwException)
        {
            try
            {
                this._timerCheckAlive.Enabled = false;
                this.ForceCheckAlive(true, throwException);
            }
            finally
            {
                this._timerCheckAlive.Enabled = true;
            }
        }

        /// <summary>
        /// Accepts null and swallows any close error after logging, so it can be used on every
        /// failure path of GetMutex.
        /// </summary>
        private static void CloseMutex(System.Threading.Mutex mutex)
        {
            try
            {
                if (mutex == null)
                {
                    return;
                }
                mutex.Close();
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CloseMutex(): Can not close mutex on Exception.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// When useMutex is set, waits until the transaction mutex is free and releases it straight
        /// away, so the call acts as a barrier behind any thread inside a transaction, without
        /// holding the mutex afterwards. Returns whether a transaction is open at that moment.
        /// </summary>
        private bool EnterClosingTransactionMethod(string methodName, bool useMutex = true)
        {
            bool retVal;
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting EnterClosingTransactionMethod({0}, {3})[{1}] Transaction Count: {2}", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId, this._nTransactionCount, useMutex);

            if (useMutex)
            {
                bool transactionAbandoned = false;
                try
                {
                    // A Mutex is owned per thread and can be acquired again by its owner, so this
                    // does not block when the calling thread already holds it.
                    this._transactionMutex.WaitOne();
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // On an abandoned mutex WaitOne still grants ownership to this thread, so the
                    // code continues as if the wait had succeeded.
                    transactionAbandoned = true;
                }
                if (transactionAbandoned)
                {
                    // A transaction still counted as open after the owner thread ended is rolled
                    // back before anything else uses the session.
                    if (this._nTransactionCount > 0)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId, true);
                        this.InternalRollback(false);
                    }
                    else
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId, true);
                    }
                }
                try
                {
                    // Release failures are logged and ignored, so the method still reports the
                    // transaction state.
                    this._transactionMutex.ReleaseMutex();
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "### EnterClosingTransactionMethod({0})[{1}]: Got exception: {2}", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId, ex);
                }
            }
            retVal = (this._nTransactionCount > 0);
            return retVal;
        }

        /// <summary>
        /// Acquires the transaction mutex and returns with it held by this thread. Nested calls on
        /// the same thread succeed because the mutex is reentrant. Only the outermost entry returns
        /// true and starts a new transaction number. Example: count 0 and number 7 gives number 8,
        /// count 1, true; a nested call gives count 2, false, and number stays 8.
        /// </summary>
        private bool EnterTransactionLock(string methodName, bool bLogEnter = true)
        {
            bool retVal = false;
            bool transactionAbandoned = false;

            try
            {
                this._transactionMutex.WaitOne();
            }
            catch (System.Threading.AbandonedMutexException)
            {
                // WaitOne still grants ownership on an abandoned mutex, so the lock is held here
                // as well.
                transactionAbandoned = true;
            }

            if (transactionAbandoned)
            {
                // An open transaction left by a thread that ended without releasing is rolled back
                // before the new entry is counted.
                if (this._nTransactionCount > 0)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, string.Format("### EnterTransactionLock({0})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId));
                    this.InternalRollback(false);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "### EnterTransactionLock({0})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId);
                }
            }

            if (this._nTransactionCount == 0)
            {
                retVal = true;
                this._transactionNumber++;
            }

            this._nTransactionCount++;

            if (bLogEnter)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("### [{3}] EnterTransactionLock({0})[{1}] ****GotIt**** TransactionCount: {2}", methodName, Cyretix.As.Oib.Common.Proxy.Logging.Logger.CurrentThreadId, this._nTransactionCount, this._transactionNumber);
            }

            return retVal;
        }

        /// <summary>
        /// Raises both reconnect events with the comment passed as the object parameter. The
        /// endpoint text prefers the factory's endpoint address, then _address, and is "Unknown"
        /// when neither is set. An exception in the first handler is logged and skips the second.
        /// </summary>
        private void FireServiceReconnect(object param)
        {
            try
            {

                string strComment = (string)param;

                // determine the endpoint
                string strEndpoint = "Unknown";
                // When _factory is null the null-conditional makes the whole expression null, so
                // the check falls through to _address.
                if (this._factory?.Endpoint.Address != null)
                {
                    strEndpoint = this._factory.Endpoint.Address.ToString();
                }
                else if (this._address != null)
                {
                    strEndpoint = this._address.ToString();
                }

                // ----- handlers ----
                if (this.ServiceReconnect != null)
                {
                    if (this.NeedSendOrPostCallback)
                    {
                        // The delegate captures the endpoint and comment; the state argument is
                        // ignored because SendCallback always passes null.
                        System.Threading.SendOrPostCallback SyncEventhandler = delegate(object state)
                        {
                            this.ServiceReconnect(strEndpoint, strComment);
                        };
                        this.SendCallback(SyncEventhandler);
                    }
                    else
                    {
                        this.ServiceReconnect(strEndpoint, strComment);
                    }
                }

                // The extended event passes the session itself instead of the endpoint text, so a
                // subscriber can tell which session reconnected.
                if (this.ServiceReconnectExtended != null)
                {
                    if (this.NeedSendOrPostCallback)
                    {
                        System.Threading.SendOrPostCallback SyncEventhandler = delegate(object state)
                        {
                            this.ServiceReconnectExtended(this, strComment);
                        };
                        this.SendCallback(SyncEventhandler);
                    }
                    else
                    {
                        this.ServiceReconnectExtended(this, strComment);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FireServiceReconnect callback got exception: " + ex, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Entry point of the background thread started by FireServiceUnreachableEvent; it mirrors
        /// FireServiceReconnect, with the same endpoint selection, marshalling and error handling
        /// for the unreachable events.
        /// </summary>
        private void FireServiceUnreachable(object param)
        {
            try
            {

                string strComment = (string)param;

                // determine the endpoint
                string strEndpoint = "Unknown";
                if (this._factory?.Endpoint.Address != null)
                {
                    strEndpoint = this._factory.Endpoint.Address.ToString();
                }
                else if (this._address != null)
                {
                    strEndpoint = this._address.ToString();
                }

                // ----- handlers ----
                if (this.ServiceUnreachable != null)
                {
                    if (this.NeedSendOrPostCallback)
                    {
                        System.Threading.SendOrPostCallback SyncEventhandler = delegate(object state)
                        {
                            this.ServiceUnreachable(strEndpoint, strComment);
                        };
                        this.SendCallback(SyncEventhandler);
                    }
                    else
                    {
                        this.ServiceUnreachable(strEndpoint, strComment);
                    }
                }

                // Simple handlers always run before extended ones, and with marshalling each Send
                // waits for its handler to finish.
                if (this.ServiceUnreachableExtended != null)
                {
                    if (this.NeedSendOrPostCallback)
                    {
                        System.Threading.SendOrPostCallback SyncEventhandler = delegate(object state)
                        {
                            this.ServiceUnreachableExtended(this, strComment);
                        };
                        this.SendCallback(SyncEventhandler);
                    }
                    else
                    {
                        this.ServiceUnreachableExtended(this, strComment);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FireServiceUnreachable callback got exception: " + ex, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Waits 100 ms, then forces a full collection. An abort of this thread is caught and
        /// cancelled with ResetAbort, so it ends quietly with only a log entry.
        /// </summary>
        private void ForceGarbageCollectionWorker()
        {
            try
            {
                System.Threading.Thread.Sleep(100);
                System.GC.Collect();
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ForceGarbageCollectionWorker Time out called with exception " + ex.Message);
                System.Threading.Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Creates or opens the named mutex and returns it owned by the calling thread, or null on
        /// any failure. A newly created mutex is owned by the constructor call and gets a
        /// full-control rule for the world SID so other accounts can open it. An existing one is
        /// not owned by the constructor, so WaitOne blocks until its holder releases it.
        /// </summary>
        private static System.Threading.Mutex GetMutex(string strMutexName)
        {
            System.Threading.Mutex mutex = null;
            try
            {
                bool createdNew;
                mutex = new System.Threading.Mutex(true, strMutexName, out createdNew);
                if (createdNew)
                {
                    // Setup security to be accessed by Everyone:

                    try
                    {
                        System.Security.Principal.SecurityIdentifier securityIdentifier = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
                        System.Security.AccessControl.MutexAccessRule rule = new System.Security.AccessControl.MutexAccessRule(securityIdentifier, System.Security.AccessControl.MutexRights.FullControl, System.Security.AccessControl.AccessControlType.Allow);
                        System.Security.AccessControl.MutexSecurity security = mutex.GetAccessControl();

                        security.AddAccessRule(rule);
                        mutex.SetAccessControl(security);
                    }
                    catch (System.UnauthorizedAccessException ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Getting mutex Unauthorized exception on set security: " + ex, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
                        // The new mutex is closed before returning null, so a failed security
                        // update leaves no open handle behind.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CloseMutex(mutex);

                        // Unauthorized;
                        return null;
                    }
                    catch (System.Exception e1)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Can not set security on new mutex;  returning null." + e1, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CloseMutex(mutex);

                        return null;
                    }
                }
                else
                {
                    try
                    {
                        mutex.WaitOne();
                    }
                    catch (System.Threading.AbandonedMutexException e2)
                    {
                        // An abandoned mutex is still acquired by this thread, so it is returned
                        // as a normal result.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetMutex() got an abandoned mutex exception.  This is normal and operations will continue.", e2);
                    }
                    catch (System.Exception e3)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetMutex(): WaitOne() got an exception;  returning null.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e3);
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CloseMutex(mutex);

                        return null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Can not create mutex;  returning null.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CloseMutex(mutex);

                return null;
            }
            return mutex;
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // IProxy consumers get the same channel as GetChannel, including the cache clearing it
            // may trigger.
            return this.GetChannel();
        }


        /// <summary>
        /// Builds the session under _lockObjectInitializing: resolve the address and channel,
        /// register with SessionManager, load session data, check versions, create the notification
        /// services, caches and rollback manager, probe the service, then create the managers and
        /// start the alive timer. Any failure disposes the session and rethrows the original
        /// exception. Reinitialize does not repeat these steps, so new steps here must be checked
        /// against it.
        /// </summary>
        private void Initialize(System.ServiceModel.EndpointAddress address)
        {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, "Session.Initialize({0}) starting, SynchronizationContext is {1} ", address, this._sync == null ? "null" : "assigned, Type: " + this._sync.GetType() + ", MarshalEventsToSessionCreatorThread is " + this.MarshalEventsToSessionCreatorThread);

            // Log Timing
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.PerformanceTrace stopWatch = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.PerformanceTrace(true);

            lock (this._lockObjectInitializing)
            {
                this._bInitializing = true;
                // Both counters advance before the try block, so they also advance when
                // initialization fails. The post-increment gives this session the old value:
                // counter 3 gives _instanceId 3 and leaves the counter at 4.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.s_numberAliveSessions++;
                this._instanceId = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.s_currentInstanceId++;

                try
                {
                    // NOTE: See also Reinitialize - when adding inits here, please always cross check the "reinitialize" method, since reinit after a FaultException does not run full Session.Initialize!

                    // One time init of global parameters
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Globals.Initialize();

                    // create the comm channel
                    if (address == null)
                    {
                        // Without an address, GetChannel builds the channel from the current
                        // endpoint settings and the channel's remote address, normalized by
                        // MakeComparable, replaces whatever GetChannel put into _address.
                        this._address = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Globals.MakeComparable(((System.ServiceModel.IClientChannel)this.GetChannel()).RemoteAddress);
                    }
                    else
                    {
                        this._address = address;
                        // The address is set first so GetChannel registers the factory under it;
                        // the returned channel itself is not needed here.
                        this.GetChannel();
                    }
                    // The message inspector is looked up by the address text, so sessions sharing
                    // an address share one inspector.
                    this.ClientIdMessageInspector = Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.GetOrCreateSPIMessageInspector(this._address.ToString());
                    this.ClientIdMessageInspector.Initialize(true);

                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.AddSession(this._address, this);

                    // The session data loaded here supplies the adapter versions and the folder
                    // and identity counts used below.
                    this._dataSession = ReliableChannelHelper.ExecuteInitializingDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Session>(this, this.GetChannel().LoadData, this);

                    // Check version and inform client if runtime is too old to be used with this proxy.
                    var proxyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    var specificMessage = "";
                    var dataContractVersionNeededByProxy = Cyretix.As.Oib.SiplacePro.Contracts.Constants.ContractsVersion;
                    // Rejection needs both conditions. Example: proxy 5.2 against adapter 5.1 with
                    // contracts 3 against 2 throws; with equal contracts versions the older
                    // adapter is still accepted.
                    if ((proxyVersion > this._dataSession.AdapterVersion) && (dataContractVersionNeededByProxy > this._dataSession.AdapterDataContractsVersion))
                    {
                        string msg = Cyretix.As.Oib.Common.Proxy.Logging.Logger.TryFormat("You are trying to connect against a " + specificMessage + "SIPLACE Pro Adapter Version '{0}' [Data Contracts Version '{1}']" +
                                                        " with a Proxy Version '{2}' [Data Contracts Version '{3}']. This is not supported! You need to install an OIB Adapter that is higher or equal to the Proxy version.",
                                          this._dataSession.AdapterVersion, this._dataSession.AdapterDataContractsVersion, proxyVersion, dataContractVersionNeededByProxy);

                        throw new System.NotSupportedException(msg);
                    }

                    // The callback endpoint base is copied before the notification services below
                    // are created.
                    this._strCallbackEndpointBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.CurrentCallbackEndpointBase;

                    this._subscriptionService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService.SubscriptionService(this);
                    this._systemMonitor = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor.SystemMonitor(this);
                    this._clientUpdateService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService.ClientUpdateService(this);
                    this.IdentityList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.IdentityList(this);
                    this.Units = new Units();
                    this._performanceFacade = new PerformanceFacade(this);
                    this._transactionNotificationService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.TransactionNotificationService(this);
                    this._transactionNotificationService.InitializeCallbackService();
                    // Cache sizes come from the counts in the loaded session data, so the caches
                    // are initialized only after LoadData has succeeded.
                    this.FolderCache.Initialize(this._dataSession.FolderCount);
                    this.IdentityCache.Initialize(this._dataSession.IdentityCount);

                    // Rollback
                    this._rollbackManager = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.RollbackManager(this);

                    // Static objects
                    if (!Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.LoadResourceObjectsOnDemand)
                    {
                        // With on-demand loading configured, this is skipped and
                        // GetCachedResourceObject fills the cache on first use.
                        this.CacheResourceObjectsLocal();
                    }

                    // initialize the alive timer
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:Initialize({0}): about to call CheckAlive2 to determine the service pid", address);
                    // Runs on this thread while it holds _lockObjectInitializing; Monitor
                    // reentrancy lets the probe's TryEnter succeed, so it records the initial
                    // worker process id. throwException is true, so a failed probe reaches the
                    // catch below and disposes the session.
                    this.CheckAlive(true);

                    // start the cleaning for call backed objects
                    this.ObjectCache.StartCleanupTimer();

                    // Both managers are created only after the probe has succeeded, each from data
                    // fetched through ReliableChannelHelper.
                    this._productionDataManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionDataManager(ReliableChannelHelper.ExecuteInitializingDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionDataManager>(this, this.GetChannel().GetProductionDataManager, this), this);
                    this._securityManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityManager(ReliableChannelHelper.ExecuteInitializingDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager>(this, this.GetChannel().GetSecurityManager, this), this);
                    // Folder security needs the security manager created just above, so this must
                    // stay after it.
                    this.FolderCache.InitializeSecurity(this._dataSession.FolderCount);

                    // re/start the alive timer
                    this.StartCheckAliveTimer();

                    // The total counts every session created in this process and not yet disposed.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, "{0} Created new Session: {1}, Total alive sessions in this process:{2}.", stopWatch.ElapsedTime, this, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.s_numberAliveSessions);
                }
                catch (System.Exception e)
                {
                    // The partly built session is disposed before the exception is rethrown; a
                    // Dispose failure is only logged, so the caller always sees the original
                    // exception.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "Session.Initialize() after {1} got exception: {0}", e, stopWatch.ElapsedTime);
                    try
                    {
                        this.Dispose();
                    }
                    catch (System.Exception e2)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session.Initialize()  got exception trying to Dispose: " + e2, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error);
                    }

                    throw;
                }
                finally
                {
                    // Allow other threads to start using the session (if there were any other threads that called Session.Initialize during reinitialization)
                    this._bInitializing = false;
                }
            }
        }

        /// <summary>
        /// Each flag reloads its manager only when that manager exists; the security manager is
        /// reloaded whenever it exists, regardless of the flags. Reloads run in the order vision
        /// data, comments, production data, security; an exception stops the remaining ones and is
        /// rethrown after logging the flags.
        /// </summary>
        private void InternalReloadManagers(bool bReloadVDM, bool bReloadComments, bool bReloadProduction)
        {
            try
            {
                if (bReloadVDM)
                {
                    if (this._visionDataManager != null)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM=true, bReloadComments={0}, bReloadProduction={1}): Reloading VisionDataManager", bReloadComments, bReloadProduction));
                        this._visionDataManager.Reload();
                    }
                }

                if (bReloadComments)
                {
                    if (this._commentManager != null)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments=true, bReloadProduction={1}): Reloading CommentManager", bReloadVDM, bReloadProduction));
                        this._commentManager.Reload();
                    }
                }

                if (bReloadProduction)
                {
                    if (this._productionDataManager != null)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction=true): Reloading ProductionDataManager", bReloadVDM, bReloadComments));
                        this._productionDataManager.Reload();
                    }
                }

                if (this._securityManager != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, string.Format("InternalReloadManagers(bReloadVDM={0}, bReloadComments={1}, bReloadProduction={2}): Reloading SecurityManager", bReloadVDM, bReloadComments, bReloadProduction));
                    this._securityManager.Reload();
                }
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:InternalReloadManagers({0}, {1}, {2}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, bReloadVDM, bReloadComments, bReloadProduction);
                throw;
            }
        }
    }
}

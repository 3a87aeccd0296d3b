/*
 * Keeps a session's connection health and channels in order and serializes its transactions.
 * ForceCheckAlive asks the service for its worker process id and session id, compares them with
 * the stored values, and on a faulted callback channel, a changed process or a socket failure
 * reinitializes the session and reports unreachable and reconnect notifications.
 * FireServiceUnreachable and FireServiceReconnect raise the plain and extended events, optionally
 * marshalled through the synchronization context. GetChannel lazily builds and registers the
 * ISession factory with SessionManager. EnterTransactionLock and EnterClosingTransactionMethod use
 * a mutex and roll back an open transaction when the mutex was abandoned.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Represents a SiplacePro proxy session.
    /// </summary>
    public sealed partial class Session : Interfaces.IProxy, IDisposable
    {

#pragma warning disable 1591

        #region Internal methods

        /// <summary>
        /// Runs one health check against the service and returns true when it succeeded, or when it
        /// timed out because the service was busy. It returns false without contacting the service
        /// when the session is disposed or when another thread already holds
        /// _lockObjectInitializing. byCheckAliveThread only changes the log text. throwException
        /// decides whether a failure is rethrown or only reported through the false result.
        /// </summary>
        internal bool ForceCheckAlive(bool byCheckAliveThread, bool throwException)
        {
            // A disposed session is never checked, so no events fire after disposal.
            if (_bDisposed)
                return false;

            // Holds the failure to report. It stays null on every success path, and that null is
            // what makes the method return true.
            Exception ex = null;
            // TryEnter does not block, so a timer tick that overlaps a running check or
            // reinitialization is skipped rather than queued. Monitor is reentrant, so the same
            // thread could enter again.
            if (Monitor.TryEnter(_lockObjectInitializing))
            {
                // LogCheckAliveAsInfo raises the routine check-alive messages from Debug to Info;
                // warnings and errors keep their own levels.
                Logger.LogLevel loglevel = LogCheckAliveAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug;

                try
                {
                    CheckAliveResponse returnValue;
                    // LockObject serializes this call with the other calls that use the session's
                    // channels, such as the synchronize call further down.
                    lock (LockObject)
                    {
                        try
                        {
                            // The response carries ProcessId, SessionId and
                            // IsCallbackChannelFaulted, and these drive the three branches below.
                            returnValue = GetChannelForCheckAlive().CheckAliveEnhanced(new CheckAliveRequest());
                        }
                        catch (TimeoutException tex)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn,
                                "ForceCheckAlive({0}): CheckAliveEnhanced() got TimeoutException, most probably due to the service being busy currently: {1}.\nTreat as if adapter would be alive.",
                                AdapterHostName, tex);
                            // Returning here still runs the finally block, so the monitor is
                            // released and the leave message is logged. A timeout leaves
                            // IsServiceAlive and the stored ids untouched.
                            return true; // Nothing meant wrong, Simply busy
                        }
                    }

                    Logger.DoLog(loglevel, "ForceCheckAlive({0}) called by {1}, got response {2}",
                        AdapterHostName,
                        byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered",
                        returnValue);
                    // Checked first. When the service could not deliver every update, local state
                    // is rebuilt even if the process id is unchanged.
                    if (returnValue.IsCallbackChannelFaulted)
                    {
                        Logger.DoLog(loglevel, "ForceCheckAlive({0}) now calling Reinitialize since service told us that the update callback channel was faulted.", AdapterHostName);
                        Reinitialize();
                        FireServiceReconnectEvent("The service told us to resynchronize since not all updates could be sent to this proxy.");
                    }
                    else if (returnValue.ProcessId != _workerProcessId)
                    {
                        // -1 means no process id has been recorded yet. For example, on the first
                        // check of a session _workerProcessId is -1, so a response with PID 4711
                        // only stores the ids. A later response with PID 5000 takes this branch
                        // and reinitializes.
                        if (_workerProcessId != -1)
                        {
                            var comment = $"A new worker process has started and we are connected again now. New PID: {returnValue.ProcessId}, old PID: {_workerProcessId}, current Session ID: {returnValue.SessionId}, old Session ID: {SessionId}..";
                            Logger.DoLog(Logger.LogLevel.Info, $"ForceCheckAlive: {comment}");
                            // Unreachable is reported only when the session currently counts as
                            // alive, so subscribers do not get it twice for one outage.
                            if (IsServiceAlive)
                            {
                                FireServiceUnreachableEvent(comment);
                            }
                            Logger.DoLog($"ForceCheckAlive({AdapterHostName}) now calling Reinitialize since we got a different worker process PID from CheckAlive call. Old PID: {_workerProcessId}, new PID: {returnValue.ProcessId}");
                            // Reinitialize runs before the reconnect event, so handlers of that
                            // event see the rebuilt session.
                            Reinitialize();
                            FireServiceReconnectEvent(comment);
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Info, $"ForceCheckAlive: Setting process Id and session Id initially to {returnValue}, previous Session ID: {SessionId}");
                            // Only the first sighting of a process id is stored here. In the
                            // restart branch above, this code does not update _workerProcessId.
                            _workerProcessId = returnValue.ProcessId;
                            SessionId = returnValue.SessionId;
                        }
                    }
                    else
                    {
                        // Same process and session reachable again after an earlier failure: the
                        // alive flag is restored and reconnect is reported once.
                        if (!IsServiceAlive)
                        {
                            Logger.DoLog(loglevel, "ForceCheckAlive({0}) now firing reconnect event since we are currently in state disconnected.", AdapterHostName);
                            IsServiceAlive = true;
                            FireServiceReconnectEvent("Reconnected to SPI adapter, still got same process id.");
                        }
                        // The session id may change while the process stays the same. It is
                        // adopted without reinitializing.
                        if (SessionId != returnValue.SessionId)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, $"ForceCheckAlive: Setting Session since it is different than before, but same process id. previous Session ID: {SessionId}, new data {returnValue}");
                            SessionId = returnValue.SessionId;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Only a communication failure caused by a socket error gets a recovery
                    // attempt: reinitialize, then repeat the check-alive call. All other failures
                    // go to the else branch.
                    if (exc is System.ServiceModel.CommunicationException && exc.InnerException is System.Net.Sockets.SocketException)
                    {
                        // Records that unreachable was already reported in this handler, so the
                        // nested catch does not report it a second time.
                        bool bWasReachable = false;
                        try
                        {
                            if (IsServiceAlive)
                            {
                                FireServiceUnreachableEvent(exc.ToString());
                                bWasReachable = true;
                            }

                            Logger.DoLog(loglevel, "ForceCheckAlive({0}) now calling Reinitialize since we got a SocketException from previous Reinitialize.", AdapterHostName, exc);
                            Reinitialize();
                            // The retry is not guarded against TimeoutException. Any failure here
                            // lands in the nested catch.
                            CheckAliveResponse returnValue;
                            lock (LockObject)
                            {
                                returnValue = GetChannelForCheckAlive()
                                    .CheckAliveEnhanced(new CheckAliveRequest());
                            }

                            Logger.DoLog(loglevel, "ForceCheckAlive in exception handler got: " + returnValue);
                            // The reconnect message depends on whether the process id changed.
                            // With a stored PID of 4711 and a response PID of 4711, the "still got
                            // same PID" text is used.
                            var comment = 
                                _workerProcessId != returnValue.ProcessId ?
                                $"The SPI Adapter service might have restarted and we are connected again now. New PID: {returnValue.ProcessId}, old PID: {_workerProcessId}, current Session ID: {returnValue.SessionId}, old Session ID: {SessionId}.." :
                                $"The SPI Adapter was disconnected and is connected again now. Still got same PID: {returnValue.ProcessId}, current Session ID: {returnValue.SessionId}, old Session ID: {SessionId}.";
                            FireServiceReconnectEvent(comment);
                            // Set after the comment is built, so the message still shows the old
                            // PID.
                            _workerProcessId = returnValue.ProcessId;
                            if (SessionId != returnValue.SessionId)
                            {
                                SessionId = returnValue.SessionId;
                            }
                            Logger.DoLog(Logger.LogLevel.Info, comment);
                        }
                        catch (Exception exc2)
                        {
                            // Storing exc2 makes the method return false, or throw exc2 when
                            // throwException is set.
                            ex = exc2;
                            Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive({0}): Got another second exception from Reinitialize call: {1}", AdapterHostName, exc2);
                            if (IsServiceAlive && !bWasReachable)
                            {
                                FireServiceUnreachableEvent(exc2.ToString());
                            }
                            IsServiceAlive = false;
                            // Dropping the cached channels for this address makes later calls
                            // build fresh channels instead of reusing the broken ones.
                            SessionManager.RemoveEndpointChannels(_address);
                        }
                    }
                    else
                    {
                        // Any other exception is a plain failure. It is reported once, the session
                        // is marked dead and the endpoint's channels are discarded.
                        ex = exc;
                        Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive: CheckAlive2() got exception: ", AdapterHostName, exc);
                        if (IsServiceAlive)
                        {
                            FireServiceUnreachableEvent(exc.ToString());
                            IsServiceAlive = false;
                        }
                        SessionManager.RemoveEndpointChannels(_address);
                    }
                }
                finally
                {
                    // Runs on every exit from the try, including the early return after a timeout,
                    // so the monitor is never left held.
                    Logger.DoLog(loglevel, "Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered"), AdapterHostName);
                    Monitor.Exit(_lockObjectInitializing);
                }

                // The exception is raised only after the lock is released. With throwException
                // false, a failed check returns false.
                if (throwException && ex != null)
                    throw ex;
                // true only when no failure was recorded. When throwException is false, this is
                // the only way a failure shows.
                return ex == null;
            }
            else
            {
                // Reached only when another thread holds the lock. Nothing is checked, and the
                // caller gets false.
                Logger.DoLog("Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered.. Nothing executed since we are already in this call!"), AdapterHostName);
            }
            // Covers the busy-lock case and is indistinguishable from a failed check for the
            // caller.
            return false;
        }

        /// <summary>
        /// Does nothing unless automatic collection is enabled. A timeout of 0 selects the
        /// immediate variant; any other value is passed to ForceGarbageCollectionWait.
        /// </summary>
        internal void ForceGarbageCollectionInternal()
        {
            if (_bAutoGarbageCollection)
            {
                if (_nAutoGarbageCollectionTimeout == 0)
                {
                    ForceGarbageCollection();
                }
                else
                {
                    ForceGarbageCollectionWait(_nAutoGarbageCollectionTimeout);
                }
            }
        }

        /// <summary>
        /// Returns the cached static object for a resource id, filling the resource cache on first
        /// use. Exceptions are logged with the id and rethrown unchanged.
        /// </summary>
        internal NamedObjectBase GetCachedResourceObject(long resourceId)
        {
            try
            {
                CheckDisposed();
                // The cache is loaded only when it is not already loaded and no load is underway,
                // which keeps a lookup made during loading from starting a second load.
                if (!ResourceObjectsCached && !( _cachingResourceObjects))
                {
                    CacheResourceObjectsLocal();
                }

                // The result comes from ObjectCache whether or not the load above ran.
                NamedObjectBase returnObject = ObjectCache.GetStaticObject(resourceId);

                return returnObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:GetCachedResourceObject({0}): Got exception!", Logger.LogLevel.Error, e, resourceId);
                throw;
            }

        }

        /// <summary>
        /// Returns an ISession channel, creating and registering the factory on first use. Throws
        /// ConfigurationErrorsException when no channel or no endpoint address is available.
        /// </summary>
        internal ISession GetChannel()
        {
            if (_factory == null)
            {
                _factory = ProxyEndpointHelper.CreateChannelFactory<ISession>("ISession", EndpointAddress);

                // Without an explicit address the session falls back to
                // SessionManager.CurrentSessionEndpoint. Registration below is keyed by this
                // address.
                if (_address == null)
                {
                    _address = SessionManager.CurrentSessionEndpoint;
                }
                SessionManager.AddFactory("ISession", _address, _factory);
                Logger.DoLog(Logger.LogLevel.Info, $"Created new ChannelFactory for ISession: {this}");
            }

            bool bNewFactoryCreated;
            ISession returnValue = SessionManager.GetSessionChannel(this, out bNewFactoryCreated);
            // A new factory means a new connection, so cached objects from the previous one are
            // dropped.
            if (bNewFactoryCreated)
            {
                ObjectCache.Clear();
            }

            // Both a channel and an address are required; either missing is treated as missing
            // configuration.
            if (returnValue != null && _address != null)
            {
                return returnValue;
            }
            else
            {
                throw new ConfigurationErrorsException("Cannot create SPI proxy. Please configure the proxy either by editing the application configuration file or programmatically by setting the SessionManager properties!");
            }
        }

        /// <summary>
        /// Each call asks SessionManager for the channel, so channels removed by
        /// RemoveEndpointChannels are replaced on the next check.
        /// </summary>
        internal ICheckAliveEnhanced GetChannelForCheckAlive()
        {
            return SessionManager.GetChannel<ICheckAliveEnhanced>("ICheckAliveEnhanced", this);
        }

        /// <summary>
        /// Fetches the check-alive channel for the given endpoint and closes it with
        /// TimeSpan.MinValue as the timeout. The flag for a newly created factory is not used.
        /// </summary>
        internal void AbortChannelForCheckAlive(EndpointAddress epa)
        {
            bool bIsNewFactory = false;
            var channel = SessionManager.GetChannel<ICheckAliveEnhanced>("ICheckAliveEnhanced", epa, out bIsNewFactory);
            EndpointHelper.CloseChannel(channel, TimeSpan.MinValue);
        }

        /// <summary>
        /// Looks up a folder kept for a deletion notification. Returns null when the id is unknown,
        /// and removes the entry only when remove is true.
        /// </summary>
        internal Folder GetDeletedFolderIdentityForNotification(long folderId, bool remove)
        {
            Folder identity = null;

            if (_listDeleteFoldersWaitingForUpdate.ContainsKey(folderId))
            {
                identity = _listDeleteFoldersWaitingForUpdate[folderId];
                if (remove)
                {
                    _listDeleteFoldersWaitingForUpdate.Remove(folderId);
                }
            }
            return identity;
        }

        /// <summary>
        /// Each entry pairs the deleted object's identity with its child list. Returns null for an
        /// unknown id.
        /// </summary>
        internal Identity GetDeletedIdentityForNotification(long serverId, bool remove)
        {
            Identity identity = null;
            if (_listDeleteServerObjectsWaitingForUpdate.TryGetValue(serverId, out var idAndchildList))
            {
                identity = idAndchildList.Key;
                if (remove)
                {
                    _listDeleteServerObjectsWaitingForUpdate.Remove(serverId);
                    // On removal the children in that list are also taken out of the cache of
                    // newly created objects.
                    ObjectCache.RemoveSubObjectsFromNonServerNewlyCreated(serverId, idAndchildList.Value);
                }
            }
            return identity;
        }

        /// <summary>
        /// Reads through FolderCache by the coupler's OID. Exceptions are logged with the coupler
        /// and rethrown.
        /// </summary>
        internal Folder GetFolder(Coupler folderId)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetFolder(folderId.OID);
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, e, folderId);
                throw;
            }
        }

        /// <summary>
        /// Same as the overload above, but passes bCheckUpdates on to FolderCache.
        /// </summary>
        internal Folder GetFolder(Coupler folderId, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetFolder(folderId.OID, bCheckUpdates);
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, e, folderId, bCheckUpdates);
                throw;
            }
        }

        internal NamedObjectBase GetObject(Coupler coupler)
        {
            return GetObject(coupler.OID);
        }

        /// <summary>
        /// The as-cast yields null when the object exists but is not a T. Callers cannot tell that
        /// apart from a missing object.
        /// </summary>
        internal T GetObject<T>(Coupler coupler)
            where T : NamedObjectBase
        {
            return GetObject(coupler.OID) as T;
        }

        /// <summary>
        /// Sends the OIDs of the locally loaded server objects to the service under LockObject.
        /// Failures are only logged, so the caller always continues.
        /// </summary>
        internal void InternalSynchronizeLoadedServerObjects(List<long> cachedServerOids)
        {
            try
            {
                lock (LockObject)
                {
                    GetChannel().SynchronizeLoadedServerObjects_Long(cachedServerOids);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(
                    "Session:InternalSynchronizeLoadedServerObjects(" + cachedServerOids.Log() + "): Got exception!",
                    Logger.LogLevel.Error,
                    exc);
            }
        }

        /// <summary>
        /// Records an object to reload if the transaction is rolled back. This happens only while a
        /// transaction is open and only for positive OIDs. Entries are keyed by OID, so a repeated
        /// object replaces the earlier entry.
        /// </summary>
        internal void RequiresReloadOnRollback(ObjectBase obj)
        {
            if (_nTransactionCount > 0 && obj != null && obj.OID_Long > 0)
                _rollbackReloads[obj.OID_Long] = obj;
        }

        /// <summary>
        /// Unlike the rollback list, there is no OID check here, so objects with a zero or negative
        /// OID are recorded too. Entries are keyed by OID, so a repeated OID overwrites the earlier
        /// entry.
        /// </summary>
        internal void RequiresReloadOnCommit(ObjectBase obj)
        {
            if (_nTransactionCount > 0 && obj != null)
                _commitReloads[obj.OID_Long] = obj;
        }


        /// <summary>
        /// Send blocks until the synchronization context has run the callback; the state argument
        /// is always null.
        /// </summary>
        internal void SendCallback(SendOrPostCallback method)
        {
            _sync.Send(method, null);
        }

        /// <summary>
        /// Keeps the smallest symbolic id seen so far. For example, with a stored -5, passing -8
        /// stores -8 and passing -3 leaves -5.
        /// </summary>
        internal static void SetProxySymbolicId(long symbolicId)
        {
            if (symbolicId < s_proxySymbolicId)
            {
                s_proxySymbolicId = symbolicId;
            }
        }

        #endregion
#pragma warning restore 1591

        #region Private Methods
        /// <summary>
        /// Runs the check through the timer's wrapper and marks it as coming from the check-alive
        /// thread. Its return value is not used here.
        /// </summary>
        private void CheckAlive(bool throwException)
        {
            _timerCheckAlive.ExecuteTimerMethodSafe(() => ForceCheckAlive(true, throwException));
        }



        /// <summary>
        /// Accepts null and swallows close errors, so it can be used on any error path of GetMutex.
        /// </summary>
        private static void CloseMutex(Mutex mutex)
        {
            try
            {
                mutex?.Close();
            }
            catch (Exception exc)
            {
                Logger.DoLog("CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, exc);
            }
        }

        /// <summary>
        /// Waits until no other thread holds the transaction mutex, then releases it at once. It
        /// does not take ownership, only waits for its turn. Returns whether a transaction is still
        /// open. With useMutex false it only reports the transaction count.
        /// </summary>
        private bool EnterClosingTransactionMethod(String methodName, bool useMutex = true)
        {
            Logger.DoLog("Starting EnterClosingTransactionMethod({0}, {3})[{1}] Transaction Count: {2}",
                methodName,
                Logger.CurrentThreadId,
                _nTransactionCount,
                useMutex);

            if (useMutex)
            {
                bool bMutexWasAbandoned = false;
                try
                {
                    // An abandoned mutex still becomes owned by this thread, so the exception only
                    // sets a flag and the code continues as after a normal wait.
                    _transactionMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    bMutexWasAbandoned = true;
                }

                if (bMutexWasAbandoned)
                {
                    if (_nTransactionCount > 0)
                    { // Yes bad, a thread that's got a transaction has been closed hardly
                        Logger.DoLog(Logger.LogLevel.Error,
                            "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!",
                            methodName,
                            Logger.CurrentThreadId,
                            true);

                        // A thread ended while holding an open transaction, so its leftover work
                        // is rolled back before continuing.
                        InternalRollback(false);
                    }
                    else
                    { //Not THAT bad, since we did not call any transaction
                        Logger.DoLog(Logger.LogLevel.Warn,
                            "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a lock that was not released by its previous thread.",
                            methodName,
                            Logger.CurrentThreadId,
                            true);
                    }
                }
                try
                {
                    // Released right after waiting because this method only waits for its turn.
                    _transactionMutex.ReleaseMutex();
                }
                catch (Exception exc)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "### EnterClosingTransactionMethod({0})[{1}]: Got exception: " + exc, methodName, Logger.CurrentThreadId);
                }
            }
            return (_nTransactionCount > 0);
        }
        /// <summary>
        /// Acquires the transaction mutex and keeps it. Callers are expected to release it later,
        /// once per call. Returns true only for the outermost entry. For example, a first call
        /// finds count 0, returns true, increments _transactionNumber and sets the count to 1. A
        /// nested call finds 1, returns false and sets the count to 2.
        /// </summary>
        bool EnterTransactionLock(String methodName, bool bLogEnter = true)
        {
            bool bInitialTransaction = false;
            bool bMutexWasAbandoned = false;
            try
            {
                // Blocks until the mutex is free. A thread that already owns it passes straight
                // through, which allows nesting.
                _transactionMutex.WaitOne();
            }
            catch (System.Threading.AbandonedMutexException)
            {
                bMutexWasAbandoned = true;
            }

            if (bMutexWasAbandoned)
            {
                if (_nTransactionCount > 0)
                { // Yes bad, a thread that's got a transaction has been closed hardly
                    Logger.DoLog(Logger.LogLevel.Error,
                        $"### EnterTransactionLock({methodName})[{Logger.CurrentThreadId}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!");

                    // The open transaction belonged to the ended thread, so it is rolled back
                    // before this thread starts counting.
                    InternalRollback(false);
                }
                else
                { //Not THAT bad, since we did not call any transaction
                    Logger.DoLog(Logger.LogLevel.Warn,
                        $"### EnterTransactionLock({methodName})[{Logger.CurrentThreadId}] *** We got a lock that was not released by its previous thread.");
                }
            }

            if (_nTransactionCount == 0)
            {
                bInitialTransaction = true;
                // Numbers each outermost transaction, so log lines of nested entries can be
                // matched to it.
                _transactionNumber++;
            }

            _nTransactionCount++;

            if (bLogEnter) Logger.DoLog("### [{3}] EnterTransactionLock({0})[{1}] ****GotIt**** TransactionCount: {2}", methodName, Logger.CurrentThreadId, _nTransactionCount, _transactionNumber);
            return bInitialTransaction;
        }

        /// <summary>
        /// param must be an object array holding the comment string at index 0 and the
        /// ContextParameters at index 1. Any other shape throws before the try block.
        /// </summary>
        private void FireServiceReconnect(object param)
        {
            string strComment = (string)((object[])param)[0];
            // Restores the caller's logging context for the duration of the event delivery.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope((ContextParameters)((object[])param)[1]))
            {
                try
                {
                    // The endpoint shown to handlers prefers the factory's address, then _address,
                    // else the literal "Unknown".
                    String strEndpoint = "Unknown";
                    if (_factory?.Endpoint.Address != null)
                    {
                        strEndpoint = _factory.Endpoint.Address.ToString();
                    }
                    else if (_address != null)
                    {
                        strEndpoint = _address.ToString();
                    }

                    if (ServiceReconnect != null)
                    {
                        // When a synchronization context is required, handlers run through
                        // SendCallback and block this thread until they finish.
                        if (NeedSendOrPostCallback)
                        {
                            SendOrPostCallback m = delegate (object o)
                            {
                                ServiceReconnect(strEndpoint, strComment);
                            };
                            SendCallback(m);
                        }
                        else
                        {
                            ServiceReconnect(strEndpoint, strComment);
                        }
                    }

                    // The extended event is raised after the plain one and receives the session
                    // itself instead of the endpoint text.
                    if (ServiceReconnectExtended != null)
                    {
                        if (NeedSendOrPostCallback)
                        {
                            SendOrPostCallback m = delegate (object o)
                            {
                                ServiceReconnectExtended(this, strComment);
                            };
                            SendCallback(m);
                        }
                        else
                        {
                            ServiceReconnectExtended(this, strComment);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Handler exceptions are logged and not propagated. If the plain handler
                    // throws, the extended event is not raised.
                    Logger.DoLog("FireServiceReconnect callback got exception: " + exc, Logger.LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// Mirrors FireServiceReconnect for the unreachable events: it takes the same two-element
        /// parameter array, picks the endpoint text the same way and handles handler exceptions the
        /// same way.
        /// </summary>
        private void FireServiceUnreachable(object param)
        {
            string strComment = (string)((object[])param)[0];
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope((ContextParameters)((object[])param)[1]))
            {
                try
                {
                    String strEndpoint = "Unknown";
                    if (_factory?.Endpoint.Address != null)
                    {
                        strEndpoint = _factory.Endpoint.Address.ToString();
                    }
                    else if (_address != null)
                    {
                        strEndpoint = _address.ToString();
                    }

                    // Handlers run through SendCallback when a synchronization context is
                    // required, otherwise on this thread.
                    if (ServiceUnreachable != null)
                    {
                        if (NeedSendOrPostCallback)
                        {
                            SendOrPostCallback m = delegate (object o)
                            {
                                ServiceUnreachable(strEndpoint, strComment);
                            };
                            SendCallback(m);
                        }
                        else
                        {
                            ServiceUnreachable(strEndpoint, strComment);
                        }
                    }

                    if (ServiceUnreachableExtended != null)
                    {
                        if (NeedSendOrPostCallback)
                        {
                            SendOrPostCallback m = delegate (object o)
                            {
                                ServiceUnreachableExtended(this, strComment);
                            };
                            SendCallback(m);
                        }
                        else
                        {
                            ServiceUnreachableExtended(this, strComment);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Logger.DoLog("FireServiceUnreachable callback got exception: " + exc, Logger.LogLevel.Error);
                }
            }
        }


        /// <summary>
        /// Waits 100 ms, then runs a full collection.
        /// </summary>
        private void ForceGarbageCollectionWorker()
        {
            try
            {
                Thread.Sleep(100);
                GC.Collect();
            }
            catch (ThreadAbortException abortException)
            {
                Logger.DoLog("ForceGarbageCollectionWorker Time out called with exception " + abortException.Message);
                // ResetAbort cancels the pending abort, so the thread leaves this method normally
                // after logging.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Creates or opens the named mutex and returns it owned by the calling thread, or null
        /// after logging when creation, securing or waiting fails.
        /// </summary>
        private static Mutex GetMutex(string strMutexName)
        {
            Mutex mutex = null;
            try
            {
                bool bNewMutex;
                // Ownership is granted at construction only when this call created the mutex. For
                // an existing one, initiallyOwned has no effect and the WaitOne below takes
                // ownership.
                mutex = new Mutex(true, strMutexName, out bNewMutex);
                if (bNewMutex)
                {
                    MutexAccessRule rule;
                    try
                    {
                        // A newly created mutex gets full-control access for the world SID, so
                        // other accounts can open it by name.
                        var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        rule = new MutexAccessRule(everyone, MutexRights.FullControl, AccessControlType.Allow);
                        MutexSecurity mSec = mutex.GetAccessControl();
                        mSec.AddAccessRule(rule);
                        mutex.SetAccessControl(mSec);
                    }
                    catch (UnauthorizedAccessException unauthorizedAccessException)
                    {
                        Logger.DoLog("Getting mutex Unauthorized exception on set security: " + unauthorizedAccessException, Logger.LogLevel.Error);
                        // A new mutex whose security cannot be set is closed and not handed out.
                        CloseMutex(mutex);
                        return null;
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Can not set security on new mutex;  returning null." + exc, Logger.LogLevel.Error);
                        CloseMutex(mutex);
                        return null;
                    }
                }
                else
                {
                    try
                    {
                        // Blocks until the current owner releases the existing mutex.
                        mutex.WaitOne();
                    }
                    catch (AbandonedMutexException abandonedMutexException)
                    {
                        // The wait still grants ownership when the previous owner ended without
                        // releasing, so execution continues to the return.
                        Logger.DoLog("GetMutex() got an abandoned mutex exception.  This is normal and operations will continue.", abandonedMutexException);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("GetMutex(): WaitOne() got an exception;  returning null.",
                            Logger.LogLevel.Error,
                            exc);
                        CloseMutex(mutex);
                        return null;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("Can not create mutex;  returning null.",
                    Logger.LogLevel.Error,
                    exc);
                CloseMutex(mutex);
                return null;
            }

            return mutex;
        }
        /// <summary>
        /// Explicit interface implementation that returns the ISession channel, with the same
        /// ConfigurationErrorsException as GetChannel when none can be built.
        /// </summary>
        object Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion




    }
}

/*
 * Keeps a proxy session coordinated with a remote SPI service. A liveness probe compares the
 * worker process and session IDs reported by the service with the values held locally. When they
 * differ, or when the callback channel faulted or a socket failed, it reinitializes and raises
 * unreachable and reconnect notifications, which can be marshalled through a synchronization
 * context. Channel helpers obtain WCF channels through SessionManager and clear the object cache
 * when SessionManager reports a changed channel cache. Transaction entry waits on a shared named
 * mutex, rolls back an open transaction when that mutex was abandoned, and counts nesting depth.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Common.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	public sealed partial class Session : IProxy
	{
        /// <summary>
        /// Runs one liveness probe against the service and reconciles local state with the
        /// response. Returns false when the session is disposed, another probe already holds the
        /// initializing lock or the probe failed, otherwise true. With throwException set, a
        /// failure that left the service unreachable is rethrown after the lock is released.
        /// </summary>
        internal bool ForceCheckAlive(bool byCheckAliveThread, bool throwException)
        {
            // A disposed session returns false at once, before any lock is taken.
            if (_bDisposed)
                return false;

            Exception exceptionInCheckAlive = null;
            // TryEnter does not block, so a probe that overlaps another probe, from the timer or
            // from an SPI call, gives up and returns false. This early return comes before the
            // try, so the finally never exits a lock this call does not hold.
            if (!Monitor.TryEnter( _lockObjectInitializing))
            {
                Logger.DoLog("Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered.. Nothing executed since we are already in this call!"), AdapterHostName);
                return false;
            }
            // The level is chosen once, so the entering and leaving lines are logged at the same
            // level.
            Logger.LogLevel logLevel = LogCheckAliveAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug;
            try
            {
                Logger.DoLog(logLevel, "Entering ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered"), AdapterHostName);
                CheckAliveResponse currentProcessId;
                try
                {
                    // LockObject is also taken around other SPI calls, which keeps callback
                    // updates from running in the middle of this request.
                    lock (LockObject)
                    {
                        currentProcessId = GetChannelForCheckAlive().CheckAliveEnhanced(new CheckAliveRequest());
                    }
                }
                catch (TimeoutException excep)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "ForceCheckAlive({0}): CheckAliveEnhanced() got TimeoutException, most probably due to the service being busy currently: {1}.\n"
                                                 + "Treat as if adapter would be alive.", AdapterHostName, excep);

                    // A timeout changes no state and counts as alive. The finally block still runs
                    // on this return and releases the initializing lock.
                    return true;
                }

                // A faulted callback channel is checked before the process ID comparison. This
                // branch reinitializes and raises a reconnect event, but it does not assign
                // _workerProcessId or SessionId itself.
                if (currentProcessId.IsCallbackChannelFaulted)
                {
                    Logger.DoLog(logLevel, "ForceCheckAlive({0}) now calling Reinitialize since service told us that the update callback channel was faulted.", AdapterHostName);
                    Reinitialize();
                    FireServiceReconnectEvent("The service told us to resynchronize since not all updates could be sent to this proxy.");
                }
                else if (currentProcessId.ProcessId != _workerProcessId)
                {
                    // A value of -1 means no PID has been recorded yet. Example: if the stored
                    // value is -1 and the response carries 4120, the else branch stores 4120 and
                    // the session ID without raising events. If a later response carries 5300,
                    // this branch raises unreachable, reinitializes and raises reconnect.
                    if (_workerProcessId != -1)
                    {
                        var strEvent = $"A new worker process has started and we are connected again now. New PID: {currentProcessId.ProcessId}, old PID: {_workerProcessId}, current Session ID: {currentProcessId.SessionId}, old Session ID: {SessionId}..";
                        Logger.DoLog(Logger.LogLevel.Info, "ForceCheckAlive: " + strEvent);

                        // Unreachable is raised only while the session counts as alive, so
                        // listeners do not get two unreachable events in a row.
                        if (IsServiceAlive)
                            FireServiceUnreachableEvent(strEvent);

                        Logger.DoLog("ForceCheckAlive({0}) now calling Reinitialize since we got a different worker process PID from CheckAlive call. Old PID: {1}, new PID: {2}", AdapterHostName, _workerProcessId, currentProcessId.ProcessId);

                        Reinitialize();

                        FireServiceReconnectEvent(strEvent);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "ForceCheckAlive: Setting process Id and session Id initially to {0}, previous Session ID: {1}", currentProcessId, SessionId);
                        _workerProcessId = currentProcessId.ProcessId;
                        SessionId = currentProcessId.SessionId;
                    }
                }
                else
                {
                    // With the same PID, a session that was marked down becomes alive again, and
                    // reconnect fires only on that transition.
                    if (!IsServiceAlive)
                    {
                        Logger.DoLog("ForceCheckAlive({0}) now firing reconnect event since we are currently in state disconnected.", AdapterHostName);
                        IsServiceAlive = true;
                        FireServiceReconnectEvent("Reconnected to SPI adapter, still got same process id.");
                    }
                    // The session ID can change while the PID stays the same; only the ID is
                    // updated and no event fires.
                    if (SessionId != currentProcessId.SessionId)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "ForceCheckAlive: Setting Session since it is different than before, but same process id. previous Session ID: {0}, new data {1}", SessionId, currentProcessId);
                        SessionId = currentProcessId.SessionId;
                    }
                }
            }
            // Catch socket exceptions due to a possible restart of the SPI adapter service
            catch (Exception excep)
            {
                // Only a CommunicationException that wraps a SocketException gets one recovery
                // attempt (reinitialize and probe again). Any other exception goes to the else
                // branch below.
                if (excep is CommunicationException && excep.InnerException is SocketException)
                {
                    // Records whether unreachable was already raised, so the inner catch does not
                    // raise it a second time.
                    bool bAlreadyFiredUnreachable = false;
                    try
                    {
                        if (IsServiceAlive)
                        {
                            FireServiceUnreachableEvent(excep.ToString());
                            bAlreadyFiredUnreachable = true;
                        }

                        Logger.DoLog("ForceCheckAlive({0}) now calling Reinitialize since we got a SocketException from previous Reinitialize.", AdapterHostName, excep);
                        Reinitialize();

                        CheckAliveResponse currentProcessId;
                        lock (LockObject)
                        {
                            currentProcessId = GetChannelForCheckAlive().CheckAliveEnhanced(new CheckAliveRequest());
                        }
                        Logger.DoLog("ForceCheckAlive in exception handler got: " + currentProcessId);

                        // The message compares the new PID with _workerProcessId before that field
                        // is overwritten below. Moving the assignment above this line would always
                        // select the "same PID" text.
                        var strEvent = _workerProcessId != currentProcessId.ProcessId
                            ? $"The SPI Adapter service might have restarted and we are connected again now. New PID: {currentProcessId.ProcessId}, old PID: {_workerProcessId}, current Session ID: {currentProcessId.SessionId}, old Session ID: {SessionId}.." 
                            : $"The SPI Adapter was disconnected and is connected again now. Still got same PID: {currentProcessId.ProcessId}, current Session ID: {currentProcessId.SessionId}, old Session ID: {SessionId}.";
                        FireServiceReconnectEvent(strEvent);

                        _workerProcessId = currentProcessId.ProcessId;
                        if (SessionId != currentProcessId.SessionId)
                            SessionId = currentProcessId.SessionId;

                        Logger.DoLog(Logger.LogLevel.Info, strEvent);
                    }

                    // Second socket exception or other communication exception
                    catch (Exception e)
                    {
                        // The exception is kept rather than thrown, so that it can be rethrown
                        // after the finally block has released the lock.
                        exceptionInCheckAlive = e;
                        Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive({0}): Got another second exception from Reinitialize call: {1}", AdapterHostName, e);

                        if (IsServiceAlive && !bAlreadyFiredUnreachable)
                            FireServiceUnreachableEvent(e.ToString());

                        // A failed recovery marks the service down and removes this address's
                        // channels from SessionManager, whether or not unreachable was raised.
                        IsServiceAlive = false;
                        SessionManager.RemoveEndpointChannels(_address, null);
                    }
                }

                //  all other exceptions
                else
                {
                    // Covers timeouts-free failures such as non-socket communication errors and
                    // null responses. They are recorded, the service is marked down once, and the
                    // endpoint's channels are removed.
                    exceptionInCheckAlive = excep;
                    Logger.DoLog(Logger.LogLevel.Error, "ForceCheckAlive: CheckAlive2() got exception: ", AdapterHostName, excep);

                    if (IsServiceAlive)
                    {
                        FireServiceUnreachableEvent(excep.ToString());
                        IsServiceAlive = false;
                    }
                    SessionManager.RemoveEndpointChannels(_address, null);
                }
            }
            finally
            {
                Logger.DoLog(logLevel, "Leaving ForceCheckAlive({0}) called by " + (byCheckAliveThread ? "CheckAlive timer thread." : " SPI call triggered"), AdapterHostName);
                Monitor.Exit(_lockObjectInitializing);
            }

            // The rethrow happens only after the lock is released. Without throwException, a
            // failure shows up only as a false return value.
            if (throwException && exceptionInCheckAlive != null)
            {
                throw exceptionInCheckAlive;
            }

            return exceptionInCheckAlive == null;
        }

        /// <summary>
        /// Does nothing unless automatic collection is enabled. A timeout of zero selects
        /// ForceGarbageCollection; any other value is passed to ForceGarbageCollectionWait.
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
        /// On first use, static resource lists are loaded into ObjectCache. The
        /// _cachingResourceObjects flag lets a lookup made while caching is in progress go straight
        /// to the cache instead of starting another caching pass.
        /// </summary>
        internal NamedObjectBase GetCachedResourceObject(long resourceId)
        {
            try
            {
                CheckDisposed();

                // cache all static resource lists on first time use
                if (!ResourceObjectsCached &&
                    !_cachingResourceObjects)
                {
                    CacheResourceObjectsLocal();
                }

                return ObjectCache.GetStaticObject(resourceId);
            }
            catch (Exception exception)
            {
                // The failure is logged with the resource ID, and the bare throw keeps the
                // original stack trace.
                Logger.DoLog("Session:GetCachedResourceObject({0}): Got exception!", Logger.LogLevel.Error, exception, resourceId);
                throw;
            }
        }

	    /// <summary>
	    /// The ISession channel factory is created lazily, once per session. When no address was
	    /// set, the address falls back to SessionManager.CurrentSessionEndpoint, and the factory is
	    /// then registered under "ISession" for that address.
	    /// </summary>
	    internal ISession GetChannel()
	    {
            if (_factory == null)
            {
                _factory = ProxyEndpointHelper.CreateChannelFactory<ISession>("ISession", EndpointAddress);
                if (_address == null)
                {
                    _address = SessionManager.CurrentSessionEndpoint;
                }
                SessionManager.AddFactory("ISession", _address, _factory);
                Logger.DoLog(Logger.LogLevel.Info, "Created new ChannelFactory for ISession: {0}", this);
            }
            // When SessionManager reports that its channel cache changed, the local object cache
            // is cleared, so objects loaded over the previous channel are fetched again.
            var channel = SessionManager.GetSessionChannel(this, out var bCacheChanged);
            if (bCacheChanged)
            {
                ObjectCache.Clear();
            }
            // A channel alone is not enough; a missing address also leads to the configuration
            // error below.
            if (channel != null &&
                _address != null)
            {
                return channel;
            }

            throw new ConfigurationErrorsException("Cannot create SPI proxy. Please configure the proxy either by editing the application configuration file or programmatically by setting the SessionManager properties!");
	    }

        internal ICheckAliveEnhanced GetChannelForCheckAlive()
        {
            // The check-alive channel is obtained separately from the ISession channel, so probes
            // do not share that channel.
            return SessionManager.GetChannel<ICheckAliveEnhanced>("ICheckAliveEnhanced", this);
        }

	    internal void AbortChannelForCheckAlive(EndpointAddress epa)
	    {
	        // The variable holds the check-alive channel for the given endpoint; it is closed with
	        // TimeSpan.MinValue as the timeout.
	        var factory = SessionManager.GetChannel<ICheckAliveEnhanced>("ICheckAliveEnhanced", epa, out var bCached);
	        EndpointHelper.CloseChannel(factory, TimeSpan.MinValue);
	    }

        /// <summary>
        /// Looks up folders whose deletion is still waiting for an update notification. An unknown
        /// ID returns null. When remove is true, the entry is consumed, so a second call for the
        /// same ID returns null.
        /// </summary>
        internal Folder GetDeletedFolderIdentityForNotification(long folderId, bool remove)
        {
            Folder res = null;
            if (_listDeleteFoldersWaitingForUpdate.ContainsKey(folderId))
            {
                res = _listDeleteFoldersWaitingForUpdate[folderId];
                if (remove)
                {
                    _listDeleteFoldersWaitingForUpdate.Remove(folderId);
                }
            }

            return res;
        }

        /// <summary>
        /// Each entry pairs the deleted Identity with a list of sub-object IDs. Removing the entry
        /// also removes those sub-objects from the cache of newly created non-server objects, so
        /// both stores stay in step.
        /// </summary>
        internal Identity GetDeletedIdentityForNotification(long serverId, bool remove)
        {
            Identity identity = null;
            if (_listDeleteServerObjectsWaitingForUpdate.TryGetValue(serverId, out KeyValuePair<Identity, List<long>> idsList))
            {
                identity = idsList.Key;
                if (remove)
                {
                    _listDeleteServerObjectsWaitingForUpdate.Remove(serverId);
                    ObjectCache.RemoveSubObjectsFromNonServerNewlyCreated(serverId, idsList.Value);
                }
            }

            return identity;
        }

	    /// <summary>
	    /// Resolves the folder by the coupler's OID through FolderCache. Failures are logged with
	    /// the coupler and rethrown unchanged.
	    /// </summary>
	    internal Folder GetFolder( Coupler folderId)
		{
			try
			{
                CheckDisposed();
				return FolderCache.GetFolder( folderId.OID);
			}
			catch( Exception exception)
			{
                Logger.DoLog( "Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, exception, folderId);
				throw;
			}
		}

        /// <summary>
        /// Same as the overload above, but passes bCheckUpdates to FolderCache.
        /// </summary>
        internal Folder GetFolder(Coupler folderId, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetFolder( folderId.OID, bCheckUpdates);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, exception, folderId, bCheckUpdates);
                throw;
            }
        }

        internal NamedObjectBase GetObject( Coupler coupler)
		{
            return GetObject( coupler.OID);
        }

        /// <summary>
        /// The as cast yields null when the object exists but is not a T, so callers cannot tell
        /// that case apart from a missing object.
        /// </summary>
        internal T GetObject<T>(Coupler coupler) where T : NamedObjectBase
        {
            return GetObject(coupler.OID) as T;
        }

        /// <summary>
        /// Exceptions are logged and swallowed, so callers get no sign that synchronization failed.
        /// </summary>
        internal void InternalSynchronizeLoadedServerObjects( List<long> cachedServerOids)
        {
            try
            {
                // lock to prevent asynchronous updates from callback while calling the SPI
                lock( LockObject)
                {
                    GetChannel()
                        .SynchronizeLoadedServerObjects_Long( cachedServerOids);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:InternalSynchronizeLoadedServerObjects(" + cachedServerOids.Log() + "): Got exception!", Logger.LogLevel.Error, exception);
            }
        }

	    /// <summary>
	    /// Records an object only while a transaction is open, and only when its OID is positive.
	    /// The indexer overwrites an entry with the same OID, so the last object registered for an
	    /// ID wins.
	    /// </summary>
	    internal void RequiresReloadOnRollback(ObjectBase obj)
        {
            if (_nTransactionCount > 0)
            {
                if (obj != null && obj.OID_Long > 0)
                {
                    _rollbackReloads[obj.OID_Long] = obj;
                }
            }
        }

        /// <summary>
        /// Unlike rollback reloads, commit reloads take any OID, including zero or negative ones.
        /// Duplicates overwrite in the same way.
        /// </summary>
        internal void RequiresReloadOnCommit(ObjectBase obj)
        {
            if (_nTransactionCount > 0)
            {
                if (obj != null)
                {
                    _commitReloads[obj.OID_Long] = obj;
                }
            }
        }

        internal void SendCallback(SendOrPostCallback method)
        {
            // Send is synchronous: the caller blocks until the callback has run on the captured
            // context.
            _sync.Send(method, null);
        }

        /// <summary>
        /// Keeps the smallest symbolic ID seen across all sessions, because the field is static.
        /// Example: with a stored value of -5, passing -8 stores -8, while passing -3 leaves -5. No
        /// lock guards the compare and the assignment.
        /// </summary>
        internal static void SetProxySymbolicId( long symbolicId)
        {
            if (symbolicId < s_proxySymbolicId)
            {
                s_proxySymbolicId = symbolicId;
            }
        }

	    private void CheckAlive(bool throwException)
        {
            // The probe runs through the timer's safe wrapper and is flagged as coming from the
            // check-alive thread.
            _timerCheckAlive.ExecuteTimerMethodSafe(() => ForceCheckAlive(true, throwException));
        }

        /// <summary>
        /// A null mutex is ignored, and errors from Close are logged rather than propagated, so
        /// cleanup paths in GetMutex can always return null.
        /// </summary>
        private static void CloseMutex (Mutex mutex)
        {
            try
            {
                mutex?.Close();
            }
            catch( Exception exception)
            {
                Logger.DoLog( "CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, exception);
            }
        }

        /// <summary>
        /// Acquires the mutex and then releases it at once. This only waits until any holder has
        /// finished, and recovers an abandoned mutex. It returns whether a transaction is still
        /// open. With useMutex false, it only reports the count.
        /// </summary>
        private bool EnterClosingTransactionMethod( string methodName, bool useMutex = true)
        {
            Logger.DoLog("Starting EnterClosingTransactionMethod({0}, {3})[{1}] Transaction Count: {2}", methodName, Logger.CurrentThreadId, _nTransactionCount, useMutex );

            if( useMutex)
            {
                bool bWasAbandonedMutex = false;

                // Wait to protect the object for this thread.
                // Mutex is literalised so that several threads of the same process can wait for it should this object become abandoned.
                // Common cause of an abandoned mutex is when the previous thread is aborted due to SPI Call TimeOut.
                try
                {
                    // When WaitOne throws AbandonedMutexException, the calling thread still gains
                    // ownership. That is why the release below runs in both cases.
                    _transactionMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    bWasAbandonedMutex = true;
                }

                if (bWasAbandonedMutex)
                {
                    if (_nTransactionCount > 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!", methodName, Logger.CurrentThreadId, true);
                        // A transaction left open by a thread that ended without releasing the
                        // mutex is rolled back before continuing.
                        InternalRollback(false);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "### EnterClosingTransactionMethod({0}, {2})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Logger.CurrentThreadId, true);
                    }
                }

                try
                {
                    _transactionMutex.ReleaseMutex();
                }
                catch(Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "### EnterClosingTransactionMethod({0})[{1}]: Got exception: " + e, methodName, Logger.CurrentThreadId );
                }
            }

            return (_nTransactionCount > 0);
        }

        /// <summary>
        /// Unlike the closing method, this method keeps holding the mutex after it returns. Mutex
        /// ownership is re-entrant for the owning thread, so nested calls on that thread do not
        /// block, and each call needs its own matching release.
        /// </summary>
        private bool EnterTransactionLock(string methodName, bool bLogEnter = true)
        {
            bool bFirstLock = false;

            // Wait to protect the object for this thread.
            // Mutex is literalised so that several threads of the same process can wait for it should this object become abandoned.
            // Common cause of an abandoned mutex is when the previous thread is aborted due to SPI Call TimeOut.
            bool bWasAbandonedMutex = false;
            try
            {
                _transactionMutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                bWasAbandonedMutex = true;
            }

            if (bWasAbandonedMutex)
            {
                if (_nTransactionCount > 0)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"### EnterTransactionLock({methodName})[{Logger.CurrentThreadId}] *** We got a mutex that was not released by its previous thread and a transaction is open, now calling InternalRollback()!");
                    InternalRollback(false);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "### EnterTransactionLock({0})[{1}] *** We got a lock that was not released by its previous thread.", methodName, Logger.CurrentThreadId );
                }
            }

            // Example: if the count is 0 and the number is 7, the number becomes 8, the count
            // becomes 1 and the method returns true. A nested call raises the count to 2 and
            // returns false, so only the outermost caller sees true.
            if (_nTransactionCount == 0)
            {
                bFirstLock = true;
                _transactionNumber++;
            }
            _nTransactionCount ++;

            if( bLogEnter)
            {
                Logger.DoLog("### [{3}] EnterTransactionLock({0})[{1}] ****GotIt**** TransactionCount: {2}", methodName, Logger.CurrentThreadId, _nTransactionCount, _transactionNumber );
            }

            return bFirstLock;
        }

        // time consuming synchronous callback call ASYNCHRONOUSLY
        private void FireServiceReconnect(object param)
        {
            string strEndpoint;
            string strComment;
            try
            {
                strComment = (string)param;

                strEndpoint = "Unknown";
                if (_factory?.Endpoint.Address != null)
                {
                    strEndpoint = _factory.Endpoint.Address.ToString();
                }
                else if (_address != null)
                {
                    strEndpoint = _address.ToString();
                }

                // Each event is raised through the synchronization context when
                // NeedSendOrPostCallback is set; otherwise it runs directly on this thread.
                if (ServiceReconnect != null)
                {
                    if (NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = o =>
                        {
                            ServiceReconnect(strEndpoint, strComment);
                        };
                        SendCallback(callback);
                    }
                    else
                    {
                        ServiceReconnect(strEndpoint, strComment);
                    }
                }

                if (ServiceReconnectExtended != null)
                {
                    if (NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = o =>
                        {
                            ServiceReconnectExtended(this, strComment);
                        };
                        SendCallback(callback);
                    }
                    else
                    {
                        ServiceReconnectExtended(this, strComment);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceReconnect callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        // time consuming synchronous callback call ASYNCHRONOUSLY
        private void FireServiceUnreachable(object param)
        {
            string strEndpoint;
            string strComment;
            try
            {
                strComment = (string) param;

                strEndpoint = "Unknown";
                if (_factory?.Endpoint.Address != null)
                {
                    strEndpoint = _factory.Endpoint.Address.ToString();
                }
                else if (_address != null)
                {
                    strEndpoint = _address.ToString();
                }

                if (ServiceUnreachable != null)
                {
                    if (NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = o =>
                        {
                            ServiceUnreachable(strEndpoint, strComment);
                        };
                        SendCallback(callback);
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
                        SendOrPostCallback callback = o =>
                        {
                            ServiceUnreachableExtended(this, strComment);
                        };
                        SendCallback(callback);
                    }
                    else
                    {
                        ServiceUnreachableExtended(this, strComment);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Waits 100 ms, then runs a collection. If the thread is aborted during this work,
        /// ResetAbort cancels the abort so that it does not propagate beyond this method.
        /// </summary>
        private void ForceGarbageCollectionWorker()
        {
            try
            {
                Thread.Sleep(100);
                GC.Collect();
            }
            catch (ThreadAbortException tae)
            {
                Logger.DoLog("ForceGarbageCollectionWorker Time out called with exception " + tae.Message);
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Opens or creates the named mutex with initiallyOwned true. For a new mutex, the creating
        /// thread owns it at once, and the Everyone group is granted full control so other accounts
        /// can open it. For an existing mutex, initiallyOwned has no effect, so the thread waits to
        /// gain ownership. On success the caller holds the mutex; any failure closes it and returns
        /// null.
        /// </summary>
        private static Mutex GetMutex(string strMutexName)
        {
            Mutex mutex = null;
            try
            {
                mutex = new Mutex(true, strMutexName, out var bFirstInstance);
                if (bFirstInstance)
                {
                    // Explicitly assign a MutexAccessRule with an allow control type to the
                    // security descriptor of the Mutex, using the WellKnownSidType of the
                    // WorldSid, which represents the Everyone group (http://www.pinvoke.net/default.aspx/advapi32.createwellknownsid).
                    try
                    {
                        // Create the new MutexAccessRule that represents the Everyone group and grants
                        // all access to the Mutex.
                        MutexAccessRule rule = new MutexAccessRule(
                                new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                MutexRights.FullControl, AccessControlType.Allow);

                        // Get the current access control settings of the new Mutex.
                        MutexSecurity mSec = mutex.GetAccessControl();

                        // Add the new MutexAccessRule to the security descriptor of the new Mutex.
                        mSec.AddAccessRule(rule);

                        // Set the modified access control settings back to the Mutex.
                        mutex.SetAccessControl(mSec);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Logger.DoLog("Getting mutex Unauthorized exception on set security: " + ex, Logger.LogLevel.Error);
                        CloseMutex(mutex);
                        return null;
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("Can not set security on new mutex;  returning null." + exception, Logger.LogLevel.Error);
                        CloseMutex( mutex);
                        return null;
                    }
                }
                else
                {
                    // An abandoned mutex object indicates that a thread exited without releasing the mutex.
                    // We expect this condition. do not abort.
                    try
                    {
                        // Wait to protect the object for this thread.
                        // Mutex is literalised so that several threads of the same process can wait for it should this object become abandoned.
                        // Common cause of an abandoned mutex is when the previous thread is aborted due to SPI Call TimeOut.
                        mutex.WaitOne();
                    }
                    catch (AbandonedMutexException e)
                    {
                        // An abandoned mutex still transfers ownership, so execution continues and
                        // this mutex is returned.
                        Logger.DoLog("GetMutex() got an abandoned mutex exception.  This is normal and operations will continue.", e);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog( "GetMutex(): WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, exception);
                        CloseMutex(mutex);
                        return null;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Can not create mutex;  returning null.", Logger.LogLevel.Error, exception);
                CloseMutex(mutex);
                return null;
            }

            return mutex;
        }

	    #region IProxy Implementation

	    /// <summary>
	    /// Exposes the session's ISession channel through IProxy, including the lazy factory
	    /// creation and the configuration check done in GetChannel.
	    /// </summary>
	    object IProxy.GetProxy()
	    {
	        return GetChannel();
	    }

	    #endregion

	}
}

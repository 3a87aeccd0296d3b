using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Represents a Session: Connection to an instance of OIBSiplacePro.
    /// </summary>    
    public sealed partial class Session : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IDisposable
    {
        /// <summary> 
        /// Create a new Siplace business object on the server, [virtually] located in the specified folder. 
        /// </summary>
        /// <param name="objectType">The type of object to create on the server.</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The user text of the object (if it requires user text), or NULL if it doesn't.</param>
        /// <param name="resourceId">The top-level Folder to create the object, or ResourceIDs.NULL to create it in the default Folder.</param>
        /// <returns>The newly-created server object.</returns>
        /// <exception cref="System.ArgumentNullException">strName is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId)
        {
            // The target folder is chosen by GetTempFolder from objectType alone. resourceId is
            // passed to the helper separately.
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder tempFolder = GetTempFolder(objectType);
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, tempFolder, strName, strUserText);
        }

        /// <summary> 
        /// Create a new Siplace business object on the server, located in the specified folder. 
        /// </summary>
        /// <param name="folder">The folder to create the object in</param>
        /// <param name="strName">The name of the object.</param>
        /// <returns>The newly-created server object.</returns>
        /// <exception cref="System.ArgumentNullException">strName or folder is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId)
        {
            // The object type comes from folder.TypeOfFolder, so folder is dereferenced here
            // before the helper runs. User text is string.Empty, not null.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, string.Empty);
        }

        /// <summary> 
        /// Create a new Siplace business object on the server, located in the specified folder. 
        /// </summary>
        /// <param name="folder">The folder to create the object in</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The user text of the object (if it requires user text), or NULL if it doesn't.</param>
        /// <returns>The newly-created server object.</returns>
        /// <exception cref="System.ArgumentNullException">strName or folder is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObject(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId)
        {
            // The object type comes from folder.TypeOfFolder, so folder is dereferenced here
            // before the helper runs.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText);
        }

        /// <summary> 
        /// Create a new Siplace business object on the server, located in the specified folder. 
        /// </summary>
        /// <param name="objectType">The type of object to create on the server.</param>
        /// <param name="strPath">The path of the object (both virtual and name).</param>
        /// <returns>The newly-created server object.</returns>
        /// <exception cref="System.ArgumentNullException">strPath is null</exception>
        /// <exception cref="System.ArgumentException">strPath has an invalid format</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase CreateObjectWithPath(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectType, string strPath)
        {
            try {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

    #region Build Virtual Path

                // The enum's name is prefixed to strPath with a colon, so the parser receives a
                // type-qualified path built from objectType.
                var parser = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityPathParser(objectType + ":" + strPath);
                parser.Parse();

                // The target folder comes from CreateFolder on the parsed folder path. Only the
                // parsed ObjectName goes to the helper, with an empty user text.
                var folder = this.CreateFolder(parser.FolderPath);

    #endregion Build Virtual Path

                return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, parser.ObjectName, String.Empty);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, "Session:CreateObjectWithPath({0}, {1}): Got exception: {2}", objectType, strPath, ex);
                // A bare throw keeps the original stack trace after logging. The other methods
                // follow the same pattern.
                throw;
            }
        }

        /// <summary> 
        /// Create a new user group on the server.
        /// </summary>
        /// <param name="strParams">The name of the user group.</param>
        /// <returns>The existing or newly-created user group.</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup CreateUserGroup(string strParams)
        {
            try {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

    #region Find Exist User Group

                // string == is an ordinal, case-sensitive comparison, so "Ops" and "ops" count as
                // different groups. The first group with a matching name is returned and nothing
                // is created on the server.
                foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup userGroup in this.SecurityManager.UserGroups) {
                    if (userGroup.Name == strParams)
                        return userGroup;
                }

    #endregion Find Exist User Group

    #region Create New User Group

                return this.SecurityManager.CreateUserGroup(strParams);

    #endregion Create New User Group
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:CreateUserGroup({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary> 
        /// Delete a folder on the server. 
        /// </summary>
        /// <param name="folder">The folder to delete.</param>
        /// <exception cref="System.ArgumentNullException">folder is null</exception> 
        public void DeleteFolder(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            // Logged before the disposed and null checks, so rejected calls also appear in the
            // log.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DeleteFolder({0}) called.", folder);
            try {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // Same order as in DeleteObject(int): server delete, then the pending delete in
                // FolderCache, then Commit. A throw in either of the first two steps leaves the
                // scope uncommitted.
                using (var ts = new Cyretix.As.Oib.SiplacePro.Proxy.Object.TransactionScope(this)) {

                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegateVoid<int>(this, this, GetChannel().DeleteFolder, folder.OID);

                    this.FolderCache.AddPendingDelete(folder.OID);
                    ts.Commit();
                }
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:DeleteFolder({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folder);
                throw;
            }
        }

        /// <summary> Delete an object on the server. </summary>
        /// <param name="serverObj"> The object to delete </param>
        /// <exception cref="System.ArgumentNullException">serverObj is null</exception> 
        public void DeleteObject(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase serverObj)
        {
            try {
                CheckDisposed();
                if (serverObj == null)
                    throw new ArgumentNullException("serverObj");

                // DeleteObject(int) logs and rethrows its own failures, so one failure is logged
                // twice: once there and once here.
                DeleteObject(serverObj.OID);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:DeleteObject({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, serverObj);
                throw;
            }
        }

        /// <summary> Delete an object on the server. </summary>
        /// <param name="serverIdentity">The identity to delete</param>
        /// <exception cref="System.ArgumentNullException">serverIdentity is null</exception> 
        public void DeleteObject(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.Identity serverIdentity)
        {
            try {
                CheckDisposed();
                if (serverIdentity == null)
                    throw new ArgumentNullException("serverIdentity");

                // Same double logging as the overload that takes a NamedObjectBase.
                DeleteObject(serverIdentity.OID);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:DeleteObject({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, serverIdentity);
                throw;
            }
        }

        /// <summary> Delete an object on the server </summary>
        /// <param name="nServerObjectId"> The id of the object to delete. </param>
        public void DeleteObject(int nServerObjectId)
        {
            try {
                CheckDisposed();

                // The server delete runs first. The id is marked as a pending delete in
                // IdentityCache only if that call returns, and Commit comes last. If either step
                // throws, the scope is disposed without Commit.
                using (var ts = new Cyretix.As.Oib.SiplacePro.Proxy.Object.TransactionScope(this)) {

                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegateVoid<int>(this, this, GetChannel().DeleteObject, nServerObjectId);

                    this.IdentityCache.AddPendingDelete(nServerObjectId);
                    ts.Commit();
                }
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:DeleteObject({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, nServerObjectId);
                throw;
            }
        }

        /// <summary> Cleanup the session.  Shuts down the connection and disposes of any subscriptions that are currently listening. </summary>
        public void Dispose()
        {
            // Captured before the lock because _address is set to null near the end of disposal.
            // The finally block still needs an address to log, including when an already-disposed
            // session returns early.
            var outerEndpointAddress = _address; // to be able to print the information in the finally block

            try {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info,
                           "Session.Dispose() starting. Instance Id: '{0}', already Disposed: '{1}', Endpoint: {2}",
                             _instanceId, _bDisposed, this.EndpointAddress);

                // _bDisposed is checked and set under the same lock, so concurrent or repeated
                // calls run the teardown once and decrement s_numberAliveSessions exactly once. A
                // repeated call returns here but still passes through finally and logs again.
                lock (_lockObjectInitializing) {
                    if (_bDisposed == true)
                        return;

                    _bDisposed = true;
                    s_numberAliveSessions--;

                    // The handler is detached before the timer is disabled and disposed, so a tick
                    // already queued on the thread pool does not run timerCheckAlive_OnElapsed
                    // against a session being torn down. A newly built delegate removes the old
                    // one because delegates compare by target and method.
                    _timerCheckAlive.Elapsed -= new System.Timers.ElapsedEventHandler(timerCheckAlive_OnElapsed);
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Dispose();

                    // Called on the type, not on this session's ObjectCache instance.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache.StopCleanupTimer();

                    if (_subscriptionService != null) {
                        _subscriptionService.Dispose();
                        _subscriptionService = null;
                    }

                    if (_systemMonitor != null) {
                        _systemMonitor.Dispose();
                        _systemMonitor = null;
                    }

                    if (_clientUpdateService != null) {
                        _clientUpdateService.Dispose();
                        _clientUpdateService = null;
                    }

                    if (_transactionNotificationService != null) {
                        _transactionNotificationService.Dispose();
                        _transactionNotificationService = null;
                    }

                    // Must run before _factory is closed and set to null below, otherwise the
                    // fallback to the factory's endpoint address is lost.
                    if (outerEndpointAddress == null)
                        outerEndpointAddress = _factory?.Endpoint.Address;

                    // Remove this session from the SessionManager
                    var sessionId = _dataSession?.SessionId;
                    // Runs before _factory is closed and before _dataSession is set to null,
                    // because the address fallback and sessionId are both read from them.
                    Cyretix.As.Oib.SiplacePro.Proxy.Object.SessionManager.RemoveSession(outerEndpointAddress, sessionId, this);

                    // Free up the Factory's channel
                    if (_factory != null) {
                        _factory.Close();
                        _factory = null;
                    }

                    // The null-conditional calls let disposal proceed when a cache was never
                    // created.
                    this.ObjectCache?.Dispose();
                    this.FolderCache?.Dispose();
                    this.IdentityCache?.Dispose();
                    if (_mapOids != null) {
                        _mapOids.Clear();
                        _mapOids = null;
                    }
                    _rollbackReloads?.Clear();
                    if (_rollbackManager != null) {
                        _rollbackManager.Dispose();
                        _rollbackManager = null;
                    }

                    this.IdentityList = null;
                    this.Units = null;
                    _performanceFacade = null;
                    _dataSession = null;

                    _timeStampManager?.Dispose();
                    _timeStampManager = null;

                    _productionDataManager?.Dispose();
                    _productionDataManager = null;

                    _securityManager?.Dispose();
                    _securityManager = null;

                    _commentManager?.Dispose();
                    _commentManager = null;

                    _visionDataManager?.Dispose();
                    _visionDataManager = null;

                    _listDeleteServerObjectsWaitingforUpdate?.Clear();
                    _listDeleteFoldersWaitingforUpdate?.Clear();

                    // removing eventualy existing callback manager
                    if (ClientIdMessageInspector != null) {
                        // use this method to detach the callback mgr for shutingdown the data
                        ClientIdMessageInspector.CloseClientStatusCallback();

                        ClientIdMessageInspector = null;
                    }
                    // RemoveSPIMessageInspector is keyed by _address.ToString(), so it must run
                    // before _address is cleared.
                    if (_address != null) {
                        Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.RemoveSPIMessageInspector(_address.ToString());
                        _address = null;
                    }

                    // Only reached on the first disposal that gets through every step above
                    // without throwing.
                    GC.SuppressFinalize(this);
                }
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session.Dispose()", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // The exception is logged and rethrown with its original stack. _bDisposed is
                // already true at that point, so a later Dispose call returns early and does not
                // resume the remaining teardown steps.
                throw;
            }
            finally {
                // Stays "Unknown" if building the stack trace fails. The warning below records
                // that failure, and the info log after it still runs.
                var callerString = "Unknown";
                try {
                    // true asks for file and line information where symbols are available.
                    var stackTrace = new System.Diagnostics.StackTrace(true);
                    callerString = stackTrace.ToString();
                } 
                catch(Exception exStack) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn,
                        "Session.Dispose() Instance Id: '{0}', Address: {3}, called from: {1}.  Exception: {2}",
                        _instanceId, callerString, exStack, outerEndpointAddress);
                }

                // Runs on every exit path: normal completion, the early return for an
                // already-disposed session, and a rethrown exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info,
                    "Session.Dispose() Instance Id: '{0}', Address: {2} , called from: {1}", _instanceId, callerString, outerEndpointAddress);
            }
        }

        /// <summary> Dump the performance proxy cache. </summary>
        /// <param name="filePath">path where the dump file should be saved</param>
        /// <returns>DumpProxyCacheResult</returns>
        public DumpProxyCacheResult DumpProxyCache(String filePath)
        {
            // Exceptions from DumpProxyCacheInternal are neither caught nor logged here, so the
            // "returning" line appears only on success.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DumpProxyCache({0}) starting...", filePath);
            DumpProxyCacheResult result = this.DumpProxyCacheInternal(filePath, false, false);
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DumpProxyCache({0}) returning: {1}", filePath, result);

            return result;
        }

        /// <summary> Dump the performance proxy cache. </summary>
        /// <param name="filePath">path where the dump file should be saved</param>
        /// <param name="appendTimeAndSessionId">true to append time and session id to filePath</param>
        /// <returns>DumpProxyCacheResult</returns>
        public DumpProxyCacheResult DumpProxyCache(String filePath, bool appendTimeAndSessionId)
        {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);
            DumpProxyCacheResult result = this.DumpProxyCacheInternal(filePath, appendTimeAndSessionId, false);
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);

            return result;
        }

        /// <summary> Enable or disable an Siplace setting. </summary>
        /// <param name="serverSetting">setting to enable or disable</param>
        /// <param name="bEnable">true to enable, false to disable</param>
        public void EnableSetting(ServerSetting serverSetting, Boolean bEnable)
        {
            try {
                CheckDisposed();

                // The setting is sent as its underlying int, so ServerSetting values must match
                // the server's numbering.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegateVoid<int, bool>(this, this, GetChannel().EnableSetting_Int, (int)serverSetting, bEnable);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:EnableSetting({0}, {1}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, serverSetting, bEnable);
                throw;
            }
        }

        /// <summary> Compare this session with the specified session. </summary>
        public override Boolean Equals(object obj)
        {
            // Equality depends only on SessionId, so two Session instances carrying the same
            // SessionId compare equal. GetHashCode uses the same member, so change both together.
            var obj2 = obj as Session;
            if (obj2 != null) {
                if (obj2.SessionId == this.SessionId)
                    return true;
            }
            return false;
        }

        /// <summary> Forces a garbage collection. </summary>
        public void ForceGarbageCollection()
        {
            // Forces a blocking collection of all generations on the calling thread.
            GC.Collect();
        }

        public void ForceGarbageCollectionWait(int millisecondsTimeout)
        {
            // The collection runs on a background worker so the caller waits for it only about
            // millisecondsTimeout, and the worker does not keep the process alive.
            var gcThread = new System.Threading.Thread(ForceGarbageCollectionWorker) {
                Name = "ForceGarbageCollectionWorker",      // thread's name for debugging
                IsBackground = true                         // don't prevent the program from exiting!
            };
            gcThread.Start();

            // Polls in 100 ms steps until the worker has left the Unstarted state, so the timed
            // Join starts only after the worker is running.
            while(gcThread.ThreadState == System.Threading.ThreadState.Unstarted) 
                System.Threading.Thread.Sleep(100);

            // Thread.Join(int) accepts Timeout.Infinite (-1); any other negative value throws
            // ArgumentOutOfRangeException.
            var joined = gcThread.Join(millisecondsTimeout);
            if (!joined) {
                // The untimed Join after Abort means the method returns only once the worker has
                // really ended. This can take longer than millisecondsTimeout, because Abort takes
                // effect only when the worker is running managed code.
                gcThread.Abort();
                gcThread.Join();
            }
        }

        /// <summary> Get a collection of valid Siplace resource ids. </summary>
        /// <returns>Hashtable: key is ResourceId, value is ObjectServerType</returns>
        public Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType> GetAllValidResourceIds()
        {
            try {
                CheckDisposed();
                
                var hashTable = (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegate<System.Collections.Generic.Dictionary<int, int>>(this, this, GetChannel().GetAllResourceObjectIds_Int));
                // Pre-sized to the server dictionary's count, since every entry is copied.
                var resultHashTable = new Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType>(hashTable.Count);
                foreach (var de in hashTable) {
                    // Casting an int to an enum does not validate it. A server value with no
                    // matching ResourceIDs or ObjectServerType member comes through as an
                    // undefined enum value. Add cannot see duplicate keys, because distinct int
                    // keys cast to distinct enum values.
                    resultHashTable.Add((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(int)de.Key, (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)(int)de.Value);
                }
                return resultHashTable;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetAllValidResourceIds(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary> Retrieves all the child folders of a folder from the cache as stored previous storage. </summary>
        /// <param name="folder">The parent folder</param>
        /// <returns>The child folders, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">folder is null</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetChildFolders(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            try {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // Served from FolderCache; no server call is made here.
                var result = this.FolderCache.GetFolders(folder);
                return result;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folder);
                throw;
            }
        }

        /// <summary> Retrieves all the child folders of a folder from the cache as stored previous storage. </summary>
        /// <param name="folder">The parent folder</param>
        /// <param name="includeSubFolders"> If true, will also get folders that are stored in subfolders (of the current folder) </param>
        /// <returns>The child folders, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">folder is null</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetChildFolders(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Boolean includeSubFolders)
        {
            try {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                var result = this.FolderCache.GetFolders(folder, includeSubFolders);
                return result;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folder);
                throw;
            }
        }

        /// <summary> Retrieves all the child identities of a folder from the cache as stored previous storage. </summary>
        /// <param name="folder">The parent folder</param>
        /// <returns>The child identities, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">folder is null</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.Identity> GetChildIdentities(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            try {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // false limits the result to identities stored directly in folder, without its
                // subfolders.
                var result = this.IdentityCache.GetIdentities(folder, false);
                return result;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folder);
                throw;
            }
        }

        /// <summary> Retrieves all the child identities of a folder from the cache as stored previous storage. </summary>
        /// <param name="folder">The parent folder</param>
        /// <param name="getIdentitiesFromChildFolders">If true the identities that are stored in sub folders are also retrieved</param>
        /// <returns>The child identities, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">folder is null</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.Identity> GetChildIdentities(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Boolean getIdentitiesFromChildFolders)
        {
            try {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                var result = this.IdentityCache.GetIdentities(folder, getIdentitiesFromChildFolders);
                return result;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, folder);
                throw;
            }
        }

        /// <summary> Retrieves a specific folder from the cache as stored previous storage. </summary>
        /// <param name="strParams">Path to the folder</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(string strParams)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;

            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}) called.", strParams);
            try {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // Cache lookup only, because the update check is passed as false.
                folder = this.FolderCache.GetFolder(strParams, false);
                return folder;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams);
                throw;
            } 
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}) called, returning {1}", strParams, folder);
            }
        }

        /// <summary> Retrieves a specific folder from the cache as stored previous storage. </summary>
        /// <param name="strParams">Path to the folder</param>
        /// <param name="bCheckUpdates">true to check sever for updates</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(string strParams, bool bCheckUpdates)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;

            try {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}, {1}) called.", strParams, bCheckUpdates);
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                folder = this.FolderCache.GetFolder(strParams, bCheckUpdates);
                return folder;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams, bCheckUpdates);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", strParams, bCheckUpdates, folder);
            }
        }

        /// <summary> Retrieves a specific folder from the cache as stored previous storage. </summary>
        /// <param name="nFolderId">Id of the folder</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(int nFolderId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;

            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}) called.", nFolderId);
            try {
                CheckDisposed();

                // Negative ids are looked up in the cache without a server check. Ids of zero and
                // above always check the server for updates.
                if (nFolderId < 0)
                    return this.FolderCache.GetFolder(nFolderId, false);

                folder = this.FolderCache.GetFolder(nFolderId, true);
                return folder;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, nFolderId);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}) called, returning {1}", nFolderId, folder);
            }
        }

        /// <summary> Retrieves a specific folder from the cache as stored previous storage. </summary>
        /// <param name="nFolderId">Id of the folder</param>
        /// <param name="bCheckUpdates">True to check server for updates</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(int nFolderId, bool bCheckUpdates)
        {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}, {1}) called.", nFolderId, bCheckUpdates);
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder = null;
            try {
                CheckDisposed();

                // Here the server check depends only on bCheckUpdates, with no special case for
                // negative ids.
                folder = this.FolderCache.GetFolder(nFolderId, bCheckUpdates);
                return folder;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, nFolderId, bCheckUpdates);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", nFolderId, bCheckUpdates, folder);
            }
        }

        /// <summary> Retrieves a specifig child folder from the cache as stored previous storage. </summary>
        /// <param name="strName">Name of the folder</param>
        /// <param name="parentFolder">The parent folder</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">strName or parentFolder is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(string strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder parentFolder)
        {
            try {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");

                if (parentFolder == null)
                    throw new ArgumentNullException("parentFolder");

                return this.FolderCache.GetFolder(strName, parentFolder, false);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strName, parentFolder);
                throw;
            }
        }

        /// <summary> Retrieves a specific child folder from the cache as stored previous storage. </summary>
        /// <param name="strName">Name of the folder</param>
        /// <param name="parentFolder">The parent folder</param>
        /// <param name="bCheckUpdates">If true performs a lookup on the server for additional information about the folder</param>
        /// <returns>The folder, or null if unable odf retrieve given folder</returns>
        /// <exception cref="System.ArgumentNullException">strName or parentFolder is null</exception>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder GetFolder(string strName, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder parentFolder, bool bCheckUpdates)
        {
            try {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");

                if (parentFolder == null)
                    throw new ArgumentNullException("parentFolder");

                return this.FolderCache.GetFolder(strName, parentFolder, bCheckUpdates);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strName, parentFolder, bCheckUpdates);
                throw;
            }
        }

        /// <summary> Retrieves the folders that match the specified column values. </summary>
        /// <param name="strParams">Path to the folder.</param>
        /// <returns>The folders that match the specified parameters.</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        /// <exception cref="System.ArgumentException">strParams has an invalid format</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetFolders(string strParams)
        {
            try {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // Parse is called only to reject a malformed path before the server call. Its
                // results are not used, and the server receives strParams unchanged.
                var parser = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityPathParser(strParams);
                parser.Parse();

                // get objects from server --------------------------------
                var dataFolders = (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegate<List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder>, string>(this, this, GetChannel().GetFolders, strParams));

                // Update / Create the proxies and put them into the folder cache ----
                var listFolder = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder>(dataFolders.Count);
                // A null entry from the server stays null at the same position. The result
                // therefore has as many entries as the server list, in the same order.
                foreach(var dataFolder in dataFolders) {
                    if(dataFolder != null) {
                        var folder = this.FolderCache.GetOrCreateFolderFromDataContract(dataFolder);
                        listFolder.Add(folder);
                    } else {
                        listFolder.Add(null);
                    }
                }

                return listFolder;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFolders({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary> Retrieves the folders that match the specified column values from the cache. </summary>
        /// <param name="strParams">Path to the folder.</param>
        /// <returns>The folders that match the specified parameters.</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        /// <exception cref="System.ArgumentException">strParams has an invalid format</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> GetFoldersFromCache(string strParams)
        {
            try {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // Served from FolderCache; unlike GetFolders, there is no server call and no parse
                // step here.
                return this.FolderCache.GetFolders(strParams);
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetFoldersFromCache({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary> Query a global Siplace setting. </summary>
        /// <param name="serverSetting">setting to be queried</param>
        /// <returns>value of a global Siplace setting</returns>
        public object GetGlobalSetting(ServerSetting serverSetting)
        {
            object returnValue;
            try {
                CheckDisposed();

                // The setting is sent as its int value, and the result comes back as an untyped
                // object that the caller has to cast.
                returnValue = (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegate<object, int>(this, this, GetChannel().GetGlobalSetting_Int, (int)serverSetting));
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetGlobalSetting({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, serverSetting);
                throw;
            }
            return returnValue;
        }

        /// <summary> Return the hash code of this session </summary>
        public override int GetHashCode()
        {
            // Must be based on the same value as Equals. Otherwise equal sessions would hash to
            // different buckets in dictionaries and sets.
            return this.SessionId.GetHashCode();
        }

        /// <summary> Retrieves the identities that match the specified column values. </summary>
        /// <param name="strParams">Path to the folder.</param>
        /// <returns>The identities that match the specified parameters.</returns>
        /// <exception cref="System.ArgumentNullException">strParams is null</exception>
        /// <exception cref="System.ArgumentException">strParams has an invalid format</exception>
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.Identity> GetIdentities(string strParams)
        {
            try {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // As in GetFolders, Parse only validates the format, and strParams goes to the
                // server unchanged.
                var parser = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityPathParser(strParams);
                parser.Parse();

                // get objects from server --------------------------------
                var dataIdentities = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ReliableChannelHelper.ExecuteDelegate<List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>, string>(this, this, GetChannel().GetIdentities, strParams);

                // Update / Create the proxies and put them into the identity cache ----
                var listIdentity = new List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.Identity>(dataIdentities.Count);
                // Every server entry, including a null one, is passed to
                // GetOrCreateIdentityFromDataContract. The result keeps the server list's count
                // and order.
                listIdentity.AddRange(dataIdentities.Select(dcIdentity => this.IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

                return listIdentity;
            } 
            catch(Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:GetIdentities({0}): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }
    }
}

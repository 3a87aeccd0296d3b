using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// A SiplacePro proxy session.  This is the main proxy class, instantiate a proxy session to start using the proxy.
    /// </summary>
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Public methods for Create Objects

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="folder">Folder in which the new object shall be created.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(Folder folder, String strName)
        {
            // The object type is taken from the folder type, so the new object always matches its
            // folder. A null folder fails here, before the helper is called.
            return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, String.Empty);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="folder">Folder in which the new object shall be created.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <param name="strUserText">UserText of the object.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(Folder folder, String strName, String strUserText)
        {
            return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="objectType">Object type.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(ObjectServerType objectType, ResourceIDs resourceId)
        {
            // Overloads without a folder create the object in the temporary folder for the given
            // object type.
            Folder folder = GetTempFolder(objectType);
            return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, objectType, resourceId, folder);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="folder">Folder in which the new object shall be created.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(Folder folder, ResourceIDs resourceId)
        {
            return ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, Globals.ToObjectServerType(folder.TypeOfFolder), resourceId, folder);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="objectType">Object type.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(ObjectServerType objectType, String strName, ResourceIDs resourceId)
        {
            Folder folder = GetTempFolder(objectType);
            return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, String.Empty);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="objectType">Object type.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <param name="strUserText">UserText of the object.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(ObjectServerType objectType, String strName, String strUserText, ResourceIDs resourceId)
        {
            Folder folder = GetTempFolder(objectType);
            return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, folder, strName, strUserText);
        }

        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="folder">Folder in which the new object shall be created.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(Folder folder, String strName, ResourceIDs resourceId)
        {
            return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, String.Empty);
        }


        /// <summary>
        /// Creates a new NamedObject.
        /// </summary>
        /// <param name="folder">Folder in which the new object shall be created.</param>
        /// <param name="strName">Name of the new object.</param>
        /// <param name="strUserText">UserText of the object.</param>
        /// <param name="resourceId">The object is tagged with a resource ID that uniquely identifies its purpose.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObject(Folder folder, String strName, String strUserText, ResourceIDs resourceId)
        {
            return ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText);
        }

        /// <summary>
        /// Creates a new NamedObject in a specified folder.  Any missing folders will be created.
        /// </summary>
        /// <param name="objectType">Object type.</param>
        /// <param name="strPath">The full Path of the new object including the Name (e.g. Conveyor:\Folder1\Object1).  The Path alone is not possible here, the new object Name is not optional.</param>
        /// <returns>Server object instance.</returns>
        public NamedObjectBase CreateObjectWithPath(ObjectServerType objectType, String strPath)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

                // The object type name and a colon are put in front of the path before parsing.
                // For example, Conveyor with "\Folder1\Object1" becomes
                // "Conveyor:\Folder1\Object1".
                IdentityPathParser parser = new IdentityPathParser(objectType.ToString() + ":" + strPath);
                // The parser output supplies both a folder path and an object name; a path with no
                // object name cannot yield a name for the new object.
                parser.Parse(false);

                // CreateFolder is called with the parsed folder path before the object is created,
                // so missing parent folders exist first.
                Folder folder = CreateFolder(parser.FolderPath);
                return ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, folder, parser.ObjectName, String.Empty);
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Session:CreateObjectWithPath({0}, {1}): Got exception: {2}", objectType, strPath, exc);
                throw;
            }
        }

        /// <summary>
        /// Creates a new UserGroup.
        /// 
        /// If a UserGroup with given name already exists, a
        /// new instance of this group is returned on the client!
        /// </summary>
        /// <param name="strParams">This string may contain the user group name. Needed while creating a new group.</param>
        /// <returns>UserGroup Object.</returns>
        public UserGroup CreateUserGroup(String strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // First search the cache if there is a user group with this name:
                foreach (UserGroup userGroup in this.SecurityManager.UserGroups)
                {
                    if (userGroup.Name == strParams)
                    {
                        return userGroup;
                    }
                }

                return this.SecurityManager.CreateUserGroup(strParams);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:CreateUserGroup({0}): Got exception!", Logger.LogLevel.Error, exc, strParams);
                throw;
            }
        }
        #endregion

        #region Public methods to delete Objects or Folders

        /// <summary>
        /// Deletes the given folder (including all the sub folders) on the server.
        /// </summary>
        /// <param name="folder">Folder object to be deleted.</param>
        public void DeleteFolder(Folder folder)
        {
            Logger.DoLog("DeleteFolder({0}) called.", folder);

            try
            {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // The server delete and the pending delete in the cache are committed together.
                // When the call throws, Commit is never reached and the scope is disposed without
                // it.
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this,
                        GetChannel().DeleteFolder_Long, folder.OID_Long);
                    // The folder is marked as a pending delete rather than removed from the cache,
                    // so the entry stays until the delete is settled.
                    FolderCache.AddPendingDelete(folder.OID_Long);
                    transactionScope.Commit();
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:DeleteFolder({0}): Got exception!", Logger.LogLevel.Error, exc, folder);
                throw;
            }
        }

        /// <summary>
        /// Deletes the server object specified as an argument.
        /// </summary>
        /// <param name="serverObj">Server object instance.</param>
        public void DeleteObject(NamedObjectBase serverObj)
        {
            try
            {
                CheckDisposed();

                if (serverObj == null)
                    throw new ArgumentNullException("serverObj");

                DeleteObject(serverObj.OID_Long);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, exc, serverObj);
                throw;
            }
        }

        /// <summary>
        /// Deletes the server objects specified as an argument.
        /// </summary>
        /// <param name="identities">Identities of objects to be deleted.</param>
        /// <returns>List of identities, which will be deleted.</returns>
        public List<Identity> DeleteObjects(List<Identity> identities)
        {
            // On success the list holds only the identities the server confirmed. On any exception
            // nothing is returned, because the exception is rethrown.
            List<Identity> deletedIdentities = new List<Identity>();
            try
            {
                CheckDisposed();

                if (identities == null)
                    throw new ArgumentNullException("identities");

                // Dictionary.Add throws ArgumentException when two identities share an OID, so the
                // list must not contain duplicates. A null entry would fail here too, before any
                // server call is made.
                Dictionary<Int64, Identity> map = new Dictionary<Int64, Identity>();
                foreach (Identity identity in identities)
                {
                    map.Add(identity.OID_Long, identity);
                }

                // The server returns the OIDs it will delete; this list can be shorter than the
                // list that was sent.
                List<Int64> lResult = ReliableChannelHelper.ExecuteDelegate(this, this,
                    GetChannel().DeleteObjects, new List<Int64>(map.Keys));
                // OIDs the server declined to delete are dropped from the identity cache. For
                // example, if 1, 2 and 3 are sent and the server returns 1 and 3, only 2 is
                // removed from the cache, while 1 and 3 are returned to the caller.
                foreach (Int64 Oid in map.Keys)
                {
                    if (!lResult.Contains(Oid))
                        // Could have been added by the SubscriptionService handling
                        IdentityCache.Remove(Oid);
                }

                foreach (Int64 Oid in lResult)
                {
                    Identity identity;
                    // Only OIDs that were requested map back to Identity objects; any other OID
                    // the server returns is ignored.
                    if (map.TryGetValue(Oid, out identity))
                        deletedIdentities.Add(identity);
                }
            }
            catch (Exception exc)
            {
                // When identities is null, this log call receives a null list; what Log() does
                // with null depends on that extension.
                Logger.DoLog("Session:DeleteObjects({0}): Got exception!", Logger.LogLevel.Error, exc, identities.Log());
                throw;
            }
            return deletedIdentities;
        }

        /// <summary>
        /// Deletes the server object specified as an argument.
        /// </summary>
        /// <param name="serverIdentity">Server identity instance.</param>
        public void DeleteObject(Identity serverIdentity)
        {
            try
            {
                CheckDisposed();

                if (serverIdentity == null)
                    throw new ArgumentNullException("serverIdentity");

                DeleteObject(serverIdentity.OID_Long);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, exc, serverIdentity);
                throw;
            }
        }

        /// <summary>
        /// Deletes the server object specified as an argument.
        /// </summary>
        /// <param name="nServerObjectId">ID of the object to be deleted.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void DeleteObject(Int32 nServerObjectId)
        {
            // Every Int32 value fits in Int64, so this conversion cannot overflow.
            DeleteObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Deletes the server object specified as an argument.
        /// </summary>
        /// <param name="nServerObjectId">ID of the object to be deleted.</param>
        public void DeleteObject(Int64 nServerObjectId)
        {
            try
            {
                // This method does not check whether the OID is zero or negative; it passes the
                // value to the server as given.
                CheckDisposed();

                // The delete is wrapped in a transaction scope in the same way as DeleteFolder.
                // The pending-delete mark takes effect only when Commit is reached after the
                // server call succeeds.
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this,
                        GetChannel().DeleteObject_Long, nServerObjectId);
                    IdentityCache.AddPendingDelete(nServerObjectId);
                    transactionScope.Commit();
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:DeleteObject({0}): Got exception!", Logger.LogLevel.Error, exc, nServerObjectId);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Finish this session.
        /// </summary>
        public void Dispose()
        {
            EndpointAddress localAddress = _address;
            try
            {
                // Some basic log
                Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() starting. Instance Id: '{0}', already Disposed: '{1}', Endpoint: {2}", _instanceId, _bDisposed, EndpointAddress);

                // The whole teardown runs under the initialization lock, so a second Dispose, or
                // one racing it, sees the flag and returns before anything is released twice.
                lock (_lockObjectInitializing)
                {
                    // Dispose can be called more than once; only the first call counts the session
                    // out of the alive-session count and releases resources.
                    if (_bDisposed)
                    {
                        // Nothing to do here
                        return;
                    }

                    //
                    // Set the disposed flag
                    //
                    _bDisposed = true;
                    //
                    // Number of alive sessions decreases
                    //
                    s_numberAliveSessions--;

                    // The keep-alive timer is unhooked and stopped before any service or cache is
                    // released, so a tick that fires during teardown cannot reach the channel or
                    // caches being torn down.
                    _timerCheckAlive.Elapsed  -= new ElapsedEventHandler(timerCheckAlive_OnElapsed);
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Dispose();
                    ObjectCache.StopCleanupTimer();


                    //
                    // Deactivate notification
                    //
                    if (_subscriptionService != null)
                    {
                        _subscriptionService.Dispose();
                        _subscriptionService = null;
                    }

                    if (_systemMonitor != null)
                    {
                        _systemMonitor.Dispose();
                        _systemMonitor = null;
                    }

                    if (_clientUpdateService != null)
                    {
                        _clientUpdateService.Dispose();
                        _clientUpdateService = null;
                    }

                    if (_transactionNotificationService != null)
                    {
                        _transactionNotificationService.Dispose();
                        _transactionNotificationService = null;
                    }

                    // When the stored address is already cleared, the factory's endpoint address
                    // is used instead, so the session can still be removed from the SessionManager
                    // and the log lines still show where it pointed.
                    if (localAddress == null)
                        localAddress = (_factory != null) ? _factory.Endpoint.Address : null;

                    //
                    // Remove session from SessionManager
                    //
                    string lastSessionId = (_dataSession != null) ? _dataSession.SessionId : null;
                    // The session is removed from the SessionManager before the channel factory is
                    // closed and the caches are disposed, so the manager does not hold on to a
                    // session whose resources are already gone.
                    SessionManager.RemoveSession(localAddress, lastSessionId, this, null);

                    //
                    // Close the service channel factory
                    //
                    if (_factory != null)
                    {
                        _factory.Close();
                        _factory = null;
                    }

                    if (ObjectCache != null)
                        ObjectCache.Dispose();

                    if (FolderCache != null)
                        FolderCache.Dispose();

                    if (IdentityCache != null)
                        IdentityCache.Dispose();

                    if (_mapOids != null)
                    {
                        _mapOids.Clear();
                        _mapOids = null;
                    }

                    if (_rollbackReloads != null)
                        _rollbackReloads.Clear();

                    if (_commitReloads != null)
                        _commitReloads.Clear();

                    if (_rollbackManager != null)
                    {
                        _rollbackManager.Dispose();
                        _rollbackManager = null;
                    }

                    IdentityList = null;
                    Units = null;
                    _performanceFacade = null;

                    _dataSession = null;

                    if (_timeStampManager != null)
                    {
                        ((IDisposable)_timeStampManager).Dispose();
                        _timeStampManager = null;
                    }

                    if (_productionDataManager != null)
                    {
                        ((IDisposable)_productionDataManager).Dispose();
                        _productionDataManager = null;
                    }

                    if (_securityManager != null)
                    {
                        ((IDisposable)_securityManager).Dispose();
                        _securityManager = null;
                    }

                    if (_commentManager != null)
                    {
                        ((IDisposable)_commentManager).Dispose();
                        _commentManager = null;
                    }

                    if (_visionDataManager != null)
                    {
                        ((IDisposable)_visionDataManager).Dispose();
                        _visionDataManager = null;
                    }
                    
                    if(_listDeleteServerObjectsWaitingForUpdate != null)
                        _listDeleteServerObjectsWaitingForUpdate.Clear();

                    if (_listDeleteFoldersWaitingForUpdate != null)
                        _listDeleteFoldersWaitingForUpdate.Clear();

                    if (ClientIdMessageInspector != null)
                    {
                        ClientIdMessageInspector.CloseClientStatusCallback();
                        ClientIdMessageInspector = null;
                    }

                    // Removing the message inspector by address has to run before the address is
                    // set to null, because the address string is the lookup key.
                    if (_address != null)
                    {
                        ClientIdManager.RemoveSPIMessageInspector(_address.ToString());
                        _address = null;
                    }

                    // This is reached only on a full teardown; an early return for an already
                    // disposed session or an exception skips it.
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session.Dispose()", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block runs on every path, including the early return and a rethrown
                // exception, so each Dispose call logs its caller stack. When the stack trace
                // cannot be built, the text stays "Unknown" and a warning is logged.
                string stackTrace = "Unknown";
                try
                {
                    StackTrace stackTraceInstance = new StackTrace(true);
                    stackTrace = stackTraceInstance.ToString();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Session.Dispose() Instance Id: '{0}', Address: {3}, called from: {1}.  Exception: {2}", _instanceId, stackTrace, ex, localAddress);
                }

                // Some basic log
                Logger.DoLog(Logger.LogLevel.Info, "Session.Dispose() Instance Id: '{0}', Address: {2} , called from: {1}", _instanceId, stackTrace, localAddress);
            }
        }

        #region Additional public methods for DumpProxyCache, ...

        /// <summary>
        /// Use this method to write a plain text dump file of the proxy cache content.
        /// No time and session ID will be appended.
        /// </summary>
        /// <param name="filePath">File path todump the proxy to.</param>
        /// <returns>Dump proxy result</returns>
        public DumpProxyCacheResult DumpProxyCache(string filePath)
        {
            Logger.DoLog("DumpProxyCache({0}) starting...", filePath);
            // The third argument is false in both public overloads.
            DumpProxyCacheResult result = DumpProxyCacheInternal(filePath, false, false);
            Logger.DoLog("DumpProxyCache({0}) returning: {1}", filePath, result);
            return result;
        }

        /// <summary>
        /// Use this method to write a plain text dump file of the proxy cache content.
        /// Optionally you can choose to append the current time as well as the Session ID of the current proxy session.
        /// </summary>
        /// <param name="filePath">File path todump the proxy to.</param>
        /// <param name="appendTimeAndSessionId">If TRUE, the current date/time and the current Session ID will be appended to the file name (optional).</param>
        /// <returns>Dump proxy result</returns>
        public DumpProxyCacheResult DumpProxyCache(string filePath, bool appendTimeAndSessionId)
        {
            Logger.DoLog("DumpProxyCache({0}, {1}) starting...", filePath, appendTimeAndSessionId);
            DumpProxyCacheResult result = DumpProxyCacheInternal(filePath, appendTimeAndSessionId, false);
            Logger.DoLog("DumpProxyCache({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, result);
            return result;
        }

        /// <summary>
        /// Enables or disables a server setting.
        /// </summary>
        /// <param name="serverSetting">Server setting like: ServerSetting.ExtendedDebugLogging.</param>
        /// <param name="bEnable">true for enabling, false for disabling the setting.</param>
        public void EnableSetting(ServerSetting serverSetting, bool bEnable)
        {
            try
            {
                CheckDisposed();

                // The setting is sent to the server as its underlying Int32 value.
                ReliableChannelHelper.ExecuteDelegateVoid<Int32, Boolean>(this, this,
                    GetChannel().EnableSetting_Int, (Int32)serverSetting, bEnable);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:EnableSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, exc, serverSetting, bEnable);
                throw;
            }
        }


        /// <summary>
        /// Two sessions are equal when their SessionId values are equal; this does not depend on
        /// the endpoint. GetHashCode is not overridden in the code shown, so hash-based collections
        /// do not follow this equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            Session session = obj as Session;
            if (session != null && session.SessionId == SessionId)
                return true;
            return false;
        }

        /// <summary>
        /// Perform a garbage collection on the proxy side.
        /// </summary>
        public void ForceGarbageCollection()
        {
            GC.Collect();
        }

        /// <summary>
        /// Perform a garbage collection on the proxy side and wait for completion (until timeout, in milliseconds).
        /// This method may take some time because the garbage collection is triggered in its own thread.
        /// </summary>
        /// <param name="millisecondsTimeout"></param>
        public void ForceGarbageCollectionWait(int millisecondsTimeout)
        {
            // The collection runs on a separate background thread, which makes it possible to
            // bound the wait with a timeout; being a background thread, it does not keep the
            // process alive.
            Thread tForceGCCollection = new Thread(new ThreadStart(ForceGarbageCollectionWorker));
            tForceGCCollection.Name = "ForceGarbageCollectionWorker";
            tForceGCCollection.IsBackground = true;
            tForceGCCollection.Start();
            // The loop waits while the worker has not yet left the Unstarted state, polling every
            // 100 ms, before the timeout wait begins.
            while (tForceGCCollection.ThreadState == System.Threading.ThreadState.Unstarted)
                Thread.Sleep(100);
            // When the collection does not finish within millisecondsTimeout, the worker is
            // aborted and then joined with no timeout, so this call can block for longer than the
            // given timeout.
            if ((tForceGCCollection.Join(millisecondsTimeout) == false))
            {
                tForceGCCollection.Abort();
                tForceGCCollection.Join();
            }
        }

        #endregion //

        #region Public methods for Getting Folders and Objects

        /// <summary>
        /// Retrieves all the valid unique Resource Ids and their respective object types. This method in not intended as a means for a client to browse
        /// the Resource Ids or the object types but rather, to allow a mechanism for a client to access an object type in a version agnostic manner.
        /// </summary>
        /// <returns>valid resource IDs from server.</returns>
        public Dictionary<ResourceIDs, ObjectServerType> GetAllValidResourceIds()
        {
            try
            {
                CheckDisposed();

                Dictionary<Int32, Int32> dictSIResultIntInt = 
                    ReliableChannelHelper.ExecuteDelegate(this, this,
                    GetChannel().GetAllResourceObjectIds_Int);

                // Server integers are cast straight to the enums with no range check, so a value
                // the client enum does not define comes through as a plain number.
                Dictionary<ResourceIDs, ObjectServerType> dictTResultIntInt = 
                    new Dictionary<ResourceIDs, ObjectServerType>(dictSIResultIntInt.Count);
                foreach (KeyValuePair<Int32, Int32> pair in dictSIResultIntInt)
                {
                    // The keys come from a dictionary, so Add cannot meet a duplicate key here.
                    dictTResultIntInt.Add((ResourceIDs)pair.Key, (ObjectServerType)pair.Value);
                }

                return dictTResultIntInt;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetAllValidResourceIds(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Gets a list of the child folders of the folder given as parameter.
        /// </summary>
        /// <param name="folder">Folder object.</param>
        /// <returns>List with all child folders.</returns>
        public List<Folder> GetChildFolders(Folder folder)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // Passing null rather than a flag selects the two-argument GetFolders overload
                // that takes a nullable or reference-typed second parameter; how that differs from
                // true or false is decided by FolderCache.
                return FolderCache.GetFolders(folder, null);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, exc, folder);
                throw;
            }
        }

        /// <summary>
        /// Gets a list of the child folders of the folder given as parameter.
        /// </summary>
        /// <param name="folder">Folder object.</param>
        /// <param name="includeSubFolders">Should include sub folders at first level.</param>
        /// <returns>List with all child folders.</returns>
        public List<Folder> GetChildFolders(Folder folder, bool includeSubFolders)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                return FolderCache.GetFolders(folder, includeSubFolders);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetChildFolders({0}): Got exception!", Logger.LogLevel.Error, exc, folder);
                throw;
            }
        }

        /// <summary>
        /// Gets all child objects of the given folder.
        /// </summary>
        /// <param name="folder">Folder object.</param>
        /// <returns>List with identities.</returns>
        public List<Identity> GetChildIdentities(Folder folder)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                // This overload returns only the identities directly in the folder, without
                // searching subfolders.
                return IdentityCache.GetIdentities(folder, false);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, exc, folder);
                throw;
            }
        }

        /// <summary>
        /// Gets all child objects of the given folder.
        /// </summary>
        /// <param name="folder">Folder object.</param>
        /// <param name="getIdentitiesFromChildFolders">If true, gets recursively all identities, in the specified folder and subfolders, otherwise the identities are retrieved only for the specified folder.</param>
        /// <returns>List with identities.</returns>
        public List<Identity> GetChildIdentities(Folder folder, bool getIdentitiesFromChildFolders)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                    throw new ArgumentNullException("folder");

                return IdentityCache.GetIdentities(folder, getIdentitiesFromChildFolders);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, exc, folder);
                throw;
            }
        }

        /// <summary>
        /// Retrieve the Folder instance represented by the given path
        /// </summary>
        /// <param name="strParams">String containing type of folder and path.</param>
        /// <returns>Returns Folder instance.</returns>
        public Folder GetFolder(String strParams)
        {
            Folder folder = null;

            Logger.DoLog("GetFolder({0}) called.", strParams);

            try
            {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // The folder is looked up by its path string without checking for updates; the
                // overload with bCheckUpdates controls that.
                folder = FolderCache.GetFolder(strParams, false);

                return folder;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, exc, strParams);
                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}) called, returning {1}", strParams, folder);
            }
        }

        /// <summary>
        /// Retrieve the Folder instance represented by the given path
        /// </summary>
        /// <param name="strParams">String containing type of folder and path.</param>
        /// <param name="bCheckUpdates">Check for updates if true.</param>
        /// <returns>Returns Folder instance.</returns>
        public Folder GetFolder(String strParams, bool bCheckUpdates)
        {
            Folder folder = null;

            try
            {
                Logger.DoLog("GetFolder({0}, {1}) called.", strParams, bCheckUpdates);

                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                folder = FolderCache.GetFolder(strParams, bCheckUpdates);

                return folder;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, exc, strParams, bCheckUpdates);
                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", strParams, bCheckUpdates, folder);
            }
        }

        /// <summary>
        /// Returns folder instance which represents the folder instance on the server.
        /// </summary>
        /// <param name="nFolderId">Folder Id (Object Id of Folder).</param>
        /// <returns>Returns folder instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Folder GetFolder(Int32 nFolderId)
        {
            // The cast to Int64 sends the call to the long overload, so a negative id gets the
            // same cache-only lookup there.
            return GetFolder((Int64)nFolderId);
        }

        /// <summary>
        /// Returns folder instance which represents the folder instance on the server.
        /// </summary>
        /// <param name="nFolderId">Folder Id (Object Id of Folder).</param>
        /// <returns>Returns folder instance.</returns>
        public Folder GetFolder(Int64 nFolderId)
        {
            Folder folder = null;

            Logger.DoLog("GetFolder({0}) called.", nFolderId);

            try
            {
                CheckDisposed();
                // bCheckUpdated must be TRUE in the case, that the Folder was deleted inside SiPlace!
                if (nFolderId < 0)
                    return FolderCache.GetFolder(nFolderId, false);

                folder = FolderCache.GetFolder(nFolderId, true);

                return folder;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, exc, nFolderId);
                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}) called, returning {1}", nFolderId, folder);
            }
        }

        /// <summary>
        /// Returns folder instance which represents the folder instance on the server.
        /// </summary>
        /// <param name="nFolderId">Folder Id (Object Id of Folder).</param>
        /// <param name="bCheckUpdates">True to get object from cache, false to get object from server.</param>
        /// <returns>Returns folder instance.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Folder GetFolder(Int32 nFolderId, bool bCheckUpdates)
        {
            return GetFolder((Int64)nFolderId, bCheckUpdates);
        }

        /// <summary>
        /// Returns folder instance which represents the folder instance on the server.
        /// </summary>
        /// <param name="nFolderId">Folder Id (Object Id of Folder).</param>
        /// <param name="bCheckUpdates">True to get object from cache, false to get object from server.</param>
        /// <returns>Returns folder instance.</returns>
        public Folder GetFolder(Int64 nFolderId, bool bCheckUpdates)
        {
            Logger.DoLog("GetFolder({0}, {1}) called.", nFolderId, bCheckUpdates);
            Folder folder = null;

            try
            {
                CheckDisposed();

                folder = FolderCache.GetFolder(nFolderId, bCheckUpdates);

                return folder;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, exc, nFolderId, bCheckUpdates);
                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", nFolderId, bCheckUpdates, folder);
            }
        }

        /// <summary>
        /// Get the folder instance specified with the name, path, and type.
        /// </summary>
        /// <param name="strName">Name of the folder.</param>
        /// <param name="parentFolder">Folder instance.</param>
        /// <returns>Returns Folder instance.</returns>
        public Folder GetFolder(String strName, Folder parentFolder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                if (parentFolder == null)
                    throw new ArgumentNullException("parentFolder");

                // This overload never checks for updates; the three-argument overload controls
                // that.
                return FolderCache.GetFolder(strName, parentFolder, false);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, exc, strName, parentFolder);
                throw;
            }
        }

        /// <summary>
        /// Get the folder instance specified with the name, path, and type.
        /// </summary>
        /// <param name="strName">Name of the folder.</param>
        /// <param name="parentFolder">Folder instance.</param>
        /// <param name="bCheckUpdates">Check for updates if true.</param>
        /// <returns>Returns Folder instance.</returns>
        public Folder GetFolder(String strName, Folder parentFolder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                if (parentFolder == null)
                    throw new ArgumentNullException("parentFolder");

                return FolderCache.GetFolder(strName, parentFolder, bCheckUpdates);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, exc, strName, parentFolder, bCheckUpdates);
                throw;
            }
        }

        #endregion //
    }
}

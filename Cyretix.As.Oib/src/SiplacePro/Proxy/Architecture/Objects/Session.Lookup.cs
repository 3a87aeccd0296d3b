using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Methods
       
        /// <summary>
        /// Method to returns a list of child identites of the given folder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="getIdentitiesFromChildFolders"></param>
        /// <returns></returns>
        public List<Identity> GetChildIdentities(Folder folder, bool getIdentitiesFromChildFolders)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                // Answered from the identity cache; no server call or session lock is made here.
                // When the flag is true, identities from child folders are included as well.
                return this.IdentityCache.GetIdentities(folder, getIdentitiesFromChildFolders);
            }
            catch (Exception ex)
            {
                // Every public method follows the same pattern: the disposed check runs inside the
                // try, so a call on a disposed session is logged as an error too. The bare throw
                // then rethrows the original exception with its stack trace intact.
                Logger.DoLog("Session:GetChildIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, folder);

                throw;
            }
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="strParams">The Folder object parameters</param>
        /// <returns>A Folder object</returns>
        public Folder GetFolder(String strParams)
        {
            // Declared outside the try so the finally block can log the result. After an exception
            // it logs null.
            Folder folder = null;

            Logger.DoLog("GetFolder({0}) called.", strParams);

            try
            {
                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException("strParams");
                }

                // Get or create the matching folder
                folder = FolderCache.GetFolder(strParams, false);

                // Return the folder
                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);

                throw;
            }
            finally
            {
                // This runs on success and on failure alike, so each call leaves a pair of entry
                // and exit log lines.
                Logger.DoLog("GetFolder({0}) called, returning {1}", strParams, folder);
            }
        }

        /// <summary>
        /// Gets a folder object using a path
        /// </summary>
        /// <param name="strParams">Full path of object (without server name)</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        /// <returns></returns>
        public Folder GetFolder(String strParams, bool bCheckUpdates)
        {
            // As in the single-argument overload, the variable sits outside the try for the
            // finally log.
            Folder folder = null;

            try
            {
                Logger.DoLog("GetFolder({0}, {1}) called.", strParams, bCheckUpdates);

                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException("strParams");
                }

                // Get or create the matching folder
                folder = FolderCache.GetFolder(strParams, bCheckUpdates);

                // Return the folder
                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strParams, bCheckUpdates);

                throw;
            }
            finally
            {
                // After an exception the logged result is null, because the assignment never
                // happened.
                Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", strParams, bCheckUpdates, folder);
            }
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="nFolderId">Object ID of folder</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Folder GetFolder(int nFolderId)
        {
            // Widening to long keeps the value, so negative IDs still take the special path in the
            // long overload.
            return GetFolder((long)nFolderId);
        }


        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="nFolderId">OID of file</param>
        /// <returns></returns>
        public Folder GetFolder(long nFolderId)
        {
            Folder folder = null;

            Logger.DoLog("GetFolder({0}) called.", nFolderId);

            try
            {
                // Negative OIDs are looked up with update checks off. OIDs of zero and above go to
                // the cache with update checks on, so they may cost a server round trip.
                CheckDisposed();

                // Check for special foldertype
                if (nFolderId < 0)
                {
                    // This should not create an own instance, please make sure to cache the Specialfolder objects
                    return FolderCache.GetFolder(nFolderId, false);
                }


                // Get or create the matching folder
                folder = FolderCache.GetFolder(nFolderId, true);

                // return the folder
                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}): Got exception!", Logger.LogLevel.Error, ex, nFolderId);

                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}) called, returning {1}", nFolderId, folder);
            }
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="nFolderId">OID of file</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Folder GetFolder(int nFolderId, bool bCheckUpdates)
        {
            // The cast only widens. Unlike GetFolder(long), this two-argument path has no
            // negative-ID branch and always passes the caller's flag.
            return GetFolder((long)nFolderId, bCheckUpdates);
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="nFolderId">OID of file</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        public Folder GetFolder(long nFolderId, bool bCheckUpdates)
        {
            Logger.DoLog("GetFolder({0}, {1}) called.", nFolderId, bCheckUpdates);

            Folder folder = null;

            try
            {
                CheckDisposed();

                // Get or create the matching folder
                folder = FolderCache.GetFolder(nFolderId, bCheckUpdates);

                // return the folder
                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, nFolderId, bCheckUpdates);

                throw;
            }
            finally
            {
                Logger.DoLog("GetFolder({0}, {1}) called, returning {2}", nFolderId, bCheckUpdates, folder);
            }
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="strName">File name</param>
        /// <param name="parentFolder">Parent folder</param>
        public Folder GetFolder(String strName, Folder parentFolder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (parentFolder == null)
                {
                    throw new ArgumentNullException("parentFolder");
                }

                // Get or create the matching folder
                return FolderCache.GetFolder(strName, parentFolder, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, parentFolder);

                throw;
            }
        }

        /// <summary>
        /// Gets a folder object parent folder
        /// </summary>
        /// <param name="strName">File name</param>
        /// <param name="parentFolder">Parent folder</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        /// <returns>Folder object</returns>
        public Folder GetFolder(String strName, Folder parentFolder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (parentFolder == null)
                {
                    throw new ArgumentNullException("parentFolder");
                }

                // Get or create the matching folder
                return FolderCache.GetFolder(strName, parentFolder, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFolder({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, parentFolder, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Returns a List of Folder objects
        /// </summary>
        /// <param name="strParams">The Folder object parameters</param>
        /// <returns>A list of Folder objects</returns>
        public List<Folder> GetFolders(string strParams)
        {
            using (new Log4NetRuntimeContextScope("GetFolders"))
            {
                try
                {
                    CheckDisposed();

                    if (strParams == null)
                    {
                        throw new ArgumentNullException("strParams");
                    }

                    // The path is parsed before the lock and before any server call, so a
                    // malformed path throws here. That exception is logged and rethrown by the
                    // catch below, and the channel is never used.
                    var parser = new IdentityPathParser(strParams);
                    parser.Parse(false);

                    // The lock covers both the server call and the mapping into the folder cache.
                    // A concurrent call on this session therefore cannot interleave its cache
                    // updates with this result.
                    lock (LockObject)
                    {
                        // Get all folders
                        List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> dcFolders = ReliableChannelHelper.ExecuteDelegate(
                                                this,
                                                this,
                                                GetChannel().GetFolders,
                                                strParams);

                        // Capacity is taken from the server list. Every entry, null or not, adds
                        // exactly one element.
                        var folders = new List<Folder>(dcFolders.Count);

                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder dcFolder in dcFolders)
                        {
                            if (dcFolder != null)
                            {
                                // Get or create the matching folder
                                var folder = FolderCache.GetOrCreateFolderFromDataContract(dcFolder);

                                folders.Add(folder);
                            }
                            else
                            {
                                // Null entries are kept rather than skipped. The result then has
                                // the same count and order as the server list, so index i here
                                // matches index i there.
                                folders.Add(null);
                            }
                        }

                        // Returned while the lock is still held; the list is a new instance on
                        // every call.
                        return folders;
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session:GetFolders({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);

                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a List of Folder objects
        /// </summary>
        /// <param name="strParams">The identity path</param>
        /// <returns>A list of Folder objects</returns>
        public List<Folder> GetFoldersFromCache(String strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException("strParams");
                }

                // Cache only: the path is not parsed, unlike in GetFolders and
                // GetIdentitiesFromCache.
                return FolderCache.GetFolders(strParams);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFoldersFromCache({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);

                throw;
            }
        }

        /// <summary>
        /// Gets a setting from the server
        /// </summary>
        /// <param name="serverSetting">The setting to get</param>
        /// <returns>The value of the setting</returns>
        public object GetGlobalSetting(ServerSetting serverSetting)
        {
            using (new Log4NetRuntimeContextScope("GetGlobalSetting"))
            {
                try
                {
                    CheckDisposed();

                    // The enum is sent as its int value, so the numeric values of ServerSetting
                    // must match what the server expects. The value comes back untyped; callers
                    // must cast it to the type of the setting they asked for.
                    lock (LockObject)
                    {
                        // Get the value
                        return ReliableChannelHelper.ExecuteDelegate(
                                                this,
                                                this,
                                                GetChannel().GetGlobalSetting_Int,
                                                (int)serverSetting);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session:GetGlobalSetting({0}): Got exception!", Logger.LogLevel.Error, ex, serverSetting);

                    throw;
                }
            }
        }

        /// <summary>
        /// Override GetHashCode
        /// </summary>
        /// <remarks>Standard implementation used to get rid of compiler warning</remarks>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash depends only on SessionId. SessionId must therefore not change while a
            // session is used as a key in a hash-based collection, or the entry can no longer be
            // found.
            return this.SessionId.GetHashCode();
        }

        /// <summary>
        /// Return a list of names
        /// </summary>
        /// <param name="strParams">Path string</param>
        /// <returns>list of names</returns>
        public List<Identity> GetIdentities(String strParams)
        {
            using (new Log4NetRuntimeContextScope("GetIdentities"))
            {
                try
                {
                    CheckDisposed();

                    if (strParams == null)
                    {
                        throw new ArgumentNullException("strParams");
                    }

                    // Make sure the path is valid
                    var parser = new IdentityPathParser(strParams);
                    // Parse only validates here; the original string, not the parser, is what is
                    // sent to the server.
                    parser.Parse(false);

                    lock (LockObject)
                    {
                        // Get all identities
                        List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> dcIdentities = ReliableChannelHelper.ExecuteDelegate(
                                                this,
                                                this,
                                                GetChannel().GetIdentities,
                                                strParams);

                        var identities = new List<Identity>(dcIdentities.Count);
                        // Each returned data contract goes through
                        // IdentityCache.GetOrCreateIdentityFromDataContract, so identities already
                        // cached are reused rather than duplicated. Unlike GetFolders, no null
                        // check is made on the entries.
                        identities.AddRange(dcIdentities.Select(dcIdentity => this.IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));
                        return identities;
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session:GetIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);

                    throw;
                }
            }
        }

        /// <summary>
        /// Return a list of names from cache
        /// </summary>
        /// <param name="strParams">Identity path</param>
        /// <returns>list of names</returns>
        public List<Identity> GetIdentitiesFromCache(String strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException("strParams");
                }

                // The path is validated the same way as in GetIdentities before the cache is
                // asked. A malformed path throws even though no server call is made.
                var parser = new IdentityPathParser(strParams);
                parser.Parse(false);

                return this.IdentityCache.GetIdentities(strParams);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentitiesFromCache({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);

                throw;
            }
        }

        /// <summary>
        /// Gets an identity object, using a OID
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Identity object</returns>
        [Obsolete]
        public Identity GetIdentity(Int32 nOid)
        {
            // Convert.ToInt64 on an int cannot overflow, so any int OID maps to the same long OID.
            return GetIdentity(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Gets an identity object, using a OID
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Identity object</returns>
        public Identity GetIdentity(long nOid)
        {
            try
            {
                CheckDisposed();

                return IdentityCache.GetIdentity(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}): Got exception!", Logger.LogLevel.Error, ex, nOid);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object
        /// </summary>
        /// <returns>Identity object</returns>
        public Identity GetIdentity(String strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException("strPath");
                }

                // Update checks are off; the three-argument overload lets the caller turn them on.
                return IdentityCache.GetIdentity(strPath, objectType, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object
        /// </summary>
        /// <returns>Identity object</returns>
        public Identity GetIdentity(String strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException("strPath");
                }

                return IdentityCache.GetIdentity(strPath, objectType, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object using the parent folder
        /// </summary>
        /// <returns>Identity object</returns>
        public Identity GetIdentity(String strName, Folder folder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                // A null result from the cache is passed back to the caller as is.
                return IdentityCache.GetIdentity(strName, folder, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object using the parent folder
        /// </summary>
        /// <returns>Identity object</returns>
        public Identity GetIdentity(String strName, Folder folder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                return IdentityCache.GetIdentity(strName, folder, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Gets an identity object by the MC number and the object type
        /// </summary>
        /// <param name="ot">ObjectType</param>
        /// <param name="lMCNumber">MC number</param>
        /// <returns>Identity object or null</returns>
        public Identity GetIdentityFromMCNumber(ObjectType ot, Int32 lMCNumber)
        {
            using (new Log4NetRuntimeContextScope("GetIdentityFromMCNumber"))
            {
                try
                {
                    CheckDisposed();

                    // The server call and the cache insert run under the same session lock as the
                    // other channel calls in this class.
                    lock (LockObject)
                    {
                        // Do the call
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity dcIdentity = ReliableChannelHelper.ExecuteDelegate(
                                                this,
                                                this,
                                                GetChannel().GetIdentityFromMCNumber_Int,
                                                (int)ot,
                                                lMCNumber);

                        // Stays null unless the server returned an identity.
                        Identity identity = null;

                        // A null data contract means the server found no identity for this type
                        // and MC number. That yields null, not an exception.
                        if (dcIdentity != null)
                        {
                            // Create the new identity object
                            identity = IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity);
                        }

                        // Return the new identity
                        return identity;
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Session:GetIdentityFromMCNumber({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, ot, lMCNumber);

                    throw;
                }
            }
        }

        /// <summary>
        /// Gets an Identity object without server call in case it is missing
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <returns>Identity object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Identity GetIdentityNoRetry(Int32 nOid)
        {
            // This forwards to the obsolete (int, bool) overload, which then widens to long. The
            // end result is the same as GetIdentityNoRetry(nOid, false) with a long.
            return GetIdentityNoRetry((int)nOid, false);
        }

        /// <summary>
        /// Gets an Identity object without server call in case it is missing
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <returns>Identity object</returns>
        public Identity GetIdentityNoRetry(long nOid)
        {
            return GetIdentityNoRetry(nOid, false);
        }

        /// <summary>
        /// Gets an Identity object without server call in case it is missing
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <param name="includeFolderIdentities">Include folder in search</param>
        /// <returns>Identity object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Identity GetIdentityNoRetry(Int32 nOid, bool includeFolderIdentities)
        {
            // Widening int to long never changes the value, so -5 stays -5 and a negative OID is
            // passed through unchanged.
            return GetIdentityNoRetry(Convert.ToInt64(nOid), includeFolderIdentities);
        }

        /// <summary>
        /// Gets an Identity object without server call in case it is missing
        /// </summary>
        /// <param name="nOid">OID of object</param>
        /// <param name="includeFolderIdentities">Include folder in search</param>
        /// <returns>Identity object</returns>
        public Identity GetIdentityNoRetry(long nOid, bool includeFolderIdentities)
        {
            try
            {
                CheckDisposed();

                // Try to find the identity
                var identity = IdentityCache.GetIdentity(nOid, false);
                // Only cached identities are considered; passing false keeps IdentityCache from
                // going to the server on a miss.
                if (identity != null)
                {
                    return identity;
                }

                // Search in the folder cache if wanted
                if (includeFolderIdentities)
                {
                    // The folder cache is consulted only after the identity cache misses, and only
                    // when asked. It also uses false, so this path never triggers a server call
                    // either.
                    var folder = FolderCache.GetFolder(nOid, false);
                    // A folder hit returns the folder's Identity, not the Folder itself.
                    return folder == null ? null : folder.Identity;
                }

                // A miss in every cache searched gives null, not an exception.
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityNoRetry({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, nOid, includeFolderIdentities);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object
        /// </summary>
        /// <param name="ft">File type</param>
        /// <param name="bSortAlphNumericSort">Sort Alphanumeric</param>
        /// <param name="enumLevels">out enumLevels</param>
        /// <param name="enumAliases">out enumAliases</param>
        /// <param name="enumObjects">out enumObjects</param>
        public void GetIdentityTree(FolderType ft,
                                    Boolean bSortAlphNumericSort,
                                    out System.Collections.IEnumerator enumLevels,
                                    out System.Collections.IEnumerator enumAliases,
                                    out System.Collections.IEnumerator enumObjects)
        {
            // Do not use SmartRetry since this call could be very time consuming
            try
            {
                this.CheckDisposed();

                // No lock is taken and no reliable-channel retry wraps this call. The out
                // enumerators come straight from the performance facade.
                this._performanceFacade.GetIdentityTree(ft, bSortAlphNumericSort, out enumLevels, out enumAliases, out enumObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!",
                             Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);

                throw;
            }
        }

        /// <summary>
        /// Gets an Identity object
        /// </summary>
        /// <param name="ft">File type</param>
        /// <param name="bSortAlphNumericSort">Sort Alphanumeric</param>
        /// <returns>Root node</returns>
        public FolderNode GetIdentityTree(FolderType ft, Boolean bSortAlphNumericSort)
        {
            // Do not use SmartRetry since this call could be very time consuming
            try
            {
                this.CheckDisposed();

                // Same as the out-parameter overload, except the result is returned as a single
                // root node.
                return this._performanceFacade.GetIdentityTree(ft, bSortAlphNumericSort);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!",
                             Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Proxy object, or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public NamedObjectBase GetObject(int nOid)
        {
            // Forwards unchanged to the long overload, so the Folder-to-null rule applies here
            // too.
            return GetObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="nOid">Object ID</param>
        /// <returns>Proxy object, or null</returns>
        public NamedObjectBase GetObject(long nOid)
        {
            try
            {
                CheckDisposed();

                NamedObjectBase obj = ObjectInstanceHelper.GetOrCreateServerFromOID(this, nOid, null);
                // Same rule as the identity overload: a Folder result becomes null. Passing null
                // as the type leaves the concrete type to ObjectInstanceHelper. Exceptions from
                // that call are not caught here, unlike in GetObject(Identity).
                if (obj is Folder)     // Folders are not returned as objects
                {
                    return null;
                }
                return obj;

            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, nOid);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="identity">A valid identity object</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(Identity identity)
        {
            try
            {
                CheckDisposed();

                // Some sanity checking
                if (identity == null)
                {
                    throw new ArgumentNullException("identity");
                }

                // Get the OID
                Int64 oid = identity.OID_Long;

                // Get the type
                Type type = ObjectInstanceHelper.GetTypeFromServerObjectType(identity.ObjectServerType);

                NamedObjectBase obj;

                // Only GetOrCreateServerFromOID is guarded here. The OID and type come from the
                // identity as it is held in the cache, which may be older than the server state.
                try
                {
                    // Ask the ObjectInstanceHelper for type safe and cached instance matching the parameters
                    obj = ObjectInstanceHelper.GetOrCreateServerFromOID(this, oid, type);
                }
                catch (Exception e)
                {
                    // A failed lookup is logged and turned into null rather than thrown, so
                    // callers cannot tell a failed server load from a folder result. Failures in
                    // the type lookup above this inner try still reach the outer catch and are
                    // rethrown.
                    Logger.DoLog("ObjectInstanceHelper.GetOrCreateServerFromOID(): Got exception. Now returning null. Most probably object was deleted, but identity is still in cache ", Logger.LogLevel.Error, e, identity);

                    // The outer catch is bypassed here, so this failure is only logged once.
                    return null;
                }
                // A folder identity can resolve to a Folder instance, but GetObject never hands
                // folders out. Callers get null for them, just as for a missing object.
                if (obj is Folder)     // Folders are not returned as objects
                {
                    return null;
                }
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, identity);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strName">Name of the object</param>
        /// <param name="folder">Folder where the object is stored</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strName, Folder folder)
        {
            // The identity is looked up by joining the folder path and the name with a backslash,
            // using the folder's ObjectServerType as the object type. retval stays null when no
            // identity matches.
            NamedObjectBase retval = null;

            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                // Get identity object path
                Identity identity = GetIdentity(folder.FullPath + "\\" + strName, folder.ObjectServerType);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }
                

                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strName">Name of the object</param>
        /// <param name="folder">Folder where the object is stored</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strName, Folder folder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                // Get identity object path
                NamedObjectBase retval = null;

                // For a folder whose FullPath is "Lines\Line1" and a name of "Setup", the lookup
                // path is "Lines\Line1\Setup". The object is assumed to have the same server type
                // as its folder.
                Identity identity = GetIdentity(folder.FullPath + "\\" + strName, folder.ObjectServerType, bCheckUpdates);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }

                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strParms">The object parameters</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strParms)
        {
            try
            {
                CheckDisposed();

                if (strParms == null)
                {
                    throw new ArgumentNullException("strParms");
                }

                // Get identity object path
                NamedObjectBase retval = null;


                // This goes straight to IdentityCache without IdentityPathParser, so no path
                // validation happens here beyond the null check. Update checks are off in this
                // overload.
                Identity identity = this.IdentityCache.GetIdentity(strParms, false);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }


                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, strParms);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strParms">The object parameters</param>
        /// <param name="bCheckUpdates">Check for DC updates</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strParms, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strParms == null)
                {
                    throw new ArgumentNullException("strParms");
                }

                // Get identity object path
                NamedObjectBase retval = null;


                // Same as the overload above, but the caller decides whether the cache checks for
                // updates.
                Identity identity = this.IdentityCache.GetIdentity(strParms, bCheckUpdates);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }

                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strParms, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strPath">The object path</param>
        /// <param name="objectType">The object server type</param>
        /// <param name="bCheckUpdates">Check updates</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException("strPath");
                }

                // Get identity object path
                NamedObjectBase retval = null;

                // This delegates to the Session GetIdentity overload, so that overload's null
                // check and error logging also run. A failure is therefore logged twice, once
                // there and once here.
                Identity identity = GetIdentity(strPath, objectType, bCheckUpdates);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }

                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);

                throw;
            }
        }

        /// <summary>
        /// Gets a proxy object
        /// </summary>
        /// <param name="strPath">The object path</param>
        /// <param name="objectType">The object server type</param>
        /// <returns>Proxy object</returns>
        public NamedObjectBase GetObject(String strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException("strPath");
                }

                // Get identity object path
                NamedObjectBase retval = null;

                // Update checks are off through this path, since the two-argument GetIdentity
                // passes false.
                Identity identity = GetIdentity(strPath, objectType);

                // Get the object only if path could be found
                if (identity != null)
                {
                    // Get object by identity
                    retval = GetObject(identity);
                }

                // Return the object
                return retval;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);

                throw;
            }
        }
        #endregion
    }
}

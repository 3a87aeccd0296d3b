/*
 * Keeps one session's in-memory set of Folder objects keyed by their long OID, with a second index
 * per FolderType, a holding map for folders marked for deletion, and per-type shortcuts to the
 * root folder and to the folder whose FullPath is "System". Folders enter from server data
 * contracts, from create notifications or from the bulk load in Initialize. Lookups try the cache
 * first and only then call the session's channel through ReliableChannelHelper. Every read and
 * write of these maps except Dispose runs under the session's LockObject, which other session code
 * also takes. Negative keys are treated as temporary ids: RemoveOrpanedObjectsFromCache drops them
 * and UpdateObjectId(s)AndCache re-keys them.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using DataFolder = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder;

    /// <summary>
    /// Helper for handling the caching of all folders accessed within a session.
    /// </summary>
    internal class FolderCache
    {
        #region Member Variables

        /// <summary>
        /// Reference to the session of this cache
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Static size when requesting all folders from the management server. 
        /// When sizes of the database increases, the interval can be changed by implementing a new connection parameter.
        /// </summary>
        private const int MaxFoldersToGetAtOnce = 100000;

        /// <summary>
        /// Cache for folders.
        /// </summary>
        private readonly Dictionary<long, Folder> _cache = new Dictionary<long, Folder>();

        /// <summary>
        /// Cache for folders per FolderType.
        /// </summary>
        private readonly Dictionary<FolderType, Dictionary<long, Folder>> _cacheFolderType = new Dictionary<FolderType, Dictionary<long, Folder>>();

        /// <summary>
        /// Cache for pending deletes.
        /// </summary>
        private readonly Dictionary<long, Folder> _cachePendingDeletes = new Dictionary<long, Folder>();

        /// <summary>
        /// Cache for root folders.
        /// </summary>
        private readonly Dictionary<FolderType, Folder> _rootFolders = new Dictionary<FolderType, Folder>();


        /// <summary>
        /// Cache for temp folders.
        /// </summary>
        private readonly Dictionary<FolderType, Folder> _tempFolders = new Dictionary<FolderType, Folder>();

        #endregion Member Variables

        #region Constructor / Destructor

        /// <summary>
        /// Internal constructor only called from corresponding session object member variable.
        /// </summary>
        /// <param name="session">the session this FolderCache belongs to</param>
        internal FolderCache(Session session)
        {
            // The session is the owner passed to every new Folder, the source of the channel used
            // for server calls, and the holder of the lock object that guards all maps here.
            this._session = session;
        }
        #endregion Constructor / Destructor

        /// <summary>
        /// Copies the values under the lock, so callers get a snapshot they can enumerate while
        /// other threads add, remove or restore pending deletes.
        /// </summary>
        internal List<Folder> PendingDeleteFolderList
        {
            get
            {
                lock (this._session.LockObject)
                {
                    return new List<Folder>(this._cachePendingDeletes.Values);
                }
            }
        }


        #region Methods
        /// <summary>
        /// Goes through InternalAddOrUpdate, so a folder already cached under the same OID is
        /// refreshed in place rather than replaced, and existing references to it stay valid.
        /// </summary>
        internal void Add(DataFolder folder)
        {
            this.InternalAddOrUpdate(folder);
        }

        /// <summary>
        /// Creates a Folder from a create notification only when its OID is not cached yet.
        /// Otherwise it returns the cached instance and does not apply the notification's data to
        /// it. A new folder goes into both the main map and its FolderType bucket, and the bucket
        /// is created if this is the first folder of that type.
        /// </summary>
        internal Folder AddOrGetFolder(NotificationCreateObject folderCreate)
        {
            Folder folder;

            lock (this._session.LockObject)
            {
                if (!this._cache.ContainsKey(folderCreate.OID_Long))
                {
                    folder = new Folder(this._session, folderCreate, false);
                    this._cache.Add(folder.OID_Long, folder);
                    if (!this._cacheFolderType.ContainsKey(folder.FolderType))
                    {
                        this._cacheFolderType.Add(folder.FolderType, new Dictionary<long, Folder>());
                    }

                    this._cacheFolderType[folder.FolderType].Add(folder.OID_Long, folder);
                }
                else
                {
                    folder = this._cache[folderCreate.OID_Long];
                }
            }

            return folder;
        }

        /// <summary>
        /// Moves a cached folder out of the main map and its type bucket into the pending-delete
        /// map. GetFolder(long) still finds it there, with a log line, until Remove drops it or
        /// UndoPendingDeletesOnRollback restores it. An OID that is not in the main map is ignored
        /// silently, so a second call for the same OID does nothing.
        /// </summary>
        internal void AddPendingDelete(long nOid)
        {
            lock (this._session.LockObject)
            {
                if (this._cache.ContainsKey(nOid))
                {
                    Folder folder = this._cache[nOid];
                    if (!this._cachePendingDeletes.ContainsKey(nOid))
                    {
                        this._cachePendingDeletes.Add(nOid, this._cache[nOid]);
                    }

                    this._cache.Remove(nOid);
                    if (this._cacheFolderType.ContainsKey(folder.FolderType))
                    {
                        this._cacheFolderType[folder.FolderType].Remove(nOid);
                    }

                    Logger.DoLog("AddPendingDelete({0}) called.", nOid);
                }
            }
        }

        /// <summary>
        /// Disposes the folders in the main map, the root map and the temp map, then clears every
        /// map. Root and temp entries are taken from the cached folders, so the same instance can
        /// receive Dispose more than once. Folders in the pending-delete map are only cleared, not
        /// disposed.
        /// </summary>
        internal void Dispose()
        {
            if (this._cache != null)
            {
                foreach (Folder loadedFolder in this._cache.Values)
                {
                    ((IDisposable)loadedFolder)?.Dispose();
                }

                this._cache.Clear();
            }

            this._cacheFolderType?.Clear();

            if (this._rootFolders != null)
            {
                foreach (Folder folder in this._rootFolders.Values)
                {
                    ((IDisposable)folder)?.Dispose();
                }

                this._rootFolders.Clear();
            }

            if (this._tempFolders != null)
            {
                foreach (Folder folder in this._tempFolders.Values)
                {
                    if ((object)folder == null)
                    {
                        continue;
                    }
                    ((IDisposable)folder).Dispose();
                }

                this._tempFolders.Clear();
            }

            this._cachePendingDeletes?.Clear();
        }

        /// <summary>
        /// Writes a readable dump of the cache to the caller's stream. Both maps are copied under
        /// the lock and written after it is released, so serialization does not hold the session
        /// lock. The StreamWriter is never closed or disposed, so the caller keeps ownership of the
        /// stream.
        /// </summary>
        internal void DumpCache(Stream fs)
        {
            Dictionary<long, Folder> loadedFoldersCopy;
            Dictionary<long, Folder> pendingDeletesCopy;

            lock (this._session.LockObject)
            {
                loadedFoldersCopy = new Dictionary<long, Folder>(this._cache);
                pendingDeletesCopy = new Dictionary<long, Folder>(this._cachePendingDeletes);
            }

            // Text markers go through this writer while NetDataContractSerializer writes straight
            // to the same stream. The writer must be flushed before each WriteObject, or its
            // buffered marker would land after the object bytes.
            TextWriter writer = new StreamWriter(fs);
            NetDataContractSerializer serializer = new NetDataContractSerializer();

            writer.WriteLine("<!--***********************************************");
            writer.WriteLine("    ******** BEGIN Folder Cache Contents **********-->");
            // The count is part of the tag name; for example, 3 cached folders give
            // "<LoadedFolders_3>" and later the matching closing tag.
            writer.WriteLine("<LoadedFolders_{0}>", loadedFoldersCopy.Count);
            writer.Flush();

            // Groups loaded folders by the string name of TypeOfFolder, sorted alphabetically, and
            // within each group by OID in ascending order, so dumps from different runs line up
            // for comparison.
            SortedDictionary<string, SortedDictionary<long, Folder>> sortedByClass = new SortedDictionary<string, SortedDictionary<long, Folder>>();

            foreach (KeyValuePair<long, Folder> pair in loadedFoldersCopy)
            {
                FolderType sc = pair.Value.TypeOfFolder;
                string scName = sc.ToString();
                if (!sortedByClass.ContainsKey(scName))
                {
                    sortedByClass.Add(scName, new SortedDictionary<long, Folder>());
                }

                if (!sortedByClass[scName].ContainsKey(pair.Key))
                {
                    sortedByClass[scName].Add(pair.Key, pair.Value);
                }
            }

            foreach (KeyValuePair<string, SortedDictionary<long, Folder>> pair in sortedByClass)
            {
                // Each group is wrapped in a tag made from the type name and its count, and each
                // folder in an "<OID_n>" tag around its serialized form.
                writer.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                writer.Flush();

                foreach (KeyValuePair<long, Folder> objPair in pair.Value)
                {
                    writer.WriteLine("<OID_{0}>", objPair.Key);
                    writer.Flush();
                    Folder parent = objPair.Value.ParentFolder;
                    serializer.WriteObject(fs, objPair.Value);
                    writer.WriteLine("</OID_{0}>", objPair.Key);
                }

                writer.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
            }

            writer.WriteLine("</LoadedFolders_{0}>", loadedFoldersCopy.Count);

            // Pending deletes are written in the copied map's own order, without grouping by type.
            writer.WriteLine("<PendingDeletesFolders_{0}>", pendingDeletesCopy.Count);
            writer.Flush();

            foreach (KeyValuePair<long, Folder> objPair in pendingDeletesCopy)
            {
                writer.WriteLine("<OID_{0}>", objPair.Key);
                writer.Flush();
                serializer.WriteObject(fs, objPair.Value);
                writer.WriteLine("</OID_{0}>", objPair.Key);
            }

            writer.WriteLine("</PendingDeletesFolders_{0}>", pendingDeletesCopy.Count);

            writer.WriteLine("<!--***********************************************");
            writer.WriteLine("    ******** END Folder Cache Contents ************");
            writer.WriteLine("    ***********************************************-->");

            writer.Flush();
        }

        /// <summary>
        /// Looks the folder up by the OID carried in the coupler, with the retry rule of
        /// GetFolder(long).
        /// </summary>
        internal Folder GetFolder(Coupler folderId)
        {
            return this.GetFolder(folderId.OID);
        }

        /// <summary>
        /// For example, nOid -5 gives bRetry false, so a cache miss is fetched through
        /// GetFolderNoRetry_Long. nOid 42 gives bRetry true and uses GetFolder_Long.
        /// </summary>
        internal Folder GetFolder(long nOid)
        {
            bool bRetry = (nOid >= 0); // Don't retry when ObjectIdentityScope > 0 on AddNewFolder, Desktop Client may implement own retry with additional logic!

            return this.GetFolder(nOid, bRetry);
        }

        /// <summary>
        /// An OID of 0 returns null without touching the cache or the server. Otherwise the order
        /// is main map, then pending deletes, then the server. The server call runs outside the
        /// lock. If another thread caches the same OID in the meantime, InternalAddOrUpdate
        /// refreshes that entry instead of adding a second one.
        /// </summary>
        internal Folder GetFolder(long nOid, bool bRetry)
        {
            if (nOid == 0)
            {
                return null;
            }

            lock (this._session.LockObject)
            {
                if (this._cache.ContainsKey(nOid))
                {
                    return this._cache[nOid];
                }

                if (this._cachePendingDeletes.ContainsKey(nOid))
                {
                    Logger.DoLog("FolderCache.GetFolder({0}, {1}) found as pending delete!", nOid, bRetry);
                    return this._cachePendingDeletes[nOid];
                }
            }

            Folder folder = null;
            DataFolder dataFolder;
            if (bRetry)
            {
                // Even with bRetry true, a negative OID uses the no-retry call, so GetFolder_Long
                // is reached only for a non-negative OID with bRetry set.
                if (nOid < 0)
                {
                    dataFolder = ReliableChannelHelper.ExecuteDelegate<DataFolder, long>(this._session, this._session, this._session.GetChannel().GetFolderNoRetry_Long, nOid);
                }
                else
                {
                    dataFolder = ReliableChannelHelper.ExecuteDelegate<DataFolder, long>(this._session, this._session, this._session.GetChannel().GetFolder_Long, nOid);
                }
            }
            else
            {
                dataFolder = ReliableChannelHelper.ExecuteDelegate<DataFolder, long>(this._session, this._session, this._session.GetChannel().GetFolderNoRetry_Long, nOid);
            }

            // A null from the server leaves the cache unchanged and returns null.
            if (dataFolder != null)
            {
                lock (this._session.LockObject)
                {
                    folder = this.InternalAddOrUpdate(dataFolder);
                }
            }

            return folder;
        }


        /// <summary>
        /// Finds a folder by identity path. A path that cannot be parsed is logged and the
        /// exception is rethrown. Only the main map is searched, not pending deletes. A cached
        /// folder matches when its object server type is equal and its full path and name are equal
        /// ignoring case through ToLower. The first match in dictionary order wins. On a miss the
        /// server is asked only when bCheckUpdate is true; otherwise the result is null.
        /// </summary>
        internal Folder GetFolder(string pathName, bool bCheckUpdate)
        {
            lock (this._session.LockObject)
            {
                // First check current cached data
                IdentityPathParser parser = new IdentityPathParser(pathName);
                try
                {
                    parser.Parse(true);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. PathName '{0}', Exception: {1}", pathName, ex);
                    throw;
                }
                
                foreach (Folder folder in new List<Folder>(this._cache.Values))
                {
                    if (folder == null)
                    {
                        continue;
                    }

                    // An exception while comparing one folder is logged, and the scan goes on with
                    // the next folder instead of failing the whole lookup.
                    try
                    {
                        if (parser.ObjectServerType == folder.ObjectServerType &&
                            parser.FullPath.ToLower() == folder.FullPath.ToLower() &&
                            parser.ObjectName.ToLower() == folder.Name.ToLower())
                        {
                            return folder;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. Folder '{0}', Parent: '{1}', FullPath: '{2}', PathName '{3}', Exception: {4}", folder, folder.ParentFolder, folder.ParentFolder.FullPath, pathName, ex);
                    }
                }
            }

            Folder loadedFolder = null;
            if (bCheckUpdate)
            {
                // Now really get current server data
                DataFolder dataFolder = ReliableChannelHelper.ExecuteDelegate<DataFolder, string>(this._session, this._session, this._session.GetChannel().GetFolder, pathName);
                if (dataFolder != null)
                {
                    lock (this._session.LockObject)
                    {
                        loadedFolder = this.InternalAddOrUpdate(dataFolder);
                    }
                }
            }

            return loadedFolder;
        }

        /// <summary>
        /// Builds a path from the parent's type name and path, then searches by path. For example,
        /// a parent with FullPath "A\B" and child name "C" gives "&lt;TypeOfFolder&gt;:A\B\C". A
        /// parent with an empty FullPath gives "&lt;TypeOfFolder&gt;:C". A null parent returns
        /// null.
        /// </summary>
        internal Folder GetFolder(string strName, Folder parentFolder, bool bCheckUpdate)
        {
            if (parentFolder != null)
            {
                string pathName;
                if (parentFolder.FullPath == "")
                {
                    pathName = parentFolder.TypeOfFolder + ":" + strName;
                }
                else
                {
                    pathName = parentFolder.TypeOfFolder + ":" + parentFolder.FullPath + @"\" + strName;
                }

                return this.GetFolder(pathName, bCheckUpdate);
            }

            return null;
        }

        /// <summary>
        /// Creates an empty bucket for a type that has none yet, as a side effect, and returns a
        /// copy of the bucket, so callers cannot change the index.
        /// </summary>
        internal Dictionary<long, Folder> GetFolders(FolderType ft)
        {
            lock (this._session.LockObject)
            {
                if (!this._cacheFolderType.ContainsKey(ft))
                {
                    this._cacheFolderType.Add(ft, new Dictionary<long, Folder>());
                }

                return new Dictionary<long, Folder>(this._cacheFolderType[ft]);
            }
        }

        /// <summary>
        /// Turns a folder into a wildcard pattern for GetFolders(string). For a folder with an
        /// empty FullPath, false gives "Type:.\*" and null or true give "Type:*". For other
        /// folders, true gives "Type:path\*\*" and null or false give "Type:path\*". So null acts
        /// like true for the first kind of folder and like false for the second.
        /// </summary>
        internal List<Folder> GetFolders(Folder folder, bool? includeSubFolders = default(bool?))
        {
            string pathName;
            if (folder.FullPath == "")
            {
                if (includeSubFolders.HasValue && !includeSubFolders.Value)
                {
                    pathName = folder.TypeOfFolder + @":.\*";
                }
                else
                {
                    pathName = folder.TypeOfFolder + @":*";
                }
            }
            else
            {
                if (includeSubFolders.HasValue && includeSubFolders.Value)
                {
                    pathName = folder.TypeOfFolder + ":" + folder.FullPath + @"\*\*";
                }
                else
                {
                    pathName = folder.TypeOfFolder + ":" + folder.FullPath + @"\*";
                }
            }

            return this.GetFolders(pathName);
        }

        /// <summary>
        /// Filters cached folders by a wildcard identity path. A parse error on the next lines is
        /// thrown without a log entry, because it happens before the try block. A pattern the
        /// parser marks as IsEverything returns every folder in the main map. Otherwise only the
        /// bucket of the parser's FolderType is scanned, and results are collected by OID, so a
        /// folder appears at most once.
        /// </summary>
        internal List<Folder> GetFolders(string strParams)
        {
            lock (this._session.LockObject)
            {
                Dictionary<long, Folder> foldersToReturn = new Dictionary<long, Folder>();

                IdentityPathParser parser = new IdentityPathParser(strParams);
                parser.Parse(true);
                if (parser.IsEverything)
                {
                    // Locking the same object again on the same thread does not block, because
                    // Monitor locks are reentrant.
                    lock (this._session.LockObject)
                    {
                        return new List<Folder>(this._cache.Values);
                    }
                }

                try
                {
                    // Paths are compared in lower case throughout, so matching ignores case.
                    string strLowerParserFolderPath = parser.FolderPath.ToLower();

                    // Remind difference in case * is supplied at the end
                    // GetFolder('Components\*')  vs. GetFolder('Components')
                    // should return all children but not the 'parent' GetFolder('Components')
                    string strLowerParserFolderPathForRecursiveChildren = parser.FolderPath.ToLower();
                    // Cuts the text from the last "\*" to the end, so "components\sub\*" becomes
                    // "components\sub" and "a\*\b" becomes "a". A "\*" at index 0 is left alone,
                    // because the test requires an index above 0.
                    if (strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*", StringComparison.Ordinal) > 0)
                    {
                        strLowerParserFolderPathForRecursiveChildren = strLowerParserFolderPathForRecursiveChildren.Remove(strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*", StringComparison.Ordinal));
                    }

                    bool bAllObjects = parser.AllObjects;
                    bool bEmptyFolderPath = parser.EmptyFolderPath;
                    bool bOnlyRootFolder = parser.OnlyRootFolder;

                    FolderType ft = Globals.FolderType(parser.ObjectServerType);
                    if (this._cacheFolderType.ContainsKey(ft))
                    {
                        foreach (Folder loadedFolder in this._cacheFolderType[ft].Values)
                        {
                            if (loadedFolder == null)
                            {
                                continue;
                            }

                            try
                            {
                                if (loadedFolder.FolderType == ft)
                                {
                                    // Root folders are never returned by this filter, not even on
                                    // an exact path match.
                                    if (loadedFolder.IsRootFolder)
                                    {
                                        continue;
                                    }

                                    // Parsing each cached folder's FullTypePath gives a FolderPath
                                    // and a FullPath in the same form as the requested pattern, so
                                    // the two can be compared directly.
                                    IdentityPathParser loadedFolderParser = new IdentityPathParser(loadedFolder.FullTypePath);
                                    loadedFolderParser.Parse(false);

                                    string strLowerLoadedFolderPath = loadedFolderParser.FolderPath.ToLower();

                                    // The rules below are tried in order and the first match adds
                                    // the folder. This one takes folders whose folder path equals
                                    // the requested one.
                                    if (bAllObjects && strLowerLoadedFolderPath == strLowerParserFolderPath)
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                        continue;
                                    }

                                    // Takes folders whose path equals the trimmed request path or
                                    // lies below it, when the pattern asks for recursive children.
                                    if (bAllObjects && parser.GetRecursiveChildren && this.IsChildFolder(strLowerLoadedFolderPath, strLowerParserFolderPathForRecursiveChildren))
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                        continue;
                                    }

                                    // Takes only folders whose own folder path is empty, for a
                                    // pattern that targets the root level without recursion.
                                    if (bAllObjects && bOnlyRootFolder && !parser.GetRecursiveChildren && loadedFolderParser.FolderPath.ToLower() == @"")
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                        continue;
                                    }

                                    if (bAllObjects && bEmptyFolderPath && !parser.GetRecursiveChildren && loadedFolderParser.FolderPath.ToLower() == strLowerParserFolderPath.ToLower())
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                        continue;
                                    }

                                    // This rule needs only bAllObjects and bEmptyFolderPath, so
                                    // when both are set every non-root folder of the type is
                                    // added, whatever the rule above decided.
                                    if (bAllObjects && bEmptyFolderPath)
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                        continue;
                                    }

                                    // The fallback is an exact, case-insensitive full-path match,
                                    // which also serves patterns without wildcards.
                                    if (loadedFolderParser.FullPath.ToLower() == parser.FullPath.ToLower())
                                    {
                                        foldersToReturn[loadedFolder.OID_Long] = loadedFolder;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolders(): Could not compare IdentityPathParser results. strParams '{0}', '{1}', Exception: {2}", strParams, loadedFolder, ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure outside the per-folder comparisons is logged with the request
                    // string and rethrown to the caller.
                    Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolders(): Could not read IdentityPathParser. strParams '{0}', Exception: {1}", strParams, ex);
                    throw;
                }

                return new List<Folder>(foldersToReturn.Values);
            }
        }

        /// <summary>
        /// A folder counts as a child when its path equals the prefix or goes on with a backslash
        /// right after it. For example, with prefix "ab", "ab" and "ab\c" match but "abc" does not.
        /// An empty prefix matches an empty path or any path that starts with a backslash.
        /// </summary>
        private bool IsChildFolder(string strLowerParserFolderPathCurrentFolder, string strLowerParserFolderPathForRecursiveChildren)
        {
            if (strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren))
            {
                if (strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
                {
                    return true;
                }

                if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length && strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == '\\')
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Same as the two-argument overload with bAddToCache set to true.
        /// </summary>
        internal Folder GetOrCreateFolderFromDataContract(DataFolder dataFolder)
        {
            return this.GetOrCreateFolderFromDataContract(dataFolder, true);
        }

        /// <summary>
        /// An OID of 0 returns null. An OID that is already cached returns that instance, and
        /// unlike InternalAddOrUpdate it is not refreshed from dataFolder. Otherwise a new Folder
        /// is built with true as the third constructor argument, stored in the main map through the
        /// indexer and added to its FolderType bucket.
        /// </summary>
        internal Folder GetOrCreateFolderFromDataContract(DataFolder dataFolder, bool bAddToCache)
        {
            long nOid = dataFolder.OID_Long;
            if (nOid == 0)
            {
                return null;
            }

            lock (this._session.LockObject)
            {
                if (this._cache.ContainsKey(nOid))
                {
                    return this._cache[nOid];
                }

                Folder folder = new Folder(this._session, dataFolder, true);
                this._cache[nOid] = folder;
                if (!this._cacheFolderType.ContainsKey(folder.FolderType))
                {
                    this._cacheFolderType.Add(folder.FolderType, new Dictionary<long, Folder>());
                }

                this._cacheFolderType[folder.FolderType].Add(folder.OID_Long, folder);

                return folder;
            }
        }

        /// <summary>
        /// Returns null when the session reports the type as incompatible with the server version.
        /// A root folder already found is returned from _rootFolders. Otherwise the first folder in
        /// the type bucket with IsRootFolder set is stored there and returned. A miss is not
        /// remembered, so the next call searches again, and it leaves behind an empty bucket for
        /// the type.
        /// </summary>
        internal Folder GetRootFolder(FolderType ft)
        {
            if (!this._session.IsSiplaceProVersionCompatible(ft))
            {
                return null;
            }

            lock (this._session.LockObject)
            {
                if (this._rootFolders.ContainsKey(ft))
                {
                    return this._rootFolders[ft];
                }

                if (!this._cacheFolderType.ContainsKey(ft))
                {
                    this._cacheFolderType.Add(ft, new Dictionary<long, Folder>());
                }

                foreach (KeyValuePair<long, Folder> pair in this._cacheFolderType[ft])
                {
                    if (pair.Value.IsRootFolder)
                    {
                        this._rootFolders.Add(ft, pair.Value);
                        return pair.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same lookup pattern as GetRootFolder, but picks the first folder of the type
        /// whose FullPath is exactly "System", compared case-sensitively.
        /// </summary>
        internal Folder GetTempFolder(FolderType ft)
        {
            if (!this._session.IsSiplaceProVersionCompatible(ft))
            {
                return null;
            }

            lock (this._session.LockObject)
            {
                if (this._tempFolders.ContainsKey(ft))
                {
                    return this._tempFolders[ft];
                }

                if (!this._cacheFolderType.ContainsKey(ft))
                {
                    this._cacheFolderType.Add(ft, new Dictionary<long, Folder>());
                }

                foreach (KeyValuePair<long, Folder> pair in this._cacheFolderType[ft])
                {
                    if (pair.Value.FullPath == "System")
                    {
                        this._tempFolders.Add(ft, pair.Value);
                        return pair.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reloads the whole folder set from the server in pages while holding the session lock,
        /// server calls included. Pending deletes are discarded first. dictRemove starts as a copy
        /// of the main map and loses every OID the server returns. Whatever is left at the end has
        /// vanished on the server and is evicted from both indexes, but not disposed and not
        /// removed from the root or temp maps.
        /// </summary>
        internal void Initialize(int folderCount)
        {
            lock (this._session.LockObject)
            {
                // The number of pages is folderCount / 100000 + 1. For example, 250000 gives 3
                // pages and 0 gives 1, so at least one request is always made.
                int countMax = folderCount / MaxFoldersToGetAtOnce + 1;
                Dictionary<long, Folder> dictRemove = new Dictionary<long, Folder>(this._cache);

                this._cachePendingDeletes.Clear();
                int startIndex = 0;
                for (int i = 0; i < countMax; i++)
                {
                    foreach (DataFolder folder in this._session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, startIndex))
                    {
                        // startIndex grows by one for each item received, null entries included,
                        // so the next page begins right after the items already returned.
                        startIndex++;
                        if (folder != null)
                        {
                            Folder loadedFolder = this.InternalAddOrUpdate(folder);
                            dictRemove.Remove(folder.OID_Long);
                            // A folder with ParentId_Long 0 becomes the type's root unless one is
                            // already recorded; an existing entry is never replaced here.
                            if (loadedFolder.ParentId_Long == 0 && !this._rootFolders.ContainsKey(loadedFolder.FolderType))
                            {
                                this._rootFolders.Add(loadedFolder.FolderType, loadedFolder);
                            }
                        }
                    }

                    // After each page the whole main map is scanned for "System" folders, and only
                    // the first one found per type is kept.
                    foreach (Folder folder in this._cache.Values)
                    {
                        if (folder.FullPath == "System" && !this._tempFolders.ContainsKey(folder.FolderType))
                        {
                            this._tempFolders.Add(folder.FolderType, folder);
                        }
                    }
                }

                foreach (KeyValuePair<long, Folder> pair in dictRemove)
                {
                    this._cache.Remove(pair.Key);

                    if (this._cacheFolderType.ContainsKey(pair.Value.FolderType))
                    {
                        this._cacheFolderType[pair.Value.FolderType].Remove(pair.Value.OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// Pages through all folders the same way as Initialize, but only refreshes security data
        /// on folders that are already cached. It adds and removes nothing, and the server calls
        /// run while the lock is held.
        /// </summary>
        internal void InitializeSecurity(int folderCount)
        {
            lock (this._session.LockObject)
            {
                int countMax = folderCount / MaxFoldersToGetAtOnce + 1;

                int startIndex = 0;
                for (int i = 0; i < countMax; i++)
                {
                    // As in Initialize, null entries from the server are skipped, and folders that
                    // are not already cached are ignored instead of added.
                    foreach (DataFolder folder in this._session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, startIndex))
                    {
                        startIndex++;
                        if (folder != null && this._cache.ContainsKey(folder.OID_Long))
                        {
                            this._cache[folder.OID_Long].LoadSecurity(folder);
                        }
                    }

                    // Trigger lazy load
                    foreach (KeyValuePair<long, Folder> pair in this._cache)
                    {
                        int count = pair.Value.SecurityInfo.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Reinitializing is just a full Initialize: pending deletes are cleared and folders the
        /// server no longer returns are evicted.
        /// </summary>
        internal void Reinitialize(int folderCount)
        {
            this.Initialize(folderCount);
        }

        /// <summary>
        /// Removes the OID for good from the main map, its type bucket and the pending-delete map.
        /// Each step is skipped when the OID is missing. After this a rollback cannot restore the
        /// folder, and the root and temp maps are left unchanged.
        /// </summary>
        internal void Remove(long nOid)
        {
            lock (this._session.LockObject)
            {
                if (this._cache.ContainsKey(nOid))
                {
                    Folder folder = this._cache[nOid];
                    FolderType ft = folder.FolderType;
                    this._cache.Remove(nOid);
                    Logger.DoLog("FolderCache.Remove({0}) removed {1} from _cache.", nOid, ft);
                    if (this._cacheFolderType.ContainsKey(folder.FolderType))
                    {
                        this._cacheFolderType[folder.FolderType].Remove(nOid);
                        Logger.DoLog("FolderCache.Remove({0}) removed {1} from _cacheFolderType.", nOid, ft);
                    }
                }

                if (this._cachePendingDeletes.ContainsKey(nOid))
                {
                    this._cachePendingDeletes.Remove(nOid);
                    Logger.DoLog("FolderCache.Remove({0}) removed from _cachePendingDeletes.", nOid);
                }
            }
        }

        /// <summary>
        /// Drops every folder cached under a negative key. The keys are collected into a separate
        /// dictionary first, because removing from _cache while enumerating it would throw. Pending
        /// deletes and the root and temp maps are not touched.
        /// </summary>
        internal void RemoveOrpanedObjectsFromCache()
        {
            lock (this._session.LockObject)
            {
                Dictionary<long, Folder> dict = this._cache
                    .Where(pair => pair.Key < 0)
                    .Select(pair => pair.Key)
                    .ToDictionary(key => key, key => this._cache[key]);
                foreach (KeyValuePair<long, Folder> pair in dict)
                {
                    this._cache.Remove(pair.Key);
                    if (this._cacheFolderType.ContainsKey(pair.Value.FolderType))
                    {
                        this._cacheFolderType[pair.Value.FolderType].Remove(pair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the main map: unlike GetFolder it neither looks at pending deletes nor calls
        /// the server.
        /// </summary>
        internal bool TryGetFolder(long nFolderId, out Folder folder)
        {
            lock (this._session.LockObject)
            {
                return this._cache.TryGetValue(nFolderId, out folder);
            }
        }

        /// <summary>
        /// Puts each pending delete back into the main map and its type bucket. An OID that was
        /// cached again in the meantime keeps its current instance, and the pending copy is
        /// dropped. The pending-delete map is cleared afterwards in every case.
        /// </summary>
        internal void UndoPendingDeletesOnRollback()
        {
            lock (this._session.LockObject)
            {
                foreach (KeyValuePair<long, Folder> pair in this._cachePendingDeletes)
                {
                    if (!this._cache.ContainsKey(pair.Key))
                    {
                        this._cache.Add(pair.Key, pair.Value);
                        if (!this._cacheFolderType.ContainsKey(pair.Value.FolderType))
                        {
                            this._cacheFolderType.Add(pair.Value.FolderType, new Dictionary<long, Folder>());
                        }

                        this._cacheFolderType[pair.Value.FolderType].Add(pair.Value.OID_Long, pair.Value);
                    }
                }

                this._cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// Re-keys one folder from a temporary id to its database OID. The folder's own OID and
        /// identity are updated first, then its entries are moved in both indexes. The indexer
        /// overwrites any folder already stored under nDatabaseOid. An id that is not cached is a
        /// no-op, and pending deletes keyed by the old id are not moved.
        /// </summary>
        internal void UpdateObjectIdAndCache(long nSymbolicId, long nDatabaseOid)
        {
            lock (this._session.LockObject)
            {
                if (this._cache.ContainsKey(nSymbolicId))
                {
                    Folder folder = this._cache[nSymbolicId];
                    if (folder != null)
                    {
                        folder.UpdateOid(nDatabaseOid);
                        folder.UpdateOidOfIdentity(nDatabaseOid, nSymbolicId);

                        this._cache.Remove(nSymbolicId);
                        this._cache[nDatabaseOid] = folder;
                        if (this._cacheFolderType.ContainsKey(folder.FolderType))
                        {
                            this._cacheFolderType[folder.FolderType].Remove(nSymbolicId);
                            this._cacheFolderType[folder.FolderType][nDatabaseOid] = folder;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-keys in three passes. First each mapped OID is moved as in UpdateObjectIdAndCache.
        /// Then every remaining negative key is reloaded and queued, and a non-negative key whose
        /// folder still reports a negative OID passes that key to the folder. Finally the queued
        /// folders move to their OID_Long after the reload. Example: with map {-3: 120}, the folder
        /// at -3 moves to 120; an unmapped folder at -4 is reloaded and moves to whatever OID_Long
        /// it reports.
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
        {
            lock (this._session.LockObject)
            {
                foreach (KeyValuePair<long, long> pair in mapOids)
                {
                    long key = pair.Key;
                    if (this._cache.ContainsKey(key))
                    {
                        Folder folder = this._cache[key];
                        if (folder != null)
                        {
                            long newOid = pair.Value;
                            folder.UpdateOid(newOid);
                            folder.UpdateOidOfIdentity(newOid, key);

                            this._cache.Remove(key);
                            this._cache[newOid] = folder;
                            if (this._cacheFolderType.ContainsKey(folder.FolderType))
                            {
                                this._cacheFolderType[folder.FolderType].Remove(key);
                                this._cacheFolderType[folder.FolderType][newOid] = folder;
                            }
                        }
                    }
                }

                Dictionary<long, Folder> objectsToUpdate = new Dictionary<long, Folder>();
                foreach (KeyValuePair<long, Folder> pair in new Dictionary<long, Folder>(this._cache))
                {
                    if (pair.Key < 0)
                    {
                        if (pair.Value != null)
                        {
                            pair.Value.Reload();
                            objectsToUpdate.Add(pair.Key, pair.Value);
                        }
                    }
                    else if (pair.Value != null && pair.Value.OID_Long < 0)
                    {
                        pair.Value.UpdateOid(pair.Key);
                    }
                }

                // Queued folders are moved in a separate loop, because the pass above enumerates a
                // copy while these removals and inserts change the real map.
                foreach (KeyValuePair<long, Folder> pair in objectsToUpdate)
                {
                    this._cache.Remove(pair.Key);
                    this._cache[pair.Value.OID_Long] = pair.Value;
                    if (this._cacheFolderType.ContainsKey(pair.Value.FolderType))
                    {
                        this._cacheFolderType[pair.Value.FolderType].Remove(pair.Key);
                        this._cacheFolderType[pair.Value.FolderType][pair.Value.OID_Long] = pair.Value;
                    }

                    Logger.DoLog("FoldeCache.UpdateObjectIdAndCache(Dictionary<int, int> mapOids) found other folder to update from {0} to {1}.", pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Adds or refreshes a folder from a server data contract. A new OID gets a Folder built
        /// with false as the third argument and is indexed in the main map and its type bucket. A
        /// known OID keeps its instance, which reloads its data through LoadDataFromBase. Callers
        /// that already hold the lock can call this, since the lock is reentrant.
        /// </summary>
        private Folder InternalAddOrUpdate(DataFolder folder)
        {
            Folder loadedFolder;

            lock (this._session.LockObject)
            {
                if (!this._cache.ContainsKey(folder.OID_Long))
                {
                    loadedFolder = new Folder(this._session, folder, false);
                    this._cache.Add(loadedFolder.OID_Long, loadedFolder);
                    if (!this._cacheFolderType.ContainsKey(loadedFolder.FolderType))
                    {
                        this._cacheFolderType.Add(loadedFolder.FolderType, new Dictionary<long, Folder>());
                    }

                    this._cacheFolderType[loadedFolder.FolderType].Add(loadedFolder.OID_Long, loadedFolder);
                }
                else
                {
                    loadedFolder = this._cache[folder.OID_Long];
                    loadedFolder.LoadDataFromBase(folder);
                }
            }

            return loadedFolder;
        }

        #endregion Methods
    }
}

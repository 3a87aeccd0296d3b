/*
 * Keeps an in-memory map of Folder proxies for one Session, keyed by object id, with a second
 * index per FolderType, remembered root and "System" folders per type, and a set of folders marked
 * for deletion. Lookups by id or by path check these maps under the session's lock first. On a
 * miss, they may fetch the folder data contract over the session's channel and store it through
 * InternalAddOrUpdate. Initialize pages through all folders on the server, refreshes the entries
 * and drops any the server no longer returns. Deletes are two-step: AddPendingDelete parks a
 * folder, then Remove finalizes it or UndoPendingDeletesOnRollback restores it.
 * UpdateObjectIdsAndCache re-keys folders from negative symbolic ids to database ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using SiplaceDataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    /// Every path that adds or removes a folder in _cache also updates _cacheFolderType, so the two
    /// maps stay in step. Apart from Dispose, every member that touches the maps does so while
    /// holding _session.LockObject.
    /// </summary>
    internal class FolderCache
    {
        #region Fields

        /// <summary>
        /// Supplies the lock object, the service channel used for server fetches, and the version
        /// check used by the root and temp lookups.
        /// </summary>
        readonly Session _session;

        /// <summary>
        /// Main map from OID to folder proxy. Negative keys are symbolic ids of folders not yet
        /// given a database id; UpdateObjectIdsAndCache and RemoveOrpanedObjectsFromCache act on
        /// those keys.
        /// </summary>
        readonly Dictionary<int, Folder> _cache = new Dictionary<int, Folder>();
        /// <summary>
        /// Per-type index holding the same instances as _cache. A type's inner map is created
        /// lazily by whichever method first needs it, so callers check ContainsKey first.
        /// </summary>
        readonly Dictionary<FolderType, Dictionary<int, Folder>> _cacheFolderType = new Dictionary<FolderType, Dictionary<int, Folder>>();
        /// <summary>
        /// Folders taken out of _cache by AddPendingDelete. GetFolder(int) still returns them, but
        /// TryGetFolder and the path searches do not see them.
        /// </summary>
        readonly Dictionary<int, Folder> _cachePendingDeletes = new Dictionary<int, Folder>();
        /// <summary>
        /// Memo of one root folder per type, filled by Initialize (ParentId 0) or by GetRootFolder
        /// on a hit.
        /// </summary>
        readonly Dictionary<FolderType, Folder> _rootFolders = new Dictionary<FolderType, Folder>(); 
        /// <summary>
        /// Memo of one folder per type whose FullPath is exactly "System", filled by Initialize or
        /// GetTempFolder.
        /// </summary>
        readonly Dictionary<FolderType, Folder> _tempFolders = new Dictionary<FolderType, Folder>(); 

        #endregion

        #region Constructors

        internal FolderCache(Session session)
        {
            _session = session;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns a new list built under the lock, so callers can enumerate it while other threads
        /// change the pending set.
        /// </summary>
        internal List<Folder> PendingDeleteFolderList
        {
            get
            {
                lock (_session.LockObject)
                {
                    var result = new List<Folder>(_cachePendingDeletes.Values);
                    return result;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Unlike AddOrGetFolder, an existing entry with the same OID is refreshed from the
        /// contract rather than returned unchanged.
        /// </summary>
        internal void Add(SiplaceDataContracts.Business.Objects.Folder folder)
        {
            InternalAddOrUpdate(folder);
        }

        /// <summary>
        /// Creates a proxy from a create notification unless the OID is already cached, in which
        /// case the existing instance is returned without being refreshed. The lookup uses
        /// folderCreate.OID, but the insert uses the new proxy's OID.
        /// </summary>
        internal Folder AddOrGetFolder(NotificationCreateObject folderCreate)
        {
            Folder result;

            lock (_session.LockObject)
            {
                if (!_cache.ContainsKey(folderCreate.OID))
                {
                    result = new Folder(_session, folderCreate, false);
                    _cache.Add(result.OID, result);

                    if (!_cacheFolderType.ContainsKey(result.FolderType))
                        _cacheFolderType.Add(result.FolderType, new Dictionary<int, Folder>());
                
                    _cacheFolderType[result.FolderType].Add(result.OID, result);
                }
                else
                {
                    result = _cache[folderCreate.OID];
                }
            }

            return result;
        }

        /// <summary>
        /// Moves a cached folder from _cache and the type index into _cachePendingDeletes. If the
        /// id is not in _cache, nothing happens. A second call for the same id keeps the instance
        /// stored first.
        /// </summary>
        internal void AddPendingDelete(int nOid)
        {
            lock (_session.LockObject)
            {
                if (_cache.ContainsKey(nOid))
                {
					// Read before the removal because the folder's type is needed afterwards to
					// clean the type index.
					var c = _cache[nOid];
                    if (!_cachePendingDeletes.ContainsKey(nOid))
                        _cachePendingDeletes.Add(nOid, _cache[nOid]);

                    _cache.Remove(nOid);
		            if (_cacheFolderType.ContainsKey(c.FolderType))
		        	    _cacheFolderType[c.FolderType].Remove(nOid);
                    
				    Logger.DoLog("AddPendingDelete({0}) called.", nOid);
                }
            }
        }

        /// <summary>
        /// Disposes every folder in _cache, then those remembered as root and temp folders, then
        /// clears those maps. The folders in _cachePendingDeletes are only cleared from their map.
        /// No lock is taken here.
        /// </summary>
        internal void Dispose()
        {
            if (_cache != null)
            {
                foreach (var item in _cache.Values)
                    ((IDisposable)item)?.Dispose();
                _cache.Clear();
            }

            _cacheFolderType?.Clear();

            if (_rootFolders != null)
            {
                foreach (var folder in _rootFolders.Values)
                    ((IDisposable)folder)?.Dispose();

                _rootFolders.Clear();
            }

            if (_tempFolders != null)
            {
                foreach (var folder in _tempFolders.Values)
                    ((IDisposable)folder)?.Dispose();

                _tempFolders.Clear();
            }
					
			_cachePendingDeletes?.Clear();
        }

        /// <summary>
        /// Takes snapshots of the loaded and pending maps under the lock, then writes outside it.
        /// The output is XML-like text markers around NetDataContractSerializer output, both
        /// written to the same stream.
        /// </summary>
        internal void DumpCache(Stream fs)
        {
            Dictionary<int, Folder> dictFolder;
            Dictionary<int, Folder> dictPendingDelFolder;

            lock (_session.LockObject)
            {
                dictFolder = new Dictionary<int, Folder>(_cache);
                dictPendingDelFolder = new Dictionary<int, Folder>(_cachePendingDeletes);
            }

            // The writer and the serializer share fs. The writer is flushed before each
            // WriteObject, so buffered markers (including earlier closing tags) reach the stream
            // ahead of the serialized object.
            TextWriter tw = new StreamWriter(fs);
            var ds = new NetDataContractSerializer();

            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ******** BEGIN Folder Cache Contents **********-->");

            tw.WriteLine("<LoadedFolders_{0}>", dictFolder.Count);
            tw.Flush();

            // Groups by the TypeOfFolder string in sorted order, then by OID. Example: a type
            // named T holding OIDs 7 and 3 is written as <T_2>, then <OID_3> before <OID_7>.
            var cacheByType = new SortedDictionary<string, SortedDictionary<int, Folder>>();

            foreach (var folderPair in dictFolder)
            {
                var type = folderPair.Value.TypeOfFolder;
                var typeString = type.ToString();

                if (!cacheByType.ContainsKey(typeString))
                    cacheByType.Add(typeString, new SortedDictionary<int, Folder>());

                if (!cacheByType[typeString].ContainsKey(folderPair.Key))
                    cacheByType[typeString].Add(folderPair.Key, folderPair.Value);
            }

            foreach (var typeFolderitem in cacheByType)
            {
                tw.WriteLine("<{0}_{1}>", typeFolderitem.Key, typeFolderitem.Value.Count);
                tw.Flush();

                foreach (var folderitem in typeFolderitem.Value)
                {
                    tw.WriteLine("<OID_{0}>", folderitem.Key);
                    tw.Flush();

                    var parent = folderitem.Value.ParentFolder;
                    ds.WriteObject(fs, folderitem.Value);

                    tw.WriteLine("</OID_{0}>", folderitem.Key);
                }

                tw.WriteLine("</{0}_{1}>", typeFolderitem.Key, typeFolderitem.Value.Count);
            }

            tw.WriteLine("</LoadedFolders_{0}>", dictFolder.Count);

            tw.WriteLine("<PendingDeletesFolders_{0}>", dictPendingDelFolder.Count);
            tw.Flush();

            // Pending-delete folders are written in dictionary enumeration order, not sorted.
            foreach (var item in dictPendingDelFolder)
            {
                tw.WriteLine("<OID_{0}>", item.Key);
                tw.Flush();

                ds.WriteObject(fs, item.Value);

                tw.WriteLine("</OID_{0}>", item.Key);
            }

            tw.WriteLine("</PendingDeletesFolders_{0}>", dictPendingDelFolder.Count);

            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ******** END Folder Cache Contents ************");
            tw.WriteLine("    ***********************************************-->");

            tw.Flush();
        }

        /// <summary>
        /// Resolves by the coupler's OID, so the retry choice follows GetFolder(int).
        /// </summary>
        internal Folder GetFolder(Coupler folderId)
        {
            return GetFolder(folderId.OID);
        }

        /// <summary>
        /// Only non-negative ids use the retrying fetch. Example: 42 gives bRetry true and
        /// GetFolder, while -5 gives bRetry false and GetFolderNoRetry. Zero returns null in the
        /// next overload.
        /// </summary>
        internal Folder GetFolder(int nOid)
        {
            return GetFolder(nOid, nOid >= 0);
        }

        /// <summary>
        /// Order: id 0 gives null, then _cache, then pending deletes (logged), then a server fetch.
        /// The lock is released during the remote call. The result is stored through
        /// InternalAddOrUpdate, which refreshes the entry instead of duplicating it if another
        /// thread cached that id in the meantime.
        /// </summary>
        internal Folder GetFolder(int nOid, bool bRetry)
        {
            if (nOid == 0) return null;

            lock (_session.LockObject)
            {
                if (_cache.ContainsKey(nOid))
                    return _cache[nOid];

                if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    Logger.DoLog("FolderCache.GetFolder({0}, {1}) found as pending delete!", nOid, bRetry);
                    return _cachePendingDeletes[nOid];
                }
            }

            Folder result = null;

            SiplaceDataContracts.Business.Objects.Folder r;

            if (bRetry)
            {
                // With bRetry set, a negative id still goes through the no-retry channel call.
                if (nOid < 0)
                    r = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetFolderNoRetry, nOid);
                else
                    r = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetFolder, nOid);
            }
            else
            {
                r = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetFolderNoRetry, nOid);
            }

            // A null reply from the server leaves the cache untouched and returns null.
            if (r != null)
                lock (_session.LockObject)
                    result = InternalAddOrUpdate(r);

            return result;
        }

        /// <summary>
        /// Matches the parsed path against cached folders, comparing ObjectServerType exactly and
        /// FullPath and Name case-insensitively. Pending-delete folders are not searched. On a
        /// miss, the server is queried only when bCheckUpdate is true; otherwise null is returned.
        /// </summary>
        internal Folder GetFolder(string pathName, bool bCheckUpdate)
        {
            lock (_session.LockObject)
            {
                IdentityPathParser parser;
                parser = new IdentityPathParser(pathName);
                try
                {
                    // A path that fails to parse is logged and the exception is rethrown to the
                    // caller.
                    parser.Parse();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. PathName '{0}', Exception: {1}", pathName, ex);
                    throw;
                }
                
                // Iterates a copy of the values. An error while comparing one folder is logged and
                // that folder is skipped, so one bad entry cannot stop the search.
                var lstFolders = new List<Folder>(_cache.Values);
                foreach (var folder in lstFolders)
                {
                    if(folder != null)
                        try
                        {
                            if (parser.ObjectServerType == folder.ObjectServerType)
                                if (parser.FullPath.ToLower() == folder.FullPath.ToLower())
                                    if (parser.ObjectName.ToLower() == folder.Name.ToLower()) 
                                        return folder;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. Folder '{0}', Parent: '{1}', FullPath: '{2}', PathName '{3}', Exception: {4}", folder, folder.ParentFolder, folder.ParentFolder.FullPath, pathName, ex);
                        }
                }
            }

            Folder result = null;
            if (bCheckUpdate)
            {

                var folder = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetFolder, pathName);
                if (folder != null)
                    lock (_session.LockObject)
                        result = InternalAddOrUpdate(folder);
            }

            return result;
        }

        /// <summary>
        /// Builds "Type:Name" for a parent with an empty FullPath, otherwise "Type:FullPath\Name".
        /// Example: parent type T with FullPath "A\B" and name "C" gives "T:A\B\C". A null parent
        /// returns null without a lookup.
        /// </summary>
        internal Folder GetFolder(string strName, Folder parentFolder, bool bCheckUpdate)
        {
            if (parentFolder != null)
            {
                string strFullFoldername;
                if (parentFolder.FullPath == "")
                    strFullFoldername = parentFolder.TypeOfFolder + ":" + strName;
                else
                    strFullFoldername = string.Concat(parentFolder.TypeOfFolder, ":", parentFolder.FullPath, "\\", strName);

                return GetFolder(strFullFoldername, bCheckUpdate);
            }

            return null;
        }

        /// <summary>
        /// Creates an empty bucket for an unseen type. It returns a copy, so callers may change the
        /// result without affecting the index.
        /// </summary>
        internal Dictionary<int, Folder> GetFolders(FolderType ft)
        {
            Dictionary<int, Folder> result;
            
            lock (_session.LockObject)
            {
                if (!_cacheFolderType.ContainsKey(ft))
                    _cacheFolderType.Add(ft, new Dictionary<int, Folder>());
                result = new Dictionary<int, Folder>(_cacheFolderType[ft]);
            }

            return result;
        }
		
		/// <summary>
		/// Gathers the cached sub folders of the given folder. Sub folders of deeper layers 
		/// are included only if requested.
		/// </summary>
        internal List<Folder> GetFolders(Folder folder, bool? includeSubFolders = null)
        {
			// Pattern table. For a root folder (empty FullPath), false gives "T:.\*", while null
			// or true gives "T:*". For any other folder, true gives "T:path\*\*", while null or
			// false gives "T:path\*". So null means deep for a root folder and shallow for other
			// folders.
			string strFolderPath;
			if (folder.FullPath == "")
				if (includeSubFolders != null && !(bool)includeSubFolders)
					strFolderPath = folder.TypeOfFolder + ":.\\*";
				else
					strFolderPath = folder.TypeOfFolder + ":*";
			else
				if (includeSubFolders != null && (bool)includeSubFolders)
					strFolderPath = folder.TypeOfFolder + ":" + folder.FullPath + "\\*\\*";
				else 
					strFolderPath = folder.TypeOfFolder + ":" + folder.FullPath + "\\*";

			return GetFolders(strFolderPath);
        }
		
		/// <summary>
		/// Tries to gather informations about folders with a special condition formed using
		/// Folder:FolderPath\**ObjectName
		/// </summary>
        internal List<Folder> GetFolders(string strParams)
        {
            lock (_session.LockObject)
            {
				var dictFoundFolders = new Dictionary<int, Folder>();
			
				var parser = new IdentityPathParser(strParams);
				parser.Parse();
				
				#region if strParams eq "*" then return all folders
                // An "everything" pattern returns every folder in _cache, of all types and
                // including root folders, skipping the filters below.
                if (parser.IsEverything)
                    //Return complete List of Folders --> in Searchtool, AdvanceSearch just leave the String empty
                    lock (_session.LockObject)
                        return new List<Folder>(_cache.Values);
				#endregion
                
				#region search in AllFolders for the given parameter
				try
				{
					var strLowerParserFolderPath = parser.FolderPath.ToLower();

					// Cuts the path at its last "\*" when that is not at index 0. Example: "a\b\*"
					// becomes "a\b", the base for the recursive child test.
					var strLowerParserFolderPathForRecursiveChildren = parser.FolderPath.ToLower();
					if (strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*", StringComparison.Ordinal) > 0)
						strLowerParserFolderPathForRecursiveChildren =
							strLowerParserFolderPathForRecursiveChildren.Remove(
							strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*",
							StringComparison.Ordinal));

					bool bObjectsIsAll = parser.AllObjects;
					bool bIsEmptyFolderPath = parser.EmptyFolderPath;
					bool bIsRootFolder = parser.OnlyRootFolder;
					// Only the type bucket for the parser's server type is searched; if no bucket
					// exists the result is empty.
					FolderType ftServerType = Globals.FolderType((ObjectServerType) parser.ObjectServerType);

					if (_cacheFolderType.ContainsKey(ftServerType))
					{
						var allMyFolders = _cacheFolderType[ftServerType];
						foreach (var folder in allMyFolders.Values)
						{
							if (folder != null)
								try
								{
									if (folder.FolderType == ftServerType)
									{
										// Root folders are never returned by a pattern search.
										if (folder.IsRootFolder)
											continue;

										var strFullPath = folder.FullTypePath;
										var localParser = new IdentityPathParser(strFullPath);
										localParser.Parse(false);

										//handle children -> if children wanted and folder is child add to List
										//then check all other cases
										var strLowerLocalFolderPath = localParser.FolderPath.ToLower();
										// Rules are tried in order and the first hit adds the
										// folder. Direct children of the path match, then
										// recursive descendants, then folders at top level for a
										// root pattern. Any non-root folder matches when the
										// pattern asks for all objects with an empty folder path.
										// Otherwise only an exact case-insensitive FullPath match
										// counts.
										if (bObjectsIsAll && strLowerLocalFolderPath == strLowerParserFolderPath)
											dictFoundFolders[folder.OID] = folder;
										else if (bObjectsIsAll && parser.GetRecursiveChildren && IsChildFolder(strLowerLocalFolderPath,
												strLowerParserFolderPathForRecursiveChildren))
											dictFoundFolders[folder.OID] = folder;
										else if (bObjectsIsAll && bIsRootFolder && !parser.GetRecursiveChildren &&
												 localParser.FolderPath.ToLower() == "")
											dictFoundFolders[folder.OID] = folder;
										else if (bObjectsIsAll && bIsEmptyFolderPath && !parser.GetRecursiveChildren &&
												 localParser.FolderPath.ToLower() == strLowerParserFolderPath.ToLower())
											dictFoundFolders[folder.OID] = folder;
										else if (bObjectsIsAll && bIsEmptyFolderPath)
											dictFoundFolders[folder.OID] = folder;

										//Actually the Velocity Syntax does not allow to query the exact name, but anyway
										else if (localParser.FullPath.ToLower() == parser.FullPath.ToLower())
											dictFoundFolders[folder.OID] = folder;
									}
								}
								catch (Exception ex)
								{
									// An error while comparing a single folder is logged and the
									// loop continues. Errors outside the loop are logged and
									// rethrown by the outer catch.
									Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolders(): Could not compare IdentityPathParser results. strParams '{0}', '{1}', Exception: {2}", strParams, folder, ex);
								}
						}
					}
				}
				catch (Exception ex)
				{
					Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolders(): Could not read IdentityPathParser. strParams '{0}', Exception: {1}", strParams, ex);
					throw;
				}
				#endregion

                return new List<Folder>(dictFoundFolders.Values);
            }
        }

        /// <summary>
        /// Tests whether a path equals the base or lies under it at a backslash boundary. Example
        /// with base "a\b": "a\b" and "a\b\c" are true, "a\bc" is false. Both arguments are
        /// expected to be lower-cased already.
        /// </summary>
        private bool IsChildFolder(string strLowerParserFolderPathCurrentFolder,
                            string strLowerParserFolderPathForRecursiveChildren)
        {
			
            if (strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren))
            {
                if (strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
                    return true;

                if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length
                    && strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == '\\')
                    return true;
            }

            return false;
        }
		
        /// <summary>
        /// Delegates with bAddToCache true.
        /// </summary>
        internal Folder GetOrCreateFolderFromDataContract(SiplaceDataContracts.Business.Objects.Folder dataFolder)
        {
            return GetOrCreateFolderFromDataContract(dataFolder, true);
        }

        /// <summary>
        /// OID 0 returns null. An already cached folder is returned as it is, without
        /// LoadDataFromBase. Otherwise a proxy is built with the constructor flag true and stored
        /// in _cache and the type index.
        /// </summary>
        internal Folder GetOrCreateFolderFromDataContract(SiplaceDataContracts.Business.Objects.Folder dataFolder, bool bAddToCache)
        {
            var nOid = dataFolder.OID;
            if (nOid == 0) return null;

            lock (_session.LockObject)
            {
                if (_cache.ContainsKey(nOid))
                    return _cache[nOid];

                var result = new Folder(_session, dataFolder, true);
                _cache[nOid] = result;

                if (!_cacheFolderType.ContainsKey(result.FolderType))
                    _cacheFolderType.Add(result.FolderType, new Dictionary<int, Folder>());
                _cacheFolderType[result.FolderType].Add(result.OID, result);

                return result;
            }
        }

        /// <summary>
        /// Returns null when the session reports the type as incompatible. A remembered root is
        /// returned directly. Otherwise the type bucket is scanned and the first IsRootFolder hit
        /// is remembered. A miss is not remembered, so later calls scan again.
        /// </summary>
        internal Folder GetRootFolder(FolderType ft)
        {
            if (!_session.IsSiplaceProVersionCompatible(ft))
				return null;

            lock (_session.LockObject)
            {
                if (_rootFolders.ContainsKey(ft))
                    return _rootFolders[ft];

                if (!_cacheFolderType.ContainsKey(ft))
                    _cacheFolderType.Add(ft, new Dictionary<int, Folder>());

                foreach (var item in _cacheFolderType[ft])
                {
                    if (item.Value.IsRootFolder)
                    {
                        _rootFolders.Add(ft, item.Value);
                        return item.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same flow as GetRootFolder, but a match is a folder whose FullPath is exactly "System";
        /// the comparison is case-sensitive.
        /// </summary>
        internal Folder GetTempFolder(FolderType ft)
        {
            if (!_session.IsSiplaceProVersionCompatible(ft))
                return null;

            lock (_session.LockObject)
            {
                if (_tempFolders.ContainsKey(ft))
                    return _tempFolders[ft];

                if (!_cacheFolderType.ContainsKey(ft))
                    _cacheFolderType.Add(ft, new Dictionary<int, Folder>());

                foreach (var item in _cacheFolderType[ft])
                {
                    if (item.Value.FullPath == "System")
                    {
                        _tempFolders.Add(ft, item.Value);
                        return item.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Pages through the server's folders. iterations is folderCount/100000 + 1, so 250000
        /// gives 3 pages starting at 0, 100000 and 200000. Every id the server returns is removed
        /// from the backup copy, and the ids still in the backup at the end are dropped from _cache
        /// and the type index.
        /// </summary>
        internal void Initialize(int folderCount)
        {
            const int MaxFoldersToGetAtOnce = 100000;

            lock (_session.LockObject)
            {
                //Count will be divided into sets of 100,000 folders to prevent possible WCF Chunks transfer problems 
                int iterations = (folderCount / MaxFoldersToGetAtOnce) + 1;

                //backup cache for later cleanup of zombie folders
                var dictBackupOriginalCache = new Dictionary<int, Folder>(_cache);

                // Pending deletes are discarded up front. Any such folder the server still returns
                // is created again in _cache by InternalAddOrUpdate.
                _cachePendingDeletes.Clear();

                //The start notification point of the backup the cache method is the beginning of the information requests via connect, 
                //thus every new incoming notification has to be managed in this method
                //as in this methode the result is assumed to be out of date
                int iStartFolder

                    = 0;
                for (int i = 0; i < iterations; i++)
                {
                    var result = _session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, iStartFolder);

                    foreach (var folder in result)
                    {
                        // The offset advances once per returned item, null entries included, so
                        // the next page starts after everything received so far.
                        iStartFolder++;

                        if (folder != null)
                        {
                            // Existing proxies are refreshed in place, so references held
                            // elsewhere stay valid across a reload.
                            var fulladded = InternalAddOrUpdate(folder);

                            dictBackupOriginalCache.Remove(folder.OID);

                            //Add Root Folders to cache
                            if (fulladded.ParentId == 0)
                            {
                                if (!_rootFolders.ContainsKey(fulladded.FolderType))
                                {
                                    _rootFolders.Add(fulladded.FolderType, fulladded);
                                }
                            }
                        }
                    }

                    //look for TypeFolders at the moment systemtemp. iterations are there for huge collections of folders. hopefully there are less folders of that type then folders
                    //there will probably be less systemtemp folders than NotSeenFolders
                    foreach (Folder fol in _cache.Values)
                    {
                        // Scans the whole cache after every page, so a "System" folder delivered
                        // on any page is remembered. An existing entry for a type is kept.
                        if (fol.FullPath == "System")
                        {
                            if (!_tempFolders.ContainsKey(fol.FolderType))
                            {
                                _tempFolders.Add(fol.FolderType, fol);
                            }
                        }
                    }
                }

                // These are folders cached before this call that no page returned.
                foreach (var item in dictBackupOriginalCache)
                {
                    _cache.Remove(item.Key);
	                if (_cacheFolderType.ContainsKey(item.Value.FolderType))
						_cacheFolderType[item.Value.FolderType].Remove(item.Value.OID);
                }
            }
        }

        /// <summary>
        /// Uses the same paging as Initialize, but only loads security into folders already in
        /// _cache. Server folders not cached are ignored, so the cache must be populated first.
        /// </summary>
        internal void InitializeSecurity(int folderCount)
        {
            const int MaxFoldersToGetAtOnce = 100000;

            lock (_session.LockObject)
            {
                //Count will be devided into sets of 100,000 folders to prevent possibly WCF Chunks transfer problems 
                int iterations = (folderCount / MaxFoldersToGetAtOnce) + 1;

                int iStartFolder = 0;
                for (int i = 0; i < iterations; i++)
                {
                    var result = _session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, iStartFolder);

                    foreach (var folder in result)
                    {
                        iStartFolder++;

                        if (folder != null && _cache.ContainsKey(folder.OID))
                        {
                            //this is an utter mess! GetFolder returns only Folders without security
                            //and GetAllFolders in iterations is not able to complete security because it does not have the known Decorators at first
                            _cache[folder.OID].LoadSecurity(folder);
                        }
                    }

                    foreach (var iCache in _cache)
                    {
                        int iCount = iCache.Value.SecurityInfo.Count;
                    }
                }
            }
        }

        /// <summary>
        /// Performs exactly the same refresh as Initialize.
        /// </summary>
        internal void Reinitialize(int folderCount)
        {
            Initialize(folderCount);
        }

        /// <summary>
        /// Final removal: drops the id from _cache, the type index and pending deletes, whichever
        /// contain it. An unknown id does nothing.
        /// </summary>
        internal void Remove(int nOid)
        {
            lock (_session.LockObject)
            {
                if (_cache.ContainsKey(nOid))
                {
					var c = _cache[nOid];
					var ft = c.FolderType;
					_cache.Remove(nOid);
					Logger.DoLog("FolderCache.Remove({0}) removed {1} from _cache.", nOid, ft);
					if (_cacheFolderType.ContainsKey(c.FolderType)) {
						_cacheFolderType[c.FolderType].Remove(nOid);
						Logger.DoLog("FolderCache.Remove({0}) removed {1} from _cacheFolderType.", nOid, ft);
					}
                }
				if (_cachePendingDeletes.ContainsKey(nOid))
				{
					_cachePendingDeletes.Remove(nOid);
					Logger.DoLog("FolderCache.Remove({0}) removed from _cachePendingDeletes.", nOid);
				}
            }
        }

        /// <summary>
        /// Removes every folder still keyed by a negative symbolic id from _cache and the type
        /// index. Pending deletes are not touched.
        /// </summary>
        internal void RemoveOrpanedObjectsFromCache()
        {
            lock (_session.LockObject)
            {
				// removes all folders with negative symbolicIds
                var dict = _cache.Where(pair => pair.Key < 0)
                    .ToDictionary(pair => pair.Key, pair => pair.Value);

                foreach (var item in dict)
                {
                    _cache.Remove(item.Key);
                    if (_cacheFolderType.ContainsKey(item.Value.FolderType))
                        _cacheFolderType[item.Value.FolderType].Remove(item.Key);
                }
            }
        }

        /// <summary>
        /// Looks only in _cache. Pending deletes are not checked and no server fetch is made.
        /// </summary>
        internal bool TryGetFolder(int nFolderId, out Folder folder)
        {
            lock (_session.LockObject)
                return _cache.TryGetValue(nFolderId, out folder);
        }

        /// <summary>
        /// Returns pending folders to _cache and the type index, then empties the pending set. If
        /// the id was cached again meanwhile, the cached instance is kept and the pending one is
        /// dropped.
        /// </summary>
        internal void UndoPendingDeletesOnRollback()
        {
            lock (_session.LockObject)
            {
                foreach (var item in _cachePendingDeletes)
                    if (!_cache.ContainsKey(item.Key))
                    {
                        _cache.Add(item.Key, item.Value);
                        if (!_cacheFolderType.ContainsKey(item.Value.FolderType))
                            _cacheFolderType.Add(item.Value.FolderType, new Dictionary<int, Folder>());
                        _cacheFolderType[item.Value.FolderType].Add(item.Value.OID, item.Value);
                    }

                _cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// Updates the folder's own OID and identity first, then re-keys it in both maps. The
        /// indexer overwrites any entry already stored under the database id. An unknown symbolic
        /// id does nothing.
        /// </summary>
        internal void UpdateObjectIdAndCache(int nSymbolicId, int nDatabaseOid)
        {
            lock (_session.LockObject)
            {
                if (_cache.ContainsKey(nSymbolicId))
                {
                    var folder = _cache[nSymbolicId];

                    if (folder != null)
                    {
                        folder.UpdateOid(nDatabaseOid);
                        folder.UpdateOidOfIdentity(nDatabaseOid, nSymbolicId);

                        _cache.Remove(nSymbolicId);
                        _cache[nDatabaseOid] = folder;

                        if (_cacheFolderType.ContainsKey(folder.FolderType))
                        {
                            _cacheFolderType[folder.FolderType].Remove(nSymbolicId);
                            _cacheFolderType[folder.FolderType][nDatabaseOid] = folder;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first pass re-keys each mapped symbolic id, as UpdateObjectIdAndCache does. Example:
        /// {-3 → 120} moves the folder from key -3 to 120 after UpdateOid(120).
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<int, int> mapOids)
        {
            lock (_session.LockObject)
            {
                foreach (var item in mapOids)
                {
                    int symbolicId = item.Key;

                    if (_cache.ContainsKey(symbolicId))
                    {
                        var folder = _cache[symbolicId];

                        if (folder != null)
                        {
                            int databaseId = item.Value;

                            folder.UpdateOid(databaseId);
                            folder.UpdateOidOfIdentity(databaseId, symbolicId);

                            _cache.Remove(symbolicId);
                            _cache[databaseId] = folder;

                            if (_cacheFolderType.ContainsKey(folder.FolderType))
                            {
                                _cacheFolderType[folder.FolderType].Remove(symbolicId);
                                _cacheFolderType[folder.FolderType][databaseId] = folder;
                            }
                        }
                    }
                }

                var replaceKeys = new Dictionary<int, Folder>();

                // The second pass walks a snapshot. A folder still keyed negatively is reloaded
                // and later moved to the OID it holds after Reload. A folder with a positive key
                // but a negative OID takes the key as its OID.
                var foldersWithNegOids = new Dictionary<int, Folder>(_cache);
                foreach (var folder in foldersWithNegOids)
                {
                    if (folder.Key < 0)
                    {
                        if (folder.Value != null)
                        {
                            folder.Value.Reload();
                            replaceKeys.Add(folder.Key, folder.Value);
                        }
                    }
					else
					{
						if(folder.Value != null)
							if ( folder.Value.OID < 0 )
								folder.Value.UpdateOid(folder.Key);
					}
                }

                // Moves happen after the snapshot loop, removing the old key and storing under the
                // reloaded OID in both maps.
                foreach (var replace in replaceKeys)
                {
                    _cache.Remove(replace.Key);
                    _cache[replace.Value.OID] = replace.Value;
					
                    if (_cacheFolderType.ContainsKey(replace.Value.FolderType))
                    {
                        _cacheFolderType[replace.Value.FolderType].Remove(replace.Key);
                        _cacheFolderType[replace.Value.FolderType][replace.Value.OID] = replace.Value;
                    }
					
					Logger.DoLog("FoldeCache.UpdateObjectIdAndCache(Dictionary<int, int> mapOids) found other folder to update from {0} to {1}.", replace.Key, replace.Value);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates and stores a proxy (constructor flag false) for a new OID. For a known OID, it
        /// refreshes the existing instance with LoadDataFromBase, so one instance per OID is kept.
        /// Callers may already hold the lock; C# lock is re-entrant on the same thread.
        /// </summary>
        Folder InternalAddOrUpdate(SiplaceDataContracts.Business.Objects.Folder folder)
        {
            Folder result;

            lock (_session.LockObject)
            {
                if (!_cache.ContainsKey(folder.OID))
                {
                    result = new Folder(_session, folder, false);
                    _cache.Add(result.OID, result);

                    if (!_cacheFolderType.ContainsKey(result.FolderType))
                        _cacheFolderType.Add(result.FolderType, new Dictionary<int, Folder>());
                
                    _cacheFolderType[result.FolderType].Add(result.OID, result);
                }
                else
                {
                    result = _cache[folder.OID];
                    result.LoadDataFromBase(folder);
                }
            }

            return result;
        }

        #endregion
    }
}

/*
 * Keeps one session's folder proxies in memory, indexed by OID in a main dictionary and by folder
 * type in a second set of dictionaries. Side dictionaries hold folders marked deleted in an open
 * transaction, plus the root and "System" folder of each type. Lookups check the main index first,
 * then pending deletes, and only then fetch a folder data contract over the session channel. That
 * contract is wrapped through InternalAddOrUpdate, which keeps both indexes in step. Initialize
 * pages through the server's folder list and drops cached entries it no longer returns;
 * InitializeSecurity then refreshes security data for the cached entries. Almost every member
 * works under the session's LockObject, so all dictionary state is shared under that one lock;
 * Dispose takes no lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
  /// <summary>
  /// Caches the folder proxies of a session.
  /// </summary>
  internal class FolderCache
  {
    /// <summary>
    /// Page size for GetAllFolders in Initialize and InitializeSecurity; a folderCount of 250000
    /// gives 250000 / 100000 + 1 = 3 page requests.
    /// </summary>
    private const int MaxFoldersToGetAtOnce = 100000;
    private readonly Session _session;
    /// <summary>
    /// Main index by OID. The methods that add to or remove from it also update _cacheFolderType,
    /// so a folder found here is normally also found under its FolderType there.
    /// </summary>
    private readonly Dictionary<long, Folder> _cache = new Dictionary<long, Folder>();
    /// <summary>
    /// Per-type index holding the same proxy instances as _cache. GetFolders(FolderType),
    /// GetRootFolder and GetTempFolder create an empty inner dictionary for a type on first access.
    /// </summary>
    private readonly Dictionary<FolderType, Dictionary<long, Folder>> _cacheFolderType = new Dictionary<FolderType, Dictionary<long, Folder>>();
    /// <summary>
    /// Folders taken out of both main indexes by AddPendingDelete. GetFolder(long) still returns
    /// them until Remove, Initialize or UndoPendingDeletesOnRollback clears them.
    /// </summary>
    private readonly Dictionary<long, Folder> _cachePendingDeletes = new Dictionary<long, Folder>();
    /// <summary>
    /// Memoized root folder per type, filled by Initialize (folders with ParentId_Long 0) or lazily
    /// by GetRootFolder; never cleared except by Dispose.
    /// </summary>
    private readonly Dictionary<FolderType, Folder> _rootFolders = new Dictionary<FolderType, Folder>();

    /// <summary>
    /// Memoized "System" folder per type, filled by Initialize or GetTempFolder; never cleared
    /// except by Dispose.
    /// </summary>
    private readonly Dictionary<FolderType, Folder> _tempFolders = new Dictionary<FolderType, Folder>();
    #region Internal Methods Declaration
    internal FolderCache(Session session)
    {
      _session = session;
    }

    internal List<Folder> PendingDeleteFolderList
    {
      get
      {
        lock (_session.LockObject)
        {
          // Returns a copy so callers can enumerate it after the lock is released without seeing
          // later changes.
          return new List<Folder>(_cachePendingDeletes.Values);
        }
      }
    }

    internal void Add(Contracts.Data.Business.Objects.Folder folder)
    {
      // An existing proxy with the same OID is refreshed in place instead of replaced, so
      // references held elsewhere stay valid.
      InternalAddOrUpdate(folder);
    }

    /// <summary>
    /// Add the folder into the cache if required
    /// </summary>
    /// <param name="folderCreate"></param>
    /// <returns>the new or existing Folder object</returns>
    internal Folder AddOrGetFolder(NotificationCreateObject folderCreate)
    {
      // An existing entry is returned as it is; the notification data is not applied to it, unlike
      // InternalAddOrUpdate, which refreshes existing proxies.
      lock (_session.LockObject)
      {
        Folder folder;
        if (!_cache.ContainsKey(folderCreate.OID_Long))
        {
          folder = new Folder(_session, folderCreate, false);

          _cache.Add(folder.OID_Long, folder);
          if (!_cacheFolderType.ContainsKey(folder.FolderType))
          {
            _cacheFolderType.Add(folder.FolderType, new Dictionary<long, Folder>());
          }
          // Dictionary.Add throws if the type index already holds this OID while the main index
          // did not.
          _cacheFolderType[folder.FolderType].Add(folder.OID_Long, folder);
        }
        else
          folder = _cache[folderCreate.OID_Long];

        return folder;
      }
    }

    /// <summary>
    /// A pending delete will stay in the cache until the transaction is committed. If rolled 
    /// back then it will be put back into cache within UndoPendingDeletesOnRollback().
    /// </summary>
    internal void AddPendingDelete(long nOid)
    {
      lock (_session.LockObject)
      {
        // Only OIDs present in the main index are moved; an unknown OID is ignored and nothing is
        // logged.
        if (_cache.ContainsKey(nOid))
        {
          Folder folder = _cache[nOid];

          // If the OID is already pending, the first stored instance is kept.
          if (!_cachePendingDeletes.ContainsKey(nOid))
            _cachePendingDeletes.Add(nOid, _cache[nOid]);
          // Removing from both indexes hides the folder from GetFolders and TryGetFolder, while
          // GetFolder(long) still finds it through _cachePendingDeletes.
          _cache.Remove(nOid);

          if (_cacheFolderType.ContainsKey(folder.FolderType))
            _cacheFolderType[folder.FolderType].Remove(nOid);

          Logger.DoLog("AddPendingDelete({0}) called.", nOid);
        }
      }
    }

    /// <summary>
    /// Disposes the proxies in the main index, root folders and temp folders, then clears every
    /// dictionary. Pending-delete proxies are only cleared, not disposed. No lock is taken here.
    /// </summary>
    internal void Dispose()
    {
      if (_cache != null)
      {
        foreach (Folder folder in _cache.Values)
          if (folder != null)
            folder.Dispose();

        _cache.Clear();
      }

      if (_cacheFolderType != null)
        _cacheFolderType.Clear();

      if (_rootFolders != null)
      {
        foreach (Folder folder in _rootFolders.Values)
          if (folder != null)
            folder.Dispose();

        _rootFolders.Clear();
      }

      if (_tempFolders != null)
      {
        foreach (Folder item in _tempFolders.Values)
        {
          item?.Dispose();
        }

        _tempFolders.Clear();
      }

      if (_cachePendingDeletes != null)
        _cachePendingDeletes.Clear();
    }

    internal void DumpCache(Stream fs)
    {
      Dictionary<long, Folder> dictCache;
      Dictionary<long, Folder> dictCachePendingDeletes;
      // Snapshots are taken under the lock so the slow serialization below runs without holding
      // it.
      lock (_session.LockObject)
      {
        dictCache = new Dictionary<long, Folder>(_cache);
        dictCachePendingDeletes = new Dictionary<long, Folder>(_cachePendingDeletes);
      }
      // The StreamWriter is not disposed here, so fs stays open for the caller; text markers and
      // serializer output share the same stream.
      TextWriter tw = new StreamWriter(fs);
      NetDataContractSerializer netDataContractSerializer = new NetDataContractSerializer();

      tw.WriteLine("<!--***********************************************");
      tw.WriteLine("    ******** BEGIN Folder Cache Contents **********-->");

      tw.WriteLine("<LoadedFolders_{0}>", dictCache.Count);
      tw.Flush();

      //Order the objects by folder type
      SortedDictionary<string, SortedDictionary<long, Folder>> dictOrderedFolders = new SortedDictionary<string, SortedDictionary<long, Folder>>();
      foreach (KeyValuePair<long, Folder> kvp in dictCache)
      {
        FolderType ot = kvp.Value.TypeOfFolder;
        string type = ot.ToString();
        if (!dictOrderedFolders.ContainsKey(type))
          dictOrderedFolders.Add(type, new SortedDictionary<long, Folder>());

        if (!dictOrderedFolders[type].ContainsKey(kvp.Key))
          dictOrderedFolders[type].Add(kvp.Key, kvp.Value);
      }

      foreach (KeyValuePair<string, SortedDictionary<long, Folder>> kvp in dictOrderedFolders)
      {
        // Opening tag has the form <TypeName_Count>, and the closing tag repeats it.
        tw.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);
        tw.Flush();
        foreach (KeyValuePair<long, Folder> folderPair in kvp.Value)
        {
          tw.WriteLine("<OID_{0}>", folderPair.Key);
          // The serializer writes straight to fs past the TextWriter buffer, so this flush keeps
          // the OID tag ahead of the object XML.
          tw.Flush();

          Folder parentFolder = folderPair.Value.ParentFolder;

          netDataContractSerializer.WriteObject(fs, folderPair.Value);
          tw.WriteLine("</OID_{0}>", folderPair.Key);
        }
        tw.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
      }
      tw.WriteLine("</LoadedFolders_{0}>", dictCache.Count);

      tw.WriteLine("<PendingDeletesFolders_{0}>", dictCachePendingDeletes.Count);
      tw.Flush();
      // Pending deletes are written in dictionary enumeration order, not sorted.
      foreach (KeyValuePair<long, Folder> folderPair in dictCachePendingDeletes)
      {
        tw.WriteLine("<OID_{0}>", folderPair.Key);
        tw.Flush();
        netDataContractSerializer.WriteObject(fs, folderPair.Value);
        tw.WriteLine("</OID_{0}>", folderPair.Key);
      }
      tw.WriteLine("</PendingDeletesFolders_{0}>", dictCachePendingDeletes.Count);

      tw.WriteLine("<!--***********************************************");
      tw.WriteLine("    ******** END Folder Cache Contents ************");
      tw.WriteLine("    ***********************************************-->");
      tw.Flush();
    }

    internal Folder GetFolder(Coupler folderId)
    {
      return GetFolder(folderId.OID);
    }

    internal Folder GetFolder(long nOid)
    {
      // Non-negative OIDs use the retrying channel call. Negative OIDs, the keys that
      // UpdateObjectIdAndCache later replaces with database OIDs, use the no-retry call.
      return GetFolder(nOid, nOid >= 0);
    }

    /// <summary>
    /// Add an existing folder (in database) into cache
    /// </summary>
    /// <param name="nOid"></param>
    /// <param name="bRetry"></param>
    /// <returns></returns>
    internal Folder GetFolder(long nOid, bool bRetry)
    {
      // OID 0 means no folder (Initialize also treats ParentId_Long 0 as the root marker), so this
      // returns null without a server call.
      if (nOid == 0)
        return null;

      Folder folder = null;
      lock (_session.LockObject)
      {
        if (_cache.ContainsKey(nOid))
          return _cache[nOid];

        // A folder deleted in an open transaction is still returned, so callers holding its OID
        // get the same proxy until commit or rollback.
        if (_cachePendingDeletes.ContainsKey(nOid))
        {
          Logger.DoLog("FolderCache.GetFolder({0}, {1}) found as pending delete!", nOid, bRetry);
          return _cachePendingDeletes[nOid];
        }

        Contracts.Data.Business.Objects.Folder folderDc;
        // Three paths. With bRetry and OID >= 0 the call is GetFolder_Long. With bRetry and a
        // negative OID a warning is logged and GetFolderNoRetry_Long is used. Without bRetry
        // GetFolderNoRetry_Long is used. All three go through ReliableChannelHelper with the
        // session.
        if (bRetry)
        {
          if (nOid < 0)
          {
            Logger.DoLog(Logger.LogLevel.Warn, $"FolderCache.GetFolder({nOid}, {true}) was called which should not happen since reload makes no sense with negative OIDs. Please check call stack: {Environment.StackTrace}");
            folderDc = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.Folder, long>(_session, _session, _session.GetChannel().GetFolderNoRetry_Long, nOid);
          }
          else
            folderDc = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.Folder, long>(_session, _session, _session.GetChannel().GetFolder_Long, nOid);
        }
        else
          folderDc = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.Folder, long>(_session, _session, _session.GetChannel().GetFolderNoRetry_Long, nOid);

        // A null contract leaves the cache unchanged and returns null. The server call above runs
        // while holding the session lock.
        if (folderDc != null)
        {
          folder = InternalAddOrUpdate(folderDc);
        }
      }
      return folder;
    }

    /// <summary>
    /// Returns the first folder that matches the given path name
    /// </summary>
    /// <param name="pathName"></param>
    /// <param name="bCheckUpdate"></param>
    /// <returns></returns>
    internal Folder GetFolder(string pathName, bool bCheckUpdate)
    {
      lock (_session.LockObject)
      {
        IdentityPathParser parser = new IdentityPathParser(pathName);
        try
        {
          // A pattern that cannot be parsed is logged and rethrown, so callers see the parser's
          // exception.
          parser.Parse(true);
        }
        catch (Exception ex)
        {
          Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. PathName '{0}', Exception: {1}", pathName, ex);
          throw;
        }
        // Must copy the cache as in parser.Match(folder), might create a new exception within the proxy (this is very bad).
        foreach (Folder folder in new List<Folder>(_cache.Values))
        {
          if (folder == null)
            continue;
          try
          {
            // Object server type, full path and name are all compared case-insensitively through
            // ToLowerInvariant; the first hit in enumeration order is returned.
            if (parser.ObjectServerType == folder.ObjectServerType &&
                parser.FullPath.ToLowerInvariant() == folder.FullPath.ToLowerInvariant() &&
                parser.ObjectName.ToLowerInvariant() == folder.Name.ToLowerInvariant())
              return folder;
          }
          catch (Exception ex)
          {
            // A failure on one folder is logged and skipped, so the scan continues with the next
            // folder.
            Logger.DoLog(Logger.LogLevel.Error, "FolderCache.GetFolder(): Could not parse Folder using IdentityPathParser. Folder '{0}', Parent: '{1}', FullPath: '{2}', PathName '{3}', Exception: {4}", folder, folder.ParentFolder, folder.ParentFolder.FullPath, pathName, ex);
          }
        }
        // Folder not fount in Cache, ask the Server for it:
        Folder folderProxy = null;
        // Without bCheckUpdate a cache miss returns null with no server call. With it, the path
        // string is sent unchanged to the server and the result is wrapped and cached. The inner
        // lock on the same object re-enters and does not block.
        if (bCheckUpdate)
        {
          Contracts.Data.Business.Objects.Folder folderDc = ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.Folder, string>(_session, _session, _session.GetChannel().GetFolder, pathName);
          if (folderDc != null)
          {
            lock (_session.LockObject)
            {
              folderProxy = InternalAddOrUpdate(folderDc);
            }
          }
        }
        return folderProxy;
      }
    }

    /// <summary>
    /// Returns the first folder that matches the given folder name and parent folder
    /// </summary>
    /// <param name="strName"></param>
    /// <param name="parentFolder"></param>
    /// <param name="bCheckUpdate"></param>
    /// <returns></returns>
    internal Folder GetFolder(string strName, Folder parentFolder, bool bCheckUpdate)
    {
      if (parentFolder != null)
      {
        string strFolderPath;
        // Builds "Type:Name" under a parent with empty FullPath, otherwise "Type:ParentPath\Name".
        // For example, parent FullPath "A\B" and name "C" give "<type>:A\B\C". A null parent
        // returns null without a lookup.
        if (parentFolder.FullPath == "")
          strFolderPath = parentFolder.TypeOfFolder.ToString() + ":" + strName;
        else
          strFolderPath = parentFolder.TypeOfFolder.ToString() + ":" + parentFolder.FullPath + @"\" + strName;

        return GetFolder(strFolderPath, bCheckUpdate);
      }
      return null;
    }

    /// <summary>
    /// Returns all Folders of given type from cache (could be incomplete or empty if cache has not been initialized yet)
    /// </summary>
    /// <param name="ft"></param>
    /// <returns></returns>
    internal Dictionary<long, Folder> GetFolders(FolderType ft)
    {
      lock (_session.LockObject)
      {
        // Side effect: asking for an unknown type leaves an empty inner dictionary behind. The
        // result is a copy.
        if (!_cacheFolderType.ContainsKey(ft))
          _cacheFolderType.Add(ft, new Dictionary<long, Folder>());

        return new Dictionary<long, Folder>(_cacheFolderType[ft]);
      }
    }

    internal List<Folder> GetFolders(Folder folder, bool? includeSubFolders = null)
    {
      string sFolderPath = "";
      // Patterns built for a folder with empty FullPath: includeSubFolders false gives "Type:.\*",
      // and null or true gives "Type:*". Otherwise, true gives "Type:Path\*\*", and null or false
      // gives "Type:Path\*". So null means "*" with an empty path and "\*" below that. folder must
      // not be null.
      if (folder.FullPath == "")
      {
        if (includeSubFolders.HasValue && !includeSubFolders.Value)
          sFolderPath = folder.TypeOfFolder.ToString() + @":.\*";
        else
          sFolderPath = folder.TypeOfFolder.ToString() + ":*";
      }
      else
      {
        if (includeSubFolders.HasValue && includeSubFolders.Value)
          sFolderPath = folder.TypeOfFolder.ToString() + ":" + folder.FullPath + @"\*\*";
        else
          sFolderPath = folder.TypeOfFolder.ToString() + ":" + folder.FullPath + @"\*";
      }
      return GetFolders(sFolderPath);
    }

    internal List<Folder> GetFolders(string strParams)
    {
      lock (_session.LockObject)
      {
        Dictionary<long, Folder> dicFolders = new Dictionary<long, Folder>();
        IdentityPathParser parser = new IdentityPathParser(strParams);

        parser.Parse(true);

        // An everything pattern returns every cached folder of every type, with no type or root
        // filtering.
        if (parser.IsEverything)
        {
          lock (_session.LockObject)
          {
            return new List<Folder>(_cache.Values);
          }
        }

        // Pick up "catch-all" rules for later processing
        try
        {
          // Prepare lowercase here for less calculations in the loop
          string strParserPathLower = parser.FolderPath.ToLowerInvariant();
          // Recursion root of the pattern: a trailing "\*" found after position 0 is cut off, so
          // "a\b\*" becomes "a\b". A "\*" at index 0 is left in place.
          string strParserPathLowerCaseRoot = parser.FolderPath.ToLowerInvariant();

          if (strParserPathLowerCaseRoot.LastIndexOf(@"\*", StringComparison.Ordinal) > 0) // Is this a parser ending with a wildcard indicating recursion?
          {
            strParserPathLowerCaseRoot = strParserPathLowerCaseRoot.Remove(strParserPathLowerCaseRoot.LastIndexOf(@"\*", StringComparison.Ordinal));
          }
          
          bool bParserGetAll = parser.AllObjects;
          bool bParserGetEmptyFolderPath = parser.EmptyFolderPath;
          bool bParserGetOnlyRootFolder = parser.OnlyRootFolder;
          // Only folders of the type named in the pattern are scanned, through the per-type index.
          FolderType ft = Globals.FolderType(parser.ObjectServerType);
          if (_cacheFolderType.ContainsKey(ft))
          {
            foreach (Folder folder in _cacheFolderType[ft].Values)
            {
              if (folder == null)
                continue;

              try
              {
                if (folder.FolderType == ft) // We are only interested in e.g. hosts/jobs 
                {
                  // Root folders are never returned by this method.
                  if (folder.IsRootFolder)
                    continue;

                  // Each folder's FullTypePath is parsed the same way as the pattern, so their
                  // FolderPath values can be compared directly.
                  IdentityPathParser parser2 = new IdentityPathParser(folder.FullTypePath);
                  parser2.Parse(false);
                  string strLowerCaseFolderPath = parser2.FolderPath.ToLowerInvariant(); // Ist that the "full path" of folder without leading FolderType in upper case

                  // The branches are tried in order and the first match adds the folder; every
                  // branch but the last requires AllObjects. The tests are: equal folder path,
                  // recursive child via IsChildFolder, only-root pattern with an empty folder
                  // path, and empty folder path with equal path. Then comes the empty-folder-path
                  // catch-all, and finally an exact FullPath match. Keying by OID lists each
                  // folder once.
                  if (bParserGetAll && strLowerCaseFolderPath == strParserPathLower)
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                  else if (bParserGetAll && parser.GetRecursiveChildren && IsChildFolder(strLowerCaseFolderPath, strParserPathLowerCaseRoot))
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                  else if (bParserGetAll && bParserGetOnlyRootFolder && !parser.GetRecursiveChildren && parser2.FolderPath.ToLowerInvariant() == "") // Get all direct childs of "root" folder e.g. "Home:"
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                  else if (bParserGetAll && bParserGetEmptyFolderPath && !parser.GetRecursiveChildren && parser2.FolderPath.ToLowerInvariant() == strParserPathLower.ToLowerInvariant())
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                  else if (bParserGetAll && bParserGetEmptyFolderPath) // Get ALL, incl.children and "root"
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                  // Also get folders not following the "catch-all"" path -> exact comparison of parsers
                  else if (parser2.FullPath.ToLowerInvariant() == parser.FullPath.ToLowerInvariant())
                  {
                    dicFolders[folder.OID_Long] = folder;
                  }
                }
              }
              catch (Exception ex)
              {
                // A comparison failure for one folder is logged and that folder is skipped. The
                // outer catch logs other failures and rethrows them.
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

        return new List<Folder>(dicFolders.Values);
      }
    }

    /// <summary>
    /// True when the folder path equals the root or continues it right after a backslash. With root
    /// "a\b", "a\b" and "a\b\c" are true and "a\bc" is false. With root "", only "" is true.
    /// StartsWith(string) here uses culture-sensitive comparison.
    /// </summary>
    private bool IsChildFolder(string strLowerParserFolderPathCurrentFolder, string strLowerParserFolderPathForRecursiveChildren)
    {
      if (strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren))
      {
        if (strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
          return true;
        else if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length && strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == '\\')
          return true;
      }
      return false;
    }
    /// <summary>
    /// Add the folder into the cache if required
    /// </summary>
    /// <param name="dataFolder"></param>
    /// <returns>the new or existing Folder object</returns>
    internal Folder GetOrCreateFolderFromDataContract(Contracts.Data.Business.Objects.Folder dataFolder)
    {
      return GetOrCreateFolderFromDataContract(dataFolder, true);
    }

    internal Folder GetOrCreateFolderFromDataContract(Contracts.Data.Business.Objects.Folder dataFolder, bool bAddToCache)
    {
      long folderOid = dataFolder.OID_Long;

      // OID 0 returns null. An existing proxy is returned without refreshing it from dataFolder.
      if (folderOid == 0)
        return null;

      lock (_session.LockObject)
      {
        if (_cache.ContainsKey(folderOid))
          return _cache[folderOid];

        Folder folder = new Folder(_session, dataFolder, true);
        // The main index uses the indexer while the type index uses Add, which throws if the type
        // index already holds this OID.
        _cache[folderOid] = folder;

        if (!_cacheFolderType.ContainsKey(folder.FolderType))
        {
          _cacheFolderType.Add(folder.FolderType, new Dictionary<long, Folder>());
        }
        _cacheFolderType[folder.FolderType].Add(folder.OID_Long, folder);

        return folder;
      }
    }

    /// <summary>
    /// Gets the root folder 
    /// </summary>
    /// <param name="ft"></param>
    /// <returns></returns>
    internal Folder GetRootFolder(FolderType ft)
    {
      lock (_session.LockObject)
      {
        // The version check runs first, so an incompatible type returns null even when a root
        // folder is memoized.
        if (!_session.IsSiplaceProVersionCompatible(ft))
          return null;

        if (_rootFolders.ContainsKey(ft))
          return _rootFolders[ft];

        if (!_cacheFolderType.ContainsKey(ft))
          _cacheFolderType.Add(ft, new Dictionary<long, Folder>());

        // The first cached root folder of the type is memoized. If none is cached yet, null is
        // returned and nothing is memoized, so a later call searches again.
        foreach (KeyValuePair<long, Folder> folder in _cacheFolderType[ft])
        {
          if (folder.Value.IsRootFolder)
          {
            _rootFolders.Add(ft, folder.Value);
            return folder.Value;
          }
        }
      }
      return null;
    }

    internal Folder GetTempFolder(FolderType ft)
    {
      lock (_session.LockObject)
      {
        if (!_session.IsSiplaceProVersionCompatible(ft))
          return null;

        if (_tempFolders.ContainsKey(ft))
          return _tempFolders[ft];

        if (!_cacheFolderType.ContainsKey(ft))
          _cacheFolderType.Add(ft, new Dictionary<long, Folder>());

        foreach (KeyValuePair<long, Folder> folder in _cacheFolderType[ft])
        {
          // Matched here by FullPath equal to "System" (ordinal, case-sensitive), while Initialize
          // selects by Name "System" with a root folder as parent.
          if (folder.Value.FullPath == "System")
          {
            _tempFolders.Add(ft, folder.Value);
            return folder.Value;
          }
        }
      }
      return null;
    }

    internal void Initialize(int folderCount, bool reinitialize = false)
    {
      int iAdded = 0;
      int iRemoved = 0;
      lock (_session.LockObject)
      {
        // The page count is fixed from folderCount up front; a folderCount of 0 still makes one
        // request. last counts every returned entry, nulls included, and is the offset for the
        // next page.
        int iMaxLoop = folderCount / MaxFoldersToGetAtOnce + 1;
        // Snapshot of the existing entries. Each folder the server returns is struck off, so the
        // leftovers are the cached folders the server no longer lists, removed below.
        Dictionary<long, Folder> dictTemp = new Dictionary<long, Folder>(_cache);
        // Pending deletes are dropped before the listing. A pending folder that the server still
        // returns is added again as a new proxy.
        _cachePendingDeletes.Clear();

        int last = 0;
        for (int i = 0; i < iMaxLoop; i++)
        {
          foreach (Contracts.Data.Business.Objects.Folder folder in _session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, last))
          {
            last++;
            if (folder == null)
              continue;

            bool added;
            Folder addedFolder = InternalAddOrUpdate(folder, out added);
            if (added)
              iAdded++;
            dictTemp.Remove(folder.OID_Long);

            // A folder with ParentId_Long 0 is a root. Only the first one per type is kept, and an
            // existing memoized root is left in place on reinitialize.
            if (addedFolder.ParentId_Long == 0 && !_rootFolders.ContainsKey(addedFolder.FolderType))
            {
              _rootFolders.Add(addedFolder.FolderType, addedFolder);
            }
          }
        }

        foreach (Folder folder in _cache.Values)
        {
          // The temp folder is a "System" folder whose parent is a root folder; the first one
          // found per type is kept.
          if (folder.Name == "System" && folder.ParentId_Long > 0 && folder.ParentFolder.ParentId_Long == 0 && !_tempFolders.ContainsKey(folder.FolderType))
          {
            _tempFolders.Add(folder.FolderType, folder);
          }
        }

        // Stale entries are removed from both indexes but not disposed. _rootFolders and
        // _tempFolders are not touched.
        foreach (KeyValuePair<long, Folder> folder in dictTemp)
        {
          if (_cache.Remove(folder.Key))
            iRemoved++;

          if (_cacheFolderType.ContainsKey(folder.Value.FolderType))
            _cacheFolderType[folder.Value.FolderType].Remove(folder.Value.OID_Long);
        }
      }
      if (reinitialize)
        Logger.DoLog(Logger.LogLevel.Info, $"FolderCache.Reinitialize() Added '{iAdded}' and removed '{iRemoved}' folders.");
    }

    internal void InitializeSecurity(int folderCount)
    {
      lock (_session.LockObject)
      {
        var iMaxLoop = (folderCount / MaxFoldersToGetAtOnce) + 1;
        int last = 0;
        int iOldCount = _cache.Count; // we may loose some folders too, but doing GetCount() after iterating fpr the loop is wrong 
        int iNewCount = 0; // since we may be able to into new folders

        for (int i = 0; i < iMaxLoop; i++)
        {
          List<Contracts.Data.Business.Objects.Folder> arFolders = _session.GetChannel().GetAllFolders(MaxFoldersToGetAtOnce, last);
          iNewCount = iNewCount + arFolders.Count;
          // Only proxies already in the main index get their security data refreshed; folders new
          // on the server are not added here.
          foreach (Contracts.Data.Business.Objects.Folder folder in arFolders)
          {
            last++;

            if (folder != null && _cache.ContainsKey(folder.OID_Long))
              _cache[folder.OID_Long].LoadSecurity(folder);
          }
        }

        // The cache size taken before the loop is compared with the number of entries returned,
        // nulls included; a difference is only logged.
        if (iNewCount != iOldCount)
          Logger.DoLog(Logger.LogLevel.Info, $"Got a different amount of folders now as compared to in the Initialize call. New count of Folders :{iNewCount}, initialize count of folders: {iOldCount}");

        List<long> deletedFolderList = new List<long>();

        foreach (KeyValuePair<long, Folder> folderpair in _cache)
        {
          try
          {
            // Reading SecurityInfo is the probe. A FaultException is taken as a deleted folder;
            // other exceptions are logged and the folder is kept.
            int count = folderpair.Value.SecurityInfo.Count;
          }
          catch (FaultException ex)
          {
            Logger.DoLog(Logger.LogLevel.Info, $"Got FaultException when accessing SecurityInfo of folder {folderpair.Value}, most probably folder was deleted: {ex}");
            deletedFolderList.Add(folderpair.Key);
          }
          catch (Exception ex)
          {
            Logger.DoLog(Logger.LogLevel.Warn, $"Got exception when accessing SecurityInfo of folder {folderpair.Value}: {ex}");
          }
        }
        if (deletedFolderList.Count > 0)
        {
          Logger.DoLog(Logger.LogLevel.Info, $"Removing {deletedFolderList.Count} deleted folders from cache again.");
          // Removal happens after the enumeration ends, because removing from _cache while
          // enumerating it would throw. Remove re-enters the lock and also clears any pending
          // delete.
          foreach (long folderOID in deletedFolderList)
          {
            Remove(folderOID);
          }
        }
      }
    }

    internal void Reinitialize(int folderCount)
    {
      Initialize(folderCount, true);
    }

    internal void Remove(long nOid)
    {
      // Removes the OID from both indexes and from pending deletes; an unknown OID does nothing.
      // The proxy is not disposed, and root and temp entries are left alone.
      lock (_session.LockObject)
      {
        if (_cache.ContainsKey(nOid))
        {
          Folder folder = _cache[nOid];
          FolderType ot = folder.FolderType;
          _cache.Remove(nOid);
          Logger.DoLog($"FolderCache.Remove({nOid}) removed {ot} from _cache.");
          if (_cacheFolderType.ContainsKey(folder.FolderType))
          {
            _cacheFolderType[folder.FolderType].Remove(nOid);
            Logger.DoLog($"FolderCache.Remove({nOid}) removed {ot} from _cacheFolderType.");
          }
        }

        if (_cachePendingDeletes.ContainsKey(nOid))
        {
          _cachePendingDeletes.Remove(nOid);
          Logger.DoLog($"FolderCache.Remove({nOid}) removed from _cachePendingDeletes.");
        }
      }
    }

    internal void RemoveOrphanedObjectsFromCache()
    {
      lock (_session.LockObject)
      {
        // Negative keys are entries never re-keyed to a database OID. The ToDictionary snapshot
        // lets _cache be changed inside the loop. Pending deletes are not touched.
        var invalidFolders = _cache
          .Where(pair => pair.Key < 0)
          .ToDictionary(pair => pair.Key, pair => pair.Value);
        foreach (KeyValuePair<long, Folder> folder in invalidFolders)
        {
          _cache.Remove(folder.Key);
          if (_cacheFolderType.ContainsKey(folder.Value.FolderType))
          {
            _cacheFolderType[folder.Value.FolderType].Remove(folder.Key);
          }
        }
      }
    }

    /// <summary>
    /// Checks if a folder for a certain folderOID is available in the FolderCache .
    /// </summary>
    /// <param name="nFolderId"></param>
    /// <param name="folder"> returns the matching folder object if </param>
    /// <returns></returns>
    internal bool TryGetFolder(long nFolderId, out Folder folder)
    {
      lock (_session.LockObject)
      {
        // Checks only the main index. It neither sees pending deletes nor calls the server, unlike
        // GetFolder(long).
        return _cache.TryGetValue(nFolderId, out folder);
      }
    }

    internal void UndoPendingDeletesOnRollback()
    {
      lock (_session.LockObject)
      {
        // A pending folder is put back only if no entry with its OID was added meanwhile.
        // Otherwise the cached entry wins and the pending instance is dropped by the Clear below.
        foreach (KeyValuePair<long, Folder> kvpFolder in _cachePendingDeletes)
        {
          if (!_cache.ContainsKey(kvpFolder.Key))
          {
            _cache.Add(kvpFolder.Key, kvpFolder.Value);
            if (!_cacheFolderType.ContainsKey(kvpFolder.Value.FolderType))
              _cacheFolderType.Add(kvpFolder.Value.FolderType, new Dictionary<long, Folder>());
            // Dictionary.Add throws if the type index already holds this OID.
            _cacheFolderType[kvpFolder.Value.FolderType].Add(kvpFolder.Value.OID_Long, kvpFolder.Value);
          }
        }
        _cachePendingDeletes.Clear();
      }
    }

    internal void UpdateObjectIdAndCache(long nSymbolicId, long nDatabaseOid)
    {
      lock (_session.LockObject)
      {
        Folder folder;
        // Re-keys a folder from its negative key to nDatabaseOid in both indexes and updates the
        // proxy's own OID and identity. An unknown key is ignored. If nDatabaseOid is already a
        // key, the indexer overwrites that entry.
        if (_cache.TryGetValue(nSymbolicId, out folder))
        {
          if (folder != null)
          {
            long oldOId = folder.OID_Long;

            folder.UpdateOid(nDatabaseOid);
            folder.Identity?.UpdateOidOfIdentity(nDatabaseOid);
            _cache.Remove(nSymbolicId);
            _cache[nDatabaseOid] = folder;

            if (_cacheFolderType.ContainsKey(folder.FolderType))
            {
              _cacheFolderType[folder.FolderType].Remove(nSymbolicId);
              _cacheFolderType[folder.FolderType][nDatabaseOid] = folder;
            }

            // Logs only when the proxy's OID changed; re-keying a folder that already carried
            // nDatabaseOid is silent.
            if (oldOId != nDatabaseOid)
              Logger.DoLog(string.Format("UpdateObjectIdAndCache({0}, {1}) updated current OID:{2} to new OID:{3}. Folder: {4}"
                , nSymbolicId, nDatabaseOid, oldOId, nDatabaseOid, folder));
          }
        }
      }
    }

    internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
    {
      lock (_session.LockObject)
      {
        // Same re-keying as UpdateObjectIdAndCache, applied to each symbolic-to-database pair;
        // pairs whose key is not cached are skipped.
        foreach (KeyValuePair<long, long> kvp in mapOids)
        {
          long nSymbolicId = kvp.Key;
          if (_cache.ContainsKey(nSymbolicId))
          {
            Folder folder = _cache[nSymbolicId];
            if (folder != null)
            {
              long nDatabaseOid = kvp.Value;
              long oldOId = folder.OID_Long;

              folder.UpdateOid(nDatabaseOid);
              folder.Identity?.UpdateOidOfIdentity(nDatabaseOid);
              _cache.Remove(nSymbolicId);
              _cache[nDatabaseOid] = folder;
              if (_cacheFolderType.ContainsKey(folder.FolderType))
              {
                _cacheFolderType[folder.FolderType].Remove(nSymbolicId);
                _cacheFolderType[folder.FolderType][nDatabaseOid] = folder;
              }

              if (oldOId != nDatabaseOid)
                Logger.DoLog(string.Format("UpdateObjectIdsAndCache(Dictionary<long, long> mapOids) nSymbolicId={0}, nDatabaseOid={1} updated current OID:{2} to new OID. Folder: {3}"
                  , nSymbolicId, nDatabaseOid, oldOId, folder));
            }
          }
        }

        Dictionary<long, Folder> tempCache = new Dictionary<long, Folder>();
        // Second pass over a copy. Entries still under a negative key are reloaded and moved to
        // whatever OID they report afterwards; a key of -5 reloading to OID 1234 moves to 1234.
        // Entries under a non-negative key whose proxy still reports a negative OID take the key
        // as their OID.
        foreach (KeyValuePair<long, Folder> pair in new Dictionary<long, Folder>(_cache))
        {
          if (pair.Key < 0)
          {
            if (pair.Value != null)
            {
              pair.Value.Reload();
              tempCache.Add(pair.Key, pair.Value);
            }
          }
          else if (pair.Value != null && pair.Value.OID_Long < 0)
          {
            pair.Value.UpdateOid(pair.Key);
          }
        }

        // The moves are done after the scan so _cache is not changed while it is enumerated. An
        // entry whose reload still reports a negative OID is removed and stored again under that
        // OID.
        foreach (KeyValuePair<long, Folder> pair in tempCache)
        {
          _cache.Remove(pair.Key);
          _cache[pair.Value.OID_Long] = pair.Value;
          if (_cacheFolderType.ContainsKey(pair.Value.FolderType))
          {
            _cacheFolderType[pair.Value.FolderType].Remove(pair.Key);
            _cacheFolderType[pair.Value.FolderType][pair.Value.OID_Long] = pair.Value;
          }
          Logger.DoLog("FolderCache.UpdateObjectIdAndCache(Dictionary<long, long> mapOids) found other folder to update from {0} to {1}.", pair.Key, pair.Value);
        }
      }
    }
    #endregion

    #region private Methods Declaration
    private Folder InternalAddOrUpdate(Contracts.Data.Business.Objects.Folder folder)
    {
      bool added;
      // For callers that do not need to know whether a new proxy was created.
      return InternalAddOrUpdate(folder, out added);
    }

    private Folder InternalAddOrUpdate(Contracts.Data.Business.Objects.Folder folder, out bool added)
    {
      added = false;
      lock (_session.LockObject)
      {
        Folder objectProxy;
        // A new OID gets a new proxy in both indexes and sets added, which Initialize counts. A
        // known OID keeps its proxy and refreshes it through LoadDataFromBase, so references held
        // elsewhere see the new data.
        if (!_cache.ContainsKey(folder.OID_Long))
        {
          objectProxy = new Folder(_session, folder, false);
          
          _cache.Add(objectProxy.OID_Long, objectProxy);

          if (!_cacheFolderType.ContainsKey(objectProxy.FolderType))
            _cacheFolderType.Add(objectProxy.FolderType, new Dictionary<long, Folder>());

          _cacheFolderType[objectProxy.FolderType].Add(objectProxy.OID_Long, objectProxy);
          added = true;
        }
        else
        {
          objectProxy = _cache[folder.OID_Long];
          objectProxy.LoadDataFromBase(folder);
        }

        return objectProxy;
      }
    }
    #endregion
  }
}

/*
 * Keeps a per-session cache of Identity objects keyed by object ID, mirrored in a second index
 * grouped by ObjectServerType, plus a separate set of identities marked for deletion. Lookups by
 * ID, name, path or search pattern check the active indexes first, treat a match among pending
 * deletes as already gone, and only then may ask the server through the session channel, wrapping
 * any answer in a new Identity. Initialize and Reinitialize fill the cache from the server in
 * fixed-size batches, and Reinitialize also drops cached entries the server no longer reports.
 * Marked identities leave the cache through Remove or return through UndoPendingDeletesOnRollback,
 * and UpdateObjectIdsAndCache rekeys entries when their IDs change. The dictionaries are read and
 * written under the session's LockObject, except in Dispose, and the server calls in the lookup
 * methods run after that lock is released.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;
using ReliableChannelHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
using Folder = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder;
using PanelPlacementData = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelPlacementData;
using Cyretix.As.Oib.SiplacePro.Contracts.Architecture.Data;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    /// The two active indexes hold the same Identity objects: an entry keyed by OID in _cacheOID
    /// also sits in _cacheOst under its ObjectServerType, and the methods that add, remove or rekey
    /// an entry touch both. An identity marked for deletion is taken out of both and kept only in
    /// _cachePendingDeletes.
    /// </summary>
    internal class IdentityCache
    {
        #region Members
        /// <summary>
        /// Supplies LockObject, which guards the dictionaries, and GetChannel, used for every
        /// server lookup.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Primary index of active identities by OID; ContainsKey, TryGetIdentity and the
        /// everything-pattern search read only this one.
        /// </summary>
        private readonly Dictionary<long, Identity> _cacheOID = new Dictionary<long, Identity>();
        /// <summary>
        /// Secondary index by ObjectServerType, so type-scoped searches scan only identities of one
        /// type; an inner dictionary is created for the first identity of a type and is not removed
        /// when it becomes empty.
        /// </summary>
        private readonly Dictionary<ObjectServerType, Dictionary<long, Identity>> _cacheOst = new Dictionary<ObjectServerType, Dictionary<long, Identity>>();
        /// <summary>
        /// Identities marked for deletion; a lookup that finds its OID, name or path here returns
        /// null and skips the server query.
        /// </summary>
        private readonly Dictionary<long, Identity> _cachePendingDeletes = new Dictionary<long, Identity>();
        /// <summary>
        /// Batch size for GetAllIdentities; with identityCount 900000 the load loops run 900000 /
        /// 400000 + 1 = 3 times.
        /// </summary>
        private const int MaxIdentitiesToGetAtOnce = 400000;
        #endregion Members

        #region Constructor
        /// <summary>
        /// Takes no data; the cache stays empty until Initialize or Add fills it.
        /// </summary>
        internal IdentityCache(Session session)
        {
            _session = session;
        }
        #endregion Constructor

        #region Properties
        internal List<Identity> PendingDeleteIdentityList
        {
            // Returns a new list built under the lock, so callers can enumerate it while the cache
            // keeps changing.
            get
            {
                lock (_session.LockObject)
                {
                    return new List<Identity>(_cachePendingDeletes.Values);
                }
            }
        }
        #endregion Properties
        
        #region Methods public
        /// <summary>
        /// Registers an identity under nOid in both active indexes. An OID seen for the first time
        /// is simply added; an OID already present is overwritten only when the stored identity is
        /// not Equals to the new one, and that replacement is logged. Adding an equal identity
        /// again changes nothing.
        /// </summary>
        internal void Add(long nOid, Identity identity)
        {
            // Folder identities are dropped before any lock is taken, so this method never stores
            // a Folder-type entry.
            if (identity.ObjectServerType == ObjectServerType.Folder)
            {
                return;
            }

            lock (_session.LockObject)
            {
                if (_cacheOID.ContainsKey(nOid) == false)
                {
                    _cacheOID.Add(nOid, identity);
                    // The per-type dictionary is created on the first identity of that type.
                    if (_cacheOst.ContainsKey(identity.ObjectServerType) == false)
                    {
                        _cacheOst.Add(identity.ObjectServerType, new Dictionary<long, Identity>());
                    }
                    // Indexer assignment rather than Add, so an entry already under this OID in
                    // the type index is overwritten instead of throwing.
                    _cacheOst[identity.ObjectServerType][nOid] = identity;
                }
                else
                {
                    // Equals decides whether a re-add counts as a replacement; what it compares is
                    // defined by Identity.
                    if (_cacheOID[nOid].Equals(identity) == false)
                    {
                        if (_cacheOst.ContainsKey(identity.ObjectServerType) == false)
                        {
                            _cacheOst.Add(identity.ObjectServerType, new Dictionary<long, Identity>());
                        }
                        _cacheOst[identity.ObjectServerType][nOid] = identity;
                        _cacheOID[nOid] = identity;
                        Logger.DoLog("IdentityCache.Add(" + nOid + ", "+ identity + " replaced identity");
                    }
                }
            }
        }

        /// <summary>
        /// Moves an active identity into the pending-delete set and out of both active indexes, so
        /// later lookups treat it as deleted. An OID that is not active is ignored, and an OID
        /// already pending keeps the identity recorded first.
        /// </summary>
        internal void AddPendingDelete(long nOid)
        {
            lock (_session.LockObject)
            {
                if (_cacheOID.ContainsKey(nOid))
                {
                    Identity ident = _cacheOID[nOid];

                    if (_cachePendingDeletes.ContainsKey(nOid) == false)
                    {
                        _cachePendingDeletes.Add(nOid, ident);
                    }
                    _cacheOID.Remove(nOid);
                    // The type of the removed identity locates its entry in the type index; Add
                    // creates that type's dictionary for every identity it stores.
                    _cacheOst[ident.ObjectServerType].Remove(nOid);
                }
            }
        }

        /// <summary>
        /// Checks only active entries, so an OID that is pending delete reports false.
        /// </summary>
        internal bool ContainsKey(long nOid)
        {
            lock (_session.LockObject)
            {
                return _cacheOID.ContainsKey(nOid);
            }
        }

        /// <summary>
        /// Empties all three dictionaries without taking the session lock; Initialize can fill the
        /// same object again afterwards.
        /// </summary>
        internal void Dispose()
        {
            _cacheOID?.Clear();
            _cacheOst?.Clear();
            _cachePendingDeletes?.Clear();
        }

        /// <summary>
        /// Writes a readable dump of the cache to fs: a comment banner, the active identities
        /// grouped by type name and sorted by OID, each serialized with NetDataContractSerializer
        /// between OID tags, then the pending deletes in the same form. The writer is disposed at
        /// the end, which also closes fs.
        /// </summary>
        internal void DumpCache(Stream fs)
        {
            int idCacheCount;
            Dictionary<ObjectServerType, Dictionary<long, Identity>> idCacheOst;
            Dictionary<long, Identity> idCachePendingDeletes;
            // The dictionaries, the per-type inner ones included, are copied under the lock.
            // Formatting and serialization then run without holding it.
            lock (_session.LockObject)
            {
                idCacheCount = _cacheOID.Count;
                idCacheOst = _cacheOst.ToDictionary(p => p.Key, p => new Dictionary<long, Identity>(p.Value));
                idCachePendingDeletes = new Dictionary<long, Identity>(_cachePendingDeletes);
            }


            // Sorted containers order the dump by type name as text and then by OID, independent
            // of dictionary order.
            var ostsDic = new SortedDictionary<string, SortedDictionary<long, Identity>>();

            foreach (var ost in idCacheOst)
            {
                ostsDic.Add(ost.Key.ToString(), new SortedDictionary<long, Identity>());

                foreach (var id in ost.Value)
                {
                    ostsDic[ost.Key.ToString()].Add(id.Key, id.Value);
                }
            }

            // Disposing the StreamWriter also closes the stream passed in, so the caller cannot
            // write to fs after this method returns.
            using(TextWriter w = new StreamWriter(fs))
            {
                // The serializer writes straight to fs, bypassing the writer's buffer.
                var ser = new NetDataContractSerializer();
                
                w.WriteLine("<!--***********************************************");
                w.WriteLine("    ******* BEGIN Identity Cache Contents *********-->");

                // The total is the active count taken under the lock; pending deletes are counted
                // separately further down.
                w.WriteLine("<LoadedIdentitiesTotalCount_{0}>",idCacheCount);
                // Each Flush before WriteObject pushes the buffered tag text into fs first;
                // without it the serialized XML would land ahead of its opening tag. Closing tags
                // need no flush of their own, because the next Flush pushes them out before any
                // later object is written.
                w.Flush();

                foreach(var ost in ostsDic)
                {
                    w.WriteLine("<{0}_{1}>", ost.Key, ost.Value.Count);
                    w.Flush();

                    foreach (var id in ost.Value)
                    {
                        w.WriteLine("<OID_{0}>", id.Key);
                        w.Flush();

                        // UpdateFolderRef is called on each identity right before it is
                        // serialized; the copied dictionaries hold the same Identity objects as
                        // the cache.
                        id.Value.UpdateFolderRef();
                        ser.WriteObject(fs, id.Value);
                        
                        w.WriteLine("</OID_{0}>", id.Key);
                    }

                    w.WriteLine("</{0}_{1}>", ost.Key, ost.Value.Count);
                }

                w.WriteLine("</LoadedIdentitiesTotalCount_{0}>", idCacheCount);
                w.WriteLine("<PendingDeletesIdentities_{0}>", idCachePendingDeletes.Count);
                w.Flush();

                // Pending deletes follow in dictionary order, without sorting.
                foreach (var id in idCachePendingDeletes)
                {
                    w.WriteLine("<OID_{0}>", id.Key);
                    w.Flush();

                    id.Value.UpdateFolderRef();
                    ser.WriteObject(fs, id.Value);
                    
                    w.WriteLine("</OID_{0}>", id.Key);
                }

                w.WriteLine("</PendingDeletesIdentities_{0}>", idCachePendingDeletes.Count);

                w.WriteLine("<!--***********************************************");
                w.WriteLine("    ******** END Identity Cache Contents **********");
                w.WriteLine("    ***********************************************-->");
                w.Flush();
            }
        }

        /// <summary>
        /// Turns a folder and a recursion flag into the pattern string read by
        /// GetIdentities(string). For the root folder (empty FullPath) the patterns are
        /// "&lt;TypeOfFolder&gt;:*" when recursive and "&lt;TypeOfFolder&gt;:.\*" otherwise; for
        /// FullPath "A\B" they are "&lt;TypeOfFolder&gt;:A\B\*\*" and "&lt;TypeOfFolder&gt;:A\B\*".
        /// </summary>
        internal List<Identity> GetIdentities(Folder folder, bool getIdentitiesFromChildFolders)
        {
            string strParamsFolder;
            if (folder.FullPath == "")
            {
                if (getIdentitiesFromChildFolders == true)
                {
                    strParamsFolder = folder.TypeOfFolder + @":*";
                }
                else
                {
                    strParamsFolder = folder.TypeOfFolder + @":.\*";
                }
            }
            else
            {
                if (getIdentitiesFromChildFolders == true)
                {
                    strParamsFolder = folder.TypeOfFolder + ":" + folder.FullPath + @"\*\*";
                }
                else
                {
                    strParamsFolder = folder.TypeOfFolder + ":" + folder.FullPath + @"\*";
                }
            }
            return GetIdentities(strParamsFolder);
        }

        /// <summary>
        /// Returns active identities whose display paths match the pattern strParams, without
        /// contacting the server. The pattern is parsed by IdentityPathParser; an everything
        /// pattern returns all active identities of every type, otherwise only identities of the
        /// parsed ObjectServerType are scanned, each display name is parsed the same way and tested
        /// against a chain of folder and full-path rules. A failure on the pattern itself is logged
        /// and rethrown, while a failure on a single candidate is logged and skipped.
        /// </summary>
        internal List<Identity> GetIdentities(string strParams)
        {
            lock (_session.LockObject)
            {
                // Results are keyed by OID, so an identity matching through several display names
                // appears only once.
                Dictionary<long, Identity> dictIdentityList = new Dictionary<long, Identity>();

                var parser = new IdentityPathParser(strParams);
                try
                {
                    parser.Parse(false);
                    if (parser.IsEverything)
                    {
                        // Pending deletes are not in _cacheOID, so they are not part of this
                        // result.
                        return new List<Identity>(_cacheOID.Values);
                    }
                    try
                    {
                        // Seems to be hard to lowercase the path only where needed... enough for internal needs
                        var strLowerParserFolderPathCurrentFolder  = parser.FolderPath.ToLower();
                        // A second copy is trimmed for the recursive-children check, while the
                        // first stays untouched for exact folder matches.
                        var strLowerParserFolderPathForRecursiveChildren = parser.FolderPath.ToLower();
                        
                        // check if Folder it has been formulated as searchpattern
                        if (strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*", StringComparison.Ordinal) > 0)
                        {
                            // Cuts at the last "\*", so a FolderPath of "a\b\*" becomes "a\b"; the
                            // "> 0" test leaves a path that starts with "\*" untrimmed.
                            strLowerParserFolderPathForRecursiveChildren = strLowerParserFolderPathForRecursiveChildren.Remove(strLowerParserFolderPathForRecursiveChildren.LastIndexOf(@"\*", StringComparison.Ordinal));
                        }
                        
                        // fetch navigation properties flat (flattening them to avoid additional method calls due to code complexity)
                        var allObjects = parser.AllObjects;
                        var emptyFolderPath = parser.EmptyFolderPath;
                        var onlyRootFolder = parser.OnlyRootFolder;
                        var objectServerType = parser.ObjectServerType;
                        
                        // First select the relevant ObjectServerType
                        if (_cacheOst.ContainsKey(objectServerType))
                        {
                            // Scans every cached identity of the requested type, so the cost grows
                            // with the number cached for that type.
                            foreach (Identity idInList in _cacheOst[objectServerType].Values)
                            {
                                if (idInList == null)
                                {
                                    continue;
                                }
                                // An identity can carry several display names; each is tested, and
                                // a match on any one selects it.
                                for (int iDisplayNr = 0; iDisplayNr != idInList.DisplayNameCount; iDisplayNr++)
                                {
                                    try
                                    {
                                        if (idInList.ObjectServerType != objectServerType)
                                        {
                                            continue;
                                        }
                                        // Each display path is prefixed with its type and parsed
                                        // like the pattern, so FolderPath and FullPath are
                                        // compared in the same form.
                                        var idOfCurrentCheckedIdentity = new IdentityPathParser(idInList.ObjectServerType + ":" + idInList.GetDisplayPath(iDisplayNr));
                                        idOfCurrentCheckedIdentity.Parse(false);
                                        // Seems to be hard to lowercase the path only where needed... enough for internal needs
                                        var strLowerCurrentFolder = idOfCurrentCheckedIdentity.FolderPath.ToLower();
                                        // Rules in order, the first that holds adds the identity:
                                        // with allObjects, the same folder; with recursion, a
                                        // folder at or below the trimmed base; with onlyRootFolder
                                        // and no recursion, an empty folder; with emptyFolderPath,
                                        // the same folder and then any folder; otherwise an exact,
                                        // case-insensitive full-path match.
                                        if (allObjects && strLowerCurrentFolder == strLowerParserFolderPathCurrentFolder)
                                        {
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                        else if (allObjects &&
                                          parser.GetRecursiveChildren && IsChildFolder(strLowerCurrentFolder, strLowerParserFolderPathForRecursiveChildren))
                                        {                                        
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                        else if (allObjects && onlyRootFolder && parser.GetRecursiveChildren == false && idOfCurrentCheckedIdentity.FolderPath.ToLower() == "")
                                        {
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                        else if (allObjects && emptyFolderPath && parser.GetRecursiveChildren == false && idOfCurrentCheckedIdentity.FolderPath.ToLower() == strLowerParserFolderPathCurrentFolder)
                                        {
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                        else if (allObjects && emptyFolderPath)
                                        {
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                        else if (idOfCurrentCheckedIdentity.FullPath.ToLower() == parser.FullPath.ToLower())
                                        {
                                            dictIdentityList[idInList.OID_Long] = idInList;
                                        }
                                    }
                                    catch (Exception parserException)
                                    {
                                        // Skipping here keeps one unparsable display path from
                                        // aborting the whole search.
                                        Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not compare IdentityPathParser results. strParams '{0}', '{1}', Exception: {2}", strParams, idInList, parserException);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception parserException)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not read IdentityPathParser. strParams '{0}', Exception: {1}", strParams, parserException);
                        // The outer catch logs again before rethrowing, so a failure here produces
                        // two log entries.
                        throw;
                    }
                }
                catch (Exception parserException)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not parse Identity using IdentityPathParser. strParams '{0}', Exception: {1}", strParams, parserException);
                    throw;
                }
                return new List<Identity>(dictIdentityList.Values);
            }
        }

        /// <summary>
        /// True when the first path equals the second or lies beneath it after a backslash. For
        /// base "boards", both "boards" and "boards\top" match, while "boardsx" does not because
        /// the character after the prefix is not "\". With an empty base, only "" and paths
        /// starting with "\" match. Callers pass both arguments already lowercased.
        /// </summary>
        private bool IsChildFolder(string strLowerParserFolderPathCurrentFolder, string strLowerParserFolderPathForRecursiveChildren)
        {
            if(strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren))
            {
                if(strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
                {
                    return true;
                }
                if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length &&
                    strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == @"\"[0])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Chooses the retry mode from the sign: negative OIDs are fetched only with the no-retry
        /// call, non-negative ones with retry allowed.
        /// </summary>
        internal Identity GetIdentity(long nOid)
        {
            if (nOid < 0)
            {
                return GetIdentity(nOid, false);
            }
            return GetIdentity(nOid, true);
        }
        
        /// <summary>
        /// Looks up an identity by OID: zero gives null at once, an active entry is returned from
        /// the cache, and an OID among pending deletes gives null without contacting the server.
        /// Otherwise the server is asked; a found non-Folder identity is wrapped in a new Identity
        /// built with true, the flag GetOrCreateIdentityFromDataContract passes as
        /// bAddToIdentityCache, and anything else gives null.
        /// </summary>
        internal Identity GetIdentity(long nOid, bool bRetry)
        {
            if (nOid == 0)
            {
                return null;
            }

            bool bPendingDeletes = false;
            // The lock covers only the cache checks; the server call below runs without it.
            lock (_session.LockObject)
            {
                if (_cacheOID.ContainsKey(nOid) == true)
                {
                    return _cacheOID[nOid];
                }
                if (_cachePendingDeletes.ContainsKey(nOid) == true)
                {
                    bPendingDeletes = true;
                }
            }
            if (bRetry == true && bPendingDeletes == false)
            {
                Contracts.Data.Architecture.Objects.Identity dataIdentity = null;
                // Even with bRetry set, a negative OID uses GetIdentityNoRetry_Long, matching the
                // single-argument overload.
                if (nOid < 0)
                {
                    dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry_Long, nOid);
                }
                else
                {
                    dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Long, nOid);
                }
                if (dataIdentity != null && dataIdentity.ObjectServerType_Int != (int)ObjectServerType.Folder)
                {
                    return new Identity(_session, dataIdentity, true);
                }
                else
                {
                    return null;
                }
            }
            else if (bPendingDeletes == false)
            {
                Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry_Long, nOid);

                if (dataIdentity != null && dataIdentity.ObjectServerType_Int != (int)ObjectServerType.Folder)
                {
                    return new Identity(_session, dataIdentity, true);
                }
                else
                {
                    return null;
                }
            }
            return null; // Not existent
        }


        /// <summary>
        /// Reads only the active index; it neither contacts the server nor looks at pending
        /// deletes.
        /// </summary>
        internal bool TryGetIdentity(long nOid, out Identity identity)
        {
            lock (_session.LockObject)
            {
                return _cacheOID.TryGetValue(nOid, out identity);
            }
        }


        /// <summary>
        /// Finds an identity by name within a folder: first among active identities of the folder's
        /// ObjectServerType, matching Name and Folder.FullPath exactly and case-sensitively, then
        /// among pending deletes. A pending-delete match blocks the server call; otherwise, when
        /// bCheckUpdate is true, the server is asked for FullPath + "\" + strName and a non-Folder
        /// result is wrapped in a new Identity.
        /// </summary>
        internal Identity GetIdentity(string strName, Folder folder, bool bCheckUpdate)
        {
            bool bPendingDeletes = false;

            lock (_session.LockObject)
            {
                ObjectServerType objectType = folder.ObjectServerType;

                if (_cacheOst.ContainsKey(objectType))
                {
                    foreach (Identity idInList in _cacheOst[objectType].Values)
                    {
                        if (idInList != null)
                        {
                            // The test inside does not use iDisplayNr, so an identity with
                            // DisplayNameCount zero is never matched and one with several names is
                            // found on the first pass.
                            for (int iDisplayNr = 0; iDisplayNr != idInList.DisplayNameCount; iDisplayNr++)
                            {
                                if (idInList.Name == strName && idInList.Folder.FullPath == folder.FullPath)
                                {
                                    return idInList;
                                }
                            }
                        }
                    }
                }

                foreach (Identity ident in _cachePendingDeletes.Values)
                {
                    // The null-conditional makes a null entry compare unequal to objectType, so it
                    // is skipped.
                    if (ident?.ObjectServerType != objectType)
                    {
                        continue;
                    }
                    for (int iDisplayNr = 0; iDisplayNr != ident.DisplayNameCount; iDisplayNr++)
                    {
                        if (ident.Name == strName && ident.Folder.FullPath == folder.FullPath)
                        {
                            bPendingDeletes = true;
                        }
                    }
                }
            }

            if (bCheckUpdate && bPendingDeletes == false)
            {
                // For folder "A" and name "x" the server is asked for "A\x", with the folder's
                // type passed as an integer.
                Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, folder.FullPath + "\\" + strName, (int)folder.ObjectServerType);
                if (dataIdentity != null && dataIdentity.ObjectServerType_Int != (int)ObjectServerType.Folder)
                {
                    return new Identity(_session, dataIdentity, true);
                }
            }

            return null;
        }

        /// <summary>
        /// Finds an identity by display path within one ObjectServerType, comparing
        /// case-insensitively after stripping one leading backslash from both sides, so "\A\x" and
        /// "a\X" match. A match among pending deletes blocks the server lookup; otherwise, with
        /// bCheckUpdate, the server is queried with the stripped path, and any non-null result is
        /// wrapped without the Folder check that the name-and-folder overload applies.
        /// </summary>
        internal Identity GetIdentity(string strPathName, ObjectServerType objectType, bool bCheckUpdate)
        {
            bool bPendingDeletes = false;

            lock (_session.LockObject)
            {
                if (strPathName.StartsWith("\\"))
                {
                    // Only one leading backslash is removed; a path starting with two keeps its
                    // second.
                    strPathName = strPathName.Substring(1);
                }

                if(_cacheOst.ContainsKey(objectType))
                {
                    foreach (Identity idInList in _cacheOst[objectType].Values)
                    {
                        if (idInList != null)
                        {
                            for (int iDisplayNr = 0; iDisplayNr != idInList.DisplayNameCount; iDisplayNr++)
                            {
                                var displayPath = idInList.GetDisplayPath(iDisplayNr);

                                if (displayPath.StartsWith("\\"))
                                {
                                    displayPath = displayPath.Substring(1);
                                }

                                if (displayPath.ToLower() == strPathName.ToLower())
                                {
                                    return idInList;
                                }
                            }
                        }
                    }
                }

                // Pending deletes are only flagged here, never returned, so a marked identity
                // reads as absent.
                foreach (Identity ident in _cachePendingDeletes.Values)
                {
                    if (ident?.ObjectServerType != objectType)
                    {
                        continue;
                    }

                    for (var iDisplayNr = 0; iDisplayNr != ident.DisplayNameCount; iDisplayNr++)
                    {
                        var displayPath = ident.GetDisplayPath(iDisplayNr);
                        if (displayPath.StartsWith("\\"))
                        {
                            displayPath = displayPath.Substring(1);
                        }

                        if (displayPath.ToLower() != strPathName.ToLower())
                        {
                            continue;
                        }

                        bPendingDeletes = true;
                    }
                }
            }

            if (bCheckUpdate && bPendingDeletes == false)
            {
                Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, strPathName, (int) objectType);
                if (dataIdentity != null)
                {
                    return new Identity(_session, dataIdentity, true);
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up an identity from a combined type-and-path string: the parser supplies the
        /// ObjectServerType to scan and the FullPath to compare, case-insensitively, with each
        /// display path. No leading backslash is stripped, so a display path must have the same
        /// form as parser.FullPath to match. With bCheckUpdate, the server receives the unparsed
        /// typePathName.
        /// </summary>
        internal Identity GetIdentity(string typePathName, bool bCheckUpdate)
        {
            bool bPendingDeletes = false;

            lock (_session.LockObject)
            {
                var parser = new IdentityPathParser(typePathName);
                try
                {
                    parser.Parse(false);
                }
                catch (Exception parserException)
                {
                    // The message omits the exception itself; it reaches the caller through the
                    // rethrow.
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could not parse Identity using IdentityPathParser. TypePathName '{0}'", typePathName);
                    throw;
                }

                if (_cacheOst.ContainsKey(parser.ObjectServerType))
                {
                    foreach (Identity idInList in _cacheOst[parser.ObjectServerType].Values)
                    {
                        if (idInList != null)
                        {
                            for (int iDisplayNr = 0; iDisplayNr != idInList.DisplayNameCount; iDisplayNr++)
                            {
                                try
                                {
                                    if (idInList.GetDisplayPath(iDisplayNr).ToLower() == parser.FullPath.ToLower())
                                    {
                                        return idInList;
                                    }
                                }
                                catch (Exception parserException)
                                {
                                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could compare the parsed Identity using IdentityPathParser. TypePathName '{0}', Identity '{1}', Exception: {2}", typePathName, idInList, parserException);
                                }
                            }
                        }
                    }
                }

                foreach (Identity ident in _cachePendingDeletes.Values)
                {
                    // Same comparison as above; a match only sets the flag that suppresses the
                    // server query.
                    if (ident != null && ident.ObjectServerType == parser.ObjectServerType)
                    {
                        for (int iDisplayNr = 0; iDisplayNr != ident.DisplayNameCount; iDisplayNr++)
                        {
                            try
                            {
                                if (ident.GetDisplayPath(iDisplayNr).ToLower() == parser.FullPath.ToLower())
                                {
                                    bPendingDeletes = true;
                                }
                            }
                            catch (Exception parserException)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could compare the parsed Identity using IdentityPathParser. TypePathName '{0}', Identity '{1}', Exception: {2}", typePathName, ident, parserException);
                            }
                        }
                    }
                }
            }

            if (bCheckUpdate && bPendingDeletes == false)
            {
                // Like the path overload, any non-null server result is wrapped, with no check on
                // its type.
                Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity, typePathName);
                if (dataIdentity != null)
                {
                    return new Identity(_session, dataIdentity, true);
                }
            }
            return null;
        }


        /// <summary>
        /// Shorthand that always asks for the new identity to be added to the cache.
        /// </summary>
        internal Identity GetOrCreateIdentityFromDataContract(Contracts.Data.Architecture.Objects.Identity dataIdentity)
        {
            return GetOrCreateIdentityFromDataContract(dataIdentity, true);
        }
        /// <summary>
        /// Returns the active cached identity for the contract's OID and type, or else builds a new
        /// Identity from the contract with bAddToIdentityCache passed through. An OID of 0 gives
        /// null. The lookup goes through the type index, so an entry cached under the same OID but
        /// another type is not returned, and a pending-delete identity is never returned.
        /// </summary>
        internal Identity GetOrCreateIdentityFromDataContract(Contracts.Data.Architecture.Objects.Identity dataIdentity, bool bAddToIdentityCache)
        {
            long nOid = dataIdentity.OID_Long;
            ObjectServerType ost = (ObjectServerType)dataIdentity.ObjectServerType_Int;

            if (nOid == 0)
            {
                return null;
            }
            lock (_session.LockObject)
            {
                if (_cacheOst.ContainsKey(ost) == true && _cacheOst[ost].ContainsKey(nOid) == true)
                {
                    return _cacheOst[ost][nOid];
                }
            }
            // Construction happens after the lock is released.
            return new Identity(_session, dataIdentity, bAddToIdentityCache);
        }
        #endregion Methods public

        #region Methods internal
        /// <summary>
        /// Clears all three dictionaries and reloads every identity from the server in batches of
        /// MaxIdentitiesToGetAtOnce, holding the session lock for the whole load. iFrom counts
        /// received identities and serves as the offset of the next batch; an identityCount of 0
        /// still makes one call. Each contract becomes a new Identity built with true, and the
        /// object is not kept here.
        /// </summary>
        internal void Initialize(int identityCount)
        {
            lock (_session.LockObject)
            {
                int iCount = identityCount / MaxIdentitiesToGetAtOnce + 1;
                int iFrom = 0;

                _cacheOID.Clear();
                _cacheOst.Clear();
                _cachePendingDeletes.Clear();

                for (int i = 0; i < iCount; i++)
                {
                    foreach (Contracts.Data.Architecture.Objects.Identity identity in _session.GetChannel().GetAllIdentities(MaxIdentitiesToGetAtOnce, iFrom))
                    {
                        // When a batch returns fewer items, the next call starts right after the
                        // last one received.
                        iFrom++;
                        new Identity(_session, identity, true);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the cache from the server without discarding entries that still exist. OIDs
        /// below Globals.StartidObjects are neither refreshed nor removed; for the rest, each
        /// identity returned by the server is updated in place through LoadData or created new, and
        /// any cached one the server did not return is removed from both active indexes and logged.
        /// Pending deletes are dropped first and not restored.
        /// </summary>
        internal void Reinitialize(int identityCount)
        {
            lock (_session.LockObject)
            {
                int iCount = identityCount / MaxIdentitiesToGetAtOnce + 1;
                int iFrom = 0;


                // Preparation

                _cachePendingDeletes.Clear();


                //Take a copy of outdated identity candidates that correspond to OIDs >= Globals.StartidObjects
                var ostsIdsToRemove = new Dictionary<ObjectServerType, Dictionary<long, Identity>>(_cacheOst.Count);
                // Counts the removal candidates; each one confirmed by the server decrements it,
                // so it ends as the number actually removed.
                int iNIdsToRemove = 0;
                foreach (var ostAndIds in _cacheOst)
                {
                    // Every cached type gets an entry, even one without candidates.
                    ostsIdsToRemove.Add(ostAndIds.Key, new Dictionary<long, Identity>());
                    foreach (var idKVP in ostAndIds.Value)
                    {
                        if (idKVP.Key >= Globals.StartidObjects)
                        {
                            ostsIdsToRemove[ostAndIds.Key].Add(idKVP.Key, idKVP.Value);
                            iNIdsToRemove++;
                        }
                    }
                }


                // Let the reliable channel update the required identities

                // Fetch all identities that should be active in the Proxy
                for (int i = 0; i < iCount; i++)
                {
                    // Unlike Initialize, each batch call goes through ExecuteInitializingDelegate
                    // with the session.
                    foreach (Contracts.Data.Architecture.Objects.Identity identity in ReliableChannelHelper.ExecuteInitializingDelegate(_session, _session.GetChannel().GetAllIdentities, MaxIdentitiesToGetAtOnce, iFrom, _session))
                    {
                        iFrom++;
                        // Low OIDs are skipped entirely and never count toward removal.
                        if (identity.OID_Long < Globals.StartidObjects)
                        {
                            continue;
                        }
                        Identity newOrExistingIdentity;
                        if (_cacheOID.ContainsKey(identity.OID_Long))
                        {
                            newOrExistingIdentity = _cacheOID[identity.OID_Long];
                            // The cached instance is updated through LoadData instead of being
                            // replaced, so the same object stays in both indexes.
                            newOrExistingIdentity.LoadData(identity);
                        }
                        else
                        {
                            newOrExistingIdentity = new Identity(_session, identity, true);
                        }

                        if (ostsIdsToRemove.ContainsKey(newOrExistingIdentity.ObjectServerType))
                        {
                            //Forget the updated identity from the list of identities to be removed
                            if (ostsIdsToRemove[newOrExistingIdentity.ObjectServerType].ContainsKey(newOrExistingIdentity.OID_Long))
                            {
                                ostsIdsToRemove[newOrExistingIdentity.ObjectServerType].Remove(newOrExistingIdentity.OID_Long);
                                iNIdsToRemove--;
                            }
                            // Types whose candidates have all been confirmed are dropped, so the
                            // check below sees only types with something left.
                            if (ostsIdsToRemove[newOrExistingIdentity.ObjectServerType].Count == 0)
                            {
                                ostsIdsToRemove.Remove(newOrExistingIdentity.ObjectServerType);
                            }
                        }

                    }
                }


                // Eliminate remaining candidates to be removed

                if (ostsIdsToRemove.Count > 0)
                {
                    StringBuilder removedIdsSb = new StringBuilder();
                    //Remove all expired identities from the cache
                    foreach (var ostAndIds in ostsIdsToRemove)
                    {
                        removedIdsSb.AppendFormatSafe("{0}: ", ostAndIds.Key);
                        foreach (var idKVP in ostAndIds.Value)
                        {
                            removedIdsSb.AppendFormatSafe("[{0}] OID: {1} Name: {2}, ", idKVP.Value.ObjectServerType,
                                                          idKVP.Value.OID_Long,
                                                          idKVP.Value.Name);

                            // Removal
                            _cacheOID.Remove(idKVP.Key);
                            // Both indexes are updated together; ostAndIds.Key is the type the
                            // entry was cached under.
                            _cacheOst[ostAndIds.Key].Remove(idKVP.Key);
                        }
                    }
                    Logger.DoLog(Logger.LogLevel.Info,
                        @"Removed {0} identities from cache after reinitialize: {1}", iNIdsToRemove, removedIdsSb);
                }
            }
        }

        /// <summary>
        /// Forgets an OID everywhere, in both active indexes and in pending deletes, logging each
        /// removal; an unknown OID changes nothing. Once removed from pending deletes,
        /// UndoPendingDeletesOnRollback no longer restores it.
        /// </summary>
        internal void Remove(long nOid)
        {
            lock (_session.LockObject)
            {
                if (_cacheOID.ContainsKey(nOid))
                {
                    ObjectServerType objectType = _cacheOID[nOid].ObjectServerType;
                    _cacheOID.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOID.",nOid,objectType);

                    // The guard keeps the removal from throwing when the type index has no entry
                    // for this OID.
                    if (_cacheOst.ContainsKey(objectType) && _cacheOst[objectType].ContainsKey(nOid))
                    {
                        _cacheOst[objectType].Remove(nOid);
                        Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOst.",nOid,objectType);
                    }
                }
                if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    _cachePendingDeletes.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed from _cachePendingDeletes.",nOid);
                }
            }
        }

        /// <summary>
        /// Drops every active identity with a negative OID from both indexes; pending deletes are
        /// left as they are.
        /// </summary>
        internal void RemoveOrpanedObjectsFromCache()
        {
            lock (_session.LockObject)
            {
                // ToDictionary materializes the selection first, because removing from _cacheOID
                // while enumerating a Where over it would throw InvalidOperationException.
                var orphanedIdentities = _cacheOID.Where(ids => ids.Key < 0)
                                                  .ToDictionary(ids => ids.Key, ids => ids.Value);
                
                foreach(var identity in orphanedIdentities)
                {
                    _cacheOID.Remove(identity.Key);
                    _cacheOst[identity.Value.ObjectServerType].Remove(identity.Key);
                }
            }
        }

        /// <summary>
        /// Puts every pending delete back into both active indexes and empties the pending set,
        /// reversing AddPendingDelete. Entries already active are left untouched, and a missing
        /// type dictionary is created.
        /// </summary>
        internal void UndoPendingDeletesOnRollback()
        {
            lock (_session.LockObject)
            {
                foreach (KeyValuePair<long, Identity> keyVal in _cachePendingDeletes)
                {
                    if (_cacheOID.ContainsKey(keyVal.Key) == false)
                    {
                        _cacheOID.Add(keyVal.Key, keyVal.Value);
                    }
                    if (_cacheOst.ContainsKey(keyVal.Value.ObjectServerType) == false)
                    {
                        _cacheOst.Add(keyVal.Value.ObjectServerType, new Dictionary<long, Identity>());
                    }
                    if (_cacheOst[keyVal.Value.ObjectServerType].ContainsKey(keyVal.Key) == false)
                    {
                        _cacheOst[keyVal.Value.ObjectServerType].Add(keyVal.Key, keyVal.Value);
                    }
                }
                _cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// Rekeys active identities after OID changes: for each old-to-new pair in mapOids, the
        /// identity is given its new OID, its old keys are removed from both indexes, and it is
        /// added again through Add. For the pair -5 to 1234, the entry moves from key -5 to key
        /// 1234. Old OIDs not in the active cache are skipped.
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
        {
            lock (_session.LockObject)
            {
                foreach (KeyValuePair<long, long> keyVal in mapOids)
                {
                    long nOldOID = keyVal.Key;

                    if (_cacheOID.ContainsKey(nOldOID))
                    {
                        Identity identity = _cacheOID[nOldOID];
                        if (identity != null)
                        {
                            long nNewOID = keyVal.Value;

                            // The identity is given its new OID before it moves between keys.
                            identity.UpdateOidOfIdentity(nNewOID);

                            _cacheOID.Remove(nOldOID);
                            _cacheOst[identity.ObjectServerType].Remove(nOldOID);
                            // Add takes LockObject again; a C# lock is reentrant for the same
                            // thread, so the nested call does not block. If an entry already sits
                            // under nNewOID, Add replaces it only when it is not Equals to this
                            // identity.
                            Add(nNewOID, identity);
                        }
                    }
                }
            }
        }
        #endregion Methods internal
    }//~ class IdentityCache
}//~ ns Cyretix.AS.Oib.SiplacePro.Proxy.Architecture.Caches

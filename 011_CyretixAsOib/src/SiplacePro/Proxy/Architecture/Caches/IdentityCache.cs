/*
 * Keeps a per-session cache of server identities in two indexes: one keyed by OID and one grouped
 * by ObjectServerType and then OID. A third dictionary holds identities that have been marked for
 * deletion. Every member except Dispose takes the session's LockObject before touching the
 * dictionaries. Lookups search the cache first and fall back to the session channel through
 * ReliableChannelHelper, but they skip that server call when the wanted item is pending deletion.
 * Initialize and Reinitialize load every identity from the server in pages, and other members keep
 * both indexes in step when entries are removed, re-keyed or restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DCArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    /// Internal cache class to save all identities with server objects.
    /// </summary>
    internal class IdentityCache
    {
        /// <summary>
        /// Supplies the LockObject that guards all three dictionaries and the channel used for
        /// server queries, so it must be non-null for every member except Dispose.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Add never stores Folder identities here; each OID maps to at most one identity, and
        /// removals elsewhere take the OID out of this dictionary and out of _cacheOst together.
        /// </summary>
        private readonly Dictionary<int, Identity> _cacheOID = new Dictionary<int, Identity>();  //  Use to get identities by OIDs.
        /// <summary>
        /// Holds the same identities as _cacheOID, bucketed by type so searches scan only one type;
        /// inner dictionaries are created on demand by Add and UndoPendingDeletesOnRollback and are
        /// not removed when they become empty.
        /// </summary>
        private readonly Dictionary<ObjectServerType, Dictionary<int, Identity>> _cacheOst = new Dictionary<ObjectServerType, Dictionary<int, Identity>>();
        /// <summary>
        /// Filled by AddPendingDelete, emptied by UndoPendingDeletesOnRollback, Initialize and
        /// Reinitialize; name and path lookups that find a match here return null instead of asking
        /// the server.
        /// </summary>
        private readonly Dictionary<int, Identity> _cachePendingDeletes = new Dictionary<int, Identity>();

        /// <summary>
        /// Amount of identities to get from Server per call.
        /// </summary>
        private const int MaxIdentitiesToGetAtOnce = 400000;

        #region Properties

        /// <summary>
        /// List of Identity objects that are pending to get deleted.
        /// </summary>
        internal List<Identity> PendingDeleteIdentityList
        {
            get
            {
                lock (_session.LockObject)
                {
                    // A new list is built under the lock, so callers get a snapshot they can
                    // enumerate without holding the lock while the dictionary keeps changing.
                    var dcAlpList = new List<Identity>(_cachePendingDeletes.Values);
                    return dcAlpList;
                }
            }
        }

        #endregion Properties

        #region ctor

        /// <summary>
        /// Constructor.
        /// </summary>
        internal IdentityCache( Session session )
        {
            _session = session;
        }

        #endregion ctor

        #region Methods

        /// <summary>
        /// Registers identity under nOid rather than identity.OID, which lets
        /// UpdateObjectIdsAndCache pass the new server OID; a new OID goes into both indexes, the
        /// same identity again (by Equals) changes nothing, and a different identity replaces the
        /// cached one and is logged.
        /// </summary>
        internal void Add(int nOid, Identity identity)
        {
            // Folder identities are dropped before the lock is taken, so they are never found
            // through this cache.
            if (identity.ObjectServerType == ObjectServerType.Folder)
            {
                return;
            }

            lock (_session.LockObject)
            {
                // First sighting of this OID: store it in the primary index and in its type
                // bucket, creating the bucket if needed.
                if (!_cacheOID.ContainsKey(nOid))
                {
                    _cacheOID.Add(nOid, identity);

                    if (!_cacheOst.ContainsKey(identity.ObjectServerType))
                    {
                        _cacheOst.Add(identity.ObjectServerType, new Dictionary<int, Identity>());
                    }
                    // The indexer overwrites any entry already under this OID in the bucket
                    // instead of throwing as Dictionary.Add would.
                    _cacheOst[identity.ObjectServerType][nOid] = identity;
                }
                else if (!_cacheOID[nOid].Equals(identity))
                {
                    // Reached only when a different identity object arrives for an already cached
                    // OID; both indexes are pointed at the newcomer.
                    if (!_cacheOst.ContainsKey(identity.ObjectServerType))
                    {
                        _cacheOst.Add(identity.ObjectServerType, new Dictionary<int, Identity>());
                    }
                    _cacheOst[identity.ObjectServerType][nOid] = identity;

                    //  Due to the possibility of multiple instances of an OID in the identity list, a dictionary is used instead of a list.
                    _cacheOID[nOid] = identity;
                    Logger.DoLog("IdentityCache.Add(" + nOid + ", " + identity + " replaced identity");
                }
            }
        }

        /// <summary>
        /// Removes the Identity from the cache and marks it as a pending delete.
        /// </summary>
        /// <param name="nOid">Oid of entry to be deleted.</param>
        internal void AddPendingDelete(int nOid)
        {
            lock (_session.LockObject)
            {
                // Unknown OIDs are ignored; a known one is moved out of both indexes into the
                // pending-delete dictionary, and if it is already pending, the first stored
                // identity is kept.
                if (_cacheOID.ContainsKey(nOid))
                {
                    Identity identity = _cacheOID[nOid];
                    if (!_cachePendingDeletes.ContainsKey(nOid))
                    {
                        _cachePendingDeletes.Add(nOid, identity);
                    }

                    _cacheOID.Remove(nOid);
                    // The type bucket is indexed directly because Add created it when this OID was
                    // cached.
                    _cacheOst[identity.ObjectServerType].Remove(nOid);
                }
            }
        }

        /// <summary>
        /// Checks only the live index, so an OID that is pending deletion reports false.
        /// </summary>
        internal bool ContainsKey(int nOid)
        {
            lock (_session.LockObject)
            {
                return _cacheOID.ContainsKey(nOid);
            }
        }

        /// <summary>
        /// Disposes of whatever needs to be disposed.
        /// </summary>
        internal void Dispose()
        {
            // Empties all three dictionaries without taking the session lock; the instance is
            // still usable afterwards because the dictionaries are only cleared.
            if (_cacheOID != null)
            {
                _cacheOID.Clear();
            }
            if (_cacheOst != null)
            {
                _cacheOst.Clear();
            }
            if (_cachePendingDeletes != null)
            {
                _cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// Creates a file dump of cache content.  It serializes the current contents of _cacheOID to a file.
        /// The structure of the file is xml.  Within the xml each set of identities is contained between 
        /// enclosing tags with the following format:
        /// &lt;{givenName}_{Count}&gt;
        /// Data Contract Serialization includes higher level elements</br>
        /// &lt;/{givenName}_{Count}&gt; 
        /// </summary>
        /// <param name="fs"></param>
        internal void DumpCache(Stream fs)
        {
            int count;
            Dictionary<ObjectServerType, Dictionary<int, Identity>> tempCache;
            Dictionary<int, Identity> tempDeletedList;

            // The type dictionaries, each inner dictionary and the pending-delete dictionary are
            // copied under the lock. The output is written after the lock is released, so stream I/O does not
            // hold the session lock.
            lock (_session.LockObject)
            {
                // The total is taken from the OID index inside the same lock as the copies, so the
                // count written below matches the snapshot.
                count = _cacheOID.Count;
                // Each inner dictionary is copied as well as the outer one, so later Add or Remove
                // calls on live buckets cannot break the enumeration below; the Identity objects
                // themselves are shared, not copied.
                tempCache = _cacheOst.ToDictionary(p => p.Key, p => new Dictionary<int, Identity>(p.Value));
                tempDeletedList = new Dictionary<int, Identity>(_cachePendingDeletes);
            }

            // Sorting by type name and then by OID makes the dump order stable between runs; for
            // example, OIDs 7, 3 and 12 of one type are written as 3, 7, 12.
            var serializedCacheOid = new SortedDictionary<string, SortedDictionary<int, Identity>>();
            foreach (var outerPair in tempCache)
            {
                serializedCacheOid.Add(outerPair.Key.ToString(), new SortedDictionary<int, Identity>());
                foreach (var innerPair in outerPair.Value)
                {
                    serializedCacheOid[outerPair.Key.ToString()].Add(innerPair.Key, innerPair.Value);
                }
            }

            // The writer is never disposed, so fs stays open for the caller; text reaches fs only
            // when the writer is flushed.
            TextWriter w = new StreamWriter(fs);

            // The serializer writes straight to fs, bypassing w, so w is flushed before every
            // WriteObject call; without those flushes the tag text and the serialized XML could
            // land in the stream out of order.
            var s = new NetDataContractSerializer();
            w.WriteLine("<!--***********************************************");
            w.WriteLine("    ******* BEGIN Identity Cache Contents *********-->");
            // With, say, 5 cached identities this opens the section as
            // <LoadedIdentitiesTotalCount_5>, and the matching closing tag reuses the same count.
            w.WriteLine("<LoadedIdentitiesTotalCount_{0}>", count);
            w.Flush();

            // Each type gets an enclosing tag named after its ObjectServerType string and its
            // bucket size, and each identity inside it gets an <OID_n> wrapper.
            foreach (var outerPair in serializedCacheOid)
            {
                //  outerTag is ObjectServerType it is a key in _cacheOst
                w.WriteLine("<{0}_{1}>", outerPair.Key, outerPair.Value.Count);
                w.Flush();

                foreach (var innerPair in outerPair.Value)
                {
                    //  innerTag is Oid it is a key in _cacheOst
                    w.WriteLine("<OID_{0}>", innerPair.Key);
                    w.Flush();

                    //  'Identity' this is the value in _cacheOST None of the serializable types are adding a &lt;Identity&gt; tag.
                    innerPair.Value.UpdateFolderRef();
                    // The object goes straight into fs; the closing OID tag written next is
                    // flushed before the following WriteObject or at the next explicit Flush.
                    s.WriteObject(fs, innerPair.Value);

                    w.WriteLine("</OID_{0}>", innerPair.Key);
                }

                w.WriteLine("</{0}_{1}>", outerPair.Key, outerPair.Value.Count);
            }

            w.WriteLine("</LoadedIdentitiesTotalCount_{0}>", count);
            // Pending deletes follow the live section in dictionary enumeration order, unsorted,
            // under a tag carrying their count.
            w.WriteLine("<PendingDeletesIdentities_{0}>", tempDeletedList.Count);
            w.Flush();

            foreach (var pair in tempDeletedList)
            {
                //  'OID' this is the key in _cachePendingDeletes
                w.WriteLine("<OID_{0}>", pair.Key);
                w.Flush();

                //  'Identity' this is the value. <Identity>
                pair.Value.UpdateFolderRef();
                s.WriteObject(fs, pair.Value);
                w.WriteLine("</OID_{0}>", pair.Key);
            }

            w.WriteLine("</PendingDeletesIdentities_{0}>", tempDeletedList.Count);

            // The closing comment block ends the dump, and the final Flush pushes out all
            // remaining buffered text.
            w.WriteLine("<!--***********************************************");
            w.WriteLine("    ******** END Identity Cache Contents **********");
            w.WriteLine("    ***********************************************-->");
            w.Flush();
        }

        /// <summary>
        /// Gets all Identities (cached and loaded on demand) of the given folder.
        /// </summary>
        /// <param name="folder">The folder to get the identities from.</param>
        /// <param name="getIdentitiesFromChildFolders">get Identities only from root dir or from subdirs also</param>
        /// <returns>List of Identities.</returns>
        internal List<Identity> GetIdentities(Folder folder, bool getIdentitiesFromChildFolders)
        {
            // Builds a query string in the formats accepted by the string overload, using the
            // folder's TypeOfFolder; for TypeOfFolder T and FullPath "A\B" a recursive query
            // becomes "T:A\B\*\*" and a flat one "T:A\B\*".
            string strParams;
            // An empty FullPath means the root folder: a recursive query becomes "T:*" and a
            // root-only query becomes "T:.\*".
            if (folder.FullPath == "")
            {
                if (getIdentitiesFromChildFolders)
                {
                    strParams = folder.TypeOfFolder + ":*";
                }
                else
                {
                    strParams = folder.TypeOfFolder + @":.\*";
                }
            }
            else
            {
                if (getIdentitiesFromChildFolders)
                {
                    strParams = folder.TypeOfFolder + ":" + folder.FullPath + @"\*\*";
                }
                else
                {
                    strParams = folder.TypeOfFolder + ":" + folder.FullPath + @"\*";
                }
            }
            return GetIdentities(strParams);
        }

        /// <summary>
        /// Gets all Identities (cached and loaded on demand) of the given folder.</br>
        /// Path parser is used to build the path and information to search the list of identities in the cache.</br>
        /// IdentityPathParser is also used for all other queries like GetIdentity to parse there the path/identity strings.</br>
        /// </summary>
        /// <param name="strParams">A list of parameters seperated by commata. 
        /// Some examples:</br>
        /// ObjectServerType:FolderFullPath\*\*</br>
        /// ObjectServerType:FolderFullPath\*</br>
        /// ObjectServerType:FolderFullPath</br>
        /// ObjectServerType:*</br>
        /// ObjectServerType</br>
        /// TypeOfFolder:FolderFullPath\*\*</br>
        /// TypeOfFolder:FolderFullPath\*</br>
        /// TypeOfFolder:FolderFullPath</br>
        /// TypeOfFolder:*</br>
        /// TypeOfFolder</br>
        /// </param>
        /// <returns>List of Identities.</returns>
        internal List<Identity> GetIdentities(string strParams)
        {
            // The whole search runs under the session lock and never calls the server; it returns
            // only identities already cached and never those pending deletion.
            lock (_session.LockObject)
            {
                // Matches are collected by OID, so an identity that matches through several
                // display paths appears once in the result.
                var identityDictionary = new Dictionary<int, Identity>();

                // The same parser type is used on the query here and on each cached display path
                // below, so both sides are compared in parsed form.
                var identityPathParser = new IdentityPathParser(strParams);
                try
                {
                    identityPathParser.Parse(false);
                    if (identityPathParser.IsEverything)
                    {
                        // An "everything" query returns a copy of the whole live index, across all
                        // types, without any path filtering.
                        return new List<Identity>(_cacheOID.Values);
                    }

                    try
                    {
                        // Folder paths are lowercased here and on the entry side, making every
                        // folder comparison case-insensitive.
                        string strLowerParserFolderPathCurrentFolder = identityPathParser.FolderPath.ToLower();
                        //  create string excluding ending of "\*"
                        string strLowerParserFolderPathForRecursiveChildren = identityPathParser.FolderPath.ToLower();
                        // Only the last "\*" is cut and only when it is not at position 0; for
                        // example "a\b\*" becomes "a\b", which is the prefix used for the
                        // recursive-children test.
                        if (strLowerParserFolderPathForRecursiveChildren.LastIndexOf("\\*", StringComparison.Ordinal) > 0)
                        {
                            strLowerParserFolderPathForRecursiveChildren = strLowerParserFolderPathForRecursiveChildren.
                                Remove(strLowerParserFolderPathForRecursiveChildren.LastIndexOf("\\*", StringComparison.Ordinal));
                        }

                        bool allObjects = identityPathParser.AllObjects;
                        bool emptyFolderPath = identityPathParser.EmptyFolderPath;
                        bool onlyRootFolder = identityPathParser.OnlyRootFolder;
                        ObjectServerType ost = identityPathParser.ObjectServerType;
                        // Only the bucket of the parsed type is scanned, so an unknown type or an
                        // empty bucket yields an empty list.
                        if (_cacheOst.ContainsKey(ost))
                        {
                            foreach (Identity entry in _cacheOst[ost].Values)
                            {
                                if (entry != null)
                                {
                                    // Every display path of an entry is tested, and one matching
                                    // path is enough to include the entry.
                                    for (int i = 0; i != entry.DisplayNameCount; ++i)
                                    {
                                        try
                                        {
                                            {
                                                if (entry.ObjectServerType == ost)
                                                {
                                                    // Each display path is rebuilt as "Type:path" so it
                                                    // can be parsed the same way as the query string.
                                                    string identityPathParserInput = entry.ObjectServerType + ":" + entry.GetDisplayPath(i);
                                                    var entryIdentityPathParser = new IdentityPathParser(identityPathParserInput);
                                                    entryIdentityPathParser.Parse(false);
                                                    string strLowerEntryIdentityParserFolderPath = entryIdentityPathParser.FolderPath.ToLower();

                                                    // The else-if chain stops at the first true
                                                    // condition: same folder, then a recursive child
                                                    // folder, then a root-only match, then an empty
                                                    // query folder path; only the last branch, full-path
                                                    // equality, applies when the query does not ask for
                                                    // all objects.
                                                    if (allObjects
                                                        && strLowerEntryIdentityParserFolderPath == strLowerParserFolderPathCurrentFolder)
                                                    {
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                    else if (allObjects && identityPathParser.GetRecursiveChildren
                                                                && IsChildFolder(strLowerEntryIdentityParserFolderPath,
                                                                                    strLowerParserFolderPathForRecursiveChildren))
                                                    {
                                                        // Recursive match: the entry's folder equals the
                                                        // stripped query folder or lies below it, as decided
                                                        // by IsChildFolder.
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                    else if (allObjects && onlyRootFolder && !identityPathParser.GetRecursiveChildren
                                                             && entryIdentityPathParser.FolderPath.ToLower() == "")
                                                    {
                                                        // Root-only queries match entries whose parsed
                                                        // folder path is empty.
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                    else if (allObjects && emptyFolderPath && !identityPathParser.GetRecursiveChildren
                                                             && entryIdentityPathParser.FolderPath.ToLower() == strLowerParserFolderPathCurrentFolder.ToLower())
                                                    {
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                    else if (allObjects && emptyFolderPath)
                                                    {
                                                        // With allObjects and an empty query folder path,
                                                        // any entry that reaches this branch is taken,
                                                        // whatever its folder.
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                    //  Put this one last.
                                                    else if (entryIdentityPathParser.FullPath.ToLower() == identityPathParser.FullPath.ToLower())
                                                    {
                                                        // Exact match of the whole parsed path, compared in
                                                        // lower case.
                                                        identityDictionary[entry.OID] = entry;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // A failure on one display path is logged and skipped,
                                            // so one bad entry does not abort the whole search.
                                            Logger.DoLog(Logger.LogLevel.Error,
                                                            "IdentityCache.GetIdentities(): Could not compare IdentityPathParser results. strParams '{0}', '{1}', Exception: {2}",
                                                            strParams, entry, exc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Errors outside the per-entry loop are logged and rethrown; the outer
                        // catch then logs them a second time and rethrows them to the caller.
                        Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not read IdentityPathParser. strParams '{0}', Exception: {1}",
                                     strParams, exc);
                        throw;
                    }

                }
                catch (Exception exc)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not parse Identity using IdentityPathParser. strParams '{0}', Exception: {1}",
                                    strParams, exc);
                    throw;
                }

                // Result order follows the dictionary's enumeration order, not any path or OID
                // order.
                return new List<Identity>(identityDictionary.Values);
            }
        }

        /// <summary>
        /// Returns true when the first path equals the second or continues with a backslash right
        /// after it; "a\b" under "a" is true, "a" under "a" is true, "ab" under "a" is false
        /// because the next character is 'b'.
        /// </summary>
        private bool IsChildFolder(string strLowerParserFolderPathCurrentFolder, string strLowerParserFolderPathForRecursiveChildren)
        {
            if (strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren)
            )
            {
                // An equal length after a successful StartsWith means the two paths are identical.
                if (strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
                {
                    return true;
                }
                else if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length
                         && strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == '\\'
                )
                {
                    // The backslash check stops a sibling that only shares a name prefix from
                    // being treated as a child.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the Identity by its Oid.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns></returns>
        internal Identity GetIdentity(int nOid)
        {
            // Negative OIDs are looked up without retry and all other OIDs with retry; OID 0 is
            // handled by the overload and returns null.
            if (nOid < 0) return GetIdentity(nOid, false);
            return GetIdentity(nOid, true);
        }

        internal Identity GetIdentity(int nOid, bool bRetry)
        {
            // OID 0 returns null before the cache or the server is touched.
            if (nOid == 0) return null;
            bool bInPendingDeletes = false;

            lock (_session.LockObject)
            {
                // A cache hit returns the cached instance, so callers share one object per OID.
                if (_cacheOID.ContainsKey(nOid))
                {
                    return _cacheOID[nOid];
                }
                // A pending-delete hit is only recorded; the server calls below are then skipped
                // and the method returns null.
                if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    bInPendingDeletes = true;
                }
            }

            DCArchitecture.Identity dcIdentity = null;
            // The server is called after the lock is released, so the session lock is not held
            // during the network round trip.
            if (bRetry && !bInPendingDeletes)
            {
                // Even when a retry is requested, negative OIDs go through GetIdentityNoRetry.
                if (nOid < 0)
                {
                    dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry, nOid);
                }
                else
                {
                    dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity, nOid);
                }
            }
            else if (!bInPendingDeletes)
            {
                dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry, nOid);
            }

            // A missing reply or an Unknown type counts as not found; otherwise a new Identity is
            // built with its cache flag set to true.
            if (dcIdentity != null && (ObjectServerType)dcIdentity.ObjectServerType_Int != ObjectServerType.Unknown)
            {
                var identity = new Identity(_session, dcIdentity, true);
                return identity;
            }
            else return null;
        }

        internal bool TryGetIdentity(int nOid, out Identity identity)
        {
            lock (_session.LockObject)
            {
                // Cache-only lookup: it never calls the server and does not see identities that
                // are pending deletion.
                return _cacheOID.TryGetValue(nOid, out identity);
            }
        }

        /// <summary>
        /// Gets the identity from the agiven folder and the name of the Identity.
        /// </summary>
        /// <param name="strName">The name of the Identity this is checked case sensitive.</param>
        /// <param name="folder">The folder to search the Identity.</param>
        /// <param name="bCheckUpdate">If true and Identity could not get found in the cache
        /// check on the Server.</param>
        /// <returns></returns>
        internal Identity GetIdentity(string strName, Folder folder, bool bCheckUpdate)
        {
            bool bInPendingDeletes = false;

            lock (_session.LockObject)
            {
                // The type to search comes from the folder's ObjectServerType, not its
                // TypeOfFolder.
                ObjectServerType objectType = folder.ObjectServerType;

                if (_cacheOst.ContainsKey(objectType))
                {
                    foreach (Identity item in _cacheOst[objectType].Values)
                    {
                        if (item != null)
                        {
                            // The test compares Name and Folder.FullPath, case-sensitively, rather
                            // than the display path at j, so an item whose DisplayNameCount is 0
                            // is never matched.
                            for (int j = 0; j != item.DisplayNameCount; ++j)
                            {
                                if (item.Name == strName
                                    && item.Folder.FullPath == folder.FullPath)
                                {
                                    return item;
                                }
                            }
                        }
                    }
                }

                // Pending deletes are scanned only to decide whether the server query must be
                // skipped; a match here is never returned.
                foreach (Identity item in _cachePendingDeletes.Values)
                {
                    if (item?.ObjectServerType == objectType)
                    {
                        for (int i = 0; i != item.DisplayNameCount; ++i)
                        {
                            if (item.Name == strName
                                && item.Folder.FullPath == folder.FullPath)
                            {
                                bInPendingDeletes = true;
                            }
                        }
                    }
                }
            }

            if (bCheckUpdate && !bInPendingDeletes)
            {
                // The server is asked for the path built as folder path, backslash and name; for
                // example folder "A\B" and name "X" give "A\B\X".
                DCArchitecture.Identity dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, folder.FullPath + @"\" + strName, (int)folder.ObjectServerType);
                // An Unknown type in the reply is treated as not found.
                if (dcIdentity != null && (ObjectServerType)dcIdentity.ObjectServerType_Int != ObjectServerType.Unknown)
                {
                    return new Identity(_session, dcIdentity, true);
                }
            }

            return null;
        }

        internal Identity GetIdentity(string strPathName, ObjectServerType objectType, bool bCheckUpdate)
        {
            bool bInPendingDeletes = false;

            lock (_session.LockObject)
            {
                // One leading backslash is removed here and from each display path, so "\A\X" and
                // "A\X" compare equal; comparisons are case-insensitive.
                if (strPathName.StartsWith(@"\"))
                {
                    strPathName = strPathName.Substring(1);
                }

                if (_cacheOst.ContainsKey(objectType))
                {
                    foreach (Identity item in _cacheOst[objectType].Values)
                    {
                        if (item != null)
                        {
                            for (int j = 0; j != item.DisplayNameCount; ++j)
                            {
                                // Every display path of the item is tried, and the first exact
                                // match returns the cached item.
                                string strName = item.GetDisplayPath(j);
                                if (strName.StartsWith(@"\"))
                                {
                                    strName = strName.Substring(1);
                                }

                                //  Look for exact match in the PathName.
                                if (strName.ToLower() == strPathName.ToLower())
                                {
                                    return item;
                                }
                            }
                        }
                    }
                }

                foreach (Identity item in _cachePendingDeletes.Values)
                {
                    if (item?.ObjectServerType == objectType)
                    {
                        for (int i = 0; i != item.DisplayNameCount; ++i)
                        {
                            string strPath = item.GetDisplayPath(i);
                            if (strPath.StartsWith(@"\"))
                            {
                                strPath = strPath.Substring(1);
                            }

                            // A matching pending-delete path only blocks the server query below.
                            if (strPath.ToLower() == strPathName.ToLower())
                            {
                                bInPendingDeletes = true;
                            }
                        }
                    }
                }
            }

            if (bCheckUpdate && !bInPendingDeletes)
            {
                // The server receives the path with its leading backslash already removed.
                DCArchitecture.Identity dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, strPathName, (int)objectType);
                // Unlike the folder overload, any non-null reply is wrapped in a new Identity,
                // including one whose type is Unknown.
                if (dcIdentity != null)
                {
                    return new Identity(_session, dcIdentity, true);
                }
            }

            return null;
        }

        internal Identity GetIdentity(string typePathName, bool bCheckUpdate)
        {
            bool bInPendingDeletes = false;

            lock (_session.LockObject)
            {
                var parser = new IdentityPathParser(typePathName);
                try
                {
                    // A parse failure is logged and rethrown; the lock statement still releases
                    // the session lock on the way out.
                    parser.Parse(false);
                }
                catch (Exception)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could not parse Identity using IdentityPathParser. TypePathName '{0}'", typePathName);
                    throw;
                }

                if (_cacheOst.ContainsKey(parser.ObjectServerType))
                {
                    foreach (Identity item in _cacheOst[parser.ObjectServerType].Values)
                    {
                        if (item != null)
                        {
                            //  Loop thru the number of path string names by index.
                            //  Compare the path string names to the path string from the parser.
                            for (int j = 0; j != item.DisplayNameCount; ++j)
                            {
                                try
                                {
                                    // The raw display path is compared, case-insensitively, with
                                    // the parser's FullPath; the type prefix is not part of this
                                    // comparison.
                                    string displayPath = item.GetDisplayPath(j);
                                    //  Look for exact match in the PathName.
                                    if (displayPath.ToLower() == parser.FullPath.ToLower())
                                    {
                                        return item;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Errors on a single display path are logged and the scan
                                    // moves on to the next path.
                                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could compare the parsed Identity using IdentityPathParser. TypePathName '{0}', Identity '{1}', Exception: {2}", typePathName, item, exc);
                                }
                            }
                        }
                    }
                }

                // Null entries are skipped, and a path match only sets the flag that suppresses
                // the server call.
                foreach (Identity item in _cachePendingDeletes.Values)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    if (item.ObjectServerType == parser.ObjectServerType)
                    {
                        for (int i = 0; i != item.DisplayNameCount; ++i)
                        {
                            try
                            {
                                string strPath = item.GetDisplayPath(i);
                                if (strPath.ToLower() == parser.FullPath.ToLower())
                                {
                                    bInPendingDeletes = true;
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could compare the parsed Identity using IdentityPathParser. TypePathName '{0}', Identity '{1}', Exception: {2}", typePathName, item, exc);
                            }
                        }
                    }
                }
            }

            if (bCheckUpdate && !bInPendingDeletes)
            {
                // The server receives the original, unparsed typePathName string.
                DCArchitecture.Identity dcIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity, typePathName);
                if (dcIdentity != null)
                {
                    return new Identity(_session, dcIdentity, true);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the <see cref="Identity"/> from its dc-object. 
        /// </summary>
        /// <param name="dataIdentity">The dc-object.</param>
        /// <returns>The <see cref="Identity"/>.</returns>
        internal Identity GetOrCreateIdentityFromDataContract(DCArchitecture.Identity dataIdentity)
        {
            // Defaults to letting the new Identity be added to the cache.
            return GetOrCreateIdentityFromDataContract(dataIdentity, true);
        }

        /// <summary>
        /// Gets the <see cref="Identity"/> from its oid of the data contract.
        /// </summary>
        /// <param name="dataIdentity">The dc-object.</param>
        /// <param name="bAddToIdentityCache">Flags whether to add the Identity to the cache.</param>
        /// <returns>The <see cref="Identity"/>.</returns>
        internal Identity GetOrCreateIdentityFromDataContract(DCArchitecture.Identity dataIdentity, bool bAddToIdentityCache)
        {
            // dataIdentity must be non-null; its OID and type are read before any check.
            int nOid = dataIdentity.OID;
            ObjectServerType _ObjectServerType = (ObjectServerType)dataIdentity.ObjectServerType_Int;

            // OID 0 returns null and builds nothing.
            if (nOid == 0) return null;

            lock (_session.LockObject)
            {
                // The lookup goes through the type index, so an identity cached under the same OID
                // but a different type is not found and a new Identity is built.
                if (_cacheOst.ContainsKey(_ObjectServerType) && _cacheOst[_ObjectServerType].ContainsKey(nOid))
                {
                    Identity cachedIdentity = _cacheOst[_ObjectServerType][nOid];
                    return cachedIdentity;
                }
            }

            // Construction happens outside the lock and forwards bAddToIdentityCache to the
            // Identity constructor.
            var identity = new Identity(_session, dataIdentity, bAddToIdentityCache);

            return identity;
        }

        /// <summary>
        /// This method is called after connecting, because initially the identity list is empty.
        /// </summary>
        /// <param name="identityCount">Number of identities to read from the server.</param>
        internal void Initialize(int identityCount)
        {
            lock (_session.LockObject)
            {
                // Page count is identityCount / 400000 + 1; for 850000 that is 3 pages, and for
                // exactly 400000 it is 2, the last of which may be empty.
                int nIdentitiesToRead = identityCount / MaxIdentitiesToGetAtOnce + 1;
                // The start offset advances by the number of items actually returned, not by the
                // page size.
                int curIdentitiesStart = 0;

                // All three dictionaries are cleared first, so any earlier cache state, including
                // pending deletes, is discarded.
                _cacheOID.Clear();
                _cacheOst.Clear();
                _cachePendingDeletes.Clear();

                for (int i = 0; i < nIdentitiesToRead; ++i)
                {
                    // The channel is called directly here, while Reinitialize goes through
                    // ReliableChannelHelper.
                    List<DCArchitecture.Identity> dcIdentities = _session.GetChannel().GetAllIdentities(MaxIdentitiesToGetAtOnce, curIdentitiesStart);

                    // The loop keeps no reference to the created Identity.
                    foreach (DCArchitecture.Identity item in dcIdentities)
                    {
                        curIdentitiesStart++;
                        // adds to _cacheOID in Identity constructor
                        var identity = new Identity(_session, item, true);
                    }
                }
            }
        }

        internal void Reinitialize(int identityCount)
        {
            lock (_session.LockObject)
            {
                int nIdentitiesToRead = identityCount / MaxIdentitiesToGetAtOnce + 1;
                int curIdentitiesStart = 0;

                // Pending deletes are dropped, but live entries are kept and refreshed in place
                // instead of being rebuilt.
                _cachePendingDeletes.Clear();

                //  Store this 'local' cache here.
                int dictionaryCount = 0;
                // Snapshot of the cached OIDs at or above Globals.StartidObjects; each one the
                // server returns is struck off, and whatever remains afterwards is evicted.
                var localOstDictionary = new Dictionary<ObjectServerType, Dictionary<int, Identity>>(_cacheOst.Count);
                foreach (var pair in _cacheOst)
                {
                    localOstDictionary.Add(pair.Key, new Dictionary<int, Identity>());
                    foreach (var innerPair in pair.Value)
                    {
                        // OIDs below StartidObjects are neither snapshotted nor refreshed, so they
                        // survive a reinitialize untouched.
                        if (innerPair.Key >= Globals.StartidObjects)
                        {
                            localOstDictionary[pair.Key].Add(innerPair.Key, innerPair.Value);
                            ++dictionaryCount;
                        }
                    }
                }

                for (int i = 0; i < nIdentitiesToRead; ++i)
                {
                    List<DCArchitecture.Identity> dcIdentities = ReliableChannelHelper.ExecuteInitializingDelegate(_session, _session.GetChannel().GetAllIdentities, MaxIdentitiesToGetAtOnce, curIdentitiesStart, _session);
                    foreach (DCArchitecture.Identity identityFromCall in dcIdentities)
                    {
                        curIdentitiesStart++;
                        // Server entries below StartidObjects are counted for paging but otherwise
                        // ignored.
                        if (identityFromCall.OID >= Globals.StartidObjects)
                        {
                            Identity identity;
                            // An already cached identity is reloaded with LoadData, so references
                            // to it held elsewhere stay valid.
                            if (_cacheOID.ContainsKey(identityFromCall.OID))
                            {
                                identity = _cacheOID[identityFromCall.OID];
                                identity.LoadData(identityFromCall);
                            }
                            else
                            {
                                // adds to _cacheOID in Identity constructor
                                identity = new Identity(_session, identityFromCall, true);
                            }

                            //remove from local list
                            if (localOstDictionary.ContainsKey(identity.ObjectServerType))
                            {
                                // Striking off keeps dictionaryCount equal to the number of
                                // identities still unconfirmed.
                                if (localOstDictionary[identity.ObjectServerType].ContainsKey(identity.OID))
                                {
                                    localOstDictionary[identity.ObjectServerType].Remove(identity.OID);
                                    --dictionaryCount;
                                }
                                // Empty type buckets are dropped so that the check after the loop
                                // sees only types that still have leftovers.
                                if (localOstDictionary[identity.ObjectServerType].Count == 0)
                                {
                                    localOstDictionary.Remove(identity.ObjectServerType);
                                }
                            }
                        }
                    }
                }

                // remaining ids in local buffer have to removed
                if (localOstDictionary.Count > 0)
                {
                    // The log text lists each leftover type with its entries.
                    var sb = new StringBuilder();
                    foreach (var pair in localOstDictionary)
                    {
                        sb.AppendFormatSafe("{0}: {1}", pair.Key, pair.Value.Log());
                        foreach (var innerPair in pair.Value)
                        {
                            // Leftovers are removed from both indexes and are not moved to the
                            // pending-delete dictionary.
                            _cacheOID.Remove(innerPair.Key);
                            _cacheOst[pair.Key].Remove(innerPair.Key);
                        }
                    }
                    // For example, 5 snapshotted identities of which the server returned 3 give a
                    // logged count of 2.
                    Logger.DoLog(Logger.LogLevel.Info, "Removed {0} identities from cache after reinitialize: {1}", dictionaryCount, sb);
                }
            }
        }

        internal void Remove(int nOid)
        {
            lock (_session.LockObject)
            {
                // Unlike AddPendingDelete, this removes the OID from every dictionary; an unknown
                // OID changes nothing.
                if (_cacheOID.ContainsKey(nOid))
                {
                    ObjectServerType objectServerType = _cacheOID[nOid].ObjectServerType;
                    _cacheOID.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOID.", nOid, objectServerType);
                    if (_cacheOst.ContainsKey(objectServerType) && _cacheOst[objectServerType].ContainsKey(nOid))
                    {
                        _cacheOst[objectServerType].Remove(nOid);
                        Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOst.", nOid, objectServerType);
                    }
                }

                // Pending deletes are checked independently, so an OID found only there is still
                // removed.
                if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    _cachePendingDeletes.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed from _cachePendingDeletes.", nOid);
                }
            }
        }

        /// <summary>
        /// Removes all orphaned objects from cache.
        /// </summary>
        internal void RemoveOrpanedObjectsFromCache()
        {
            lock (_session.LockObject)
            {
                // Negative OIDs are copied out first because a dictionary cannot be modified while
                // it is being enumerated.
                Dictionary<int, Identity> ids = _cacheOID.Where(x => x.Key < 0).ToDictionary(x => x.Key, x => x.Value);
                foreach (KeyValuePair<int, Identity> item in ids)
                {
                // Each removal also clears the OID from its type bucket, keeping both indexes in
                // step.
                _cacheOID.Remove(item.Key);
                _cacheOst[item.Value.ObjectServerType].Remove(item.Key);
                }
            }
        }

        /// <summary>
        /// This method returns all Identities back in the cache and the IDManager, which are affected by 
        /// a rollback of delete session.
        /// </summary>
        internal void UndoPendingDeletesOnRollback()
        {
            lock (_session.LockObject)
            {
                // Each pending identity is put back into both indexes without overwriting an entry
                // that is already present under its OID.
                foreach (var pair in _cachePendingDeletes)
                {
                    if (!_cacheOID.ContainsKey(pair.Key))
                        _cacheOID.Add(pair.Key, pair.Value);
                    if (!_cacheOst.ContainsKey(pair.Value.ObjectServerType))
                    {
                        _cacheOst.Add(pair.Value.ObjectServerType, new Dictionary<int, Identity>());
                    }
                    if (!_cacheOst[pair.Value.ObjectServerType].ContainsKey(pair.Key))
                    {
                        _cacheOst[pair.Value.ObjectServerType].Add(pair.Key, pair.Value);
                    }
                }
                // Once everything is restored, the pending-delete dictionary is emptied.
                _cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// If a new identity is created on the server then a temporary oid is used till the server returns the correct<br/>
        /// one. Because this intermediate oid is no longer valid the new one has to be stored in the cache instead of <br/>
        /// this oid.
        /// </summary>
        /// <param name="mapOids">A dictionary of tempOidToRealOid pairs.</param>
        internal void UpdateObjectIdsAndCache(Dictionary<int, int> mapOids)
        {
            lock (_session.LockObject)
            {
                // For a pair such as -5 to 1234, the identity cached at -5 gets OID 1234, leaves
                // both indexes under -5, and is added again under 1234.
                foreach (KeyValuePair<int, int> oidPair in mapOids)
                {
                    int nIntermediateOid = oidPair.Key;
                    // Temporary OIDs that are not in the live index are skipped, and
                    // pending-delete entries under a temporary OID are left unchanged.
                    if (_cacheOID.ContainsKey(nIntermediateOid))
                    {
                        Identity identity = _cacheOID[nIntermediateOid];
                        if (identity != null)
                        {
                            int nNewOid = oidPair.Value;
                            // The identity's own OID is updated before the cache is re-keyed, so
                            // Add receives the identity already carrying its new OID.
                            identity.UpdateOidOfIdentity(nNewOid);
                            
                            // The old keys are removed before calling Add, which takes the same
                            // session lock again; C# locks are reentrant, so this nested call does
                            // not block.
                            _cacheOID.Remove(nIntermediateOid);
                            _cacheOst[identity.ObjectServerType].Remove(nIntermediateOid);

                            // update _cacheOID
                            Add(nNewOid, identity);
                        }
                    }
                }
            }
        }

        #endregion Methods
    }
}

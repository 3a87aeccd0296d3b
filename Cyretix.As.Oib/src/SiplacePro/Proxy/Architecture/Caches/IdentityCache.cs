using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    #region << IdentityCache >>

    /// <summary>
    /// helper class for identity cache handling
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    internal class IdentityCache
    {
        private readonly Session _session;

        /// <summary>
        /// maximal anzahl der zu holenden identities vom server
        /// </summary>
        private const Int32 MaxIdentitiesToGetAtOnce = 100000;

        /// <summary>
        /// cache from identity part and typ pathname
        /// </summary>
        private readonly Dictionary<long, Identity> _cacheOID = new Dictionary<long, Identity>();

        /// <summary>
        /// cache from objectservertype and a list of ids according to this type
        /// </summary>
        private readonly Dictionary<ObjectServerType, Dictionary<long, Identity>> _cacheOst = new Dictionary<ObjectServerType, Dictionary<long, Identity>>();

        /// <summary>
        /// the pending deletes list including the ids of the sub elements to delete, too
        /// pending deletes are not loaded normally and stored here
        /// </summary>
        private readonly Dictionary<long, KeyValuePair<Identity, List<Int64>>> _cachePendingDeletes = new Dictionary<long, KeyValuePair<Identity, List<Int64>>>();

        /// <summary>
        /// generates List of KeyValuePairs with all pending deletes
        /// </summary>
        internal List<KeyValuePair<Identity, List<Int64>>> PendingDeleteIdentityList
        {
            get
            {
                // Every read and write of the three dictionaries goes through the session lock, so
                // this returns a snapshot list; callers may iterate it while other threads change
                // the cache.
                lock (_session.LockObject)
                {
                    return new List<KeyValuePair<Identity, List<Int64>>>(_cachePendingDeletes.Values);
                }
            }
        }

        /// <summary>
        /// standard ctor
        /// </summary>
        /// <param name="session"></param>
        internal IdentityCache(Session session)
        {
            // The cache shares the session's lock object instead of owning one, so cache calls and
            // other session work holding the same lock never run at the same time.
            _session = session;
        }

        #region << Methods >>

        /// <summary>
        /// adds or throws away the identity from the caches
        /// </summary>
        /// <param name="nOid">the id type of</param>
        /// <param name="identity">identity to be added</param>
        internal void Add(Int64 nOid, Identity identity)
        {
            // Folder identities are never stored here; folder lookups go through paths instead, so
            // a folder passed in is silently dropped.
            if (identity.ObjectServerType == ObjectServerType.Folder)
            {
                return;
            }
            lock (_session.LockObject)
            {
                // Both dictionaries must hold the same set of OIDs: every identity in _cacheOID
                // also sits in _cacheOst under its own ObjectServerType.
                if (!_cacheOID.ContainsKey(nOid))
                {
                    //** nicht gefunden also einfügen
                    _cacheOID.Add(nOid, identity);
                    //** nach objectservertype einordnen
                    if (!_cacheOst.ContainsKey(identity.ObjectServerType))
                    {
                        _cacheOst.Add(identity.ObjectServerType, new Dictionary<long, Identity>());
                    }
                    _cacheOst[identity.ObjectServerType][nOid] = identity;
                }
                else
                {
                    //** In Performancehinweis steht, dass das gleiche Objekt zwei mal ist im Cache ist und bei
                    //** einer IdentitySuche ein leeres Array zurueckgeliefert wird. Der Check schliesst nicht aus
                    //** dass aber schon seit Bestehen dieses Caches unter _cachedOID jeder refresh einer gleichen
                    //** OID die Identity austauscht. Vermutlich ist der Fehler unter _cacheOst.
                    if (!_cacheOID[nOid].Equals(identity))
                    {
                        // The replacement may carry a different ObjectServerType than the old
                        // entry, so the bucket for the new type may not exist yet.
                        if (!_cacheOst.ContainsKey(identity.ObjectServerType))
                        {
                            _cacheOst.Add(identity.ObjectServerType, new Dictionary<long, Identity>());
                        }
                        // If the type changed, the old entry stays in the bucket of its previous
                        // type, because only the new type's bucket is written here.
                        _cacheOst[identity.ObjectServerType][nOid] = identity;
                        _cacheOID[nOid] = identity;
                        Logger.DoLog("IdentityCache.Add(" + nOid + ", " + identity + " replaced identity");
                    }
                }
            }
        }

        /// <summary>
        /// adds a pendingDelete id with list of contained ids to pendingdeleteList
        /// </summary>
        /// <param name="nOid">objectId</param>
        /// <param name="idsOfSubObjects">list of ids referenced to this object</param>
        internal void AddPendingDelete(Int64 nOid, List<Int64> idsOfSubObjects)
        {
            lock (_session.LockObject)
            {
                // Only cached identities can become pending deletes; an unknown OID is ignored and
                // no entry is made for it.
                if (_cacheOID.ContainsKey(nOid))
                {
                    Identity pendingDeleteIdentity = _cacheOID[nOid];
                    // A second call for the same OID keeps the first sub-object list and drops the
                    // new one.
                    if (!_cachePendingDeletes.ContainsKey(nOid))
                    {
                        _cachePendingDeletes.Add(nOid, new KeyValuePair<Identity, List<Int64>>(pendingDeleteIdentity, idsOfSubObjects));
                    }
                    // The identity is moved out of the live caches so id and path lookups treat it
                    // as gone until a rollback puts it back.
                    _cacheOID.Remove(nOid);
                    _cacheOst[pendingDeleteIdentity.ObjectServerType].Remove(nOid);
                }
            }
        }

        /// <summary>
        /// Returns whether the cache contains an identity with the specified OID.
        /// </summary>
        internal Boolean ContainsKey(Int64 nOid)
        {
            lock (_session.LockObject)
            {
                return _cacheOID.ContainsKey(nOid);
            }
        }

        /// <summary>
        /// Releases all resources used by this instance
        /// </summary>
        internal void Dispose()
        {
            // The dictionaries are readonly and set at construction, so the null checks never
            // fire; this clears without taking the session lock.
            _cacheOID?.Clear();
            _cacheOst?.Clear();
            _cachePendingDeletes?.Clear();
        }

        /// <summary>
        /// Dumps the complete cache as XML-like text
        /// </summary>
        /// <param name="fs">the stream to write to</param>
        internal void DumpCache(Stream fs)
        {
            Int32 countCachedIds;
            Dictionary<ObjectServerType, Dictionary<long, Identity>> cacheOstCopy;
            Dictionary<long, KeyValuePair<Identity, List<Int64>>> cachePendingDeletesCopy;

            //** a copy of the caches for temporay processing
            lock (_session.LockObject)
            {
                // Counts and copies of the dictionaries, the per-type inner ones included, are
                // taken under the lock, so no shared dictionary is read after it is released.
                countCachedIds = _cacheOID.Count;
                cacheOstCopy = _cacheOst.ToDictionary(p => p.Key, p => new Dictionary<long, Identity>(p.Value));
                cachePendingDeletesCopy = new Dictionary<long, KeyValuePair<Identity, List<Int64>>>(_cachePendingDeletes);
            }

            //** sort the identities by type name and oid
            var sortedIdentities = new SortedDictionary<string, SortedDictionary<long, Identity>>();
            foreach (var ostElement in cacheOstCopy)
            {
                // Grouping by the enum's name string sorts types alphabetically, then by OID
                // within each type.
                sortedIdentities.Add(ostElement.Key.ToString(), new SortedDictionary<long, Identity>());
                foreach (var oidElement in ostElement.Value)
                {
                    sortedIdentities[ostElement.Key.ToString()].Add(oidElement.Key, oidElement.Value);
                }
            }

            // The writer is not disposed because that would close the caller's stream; each Flush
            // is needed because the serializer writes straight to the same stream and must not
            // overtake buffered text.
            TextWriter textWriter = new StreamWriter(fs);
            NetDataContractSerializer nws = new NetDataContractSerializer();

            textWriter.WriteLine("<!--***********************************************");
            textWriter.WriteLine("    ******* BEGIN Identity Cache Contents *********-->");
            textWriter.WriteLine("<LoadedIdentitiesTotalCount_{0}>", countCachedIds);
            textWriter.Flush();

            foreach (var typeElement in sortedIdentities)
            {
                textWriter.WriteLine("<{0}_{1}>", typeElement.Key, typeElement.Value.Count);
                textWriter.Flush();
                foreach (var item in typeElement.Value)
                {
                    textWriter.WriteLine("<OID_{0}>", item.Key);
                    textWriter.Flush();
                    // Folder references are brought up to date before serialization so the dump
                    // shows the current folder of each identity.
                    item.Value.UpdateFolderRef();
                    // The serializer writes to the raw stream, bypassing the writer, which is why
                    // the opening tag is flushed just before it.
                    nws.WriteObject(fs, item.Value);
                    textWriter.WriteLine("</OID_{0}>", item.Key);
                }
                textWriter.WriteLine("</{0}_{1}>", typeElement.Key, typeElement.Value.Count);
            }
            textWriter.WriteLine("</LoadedIdentitiesTotalCount_{0}>", countCachedIds);

            textWriter.WriteLine("<PendingDeletesIdentities_{0}>", cachePendingDeletesCopy.Count);
            textWriter.Flush();

            foreach (var pendingDelete in cachePendingDeletesCopy)
            {
                textWriter.WriteLine("<OID_{0}>", pendingDelete.Key);
                textWriter.Flush();
                pendingDelete.Value.Key.UpdateFolderRef();
                // For pending deletes the whole pair is written, so the dump holds both the
                // identity and the list of sub-object ids.
                nws.WriteObject(fs, pendingDelete.Value);
                textWriter.WriteLine("</OID_{0}>", pendingDelete.Key);
            }
            textWriter.WriteLine("</PendingDeletesIdentities_{0}>", cachePendingDeletesCopy.Count);
            textWriter.WriteLine("<!--***********************************************");
            textWriter.WriteLine("    ******** END Identity Cache Contents **********");
            textWriter.WriteLine("    ***********************************************-->");
            textWriter.Flush();
        }

        /// <summary>
        /// holt die Identity von der Cache
        /// </summary>
        /// <param name="folder">der pfad unter dem die Identity gesucht werden soll</param>
        /// <param name="getIdentitiesFromChildFolders">alle unter dem Folder liegenden Identities holt</param>
        /// <returns>Arrays of identity (cached)</returns>
        internal List<Identity> GetIdentities(Folder folder, bool getIdentitiesFromChildFolders)
        {
            string strPath;
            // An empty FullPath means the root of the object type: ":*" asks for everything of the
            // type and ":.\\*" for objects directly in the root only.
            if (folder.FullPath == "")
            {
                //** bei leerem Pfad angabe wird auf die Objektroot gesucht
                if (getIdentitiesFromChildFolders)
                {
                    strPath = folder.TypeOfFolder + ":*";
                }
                else
                {
                    strPath = folder.TypeOfFolder + ":.\\*";
                }
            }
            else
            {
                //** Sonder behandlung für ChildFolders
                if (getIdentitiesFromChildFolders)
                {
                    // A trailing "\\*\\*" makes the parser request recursive children, while a
                    // single "\\*" asks only for direct children of the folder.
                    strPath = folder.TypeOfFolder + ":" + folder.FullPath + "\\*\\*";
                }
                else
                {
                    strPath = folder.TypeOfFolder + ":" + folder.FullPath + "\\*";
                }
            }
            return GetIdentities(strPath);
        }

        /// <summary>
        /// holt die Identity von der Cache
        /// </summary>
        /// <param name="strParams">{ObjectServerType}:{FolderPath}\{Name}</param>
        /// <returns>Arrays of identities (cached)</returns>
        internal List<Identity> GetIdentities(string strParams)
        {
            lock (_session.LockObject)
            {
                var dicRet = new Dictionary<long, Identity>();

                IdentityPathParser parser = new IdentityPathParser(strParams);
                try
                {
                    parser.Parse(false);

                    // An "everything" pattern returns all cached identities of every type,
                    // ignoring the type part of the pattern.
                    if (parser.IsEverything)
                    {
                        return new List<Identity>(_cacheOID.Values);
                    }
                    try
                    {
                        // strFolderNameLower is matched exactly against each identity's folder;
                        // strFolderPathLower has its trailing "\\*" removed to serve as the prefix
                        // for the recursive child match.
                        var strFolderNameLower = parser.FolderPath.ToLowerInvariant();

                        var strFolderPathLower = parser.FolderPath.ToLowerInvariant();
                        // The "> 0" check keeps a "\\*" at index 0 in place, so a pattern whose
                        // folder starts with the wildcard is left as it is.
                        if (strFolderPathLower.LastIndexOf("\\*", System.StringComparison.Ordinal) > 0)
                        {
                            strFolderPathLower = strFolderPathLower.Remove(strFolderPathLower.LastIndexOf("\\*", System.StringComparison.Ordinal));
                        }

                        //** parser state: Vector all 
                        var bGetAllObjects = parser.AllObjects;
                        //** parser state: Vector empty folder 
                        var bGetEmptyFolders = parser.EmptyFolderPath;
                        //** parser state: Vector root folder
                        var bRootFolder = parser.OnlyRootFolder;

                        var ost = parser.ObjectServerType;

                        if (_cacheOst.ContainsKey(ost))
                        {
                            // Entries are collected into a dictionary keyed by OID, so an identity
                            // matching through several alternative display names is returned only
                            // once.
                            foreach (Identity identity in _cacheOst[ost].Values)
                            {
                                //** falls beim laden einer SPC datei mal ein falscher path angegeben wird kommt es
                                //** zu inkonsistenten Identity objekten, und somit eine NULL Pointer exception, da sie
                                //** nach NULL prüfung in der CachedIds sind, wird diese Prüfung eingefügt
                                if (identity != null)
                                {
                                    // Each alternative display name is parsed and compared
                                    // separately; a match on any one of them selects the identity.
                                    for (int nAltNames = 0; nAltNames != identity.DisplayNameCount; nAltNames++)
                                    {
                                        try
                                        {
                                            if (identity.ObjectServerType == ost)
                                            {
                                                IdentityPathParser identParser = new IdentityPathParser(identity.ObjectServerType + ":" + identity.GetDisplayPath(nAltNames));
                                                identParser.Parse(false);

                                                string strFolderNameLowerForIdent = identParser.FolderPath.ToLowerInvariant();

                                                if (bGetAllObjects && strFolderNameLowerForIdent == strFolderNameLower)
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                    // continue only moves to the next alternative name,
                                                    // not the next identity, which is harmless because
                                                    // dicRet already has this OID.
                                                    continue;
                                                }
                                                else if (bGetAllObjects && parser.GetRecursiveChildren && this.IsChildFolder(strFolderNameLowerForIdent, strFolderPathLower))
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                    continue;
                                                }
                                                else if (bGetAllObjects && bRootFolder && !parser.GetRecursiveChildren && identParser.FolderPath.ToLowerInvariant() == "")
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                    continue;
                                                }
                                                else if (bGetAllObjects && bGetEmptyFolders && !parser.GetRecursiveChildren && identParser.FolderPath.ToLowerInvariant() == strFolderNameLower.ToLowerInvariant())
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                    continue;
                                                }
                                                else if (bGetAllObjects && bGetEmptyFolders)
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                    continue;
                                                }
                                                else if (identParser.FullPath.ToLowerInvariant() == parser.FullPath.ToLowerInvariant())
                                                {
                                                    dicRet[identity.OID_Long] = identity;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // One identity whose display path cannot be parsed is
                                            // logged and skipped so the rest of the search still
                                            // runs.
                                            Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not compare IdentityPathParser results. strParams '{0}', '{1}', Exception: {2}", strParams, identity, ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not read IdentityPathParser. strParams '{0}', Exception: {1}", strParams, ex);
                        // Failures outside the per-identity comparison are logged and rethrown,
                        // and the outer handler logs the same failure once more.
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentities(): Could not parse Identity using IdentityPathParser. strParams '{0}', Exception: {1}", strParams, ex);
                    throw;
                }

                return new List<Identity>(dicRet.Values);
            }
        }

        /// <summary>
        /// checks whether an identity started with the specified (a) parentFolder path
        /// </summary>
        private Boolean IsChildFolder(String strLowerParserFolderPathCurrentFolder, String strLowerParserFolderPathForRecursiveChildren)
        {
            // The separator check stops sibling names sharing a prefix from matching, for example
            // "a\\bc" is not a child of "a\\b", while "a\\b\\c" and "a\\b" itself are. The
            // comparison is culture-sensitive and both arguments are expected lower-cased.
            if (strLowerParserFolderPathCurrentFolder.StartsWith(strLowerParserFolderPathForRecursiveChildren))
            {
                if (strLowerParserFolderPathCurrentFolder.Length == strLowerParserFolderPathForRecursiveChildren.Length)
                {
                    return true;
                }
                else if (strLowerParserFolderPathCurrentFolder.Length > strLowerParserFolderPathForRecursiveChildren.Length && strLowerParserFolderPathCurrentFolder[strLowerParserFolderPathForRecursiveChildren.Length] == '\\')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// holt die Identity von der Cache oder server direct
        /// </summary>
        /// <param name="nOid">oid des objectes nicht des Identities</param> 
        /// <returns>identity</returns> 
        internal Identity GetIdentity(Int64 nOid)
        {
            // Negative OIDs are temporary ids that exist only locally, so they never take the
            // retrying server fetch.
            if (nOid < 0)
            {
                return GetIdentity(nOid, false);
            }
            return GetIdentity(nOid, true);
        }

        /// <summary>
        /// holt die Identity von der Cache oder server direct
        /// </summary>
        /// <param name="nOid">oid des objectes nicht des Identities</param> 
        /// <param name="bRetry">retry soll mit ausgeführt werden</param> 
        /// <returns>identity</returns> 
        internal Identity GetIdentity(Int64 nOid, Boolean bRetry)
        {
            // Zero is never a valid OID; it returns null without touching the cache or the server.
            if (nOid == 0)
            {
                return null;
            }

            Boolean bPendingDelete = false;
            Identity identity;

            lock (_session.LockObject)
            {
                if (_cacheOID.ContainsKey(nOid))
                {
                    return _cacheOID[nOid];
                }
                else if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    bPendingDelete = true;
                }

                Contracts.Data.Architecture.Objects.Identity dIdentity = null;

                // Reload was erzwungen
                if (bRetry && !bPendingDelete)
                {
                    if (nOid < 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, $"IdentityCache.GetIdentity({nOid}, {true}) was called which should not happen since reload makes no sense with negative OIDs. Please check call stack: {Environment.StackTrace}");
                        // A negative OID with retry still goes through the non-retrying call,
                        // because repeated attempts cannot find a temporary id.
                        dIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry_Long, nOid);
                    }
                    else
                    {
                        dIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Long, nOid);
                    }
                }
                else if (!bPendingDelete)
                {
                    dIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentityNoRetry_Long, nOid);
                }

                // The root folder is never turned into an Identity; it is reported as not found.
                if (dIdentity != null && dIdentity.ObjectServerType_Int != (Int32)ObjectServerType.Folder)
                {
                    // The third constructor argument asks the Identity to register itself in this
                    // cache, so a fetched identity is cached for later calls.
                    identity = new Identity(_session, dIdentity, true);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "IdentityCache.GetIdentity({0}, {1}): Did not find Identity, returning null. Session: {2}", nOid, bRetry, _session);

                    identity = null;
                }
            }

            return identity;
        }

        /// <summary>
        /// try get the identity
        /// </summary>
        /// <param name="nOid">identity id</param>
        /// <param name="identity">found identity or <c>null</c></param>
        /// <returns>true if available</returns> 
        internal Boolean TryGetIdentity(Int64 nOid, out Identity identity)
        {
            lock (_session.LockObject)
            {
                return _cacheOID.TryGetValue(nOid, out identity);
            }
        }

        /// <summary>
        /// <para>returns a cached identity</para>
        /// <para>if bCheckUpdate is true, then synchronize identity cache with server</para>
        /// <para>default synchronisation is used </para>
        /// <para>whole identity cache will be synchronized again if a folder name is not cached with server</para>
        /// </summary>
        /// <param name="strName">name of identity</param>
        /// <param name="folder">parameter for folder id</param>
        /// <param name="bCheckUpdate">ask the server if the identity is not cached</param>
        /// <returns>Identity</returns>
        internal Identity GetIdentity(string strName, Folder folder, Boolean bCheckUpdate)
        {
            Boolean bPendingDelete = false;
            lock (_session.LockObject)
            {
                ObjectServerType ost = folder.ObjectServerType;

                //** is objecttype in the cache
                if (_cacheOst.ContainsKey(ost))
                {
                    foreach (Identity cachedIdent in _cacheOst[ost].Values)
                    {
                        //** falls beim laden einer SPC datei mal ein falscher path angegeben wird kommt es
                        //** zu inkozistenten Identity objekten, und somit eine NULL Pointer exception, da sie
                        //** nach NULL prüfung in der CachedIds sind, wird diese Prüfung eingefügt
                        if (cachedIdent != null)
                        {
                            // Loop all alt. names
                            for (int nAltNames = 0; nAltNames != cachedIdent.DisplayNameCount; nAltNames++)
                            {
                                // found the in cache
                                if (cachedIdent.Name == strName && cachedIdent.Folder.FullPath == folder.FullPath)
                                {
                                    // found the in cache
                                    return cachedIdent;
                                }
                            }
                        }
                    }
                }

                // check whether identity is known as "pending delete" (deleted, but undo possible)
                foreach (KeyValuePair<Identity, List<Int64>> pendingIdent in _cachePendingDeletes.Values)
                {
                    // Null entries in the pending-delete list are skipped by the null-conditional
                    // operator.
                    if (pendingIdent.Key?.ObjectServerType == ost)
                    {
                        // Loop all alt. names
                        for (int nAltNames = 0; nAltNames != pendingIdent.Key.DisplayNameCount; nAltNames++)
                        {
                            // found the in cache
                            if (pendingIdent.Key.Name == strName && pendingIdent.Key.Folder.FullPath == folder.FullPath)
                            {
                                bPendingDelete = true;
                            }
                        }
                    }
                }

                // not in cache we check if we shall update the cache
                if (bCheckUpdate && !bPendingDelete)
                {
                    // The server path is built as folder path, a backslash and the name, together
                    // with the folder's object server type.
                    Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, folder.FullPath + "\\" + strName, (Int32)folder.ObjectServerType);
                    if (dataIdentity != null && dataIdentity.ObjectServerType_Int != (Int32)ObjectServerType.Folder)
                    {
                        return new Identity(_session, dataIdentity, true);
                    }
                }

                // can't create identity if data identity is null
                Logger.DoLog(Logger.LogLevel.Info, "IdentityCache.GetIdentity({0}, {1}, {2}): Did not find Identity, returning null. Session: {3}", strName, folder, bCheckUpdate, _session);

                return null;
            }
        }

        /// <summary>
        /// <para>returns a cached identity</para>
        /// <para>if bCheckUpdate is true, then synchronize identity cache with  server</para>
        /// <para>default synchronisation is used </para>
        /// <para>whole identity cache will be synchronized again if a folder name is not cached with server</para>
        /// </summary>
        /// <param name="strPathName">Vazified path and name</param>
        /// <param name="objectType">Vazified Object server type</param>
        /// <param name="bCheckUpdate">Pruefung auf update number</param>
        /// <returns>Identity or null if not found</returns>
        internal Identity GetIdentity(string strPathName, ObjectServerType objectType, Boolean bCheckUpdate)
        {
            Boolean bPendingDelete = false;
            lock (_session.LockObject)
            {
                //** remove first slash
                if (strPathName.StartsWith("\\"))
                {
                    strPathName = strPathName.Substring(1);
                }

                //** is objecttype in the cache
                if (_cacheOst.ContainsKey(objectType))
                {
                    foreach (Identity ident in _cacheOst[objectType].Values)
                    {
                        //** falls beim laden einer SPC datei mal ein falscher path angegeben wird kommt es
                        //** zu inkozistenten Identity objekten, und somit eine NULL Pointer exception, da sie
                        //** nach NULL prüfung in der CachedIds sind, wird diese Prüfung eingefügt
                        if (ident != null)
                        {
                            // Loop all alt. names
                            for (int nAltNames = 0; nAltNames != ident.DisplayNameCount; nAltNames++)
                            {
                                //** try to get the path, because the existence check has to be
                                String strIdentityPath = ident.GetDisplayPath(nAltNames);
                                //** remove first slash
                                if (strIdentityPath.StartsWith("\\"))
                                {
                                    strIdentityPath = strIdentityPath.Substring(1);
                                }
                                //** are both strings are equal
                                if (strIdentityPath.ToLowerInvariant() == strPathName.ToLowerInvariant())
                                {
                                    //** found the in cache
                                    return ident;
                                }
                            }
                        }
                    }
                }
                // check whether identity is known as "pending delete" (deleted, but undo possible)
                foreach (KeyValuePair<Identity, List<Int64>> pendingIdent in _cachePendingDeletes.Values)
                {
                    if (pendingIdent.Key?.ObjectServerType == objectType)
                    {
                        for (int nAltNames = 0; nAltNames != pendingIdent.Key.DisplayNameCount; nAltNames++)
                        {
                            //** try to get the path, because the existence check has to be
                            String strIdentityPath = pendingIdent.Key.GetDisplayPath(nAltNames);
                            //** remove first slash
                            if (strIdentityPath.StartsWith("\\"))
                            {
                                strIdentityPath = strIdentityPath.Substring(1);
                            }
                            //** are both strings are equal
                            if (strIdentityPath.ToLowerInvariant() == strPathName.ToLowerInvariant())
                            {
                                //** found the in cache
                                bPendingDelete = true;
                            }
                        }
                    }
                }
                //** not in cache
                //** we check if we shall update the cache
                if (bCheckUpdate && !bPendingDelete)
                {
                    // Unlike the folder-based overload, the result is not checked for the root
                    // folder type.
                    Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity_Int, strPathName, (Int32)objectType);
                    if (dataIdentity != null)
                    {
                        return new Identity(_session, dataIdentity, true);
                    }
                }
            }
            // The not-found message is logged after the lock is released so the log write does not
            // hold up other cache users.
            Logger.DoLog(Logger.LogLevel.Info, "IdentityCache.GetIdentity({0}, {1}, {2}): Did not find Identity, returning null.", strPathName, objectType, bCheckUpdate);
            //** not in server
            return null;
        }

        /// <summary>
        /// hole eine Identity inform einen TypePathName
        /// </summary>
        /// <param name="typePathName">a type:path string</param>
        /// <param name="bCheckUpdate">gibt es ein syncronisations flag</param>
        /// <returns>corresponding identity or null if not found</returns>
        internal Identity GetIdentity(string typePathName, Boolean bCheckUpdate)
        {
            Boolean bPendingDelete = false;
            lock (_session.LockObject)
            {
                IdentityPathParser parser = new IdentityPathParser(typePathName);
                try
                {
                    // A path that cannot be parsed is logged and rethrown; there is no silent
                    // fallback to a server query.
                    parser.Parse(false);
                }
                catch (Exception)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity({0},{1}): Could not parse Identity using IdentityPathParser. Session: {2}", typePathName, bCheckUpdate, _session);
                    throw;
                }

                //** is it in the cache
                if (_cacheOst.ContainsKey(parser.ObjectServerType))
                {
                    foreach (Identity ident in _cacheOst[parser.ObjectServerType].Values)
                    {
                        //** falls beim laden einer SPC datei mal ein falscher path angegeben wird kommt es
                        //** zu inkozistenten Identity objekten, und somit eine NULL Pointer exception, da sie
                        //** nach NULL prüfung in der CachedIds sind, wird diese Prüfung eingefügt
                        if (ident != null)
                        {
                            for (int nAltNames = 0; nAltNames != ident.DisplayNameCount; nAltNames++)
                            {
                                try
                                {
                                    // Each alternative display path is compared with the parsed
                                    // full path, ignoring case.
                                    if (ident.GetDisplayPath(nAltNames).ToLowerInvariant() == parser.FullPath.ToLowerInvariant())
                                    {
                                        //** found the in cache
                                        return ident;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A comparison failure on one alternative name is logged and
                                    // the search goes on with the remaining names and identities.
                                    Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity({0},{1}): Could not compare the parsed Identity using IdentityPathParser. Identity '{2}', Exception: {3}. Session: {4}", typePathName, bCheckUpdate, ident, ex, _session);
                                }
                            }
                        }
                    }
                }

                // check if identity was deleted
                foreach (KeyValuePair<Identity, List<Int64>> pendingIdent in _cachePendingDeletes.Values)
                {
                    if (null != pendingIdent.Key && pendingIdent.Key.ObjectServerType == parser.ObjectServerType)
                    {
                        for (int nAltNames = 0; nAltNames != pendingIdent.Key.DisplayNameCount; nAltNames++)
                        {
                            try
                            {
                                if (pendingIdent.Key.GetDisplayPath(nAltNames).ToLowerInvariant() == parser.FullPath.ToLowerInvariant())
                                {
                                    //** found the in cache
                                    bPendingDelete = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "IdentityCache.GetIdentity(): Could not compare the parsed Identity using IdentityPathParser. TypePathName '{0}', Identity '{1}', Exception: {2}. Session: {3}", typePathName, pendingIdent.Key, ex, _session);
                            }
                        }
                    }
                }

                //** are we up to date
                if (bCheckUpdate && !bPendingDelete)
                {
                    // The server gets the raw type:path string as passed in, not the parsed form.
                    Contracts.Data.Architecture.Objects.Identity dataIdentity = ReliableChannelHelper.ExecuteDelegate(_session, _session, _session.GetChannel().GetIdentity, typePathName);
                    if (dataIdentity != null)
                    {
                        return new Identity(_session, dataIdentity, true);
                    }
                }

                Logger.DoLog(Logger.LogLevel.Info, "IdentityCache.GetIdentity({0}, {1}): Did not find Identity, returning null. Session: {2}", typePathName, bCheckUpdate, _session);
                //** not in server
                return null;
            }
        }


        /// <summary>
        /// returns a cached or creates a new identity form a data identity
        /// this should be the only legal place to create a new identity
        /// </summary>
        /// <param name="dataIdentity"></param>
        /// <returns>cached or created identity  </returns>
        internal Identity GetOrCreateIdentityFromDataContract(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity dataIdentity)
        {
            return GetOrCreateIdentityFromDataContract(dataIdentity, true);
        }

        /// <summary>
        /// returns a cached or create a new identity form a data identity
        /// this should be the only legal place to create a new identity
        /// </summary>
        /// <param name="dataIdentity"></param>
        /// <param name="bAddToIdentityCache"></param>
        /// <returns>cached or created identity  </returns>
        // ReSharper disable once UnusedMember.Global
        internal Identity GetOrCreateIdentityFromDataContract(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity dataIdentity, Boolean bAddToIdentityCache)
        {
            // read the oid
            Int64 nOid = dataIdentity.OID_Long;
            // The type is read before the zero check, so this cast happens even for OID 0.
            ObjectServerType ost = (ObjectServerType)dataIdentity.ObjectServerType_Int;
            // zero oid is not valid
            if (nOid == 0)
            {
                return null;
            }

            Identity identity;
            var objectIdentity = dataIdentity;
            lock (_session.LockObject)
            {
                // is present in the cache
                if (_cacheOst.ContainsKey(ost) && _cacheOst[ost].ContainsKey(nOid))
                {
                    // return the cached entry
                    return _cacheOst[ost][nOid];
                }
                // create it and add it to the cache
                identity = new Identity(_session, objectIdentity, bAddToIdentityCache);
            }

            return identity;
        }

        /// <summary>
        /// Initialize cache by dereferencing all Identities (all are marked as changed and written to cache)
        /// 
        /// We are locking here to prevent anyone from accessing the cache while it is uninitialized.
        /// </summary>
        internal void Initialize(Int32 identityCount)
        {
            lock (_session.LockObject)
            {
                // read setup data from server
                //** there is a limit how many identities can be read at once
                Int32 cntMaxidstoread = identityCount / MaxIdentitiesToGetAtOnce + 1;
                //** read the data in n steps
                Int32 offset = 0;
                // All three dictionaries are emptied inside the lock, so no reader ever sees a
                // partly filled cache mixed with old entries.
                _cacheOID.Clear();
                _cacheOst.Clear();
                _cachePendingDeletes.Clear();
                for (int i = 0; i < cntMaxidstoread; ++i)
                {

                    // offset is raised once per identity returned, so the next page starts after
                    // the last one received; if a page comes back short, later pages simply fetch
                    // nothing more.
                    List<Contracts.Data.Architecture.Objects.Identity> dataIdentities = _session.GetChannel().GetAllIdentities(MaxIdentitiesToGetAtOnce, offset);

                    //** for each dataIdentity restore objects: part, pt, tg gg or naming
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity dataIdentity in dataIdentities)
                    {
                        //** increase step size
                        offset++;
                        //** Create a new identity, which adds itself to the cache
                        new Identity(_session, dataIdentity, true);
                    }
                }
            }
        }

        /// <summary>
        /// <para>Reinitialize cache by dereferencing all Identities (all are marked as changed and written to cache)</para>
        /// <para>If the identity already exists it gets refreshed (LoadData) otherwise the identity gets created</para>
        /// <para>We are locking here to prevent anyone from accessing the cache while it is uninitialized.</para>
        /// </summary>
        internal void Reinitialize(Int32 identityCount)
        {
            lock (_session.LockObject)
            {
                // read setup data from server
                //** there is a limit how many identities can be read at once
                Int32 cntMaxidstoread = identityCount / MaxIdentitiesToGetAtOnce + 1;
                //** read the data in n steps
                Int32 offset = 0;

                // Pending deletes are dropped because the full reload from the server replaces
                // what they recorded.
                _cachePendingDeletes.Clear();

                //create a local copy to make backup
                Int32 identitiesDeletedFromCache = 0;
                Int32 identitiesNewAddedToCache = 0;
                Dictionary<ObjectServerType, Dictionary<Int64, Identity>> localIdentitiesFromCacheOST = new Dictionary<ObjectServerType, Dictionary<Int64, Identity>>(_cacheOst.Count);
                foreach (KeyValuePair<ObjectServerType, Dictionary<Int64, Identity>> cacheOSTElement in _cacheOst)
                {
                    //add the OST type empty
                    localIdentitiesFromCacheOST.Add(cacheOSTElement.Key, new Dictionary<Int64, Identity>());
                    //add all identities filtered by Starttid Objekte
                    foreach (KeyValuePair<Int64, Identity> OSTdictElements in cacheOSTElement.Value)
                    {
                        //dont take deffault OID 1, 100, 10000xxx elements
                        if (OSTdictElements.Key >= Globals.StartidObjects)
                        {
                            localIdentitiesFromCacheOST[cacheOSTElement.Key].Add(OSTdictElements.Key, OSTdictElements.Value);
                            // identitiesDeletedFromCache starts at the number of eligible cached
                            // identities and drops by one for each identity the server still
                            // reports; what remains is the number actually removed.
                            identitiesDeletedFromCache++;
                        }
                    }
                }

                //** update all cached identities one by one
                for (int i = 0; i < cntMaxidstoread; ++i)
                {
                    // Unlike Initialize, the page call goes through the initializing delegate
                    // helper around the channel.
                    List<Contracts.Data.Architecture.Objects.Identity> dataIdentitiesList = ReliableChannelHelper.ExecuteInitializingDelegate(_session, _session.GetChannel().GetAllIdentities, MaxIdentitiesToGetAtOnce, offset, _session);

                    //** for each dataIdentity restore objects: part, pt, tg gg or naming
                    foreach (Contracts.Data.Architecture.Objects.Identity dataIdentity in dataIdentitiesList)
                    {
                        //** increase step size
                        offset++;

                        // Refresh existing identities and add new ones, skip identities below Globals.StartidObjects
                        if (dataIdentity.OID_Long >= Globals.StartidObjects)
                        {
                            Identity ident;
                            if (_cacheOID.ContainsKey(dataIdentity.OID_Long))
                            {
                                ident = _cacheOID[dataIdentity.OID_Long];
                                // Known identities are refreshed in place, so references other
                                // code holds to them stay valid.
                                ident.LoadData(dataIdentity);
                            }
                            else
                            {
                                // A new Identity registers itself in the cache through its
                                // constructor, which is why the result is not added here.
                                ident = new Identity(_session, dataIdentity, true);
                                identitiesNewAddedToCache++;
                            }
                            // Whatever is still left in the backup copy after all pages have been
                            // read is exactly the set the server no longer reports.
                            if (localIdentitiesFromCacheOST.ContainsKey(ident.ObjectServerType))
                            {
                                if (localIdentitiesFromCacheOST[ident.ObjectServerType].ContainsKey(ident.OID_Long))
                                {
                                    //** for each found identity remove it to make backup list a copy of only "out dated or no more existing items"
                                    localIdentitiesFromCacheOST[ident.ObjectServerType].Remove(ident.OID_Long);
                                    identitiesDeletedFromCache--;
                                }

                                // Empty type buckets are dropped from the backup copy as soon as
                                // their last identity has been matched.
                                if (0 == localIdentitiesFromCacheOST[ident.ObjectServerType].Count)
                                {
                                    localIdentitiesFromCacheOST.Remove(ident.ObjectServerType);
                                }
                            }
                        }
                    }
                }
                //** update remaining identities, may be we have removed an identity
                {
                    var notUpdatedIdentitiesBuilder = new StringBuilder();
                    //** for each remaining element check if its in the refreshed Identity list
                    if (localIdentitiesFromCacheOST.Count > 0)
                    {
                        foreach (KeyValuePair<ObjectServerType, Dictionary<Int64, Identity>> idObjectServerType in localIdentitiesFromCacheOST)
                        {
                            if (idObjectServerType.Value.Count > 0)
                            {
                                //** found an identity, so check if its in the serverlist
                                notUpdatedIdentitiesBuilder.AppendFormatSafe("{0}: ", idObjectServerType.Key);

                                foreach (KeyValuePair<long, Identity> pair in idObjectServerType.Value)
                                {
                                    notUpdatedIdentitiesBuilder.AppendFormatSafe("[{0}] OID: {1} Name: {2}, ", pair.Value.ObjectServerType, pair.Value.OID_Long, pair.Value.Name);
                                    //** remove all entries wich did not got refreshed from cacheOID
                                    _cacheOID.Remove(pair.Key);
                                    //** remove all entries wich did not got refreshed from cacheOIT                                    
                                    _cacheOst[idObjectServerType.Key].Remove(pair.Key);
                                }
                            }
                        }
                    }
                    Logger.DoLog(Logger.LogLevel.Info, "IdentityCache.Reinitialize() Added '{0}' and removed '{1}' identities from cache after reinitialize: {2}. Total count of identities is now; {3}", identitiesNewAddedToCache, identitiesDeletedFromCache, notUpdatedIdentitiesBuilder, _cacheOID.Count);
                }
            }
        }

        /// <summary>
        /// removes the identity from the caches (not from the server)
        /// </summary>
        /// <param name="nOid">oid</param>
        internal void Remove(Int64 nOid)
        {
            lock (_session.LockObject)
            {
                // The type is read from the cached identity itself, so the entry is removed from
                // the bucket it is really stored in.
                if (_cacheOID.ContainsKey(nOid))
                {
                    ObjectServerType ost = _cacheOID[nOid].ObjectServerType;
                    _cacheOID.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOID.", nOid, ost);
                    if (_cacheOst.ContainsKey(ost) && _cacheOst[ost].ContainsKey(nOid))
                    {
                        _cacheOst[ost].Remove(nOid);
                        Logger.DoLog("IdentityCache.Remove({0}) removed {1} from _cacheOst.", nOid, ost);
                    }
                }
                // Pending deletes are cleaned up separately, so an OID held only there is removed
                // as well.
                if (_cachePendingDeletes.ContainsKey(nOid))
                {
                    _cachePendingDeletes.Remove(nOid);
                    Logger.DoLog("IdentityCache.Remove({0}) removed from _cachePendingDeletes.", nOid);
                }
            }
        }

        /// <summary>
        /// removes all orphaned objects (negative OIDs) etc. which do not exist any more
        /// </summary>
        internal void RemoveOrphanedObjectsFromCache()
        {
            lock (_session.LockObject)
            {
                // The matches are copied into a new dictionary first because entries cannot be
                // removed from _cacheOID while it is being enumerated.
                var cIdsToRemove = _cacheOID.Where(ids => ids.Key < 0).ToDictionary(ids => ids.Key, ids => ids.Value);
                foreach (KeyValuePair<long, Identity> identsToDeleteFromCache in cIdsToRemove)
                {
                    _cacheOID.Remove(identsToDeleteFromCache.Key);
                    _cacheOst[identsToDeleteFromCache.Value.ObjectServerType].Remove(identsToDeleteFromCache.Key);
                }
            }
        }

        /// <summary>
        /// undo pending deleted objects, add them back to the cache
        /// called when the delete operation failed on the server
        /// </summary>
        /// <remarks></remarks>
        internal void UndoPendingDeletesOnRollback()
        {
            lock (_session.LockObject)
            {
                foreach (KeyValuePair<long, KeyValuePair<Identity, List<long>>> pendingDeleteElem in _cachePendingDeletes)
                {
                    //** if some identity got created again then dont put the pending delete in there
                    if (!_cacheOID.ContainsKey(pendingDeleteElem.Key))
                    {
                        _cacheOID.Add(pendingDeleteElem.Key, pendingDeleteElem.Value.Key);
                    }

                    // The type bucket may be missing, because deletes or reloads can have removed
                    // it.
                    if (!_cacheOst.ContainsKey(pendingDeleteElem.Value.Key.ObjectServerType))
                    {
                        _cacheOst.Add(pendingDeleteElem.Value.Key.ObjectServerType, new Dictionary<long, Identity>());
                    }

                    if (!_cacheOst[pendingDeleteElem.Value.Key.ObjectServerType].ContainsKey(pendingDeleteElem.Key))
                    {
                        _cacheOst[pendingDeleteElem.Value.Key.ObjectServerType].Add(pendingDeleteElem.Key, pendingDeleteElem.Value.Key);
                    }
                }
                // After a rollback every pending delete is back in the live caches, so the pending
                // list is emptied in one step.
                _cachePendingDeletes.Clear();
            }
        }

        /// <summary>
        /// update cache after adding new entities to server </summary>
        /// <param name="mapOids">a dictionary, mapping temporary references with the created identity on the server</param>
        internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
        {
            lock (_session.LockObject)
            {
                foreach (KeyValuePair<long, long> temporaryAndNewId in mapOids)
                {
                    long temporaryOid = temporaryAndNewId.Key;
                    Identity temporaryIdentity;
                    // A temporary id that is missing or maps to null is skipped, so a mapping for
                    // an unknown id does nothing.
                    if (_cacheOID.TryGetValue(temporaryOid, out temporaryIdentity) && temporaryIdentity != null)
                    {
                        long newOid = temporaryAndNewId.Value;
                        // The identity's own OID is changed before it is re-added, so the same
                        // instance is moved from the temporary key to the server key.
                        temporaryIdentity.UpdateOidOfIdentity(newOid);
                        _cacheOID.Remove(temporaryOid);
                        _cacheOst[temporaryIdentity.ObjectServerType].Remove(temporaryOid);
                        // Add takes the lock again, which works because the lock is re-entrant for
                        // the same thread; the identity ends up in both dictionaries under the new
                        // OID.
                        Add(newOid, temporaryIdentity);
                        Logger.DoLog($"IdentityCache.UpdateObjectIdsAndCache: found Identity OLD OID:{temporaryOid}, NEW OID:{newOid} Identity: {temporaryIdentity}");
                    }
                }
            } // lock
        }

        #endregion

    }
    #endregion

}

/*
 * Keeps a per-session registry of proxy objects keyed by integer object id. Static resource
 * objects, static non-server objects and static proxy collections are held strongly. Server
 * objects, non-server references, collection records and newly created objects with negative ids
 * are held through WeakReference and purged once their targets are collected. Most map work runs
 * under the session's LockObject, and waits for an object's loaded event run after that lock is
 * released. The cache also rekeys temporary ids to server ids, reloads objects, saves and restores
 * the static resource map, dumps its contents as tagged text, and prunes itself on a one-minute
 * timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Sequences;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    /// Object cache for a session.
    /// </summary>
    internal class ObjectCache
    {
        /// <summary>
        /// Runs once before the type is first used. It fills the type order that Reinitialize uses
        /// when it groups live server objects for reloading: the reload map gets its keys in this
        /// sequence, and an ObjectServerType not listed here is left out of that reload. It also
        /// seeds the synchronization switch and interval from ProxyEndpointHelper. Both are static,
        /// so every ObjectCache instance sees the same values.
        /// </summary>
        static ObjectCache()
        {
            ListOrderedReloadTypes = new List<ObjectServerType>();

            ListOrderedReloadTypes.Add(ObjectServerType.SupportPinType);
            ListOrderedReloadTypes.Add(ObjectServerType.SupportPinList);
            ListOrderedReloadTypes.Add(ObjectServerType.ProcessMaterial);
            ListOrderedReloadTypes.Add(ObjectServerType.GerberLayerTypeDisplaySetting);
            ListOrderedReloadTypes.Add(ObjectServerType.ComponentPackage);
            ListOrderedReloadTypes.Add(ObjectServerType.User);
            ListOrderedReloadTypes.Add(ObjectServerType.Blob);
            ListOrderedReloadTypes.Add(ObjectServerType.FiducialType);
            ListOrderedReloadTypes.Add(ObjectServerType.CadImportMappingRule);
            ListOrderedReloadTypes.Add(ObjectServerType.CadWizardFormat);
            ListOrderedReloadTypes.Add(ObjectServerType.NozzleType);
            ListOrderedReloadTypes.Add(ObjectServerType.TrayReserveType);
            ListOrderedReloadTypes.Add(ObjectServerType.Inventory);
            ListOrderedReloadTypes.Add(ObjectServerType.ComponentShape);
            ListOrderedReloadTypes.Add(ObjectServerType.Component);
            ListOrderedReloadTypes.Add(ObjectServerType.PlacementList);
            ListOrderedReloadTypes.Add(ObjectServerType.Board);
            ListOrderedReloadTypes.Add(ObjectServerType.GridBoard);
            ListOrderedReloadTypes.Add(ObjectServerType.Table);
            ListOrderedReloadTypes.Add(ObjectServerType.Station);
            ListOrderedReloadTypes.Add(ObjectServerType.OptRestrictions);
            ListOrderedReloadTypes.Add(ObjectServerType.Line);
            ListOrderedReloadTypes.Add(ObjectServerType.Setup);
            ListOrderedReloadTypes.Add(ObjectServerType.Recipe);
            ListOrderedReloadTypes.Add(ObjectServerType.Job);
            ListOrderedReloadTypes.Add(ObjectServerType.MultiLineJob);
            ListOrderedReloadTypes.Add(ObjectServerType.ClusterJob);
            ListOrderedReloadTypes.Add(ObjectServerType.ProductionSchedule);

            s_synchronizeCachedObjects = ProxyEndpointHelper.SynchronizeCachedObjects;
            SynchronizeFrequency = ProxyEndpointHelper.SynchronizeFrequency;
        }

        /// <summary>
        /// Fixed ids that GetServerObject answers with the session's manager objects instead of a
        /// cache lookup. GetServerObjectsForReload skips them, so those managers are never put in a
        /// reload list.
        /// </summary>
        private const Int32 SecurityMgrId = 50000;
        private const Int32 VisionDataMgrId = 50002;
        private const Int32 CommentDataMgrId = 50005;
        private const Int32 ProductionDataMgrId = 50006;

        /// <summary>
        /// Filled only by the static constructor and read by Reinitialize.
        /// </summary>
        private static readonly List<ObjectServerType> ListOrderedReloadTypes;

        /// <summary>
        /// Marked volatile because the timer callback reads it on a thread-pool thread, while other
        /// code may set it through SynchronizeCachedObjects, whose accessors take no lock.
        /// </summary>
        private static volatile Boolean s_synchronizeCachedObjects;

        /// <summary>
        /// A System.Timers.Timer with a 60000 ms interval. The constructor only attaches the
        /// handler, so nothing is pruned until StartCleanupTimer is called. The handler switches
        /// the timer off while it runs and back on when it finishes.
        /// </summary>
        private readonly Timer _cleanupTimer = new Timer(60000);

        /// <summary>
        /// Weak references to couplers created with a negative OID. This is a list, not a map, so a
        /// coupler can appear more than once. UpdateObjectIdsAndCache finds entries by scanning for
        /// a matching OID.
        /// </summary>
        private readonly List<WeakReference> _listNewlyCreatedCouplers = new List<WeakReference>(500);

        /// <summary>
        /// Weak maps for newly created aliases (negative ids only), for collection records, and for
        /// collection objects registered by AddCollection. An entry whose target was collected
        /// keeps its key until a cleanup pass removes it.
        /// </summary>
        private readonly Dictionary<Int32, WeakReference> _mapAliasNewlyCreated = new Dictionary<Int32, WeakReference>(500);
        private readonly Dictionary<Int32, WeakReference> _mapCollectionRecords = new Dictionary<Int32, WeakReference>(500);
        private readonly Dictionary<Int32, WeakReference> _mapCollectionReferences = new Dictionary<Int32, WeakReference>(500);

        /// <summary>
        /// _mapNonServerNewlyCreated holds non-server objects that still have a negative id.
        /// _mapNonServerReferences holds non-server objects under any id, and _mapServerObjects
        /// holds named server objects. GetNonServerReferencePrivate consults the first two maps and
        /// GetServerObjectPrivate the third. Both drop a collected entry from the references map or
        /// the server map when they meet one.
        /// </summary>
        private readonly Dictionary<Int32, WeakReference> _mapNonServerNewlyCreated = new Dictionary<Int32, WeakReference>(500);
        private readonly Dictionary<Int32, WeakReference> _mapNonServerReferences = new Dictionary<Int32, WeakReference>(500);
        private readonly Dictionary<Int32, WeakReference> _mapServerObjects = new Dictionary<Int32, WeakReference>(1000);

        /// <summary>
        /// Strong two-level map from runtime type, then OID, to a static non-server object.
        /// TypeComparer orders the outer keys by simple type name, and the inner SortedDictionary
        /// keeps OIDs ascending, which gives the dump methods a stable output order.
        /// </summary>
        private readonly SortedDictionary<Type, SortedDictionary<Int32, NonServerObjectBase>> _mapStaticNonServers = new SortedDictionary
             <Type, SortedDictionary<Int32, NonServerObjectBase>>(new TypeComparer());

        /// <summary>
        /// Strong maps for resource objects with ids in the static range and for collections
        /// registered by AddStaticCollection. The cleanup timer never prunes them.
        /// SerializeResourceObjects can drop static objects that have no identity.
        /// </summary>
        private readonly Dictionary<Int32, NamedObjectBase> _mapStaticObjects = new Dictionary<Int32, NamedObjectBase>(800);
        private readonly Dictionary<Int32, IObject> _mapStaticProxyCollections = new Dictionary<Int32, IObject>(100);

        /// <summary>
        /// Supplies LockObject, the lock taken around the maps, plus the identity cache, the
        /// manager objects and the service state used by lookups, reloads and the timer.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Starting at MinValue means that, once synchronization is enabled, the first timer tick
        /// that finds the service alive runs a synchronization, because the time elapsed since
        /// MinValue exceeds any ordinary SynchronizeFrequency.
        /// </summary>
        private DateTime _lastSynchronisationTime = DateTime.MinValue;

        /// <summary>
        /// Largest resource id seen. DeserializeResourceObjects sets it from the keys it loads.
        /// </summary>
        private Int32 _highestResourceId;

        /// <summary>
        /// Stores the session and wires the timer handler. The timer itself stays stopped.
        /// </summary>
        internal ObjectCache(Session session)
        {
            _session = session;
            _cleanupTimer.Elapsed += CleanupTimer_OnElapsed;
        }

        internal static Boolean SynchronizeCachedObjects
        {
            get { return s_synchronizeCachedObjects; }
            set { s_synchronizeCachedObjects = value; }
        }

        /// <summary>
        /// Static and shared by all caches. The timer handler compares it with the time since the
        /// last synchronization.
        /// </summary>
        internal static TimeSpan SynchronizeFrequency { get; set; }

        /// <summary>
        /// Returns three numbers read under the session lock: the count of static named objects,
        /// the count of static non-server objects summed over all types, and the count of static
        /// proxy collections. For example, two non-server types holding 4 and 6 entries give a
        /// middle value of 10.
        /// </summary>
        internal Int32[] StaticObjectsCount
        {
            get
            {
                lock (_session.LockObject)
                {
                    return new[]
                    {
                        _mapStaticObjects.Count, StaticObjectsTotalCount, _mapStaticProxyCollections.Count
                    };
                }
            }
        }

        /// <summary>
        /// Takes no lock of its own. StaticObjectsCount calls it inside the session lock.
        /// </summary>
        private Int32 StaticObjectsTotalCount
        {
            get
            {
                return _mapStaticNonServers.Sum(pair => pair.Value.Count);
            }
        }

        #region HighestResourceId

        internal Int32 HighestResourceId
        {
            get
            {
                lock (_session.LockObject)
                {
                    return _highestResourceId;
                }
            }
            set
            {
                lock (_session.LockObject)
                {
                    _highestResourceId = value;
                }
            }
        }

        #endregion

        #region IObject Methods

        #region Public Methods

        #region Add Operations

        /// <summary>
        /// Registers only aliases that have a temporary negative id and are not read-only; any
        /// other alias is ignored. A second call with the same id replaces the earlier weak
        /// reference.
        /// </summary>
        internal void AddAliasNewlyCreated(Int32 nOid, Alias alias)
        {
            lock (_session.LockObject)
            {
                if (nOid < 0)
                {
                    if (!alias.IsReadOnly)
                    {
                        _mapAliasNewlyCreated[nOid] = new WeakReference(alias);
                    }
                }
            }
        }

        /// <summary>
        /// The id -1 is skipped before the lock is taken. Any other id, including other negative
        /// ids, overwrites a previous entry for that id.
        /// </summary>
        internal void AddCollectionRecord(Int32 nOid, ICollectionRecord record)
        {
            if (nOid == -1) return;

            lock (_session.LockObject)
            {
                _mapCollectionRecords[nOid] = new WeakReference(record);
            }
        }

        /// <summary>
        /// Chooses storage by id range. Ids strictly between 0 and Globals.StartidFolders are
        /// static resources kept strongly. Every other id, including 0 and negative ids, goes to
        /// the weak server map. If StartidFolders were 1000, id 12 would be static, while 1000 and
        /// -3 would be server objects.
        /// </summary>
        internal void AddNamedObject(Int32 nOid, NamedObjectBase cacheObject)
        {
            if (nOid > 0 && nOid < Globals.StartidFolders)
            {
                AddStaticObject(nOid, cacheObject);
            }
            else
            {
                AddServerObject(nOid, cacheObject);
            }
        }

        /// <summary>
        /// Only couplers whose OID is still negative are tracked, and the check happens before the
        /// lock is taken.
        /// </summary>
        internal void AddNewlyCreatedCoupler(Coupler coupler)
        {
            if (coupler.OID < 0)
            {
                lock (_session.LockObject)
                {
                    _listNewlyCreatedCouplers.Add(new WeakReference(coupler));
                }
            }
        }

        /// <summary>
        /// Returns true only when the id is already held by a different live object, and in that
        /// case the existing entry is kept. If the old entry's target was collected, the new object
        /// takes its place. If the entry already refers to this same object, nothing changes and
        /// false is returned. Non-negative ids are ignored and also return false.
        /// </summary>
        internal Boolean AddNonServerNewlyCreated(Int32 nOid, NonServerObjectBase nonServerObjectBase)
        {
            var ret = false;

            lock (_session.LockObject)
            {
                if (nOid < 0)
                {
                    var weakRef = new WeakReference(nonServerObjectBase);

                    // #FIX for a weird problem: Sometimes removing/adding objects of proxy collections:
                    //   for whatever reason IDs are reused...
                    if (_mapNonServerNewlyCreated.TryGetValue(nOid, out var found))
                    {
                        if (found.Target is NonServerObjectBase nsobj)
                        {
                            if (!ReferenceEquals(nsobj, nonServerObjectBase))
                            {
                                ret = true;
                            }
                        }
                        else
                        {
                            // for whatever reason the old id is referencing null -> replace existing weak reference to new entry
                            _mapNonServerNewlyCreated[nOid] = weakRef;
                        }
                    }
                    else
                    {
                        // default case
                        _mapNonServerNewlyCreated.Add(nOid, weakRef);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Overwrites any earlier entry for the id, whatever its sign.
        /// </summary>
        internal void AddNonServerReference(Int32 nOid, NonServerObjectBase nonServerObjectBase)
        {
            lock (_session.LockObject)
            {
                _mapNonServerReferences[nOid] = new WeakReference(nonServerObjectBase);
            }
        }

        /// <summary>
        /// Overwrites any entry for the id with a fresh weak reference, so the instance registered
        /// last wins.
        /// </summary>
        internal void AddServerObject(Int32 nOid, NamedObjectBase serverObject)
        {
            lock (_session.LockObject)
            {
                _mapServerObjects[nOid] = new WeakReference(serverObject);
            }
        }

        /// <summary>
        /// Keeps the collection strongly, and only when its OID is negative. The first collection
        /// registered for an id wins. Session.SetProxySymbolicId is told about each newly stored
        /// id.
        /// </summary>
        internal void AddStaticCollection(IObject collectionObject)
        {
            lock (_session.LockObject)
            {
                if (collectionObject.OID < 0)
                {
                    if (!_mapStaticProxyCollections.ContainsKey(collectionObject.OID))
                    {
                        _mapStaticProxyCollections.Add(collectionObject.OID, collectionObject);

                        Session.SetProxySymbolicId(collectionObject.OID);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as AddStaticCollection, but holds the collection weakly, so it
        /// can disappear once nothing else references it.
        /// </summary>
        internal void AddCollection(IObject collectionObject)
        {
            lock (_session.LockObject)
            {
                if (collectionObject.OID < 0)
                {
                    if (!_mapCollectionReferences.ContainsKey(collectionObject.OID))
                    {
                        _mapCollectionReferences.Add(collectionObject.OID, new WeakReference(collectionObject));

                        Session.SetProxySymbolicId(collectionObject.OID);
                    }
                }
            }
        }

        /// <summary>
        /// Groups objects by their runtime type, not the declared parameter type. The first object
        /// added for a given type and id is kept, and later ones are ignored.
        /// </summary>
        internal void AddStaticNonServer(Int32 nOid, NonServerObjectBase obj)
        {
            lock (_session.LockObject)
            {
                var type = obj.GetType();

                if (!_mapStaticNonServers.ContainsKey(type))
                {
                    _mapStaticNonServers.Add(type, new SortedDictionary<Int32, NonServerObjectBase>());
                }

                if (!_mapStaticNonServers[type].ContainsKey(nOid))
                {
                    _mapStaticNonServers[type].Add(nOid, obj);
                }
            }
        }

        /// <summary>
        /// The first registration wins and a second object with the same id is ignored.
        /// DeserializeResourceObjects merges loaded objects into the ones already cached through
        /// this same rule.
        /// </summary>
        internal void AddStaticObject(Int32 nOid, NamedObjectBase namedObjectBase)
        {
            lock (_session.LockObject)
            {
                if (!_mapStaticObjects.ContainsKey(nOid))
                {
                    _mapStaticObjects.Add(nOid, namedObjectBase);
                }
            }
        }

        #endregion

        /// <summary>
        /// Drops entries with non-negative ids from the server map and the non-server reference
        /// map, and empties the collection reference map. Server objects with temporary negative
        /// ids stay registered, and the static maps are left intact.
        /// </summary>
        internal void Clear()
        {
            lock (_session.LockObject)
            {
                Logger.DoLog("Starting ObjectCache.Clear");

                // as a plan B remove all we know
                var ids = _mapServerObjects.Keys.Where(i => i >= 0).ToList();

                foreach (var s in ids)
                {
                    _mapServerObjects.Remove(s);
                }

                // The same list is reused for the second pass.
                ids.Clear();

                ids.AddRange(_mapNonServerReferences.Keys.Where(j => j >= 0));
                ids.AddRange(_mapCollectionRecords.Keys.Where(j => j >= 0));

                foreach (var d in ids)
                {
                    _mapNonServerReferences.Remove(d);
                }

                _mapCollectionReferences.Clear();
            }
        }

        /// <summary>
        /// Reads one Dictionary of static objects from the stream with the given formatter and
        /// merges it through AddStaticObject, keeping any object already cached under the same id.
        /// The largest key becomes HighestResourceId, but only when it is positive: keys 3, 17 and
        /// 9 set it to 17, while an empty dictionary leaves the old value. Every static non-server
        /// object without a parent is then asked to restore its parent links, and any object still
        /// unparented is logged.
        /// </summary>
        internal void DeserializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("DeserializeResourceObjects() starting: {0}...", fs.Name);

            var perfTrace = new PerformanceTrace(true);

            // The cast throws InvalidCastException if the stream holds an object of any other
            // type.
            var newStaticCache = (Dictionary<Int32, NamedObjectBase>)formatter.Deserialize(fs);

            var maxId = 0;

            foreach (var navigationPair in newStaticCache)
            {
                // update static object cache
                AddStaticObject(navigationPair.Key, navigationPair.Value);

                if (navigationPair.Key > maxId)
                {
                    maxId = navigationPair.Key;
                }
            }

            if (maxId > 0)
            {
                HighestResourceId = maxId;
            }

            // Parent links are checked only after all loaded static objects have been merged.
            foreach (var kvp in _mapStaticNonServers)
            {
                foreach (var obj in kvp.Value.Values)
                {
                    if (obj.Parent == null)
                    {
                        obj.SetParentsAfterDeserialization();

                        if (obj.Parent == null)
                        {
                            Logger.DoLog("Unassigned Parent for " + obj);
                        }
                    }
                }
            }

            Logger.DoLog("DeserializeResourceObjects() took {1} seconds: {0}", fs.Name, perfTrace.ElapsedTime.Seconds);
        }

        /// <summary>
        /// Disposes each live target in the non-server reference map and the server map that
        /// implements IDisposable, then empties those two maps, the other weak maps, the coupler
        /// list, the static object map and the static non-server map. The timer handler is detached
        /// first, so later ticks no longer prune this cache.
        /// </summary>
        internal void Dispose()
        {
            // dispose members
            _cleanupTimer.Elapsed -= CleanupTimer_OnElapsed;

            if (_mapNonServerReferences != null)
            {
                foreach (var obj in _mapNonServerReferences.Values)
                {
                    (obj.Target as IDisposable)?.Dispose();
                }

                _mapNonServerReferences.Clear();
            }

            if (_mapServerObjects != null)
            {
                foreach (var obj in _mapServerObjects.Values)
                {
                    (obj.Target as IDisposable)?.Dispose();
                }

                _mapServerObjects.Clear();
            }

            _mapStaticObjects?.Clear();
            _mapCollectionRecords?.Clear();
            _mapNonServerNewlyCreated?.Clear();
            _mapAliasNewlyCreated?.Clear();
            _listNewlyCreatedCouplers?.Clear();
            _mapStaticNonServers?.Clear();
            _mapCollectionReferences?.Clear();
        }

        /// <summary>
        /// Writes a diagnostic dump of the weak maps to the stream. Live targets are copied into
        /// plain dictionaries and a list under the lock, and the slower serialization then runs
        /// without holding it. Each section is wrapped in tags whose names carry a count. Server,
        /// non-server and collection-record entries are grouped by type name and then ordered by
        /// ascending OID.
        /// </summary>
        internal void DumpServerObjectsCache(Stream fs)
        {
            Dictionary<Int32, NamedObjectBase> serverObjects;
            Dictionary<Int32, NonServerObjectBase> nonServerObjects;
            Dictionary<Int32, NonServerObjectBase> nonServerObjectsNew;
            Dictionary<Int32, Alias> aliases;
            Dictionary<Int32, ICollectionRecord> collectionRecords;
            List<Coupler> newCouplers;

            lock (_session.LockObject)
            {
                serverObjects = GetDictionary<NamedObjectBase>(_mapServerObjects);
                nonServerObjects = GetDictionary<NonServerObjectBase>(_mapNonServerReferences);
                nonServerObjectsNew = GetDictionary<NonServerObjectBase>(_mapNonServerNewlyCreated);
                aliases = GetDictionary<Alias>(_mapAliasNewlyCreated);
                collectionRecords = GetDictionary<ICollectionRecord>(_mapCollectionRecords);
                newCouplers = GetList<Coupler>(_listNewlyCreatedCouplers);
            }

            // The StreamWriter and the NetDataContractSerializer write to the same stream, so the
            // writer is flushed before every WriteObject call. Without the flush, buffered tag
            // text would land after the serialized object. The writer is never disposed, which
            // leaves the caller's stream open.
            var tr = new StreamWriter(fs);
            var f = new NetDataContractSerializer();

            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ***** BEGIN Server Object Cache Contents *************-->");

            #region ServerObjects

            tr.WriteLine("<ServerObjects_{0}>", serverObjects.Count);
            tr.Flush();

            // Groups server objects by runtime type name, with each group ordered by OID. For
            // example, two Board objects with ids 40 and 7 are written as 7 and then 40 under one
            // Board tag.
            var dicWithSortValue = new SortedDictionary<String, SortedDictionary<Int32, NamedObjectBase>>();

            foreach (var pair in serverObjects)
            {
                if (!dicWithSortValue.ContainsKey(pair.Value.GetType().Name))
                {
                    dicWithSortValue.Add(pair.Value.GetType().Name, new SortedDictionary<Int32, NamedObjectBase>());
                }

                if (!dicWithSortValue[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dicWithSortValue[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }


            foreach (var kvp in dicWithSortValue)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    tr.WriteLine("<OID_{0}>", pair.Key);
                    tr.Flush();
                    f.WriteObject(fs, pair.Value);
                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
            }

            tr.WriteLine("</ServerObjects_{0}>", serverObjects.Count);

            tr.WriteLine("<NonServerReferences_{0}>", nonServerObjects.Count);
            tr.Flush();


            // Applies the same grouping as for server objects, this time to the non-server
            // references.
            var dicNonServerWithSortValue = new SortedDictionary<String, SortedDictionary<Int32, NonServerObjectBase>>();

            foreach (var pair in nonServerObjects)
            {
                if (!dicNonServerWithSortValue.ContainsKey(pair.Value.GetType().Name))
                {
                    dicNonServerWithSortValue.Add(pair.Value.GetType().Name, new SortedDictionary<Int32, NonServerObjectBase>());
                }

                if (!dicNonServerWithSortValue[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dicNonServerWithSortValue[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }


            foreach (var kvp in dicNonServerWithSortValue)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    tr.WriteLine("<OID_{0}>", pair.Key);
                    tr.Flush();
                    f.WriteObject(fs, pair.Value);
                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
            }

            tr.WriteLine("</NonServerReferences_{0}>", nonServerObjects.Count);

            #endregion

            #region NonServerNewlyCreateds

            tr.WriteLine("<NonServerNewlyCreated_{0}>", nonServerObjectsNew.Count);
            tr.Flush();

            // The grouping map is rebuilt so that newly created objects are not mixed with the
            // references written above.
            dicNonServerWithSortValue = new SortedDictionary<String, SortedDictionary<Int32, NonServerObjectBase>>();

            foreach (var pair in nonServerObjectsNew)
            {
                if (!dicNonServerWithSortValue.ContainsKey(pair.Value.GetType().Name))
                {
                    dicNonServerWithSortValue.Add(pair.Value.GetType().Name, new SortedDictionary<Int32, NonServerObjectBase>());
                }

                if (!dicNonServerWithSortValue[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dicNonServerWithSortValue[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }


            foreach (var kvp in dicNonServerWithSortValue)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    tr.WriteLine("<OID_{0}>", pair.Key);
                    tr.Flush();
                    f.WriteObject(fs, pair.Value);
                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
            }

            tr.WriteLine("</NonServerNewlyCreated_{0}>", nonServerObjectsNew.Count);

            #endregion

            #region Aliases

            tr.WriteLine("<AliasNewlyCreated_{0}>", aliases.Count);
            tr.Flush();

            // Aliases are written in dictionary order rather than grouped, and each is tagged with
            // its type name and id.
            foreach (var pair in aliases)
            {
                tr.WriteLine("<{0}_{1}>", pair.Value.GetType().Name, pair.Key);
                tr.Flush();
                f.WriteObject(fs, pair.Value);
                tr.WriteLine("</{0}_{1}>", pair.Value.GetType().Name, pair.Key);
            }

            tr.WriteLine("</AliasNewlyCreated_{0}>", aliases.Count);

            #endregion

            #region NewCouplers

            tr.WriteLine("<NewlyCreatedCouplers_{0}>", newCouplers.Count);
            tr.Flush();

            // Each coupler's OID goes into its tag. Because the list can hold repeated entries,
            // the same coupler may be written more than once.
            foreach (var coupler in newCouplers)
            {
                tr.WriteLine("<Coupler_{0}>", coupler.OID);
                tr.Flush();
                f.WriteObject(fs, coupler);
                tr.WriteLine("</Coupler_{0}>", coupler.OID);
            }

            tr.WriteLine("</NewlyCreatedCouplers_{0}>", newCouplers.Count);

            #endregion

            #region CollectionRecords

            tr.WriteLine("<CollectionRecords_{0}>", collectionRecords.Count);
            tr.Flush();

            var dicOfCollectionRecords = new SortedDictionary<String, SortedDictionary<Int32, ICollectionRecord>>();

            foreach (var pair in collectionRecords)
            {
                // Collection record type names may be generic, so angle brackets, commas and
                // spaces are replaced with underscores to form a tag name. For example, Foo<Bar,
                // Baz> becomes Foo_Bar__Baz_.
                var typeName = pair.Value.ObjectTypeName.Replace("<", "_");
                typeName = typeName.Replace(">", "_");
                typeName = typeName.Replace(",", "_");
                typeName = typeName.Replace(" ", "_");

                if (!dicOfCollectionRecords.ContainsKey(typeName))
                {
                    dicOfCollectionRecords.Add(typeName, new SortedDictionary<Int32, ICollectionRecord>());
                }

                if (!dicOfCollectionRecords[typeName].ContainsKey(pair.Key))
                {
                    dicOfCollectionRecords[typeName].Add(pair.Key, pair.Value);
                }
            }


            foreach (var kvp in dicOfCollectionRecords)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    tr.WriteLine("<OID_{0}>", pair.Key);
                    tr.Flush();
                    f.WriteObject(fs, pair.Value);
                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
            }

            tr.WriteLine("</CollectionRecords_{0}>", collectionRecords.Count);

            #endregion

            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ******** END Server Object Cache Contents **********");
            tr.WriteLine("    ***********************************************-->");
            tr.Flush();
        }

        /// <summary>
        /// Dumps the static non-server map under one section tag, grouped by simple type name. The
        /// outer map is copied under the lock with the same comparer, and the copy is written
        /// afterwards. If serializing one object fails, EXCEPTION is written inside that object's
        /// OID tags and the dump carries on with the next object.
        /// </summary>
        internal void DumpStaticNonServers(Stream fs)
        {
            SortedDictionary<Type, SortedDictionary<Int32, NonServerObjectBase>> temp;

            lock (_session.LockObject)
            {
                temp = new SortedDictionary<Type, SortedDictionary<Int32, NonServerObjectBase>>(_mapStaticNonServers, new TypeComparer());
            }

            var tr = new StreamWriter(fs);
            var f = new NetDataContractSerializer();

            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ***** BEGIN Static NonServer Object Cache Contents *************-->");
            tr.WriteLine("<StaticNonServers_{0}>", temp.Count);
            tr.Flush();

            foreach (var kvp in temp)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key.Name, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    tr.WriteLine("<OID_{0}>", pair.Key);

                    try
                    {
                        tr.Flush();
                        f.WriteObject(fs, pair.Value);
                    }
                    catch (Exception)
                    {
                        tr.WriteLine("EXCEPTION");
                    }

                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key.Name, kvp.Value.Count);
            }

            tr.Flush();
            tr.WriteLine("</StaticNonServers_{0}>", temp.Count);
            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ******** END Static NonServer Object Cache Contents **********");
            tr.WriteLine("    ***********************************************-->");
            tr.Flush();
        }

        /// <summary>
        /// Dumps the static named objects, grouped by type name and ordered by OID. Objects without
        /// an Identity are skipped, but the group and section tags still count them, so a tag such
        /// as Board_3 may enclose fewer than three entries.
        /// </summary>
        internal void DumpStaticObjectCache(Stream fs)
        {
            Dictionary<Int32, NamedObjectBase> temp;

            lock (_session.LockObject)
            {
                temp = new Dictionary<int, NamedObjectBase>(_mapStaticObjects);
            }

            var tr = new StreamWriter(fs);
            var f = new NetDataContractSerializer();

            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ***** BEGIN Static Object Cache Contents *************-->");
            tr.WriteLine("<StaticObjects_{0}>", temp.Count);
            tr.Flush();

            var dicWithSortValue = new SortedDictionary<String, SortedDictionary<Int32, NamedObjectBase>>();

            foreach (var pair in temp)
            {
                if (!dicWithSortValue.ContainsKey(pair.Value.GetType().Name))
                {
                    dicWithSortValue.Add(pair.Value.GetType().Name, new SortedDictionary<Int32, NamedObjectBase>());
                }

                if (!dicWithSortValue[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dicWithSortValue[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }


            foreach (var kvp in dicWithSortValue)
            {
                tr.WriteLine("<{0}_{1}>", kvp.Key, kvp.Value.Count);

                foreach (var pair in kvp.Value)
                {
                    if (pair.Value.Identity == null)
                    {
                        continue;
                    }

                    tr.WriteLine("<OID_{0}>", pair.Key);
                    tr.Flush();
                    f.WriteObject(fs, pair.Value);
                    tr.WriteLine("</OID_{0}>", pair.Key);
                }

                tr.WriteLine("</{0}_{1}>", kvp.Key, kvp.Value.Count);
            }

            tr.Flush();
            tr.WriteLine("</StaticObjects_{0}>", temp.Count);
            tr.WriteLine("<!--***********************************************");
            tr.WriteLine("    ******** END Static Object Cache Contents **********");
            tr.WriteLine("    ***********************************************-->");
            tr.Flush();
        }

        /// <summary>
        /// There is bad situation, which looks like below:
        /// Job is new. Artikel is new. We have server component ('old' or originate from mother).
        /// 1. Job.Artikels.Insert(artikel)
        /// 2. transaction
        /// 3  artikel.SetComponentOfArtikel(old_component)
        /// 4. artikel.SetJob(job)
        ///
        /// - Session.AddNew(artikel) is used by AttributeProxy during Constructor and SetJob,
        /// - SessionProxy.OperationHandler.ArtikelComplete() is called in transaction.
        /// It relies on the fact the Job exists in server. this is true only if we have 'mother' component.
        ///
        /// But more deep problem: there are 2 elements in HierachyGraph : Job and Artikel->Component.
        /// and we want to ensure 'Job' existence before commit.
        /// So this ensuring is moved to commit.
        /// </summary>
        /// <param name="serverObject"></param>
        internal void EnsureObjectTreeIsInCache(NamedObjectBase serverObject)
        {
            // The child walk runs outside the lock and fills processed through
            // GetChildServerObjects. The root and each collected key are then registered through
            // AddNamedObject, so ids in the static range go to the strong map and all other ids to
            // the weak one.
            var perfTrace = new PerformanceTrace(true);
            var processed = new Dictionary<ServerObjectBase, Int32>();
            serverObject.GetChildServerObjects(true, -1, processed);

            lock (_session.LockObject)
            {
                // server object
                AddNamedObject(serverObject.OID, serverObject);

                foreach (var added in processed)
                {
                    AddNamedObject(added.Key.OID, added.Key);
                }
            }

            perfTrace.Stop();
            Logger.DoLog("ObjectCache.EnsureObjectTreeIsInCache() took {0} ms", perfTrace.ElapsedMiliseconds);
        }

        /// <summary>
        /// Forces a garbage collection, removes server entries whose targets are gone, and returns
        /// a snapshot of the remaining ids. The returned list does not change when the cache
        /// changes later.
        /// </summary>
        internal List<Int32> GetCachedServerIds()
        {
            lock (_session.LockObject)
            {
                return CleanupCachedDictionaryObjects(_mapServerObjects, "_mapServerObjects", true);
            }
        }

        /// <summary>
        /// Id 0 always yields null and skips the wait. Because the lock statement sits inside the
        /// try block, the lock is released before the optional wait on the loaded event. A null
        /// result makes that wait do nothing.
        /// </summary>
        internal NonServerObjectBase GetNonServerReference(Int32 nOid, Boolean waitForLoadedEvent)
        {
            if (nOid == 0) return null;

            NonServerObjectBase retVal = null;

            try
            {
                lock (_session.LockObject)
                {
                    retVal = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                if (waitForLoadedEvent) WaitForLoadedEvent(retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Looks up the id in the server map, then the static map, then the non-server maps, and
        /// returns the first hit. An early return still passes through the finally block, so on
        /// every path the optional wait happens after the lock is released.
        /// </summary>
        internal ObjectBase GetObject(Int32 nOid, Boolean waitForLoadedEvent)
        {
            if (nOid == 0) return null;

            ObjectBase retVal = null;

            try
            {
                lock (_session.LockObject)
                {
                    retVal = GetServerObjectPrivate(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    retVal = GetStaticObjectPrivate(nOid);

                    if (retVal != null)
                    {
                        return retVal;
                    }

                    retVal = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                if (waitForLoadedEvent) WaitForLoadedEvent(retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Serves only negative ids and returns null for 0 and above. CacheResourceObjectsLocal on
        /// the session is called before the lock is taken. Static proxy collections are checked
        /// first, then weakly held collections. A collected or missing collection falls through to
        /// GetObject, which waits for the loaded event.
        /// </summary>
        internal IObject GetObjectIncludingCollections(Int32 nOid)
        {
            if (!(nOid < 0)) return null;

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                if (_mapStaticProxyCollections.ContainsKey(nOid))
                {
                    return _mapStaticProxyCollections[nOid];
                }

                if (_mapCollectionReferences.ContainsKey(nOid))
                {
                    var weakRef = _mapCollectionReferences[nOid];
                    var retVal = weakRef.Target as IObject;

                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
            }

            // GetObject is called after the lock is released, so its wait for the loaded event
            // does not hold the session lock.
            return GetObject(nOid, true);
        }

        /// <summary>
        /// Four fixed ids return the session's manager objects directly, without touching the cache
        /// or waiting. Any other nonzero id is read from the server map only. A found object is
        /// waited on for its loaded event after the lock is released.
        /// </summary>
        internal NamedObjectBase GetServerObject(Int32 nOid)
        {
            if (nOid == 0) return null;

            NamedObjectBase retVal = null;

            if (ProductionDataMgrId == nOid)
            {
                return _session.ProductionDataManager;
            }
            else if (VisionDataMgrId == nOid)
            {
                return _session.VisionDataManager;
            }
            else if (CommentDataMgrId == nOid)
            {
                return _session.CommentManager;
            }
            else if (SecurityMgrId == nOid)
            {
                return _session.SecurityManager;
            }
            else
            {
                try
                {
                    lock (_session.LockObject)
                    {
                        retVal = GetServerObjectPrivate(nOid);
                    }
                }
                finally
                {
                    WaitForLoadedEvent(retVal);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the list of objects to reload for the given ids. Each requested id that is a
        /// cached ServerObjectBase is returned together with every cached server object whose child
        /// walk reaches it. For example, asking for a child with id 7 held by a parent with id 3
        /// yields both objects. The four manager ids and ids missing from the server map are
        /// skipped, and each object appears only once.
        /// </summary>
        internal List<NamedObjectBase> GetServerObjectsForReload(List<Int32> nOids)
        {
            var retVal = new List<NamedObjectBase>();

            lock (_session.LockObject)
            {
                // The empty check sits inside the lock. An empty request returns an empty result
                // without scanning the cache.
                if (nOids.Count == 0) return retVal;

                // Inverted index from child OID to the parents whose child walk reached that
                // child. It is built from a snapshot of live server objects, so collected objects
                // take no part.
                var mapChildId2ParentIds = new Dictionary<Int32, List<NamedObjectBase>>();

                var serverObjects = GetDictionary<NamedObjectBase>(_mapServerObjects);

                // Try to find every parent object belonging to the object that should be reloaded.
                // Example: Job(s) [Aritkel(s)(, Boards, TestPoints)]
                // We cannot reload just the contents of the collection, since the proxy contains a wrapper for the job and not the whole collection
                //  So we are searching for every object which has the IDs in it parent collection

                foreach (var kvpServerObject in serverObjects)
                {
                    var mapChildIds = new Dictionary<ServerObjectBase, Int32>();
                    kvpServerObject.Value.InternalGetChildServerObjects(true, 0, mapChildIds);

                    foreach (var kvpChildId in mapChildIds)
                    {
                        if (!mapChildId2ParentIds.ContainsKey(kvpChildId.Key.OID))
                        {
                            mapChildId2ParentIds.Add(kvpChildId.Key.OID, new List<NamedObjectBase>());
                        }

                        if (!mapChildId2ParentIds[kvpChildId.Key.OID].Contains(kvpServerObject.Value))
                        {
                            mapChildId2ParentIds[kvpChildId.Key.OID].Add(kvpServerObject.Value);
                        }
                    }
                }

                foreach (var nOid in nOids)
                {
                    if (ProductionDataMgrId == nOid)
                    {
                        continue;
                    }

                    if (VisionDataMgrId == nOid)
                    {
                        continue;
                    }

                    if (CommentDataMgrId == nOid)
                    {
                        continue;
                    }

                    if (SecurityMgrId == nOid)
                    {
                        continue;
                    }

                    if (serverObjects.ContainsKey(nOid))
                    {
                        if (serverObjects[nOid] is ServerObjectBase obj)
                        {
                            if (!retVal.Contains(obj))
                            {
                                retVal.Add(obj);
                            }

                            if (mapChildId2ParentIds.ContainsKey(nOid))
                            {
                                foreach (var childs in mapChildId2ParentIds[nOid])
                                {
                                    if (!retVal.Contains(childs))
                                    {
                                        retVal.Add(childs);
                                    }
                                }
                            }
                        }
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Resolves typeName with Assembly.GetType on the assembly containing this class. That call
        /// needs a namespace-qualified name and gives null for an unknown name, in which case null
        /// is returned. CacheResourceObjectsLocal is called first, outside the lock, as in the
        /// other static lookups.
        /// </summary>
        internal IObject GetStaticNonServerReference(Int32 nOid, String typeName)
        {
            if (nOid == 0) return null;

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                var type = Assembly.GetExecutingAssembly().GetType(typeName);

                if (type != null)
                {
                    if (_mapStaticNonServers.ContainsKey(type))
                    {
                        if (_mapStaticNonServers[type].ContainsKey(nOid)) return _mapStaticNonServers[type][nOid];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Looks up by typeof(T), which must be the exact runtime type the object was added under;
        /// a base type finds nothing. The as cast then gives null if the stored object is not a T.
        /// </summary>
        internal T GetStaticNonServerReference<T>(Int32 nOid) where T : ObjectBase
        {
            if (nOid == 0) return null;

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                var type = typeof(T);

                if (_mapStaticNonServers.ContainsKey(type))
                {
                    if (_mapStaticNonServers[type].ContainsKey(nOid)) return _mapStaticNonServers[type][nOid] as T;
                }

                return null;
            }
        }

        /// <summary>
        /// Performs the same lookup with a Type value, with no cast and no wait on a loaded event.
        /// </summary>
        internal NonServerObjectBase GetStaticNonServerReference(Int32 nOid, Type type)
        {
            if (nOid == 0) return null;

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                if (_mapStaticNonServers.ContainsKey(type))
                {
                    if (_mapStaticNonServers[type].ContainsKey(nOid)) return _mapStaticNonServers[type][nOid];
                }

                return null;
            }
        }

        /// <summary>
        /// Reads only the strong static map. A found object is waited on after the lock is
        /// released.
        /// </summary>
        internal NamedObjectBase GetStaticObject(Int32 nOid)
        {
            if (nOid == 0) return null;

            NamedObjectBase retVal = null;

            try
            {
                lock (_session.LockObject)
                {
                    retVal = GetStaticObjectPrivate(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Searches the non-server maps under the lock. If nothing matched and includeStatic is
        /// set, it then searches the static non-server map through GetStaticNonServerReference,
        /// which takes the lock itself. An object of a different type counts as not found. The
        /// loaded-event wait runs for whatever result is returned.
        /// </summary>
        internal T GetSubObject<T>(Int32 nOid, Boolean includeStatic = false) where T : NonServerObjectBase
        {
            if (nOid == 0) return null;

            var serverObject = default(T);

            try
            {
                lock (_session.LockObject)
                {
                    serverObject = GetNonServerReferencePrivate(nOid) as T;
                }

                if (serverObject == null && includeStatic)
                {
                    serverObject = GetStaticNonServerReference<T>(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(serverObject);
            }

            return serverObject;
        }

        /// <summary>
        /// Rebuilds the weak side of the cache and reloads what it held. Live server objects whose
        /// ObjectServerType is listed in ListOrderedReloadTypes are gathered per type. All weak
        /// maps and the coupler list are then emptied, while the static maps stay. Each gathered
        /// object whose OID still has an identity in the session's IdentityCache is asked to
        /// reload. A failure is logged as a warning and the loop moves on.
        /// </summary>
        internal void Reinitialize()
        {
            lock (_session.LockObject)
            {
                // 1. Order Collected Objects
                var mapObjectType2Objects = new Dictionary<ObjectServerType, List<NamedObjectBase>>(ListOrderedReloadTypes.Count);

                // enumerate known types first, since enumerating the dictionary and adding types new at the same time is buggy (enumerator contains old entries)
                foreach (var type in ListOrderedReloadTypes)
                {
                    // Every listed type gets its key up front, in list order, so the following
                    // loop only checks membership and never adds keys.
                    mapObjectType2Objects.Add(type, new List<NamedObjectBase>());
                }

                var cntCleared = 0;

                foreach (var kvpWeakObj in _mapServerObjects)
                {
                    if (kvpWeakObj.Value.Target is NamedObjectBase serverObject)
                    {
                        var objType = serverObject.ObjectServerType;

                        if (mapObjectType2Objects.ContainsKey(objType))
                        {
                            if (!mapObjectType2Objects[objType].Contains(serverObject))
                            {
                                mapObjectType2Objects[objType].Add(serverObject);
                                // Counts objects gathered for reload, not objects that reload
                                // successfully. The count only drives the two log lines.
                                cntCleared++;
                            }
                        }
                    }
                }

                // Clear cache
                _mapServerObjects.Clear();
                _mapNonServerReferences.Clear();
                _mapCollectionReferences.Clear();
                _mapCollectionRecords.Clear();
                _listNewlyCreatedCouplers.Clear();
                _mapAliasNewlyCreated.Clear();
                _mapNonServerNewlyCreated.Clear();

                if (cntCleared > 0)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Automatically reloading {0} objects since a reconnect to the spi adapter was detected", cntCleared);
                }

                foreach (var kvpType2Objects in mapObjectType2Objects)
                {
                    foreach (var objServer in kvpType2Objects.Value)
                    {
                        // Objects for which idToReload comes back null are skipped.
                        _session.IdentityCache.TryGetIdentity(objServer.OID, out var idToReload);
                        if (idToReload != null)
                        {
                            try
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "Reloading {0}", idToReload);
                                (objServer as ServerObjectBase)?.ReloadInitialize();
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "Got exception when reloading {0}: {1}", idToReload, exc);
                            }
                        }
                    }
                }

                if (cntCleared > 0)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Finished reloading {0} objects since a reconnect to the spi adapter was detected", cntCleared);
                }
            }
        }

        /// <summary>
        /// Calls each live cached server object's public method named Reload through reflection,
        /// with no arguments, while holding the session lock. Ids missing from the server map, or
        /// whose target was collected, are skipped.
        /// </summary>
        internal void ReloadObjects(List<Int32> oids)
        {
            lock (_session.LockObject)
            {
                foreach (var oid in oids)
                {
                    if (_mapServerObjects.TryGetValue(oid, out var weakRef))
                    {
                        if (weakRef.Target is NamedObjectBase obj)
                        {
                            var method = obj.GetType().GetMethod(@"Reload");
                            method.Invoke(obj, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        internal void RemoveCollectionRecord(Int32 nOid)
        {
            lock (_session.LockObject)
            {
                _mapCollectionRecords.Remove(nOid);
            }
        }

        /// <summary>
        /// Drops every entry with a negative, temporary id from the server map, the non-server
        /// reference map and the collection reference map. It also removes live couplers that still
        /// have a negative OID from the coupler list. The newly created non-server map and the
        /// alias map are not touched.
        /// </summary>
        internal void RemoveOrpanedObjectsFromCache()
        {
            lock (_session.LockObject)
            {
                RemoveOrphanedDictionaryObjects(_mapServerObjects);
                RemoveOrphanedDictionaryObjects(_mapNonServerReferences);
                RemoveOrphanedDictionaryObjects(_mapCollectionReferences);
                RemoveOrphanedListObjects(_listNewlyCreatedCouplers);
            }
        }

        /// <summary>
        /// Logs only when an entry was actually removed.
        /// </summary>
        internal void RemoveServerObject(Int32 nOid)
        {
            lock (_session.LockObject)
            {
                if (_mapServerObjects.ContainsKey(nOid))
                {
                    _mapServerObjects.Remove(nOid);

                    Logger.DoLog("ObjectCache.Remove({0}) removed from _mapServerObjects.", nOid);
                }
            }
        }

        /// <summary>
        /// Logs every static object, static non-server object and static proxy collection, removes
        /// static objects that have no Identity, and then serializes only the static object map
        /// with the formatter. The removal runs after the logging loop because removing from a
        /// Dictionary while enumerating it throws.
        /// </summary>
        internal void SerializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("SerializeResourceObjects() starting: {0}...", fs.Name);

            var perfTrace = new PerformanceTrace(true);

            var oidsToRemove = new List<Int32>();

            foreach (var kvp in _mapStaticObjects)
            {
                String identity;

                if (kvp.Value.Identity != null)
                {
                    identity = kvp.Value.Identity.FullTypePath;
                }
                else
                {
                    identity = @"Unknown name for object type:" + kvp.Value.ObjectTypeName;

                    oidsToRemove.Add(kvp.Key);
                    // The key is cast to the ResourceIDs enum only so that the log shows its name.
                    Logger.DoLog("SerializeResourceObjects: removing from object cache again since this is unsupported: ResourceId:" + (ResourceIDs)kvp.Key + @" :" + identity);
                }

                Logger.DoLog(@"SerializeResourceObjects: Static: " + kvp.Key + @" :" + identity);
            }

            foreach (var oid in oidsToRemove)
            {
                _mapStaticObjects.Remove(oid);
            }

            foreach (var kvp in _mapStaticNonServers)
            {
                foreach (var kvp2 in kvp.Value)
                {
                    Logger.DoLog("SerializeResourceObjects: StaticNonserver: {0}:{1}, belongs to: {2}", kvp2.Key, kvp2.Value.ObjectTypeName, kvp2.Value.ServerParent);
                }
            }

            foreach (var kvp in _mapStaticProxyCollections)
            {
                Logger.DoLog("SerializeResourceObjects: StaticCollection: {0}:{1}, belongs to: {2}", kvp.Key, kvp.Value.ToString(), kvp.Value.ServerParent);
            }

            formatter.Serialize(fs, _mapStaticObjects);

            Logger.DoLog("SerializeResourceObjects() took {1} seconds: {0}", fs.Name, perfTrace.ElapsedTime.Seconds);
        }

        internal void StartCleanupTimer()
        {
            _cleanupTimer.Start();
        }

        internal void StopCleanupTimer()
        {
            _cleanupTimer.Stop();
        }

        /// <summary>
        /// Applies old-to-new id pairs. In the server, non-server reference and collection record
        /// maps, a live object gets the new id and its entry moves to the new key; Add throws if
        /// that key is already present. Newly created non-server objects and aliases get the new id
        /// and lose their entry. Couplers with a matching OID are updated in place and stay in the
        /// list.
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<Int32, Int32> mapOids)
        {
            lock (_session.LockObject)
            {
                foreach (var kvpOid in mapOids)
                {
                    var oldOid = kvpOid.Key;

                    if (_mapServerObjects.TryGetValue(oldOid, out var weakRef))
                    {
                        var serverObject = (NamedObjectBase)weakRef.Target;
                        if (serverObject != null)
                        {
                            var newOid = kvpOid.Value;

                            // Only objects with an Identity have that identity updated as well;
                            // the others are logged as having none.
                            if (serverObject.Identity != null)
                            {
                                Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Server {0} OLD OID:{1}, NEW OID:{2}", serverObject.Identity.FullTypePath, oldOid, newOid);
                                serverObject.Identity.UpdateOidOfIdentity(newOid);
                            }
                            else
                            {
                                Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Server 'No Identity' OLD OID:{0}, NEW OID:{1}", oldOid, newOid);
                            }

                            serverObject.UpdateOid(newOid);

                            _mapServerObjects.Remove(oldOid);
                            _mapServerObjects.Add(newOid, weakRef);
                        }
                    }

                    if (_mapNonServerReferences.TryGetValue(oldOid, out weakRef))
                    {
                        var nonServerObject = (ObjectBase)weakRef.Target;
                        if (nonServerObject != null)
                        {
                            var newOid = kvpOid.Value;

                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found NONServer Reference {0} OLD OID:{1}, NEW OID:{2}", nonServerObject.ObjectTypeName, oldOid, newOid);

                            nonServerObject.UpdateOid(newOid);

                            _mapNonServerReferences.Remove(oldOid);
                            _mapNonServerReferences.Add(newOid, weakRef);
                        }
                    }

                    if (_mapCollectionRecords.TryGetValue(oldOid, out weakRef))
                    {
                        var colRecord = (CollectionRecordInternal)weakRef.Target;
                        if (colRecord != null)
                        {
                            var newOid = kvpOid.Value;
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found CollectionRecordInternal {0} OLD OID:{1}, NEW OID:{2}", colRecord.ToString(), oldOid, newOid);
                            colRecord.UpdateRecordId(newOid);

                            _mapCollectionRecords.Remove(oldOid);
                            _mapCollectionRecords.Add(newOid, weakRef);
                        }
                    }

                    if (_mapNonServerNewlyCreated.TryGetValue(oldOid, out weakRef))
                    {
                        var obj = (ObjectBase)weakRef.Target;
                        if (obj != null)
                        {
                            var newOid = kvpOid.Value;

                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found NonServerNewlyCreated {0} OLD OID:{1}, NEW OID:{2}", obj.ToString(), oldOid, newOid);
                            obj.UpdateOid(newOid);

                            _mapNonServerNewlyCreated.Remove(oldOid);
                        }
                    }

                    if (_mapAliasNewlyCreated.TryGetValue(oldOid, out weakRef))
                    {
                        var alias = (Alias)weakRef.Target;
                        if (alias != null)
                        {
                            var newOid = kvpOid.Value;

                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Alias {0} OLD OID:{1}, NEW OID:{2}", alias.ToString(), oldOid, newOid);
                            alias.UpdateOid(newOid);

                            _mapAliasNewlyCreated.Remove(oldOid);
                        }
                    }

                    // Iterating a copy keeps the loop valid even if the list changes while SetOID
                    // runs.
                    foreach (var weakRefNewlyCreated in _listNewlyCreatedCouplers.ToArray())
                    {
                        var coupler = (Coupler)weakRefNewlyCreated?.Target;
                        if (coupler != null && coupler.OID == oldOid)
                        {
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Coupler OLD OID:{0}, NEW OID:{1}", oldOid, kvpOid.Value);
                            coupler.SetOID(kvpOid.Value, _session);
                        }
                    }
                }
            }
        }

        #endregion

        #region Internal helpers Methods

        /// <summary>
        /// The caller must hold the session lock. With collect set, a full garbage collection runs
        /// first, so unreachable targets are already gone when IsAlive is tested. Entries with a
        /// dead weak reference are removed and the remaining keys are returned; an entry whose
        /// value is null is kept. For example, keys 5, 8 and 12 with 8 dead return 5 and 12.
        /// </summary>
        private List<Int32> CleanupCachedDictionaryObjects(
            Dictionary<Int32, WeakReference> dictObjects, String name, Boolean collect = false)
        {
            Logger.DoLog("CleanupCachedDictionaryObjects(collect = {1}, Adapter = {2}) found {0} objects in {3}", dictObjects.Count, collect, _session.AdapterHostName, name);

            if (collect)
            {
                GC.Collect();
            }

            #region Remove orphaned children (weak references)

            var weakRefsToRemove = dictObjects.Select(
                                                      entry =>
                                                          new
                                                          {
                                                              entry,
                                                              weakRef = entry.Value
                                                          }).Where(b => b.weakRef != null).Where(b => !b.weakRef.IsAlive).Select(b => b.entry.Key)
                                              .ToList();


            foreach (var oidToRemove in weakRefsToRemove)
            {
                dictObjects.Remove(oidToRemove);
            }

            #endregion

            Logger.DoLog("CleanupCachedDictionaryObjects(collect = {1}, Adapter = {2}) removed {0} objects from {3}", weakRefsToRemove.Count, collect, _session.AdapterHostName, name);

            weakRefsToRemove.Clear();

            // Return the list without 'dead' WeakReferences
            var retVal = new List<Int32>(dictObjects.Keys);

            return retVal;
        }

        /// <summary>
        /// Takes the session lock itself. The timer calls it while already holding that lock, which
        /// works because Monitor locks are reentrant.
        /// </summary>
        private void CleanupCachedListObjects(List<WeakReference> listObjects, String name)
        {
            Logger.DoLog("CleanupCachedListObjects() found {0} objects in {1}", listObjects.Count, name);

            lock (_session.LockObject)
            {
                #region Remove orphaned children (weak references)

                var weakRefsToRemove = listObjects.Where(weakRef => weakRef != null).Where(weakRef => !weakRef.IsAlive).ToList();


                foreach (var weakRefToRemove in weakRefsToRemove)
                {
                    listObjects.Remove(weakRefToRemove);
                }

                Logger.DoLog("CleanupCachedListObjects() removed {0} objects from {1}", weakRefsToRemove.Count, name);

                weakRefsToRemove.Clear();

                #endregion
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The timer is switched off for the duration, so the next
        /// interval starts only after this run. The weak maps and the coupler list are pruned under
        /// the lock. Then, outside the lock, live server objects are synchronized when that is
        /// enabled and more than SynchronizeFrequency has passed since _lastSynchronisationTime.
        /// </summary>
        private void CleanupTimer_OnElapsed(Object sender, ElapsedEventArgs e)
        {
            _cleanupTimer.Enabled = false;

            try
            {
                try
                {
                    List<Int32> aliveServerObjects;

                    lock (_session.LockObject)
                    {
                        aliveServerObjects = CleanupCachedDictionaryObjects(_mapServerObjects, @"_mapServerObjects", true);
                        CleanupCachedDictionaryObjects(_mapNonServerReferences, @"_mapNonServerReferences");
                        CleanupCachedDictionaryObjects(_mapCollectionReferences, @"_mapCollectionReferences");
                        CleanupCachedDictionaryObjects(_mapCollectionRecords, @"_mapCollectionRecords");
                        CleanupCachedDictionaryObjects(_mapNonServerNewlyCreated, @"_mapNonServerNewlyCreated");
                        CleanupCachedDictionaryObjects(_mapAliasNewlyCreated, @"_mapAliasNewlyCreated");
                        CleanupCachedListObjects(_listNewlyCreatedCouplers, @"_listNewlyCreatedCouplers");
                    }


                    // Synchronization is skipped when the session is disposed or its service is
                    // not alive. The pruned id list is used only here.
                    if (_session != null && !_session.Disposed && _session.IsServiceAlive)
                    {
                        // Reload objects from server if CACHE Synchronization is enabled
                        // and the desired time has passed
                        if (SynchronizeCachedObjects && (DateTime.Now - _lastSynchronisationTime) > SynchronizeFrequency)
                        {
                            // synchronize local cache with server
                            _session.InternalSynchronizeLoadedServerObjects(aliveServerObjects);
                            _lastSynchronisationTime = DateTime.Now;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any failure is logged, so the timer keeps running on later ticks.
                    Logger.DoLog(@"CleanupCachedServerObjects threw exception", Logger.LogLevel.Error, exc);
                }
            }
            finally
            {
                // Re-enabling the timer restarts the one-minute interval. A disposed session or a
                // null session leaves the timer off.
                if (_session != null)
                    _cleanupTimer.Enabled = !_session.Disposed;
            }
        }

        /// <summary>
        /// Returns a snapshot of live targets of type T, keyed as in the source map. A target
        /// collected between the IsAlive test and the Target read fails the type test and is left
        /// out.
        /// </summary>
        private Dictionary<Int32, T> GetDictionary<T>(Dictionary<Int32, WeakReference> dictToConvert)
        {
            // cook and return the results
            return dictToConvert.Where(pair => pair.Value.IsAlive && pair.Value.Target is T).ToDictionary(pair => pair.Key, pair => (T)pair.Value.Target);
        }

        /// <summary>
        /// List form of GetDictionary, which keeps the source order and any repeated entries.
        /// </summary>
        private List<T> GetList<T>(List<WeakReference> listToConvert)
        {
            // cook and return the results
            return listToConvert.Where(reference => reference.IsAlive && reference.Target is T).Select(reference => (T)reference.Target).ToList();
        }

        /// <summary>
        /// The caller must hold the lock. A dead entry in the references map is removed, and the
        /// search falls through to the newly created map. There, a dead entry yields null but stays
        /// in place.
        /// </summary>
        private NonServerObjectBase GetNonServerReferencePrivate(Int32 nOid)
        {
            if (_mapNonServerReferences.TryGetValue(nOid, out var weakRef))
            {
                if (weakRef.Target is NonServerObjectBase retVal)
                {
                    return retVal;
                }
                _mapNonServerReferences.Remove(nOid);
            }

            if (_mapNonServerNewlyCreated.TryGetValue(nOid, out weakRef))
            {
                return weakRef.Target as NonServerObjectBase;
            }

            return null;
        }

        /// <summary>
        /// The caller must hold the lock. A collected target, or one that is not a NamedObjectBase,
        /// removes its entry and returns null.
        /// </summary>
        private NamedObjectBase GetServerObjectPrivate(Int32 nOid)
        {
            NamedObjectBase retVal = null;

            if (_mapServerObjects.TryGetValue(nOid, out var refValue))
            {
                retVal = refValue.Target as NamedObjectBase;

                if (retVal == null)
                {
                    _mapServerObjects.Remove(nOid);
                }
            }

            return retVal;
        }

        private NamedObjectBase GetStaticObjectPrivate(Int32 nOid)
        {
            return _mapStaticObjects.TryGetValue(nOid, out var obj) ? obj : null;
        }

        /// <summary>
        /// Removes entries by key sign alone: every negative id goes, whether or not its target is
        /// alive.
        /// </summary>
        private static void RemoveOrphanedDictionaryObjects(Dictionary<Int32, WeakReference> dictObjects)
        {
            var oidsToRemove = dictObjects.Keys.Where(nOid => nOid < 0).ToList();

            foreach (var oidToRemove in oidsToRemove)
            {
                dictObjects.Remove(oidToRemove);
            }
        }

        /// <summary>
        /// Removes only live couplers whose OID is still negative. Dead references and couplers
        /// that already have server ids stay in the list.
        /// </summary>
        private static void RemoveOrphanedListObjects(List<WeakReference> listObjects)
        {
            var weakRefsToRemove = listObjects.Where(weakRef => weakRef != null && weakRef.IsAlive)
                                              .Select(weakRef => new
                                                                 {
                                                                     weakRef, nob = weakRef.Target as Coupler
                                                                 })
                                              .Where(b => b.nob != null && b.nob.OID < 0).Select(b => b.weakRef).ToList();

            foreach (var weakRefToRemove in weakRefsToRemove)
            {
                listObjects.Remove(weakRefToRemove);
            }
        }

        /// <summary>
        /// Does nothing for null; otherwise passes 60000 to the object's own wait.
        /// </summary>
        private void WaitForLoadedEvent(ObjectBase obj)
        {
            obj?.WaitForLoadedEvent(60000);
        }

        #endregion

        #endregion

        /// <summary>
        /// Orders Type keys for the static non-server map. Identical references compare equal and
        /// null sorts before any type. All other types are ordered ordinally by their simple Name.
        /// </summary>
        private class TypeComparer : IComparer<Type>
        {
            public Int32 Compare(Type x, Type y)
            {
                // try the easy case first
                if (x == y)
                    return 0;

                if (x == null)
                    return -1;

                if (y == null)
                    return 1;

                return String.CompareOrdinal(x.Name, y.Name);
            }
        }
    }
}

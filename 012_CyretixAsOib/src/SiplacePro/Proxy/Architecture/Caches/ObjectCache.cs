/*
 * Keeps the per-session map from object ids to proxy objects. Static maps hold resource objects,
 * static non-server objects and static proxy collections strongly. Weak maps hold server objects,
 * non-server references, collection records and objects whose negative ids still await a server
 * id. Public operations take the session's LockObject, and lookups release it before waiting for
 * an object's loaded event. Once StartCleanupTimer is called, a timer prunes dead weak entries
 * each interval and may ask the session to resynchronize the surviving server ids. Static objects
 * round-trip through SerializeResourceObjects and DeserializeResourceObjects, and the Dump methods
 * write a tagged text-and-XML snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    ///     Caches the server objects.
    /// </summary>
    /// <remarks>
    ///     This class is used only by the <see cref="Session" /> class.
    /// </remarks>

    internal class ObjectCache
    {
        /// <summary>
        /// Interval of the cleanup timer; because the handler disables the timer while it works,
        /// the next tick comes this many milliseconds after the handler re-enables it.
        /// </summary>
        private const int CleanIntervalMiliseconds = 60000;
        private const int InitialCapacity = 500;
        /// <summary>
        /// Used only as the initial capacity of _mapStaticObjects; it places no limit on ids.
        /// </summary>
        private const int StaticObjectIdEnd = 800;
        /// <summary>
        /// Ids of the four singleton managers; GetServerObject answers these from the session's
        /// properties instead of the cache, and GetServerObjectsForReload skips them.
        /// </summary>
        private const long SecurityMgrId = 50000L;
        private const long VisionDataMgrId = 50002L;
        private const long CommentDataMgrId = 50005L;
        private const long ProductionDataMgrId = 50006L;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler runs
        /// alongside other callers and must take the session lock itself.
        /// </summary>
        private readonly System.Timers.Timer _cleanupTimer = new System.Timers.Timer(CleanIntervalMiliseconds);
        /// <summary>
        /// Couplers with a negative OID, held weakly in a list rather than a map;
        /// UpdateObjectIdsAndCache matches them by their current OID.
        /// </summary>
        private readonly List<WeakReference> _listNewlyCreatedCouplers = new List<WeakReference>(InitialCapacity);
        private readonly Dictionary<long, WeakReference> _mapAliasNewlyCreated = new Dictionary<long, WeakReference>(InitialCapacity);
        private readonly Dictionary<long, WeakReference> _mapCollectionRecords = new Dictionary<long, WeakReference>(InitialCapacity);
        private readonly Dictionary<long, WeakReference> _mapCollectionReferences = new Dictionary<long, WeakReference>(InitialCapacity);
        private readonly Dictionary<long, WeakReference> _mapNonServerNewlyCreated = new Dictionary<long, WeakReference>(InitialCapacity);
        private readonly Dictionary<long, WeakReference> _mapNonServerReferences = new Dictionary<long, WeakReference>(InitialCapacity);
        /// <summary>
        /// Main weak map of server objects by id; entries whose targets were collected are pruned
        /// lazily on lookup and by the cleanup timer.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapServerObjects = new Dictionary<long, WeakReference>(InitialCapacity * 2);
        /// <summary>
        /// Static non-server objects, held strongly and grouped first by runtime type and then by
        /// id; TypeComparer orders types by simple Name only, so two distinct types with the same
        /// Name share one bucket.
        /// </summary>
        private readonly SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>> _mapStaticNonServers = new SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>>(new TypeComparer());
        /// <summary>
        /// Static named objects, either routed here by AddNamedObject or loaded by
        /// DeserializeResourceObjects; held strongly, so they live as long as this cache does.
        /// </summary>
        private readonly Dictionary<long, NamedObjectBase> _mapStaticObjects = new Dictionary<long, NamedObjectBase>(StaticObjectIdEnd);

        /// <summary>
        /// Static proxy collections with negative ids, held strongly; the first registration of an
        /// id wins.
        /// </summary>
        private readonly Dictionary<long, IObject> _mapStaticProxyCollections = new Dictionary<long, IObject>(InitialCapacity / 5);
        private readonly Session _session;

        /// <summary>
        /// Order in which Reinitialize reloads surviving server objects after emptying the weak
        /// maps; cached objects of a type missing from this list are dropped without a reload.
        /// </summary>
        private static readonly List<ObjectServerType> ListOrderedReloadTypes = new List<ObjectServerType>
        {
            ObjectServerType.SupportPinType,
            ObjectServerType.SupportPinList,
            ObjectServerType.ProcessMaterial,
            ObjectServerType.GerberLayerTypeDisplaySetting,
            ObjectServerType.ComponentPackage,
            ObjectServerType.User,
            ObjectServerType.Blob,
            ObjectServerType.FiducialType,
            ObjectServerType.CadImportMappingRule,
            ObjectServerType.CadWizardFormat,
            ObjectServerType.NozzleType,
            ObjectServerType.TrayReserveType,
            ObjectServerType.Inventory,
            ObjectServerType.ComponentShape,
            ObjectServerType.Component,
            ObjectServerType.PlacementList,
            ObjectServerType.Board,
            ObjectServerType.GridBoard,
            ObjectServerType.Table,
            ObjectServerType.Station,
            ObjectServerType.OptRestrictions,
            ObjectServerType.Line,
            ObjectServerType.Setup,
            ObjectServerType.Recipe,
            ObjectServerType.Job,
            ObjectServerType.MultiLineJob,
            ObjectServerType.ClusterJob,
            ObjectServerType.ProductionSchedule,
        };

        /// <summary>
        /// Volatile because the timer thread reads it while other threads may set it through
        /// SynchronizeCachedObjects; the value is shared by every cache instance.
        /// </summary>
        private static volatile bool s_synchronizeCachedObjects = ProxyEndpointHelper.SynchronizeCachedObjects;
        /// <summary>
        /// Only grows; see the HighestResourceId setter.
        /// </summary>
        private int _highestResourceId;

        /// <summary>
        /// Starts at MinValue, so the first tick that meets the other conditions synchronizes at
        /// once.
        /// </summary>
        private DateTime _lastSynchronisationTime = DateTime.MinValue;

        /// <summary>
        /// Only hooks the timer handler; the timer stays stopped until StartCleanupTimer is called.
        /// </summary>
        internal ObjectCache(Session session)
        {
            _session = session;
            _cleanupTimer.Elapsed += CleanupTimer_OnElapsed;
        }

        /// <summary>
        /// Static switch, shared by all caches, that lets the cleanup timer call the session's
        /// synchronization; turning it off leaves the pruning of dead weak entries running.
        /// </summary>
        internal static bool SynchronizeCachedObjects
        {
            get
            {
                return s_synchronizeCachedObjects;
            }
            set
            {
                s_synchronizeCachedObjects = value;
            }
        }

        /// <summary>
        /// Minimum gap between two synchronizations; the timer checks it on each tick, so a value
        /// below the tick interval still allows at most one sync per tick.
        /// </summary>
        internal static TimeSpan SynchronizeFrequency { get; set; } = ProxyEndpointHelper.SynchronizeFrequency;

        /// <summary>
        /// Snapshot taken under the lock: index 0 counts static named objects, 1 the static
        /// non-server objects summed over all type buckets, and 2 the static proxy collections.
        /// </summary>
        internal int[] StaticObjectsCount
        {
            get
            {
                lock (_session.LockObject)
                {
                    return new int[]
                    {
                        _mapStaticObjects.Count,
                        StaticObjectsTotalCount,
                        _mapStaticProxyCollections.Count,
                    };
                }
            }
        }

        /// <summary>
        /// Takes no lock of its own; its caller StaticObjectsCount already holds the session lock.
        /// </summary>
        private int StaticObjectsTotalCount
        {
            get
            {
                return _mapStaticNonServers.Sum(pair => pair.Value.Count);
            }
        }

        /// <summary>
        /// Read and written under the session lock, so a reader never sees a value between another
        /// thread's compare and store.
        /// </summary>
        internal int HighestResourceId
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
                    // Only raises the value: with 120 stored, setting 90 leaves 120 and setting
                    // 150 stores 150.
                    if (_highestResourceId < value)
                    {
                        _highestResourceId = value;
                    }
                }
            }
        }

        /// <summary>
        /// Registers a writable alias under a negative id so that UpdateObjectIdsAndCache can hand
        /// it its server id later; a later call with the same id replaces the earlier reference.
        /// </summary>
        internal void AddAliasNewlyCreated(long nOid, Alias alias)
        {
            lock (_session.LockObject)
            {
                if (nOid < 0 && !alias.IsReadOnly)
                {
                    _mapAliasNewlyCreated[nOid] = new WeakReference(alias);
                }
            }
        }

        /// <summary>
        /// Records are held weakly, and a repeated id overwrites the earlier reference.
        /// </summary>
        internal void AddCollectionRecord(long nOid, ICollectionRecord record)
        {
            if (nOid == -1)
            {
                //NODGE: Note: this should have been a InMemoryOid and already invalid to store in our dictionary.
                //However old file-based caches still have this issue and need a fix here.
                return;
            }

            lock (_session.LockObject)
            {
                _mapCollectionRecords[nOid] = new WeakReference(record);
            }
        }

        /// <summary>
        /// Routes by id range. An id strictly between 0 and Globals.StartidFolders goes to the
        /// strong static map, where an existing entry is kept. An id of 0, a negative id or one at
        /// or above Globals.StartidFolders goes to the weak server map, where a repeated id
        /// replaces the old reference.
        /// </summary>
        internal void AddNamedObject(long nOid, NamedObjectBase cacheObject)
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
        /// Only couplers whose OID is still negative are tracked; a coupler added twice appears
        /// twice in the list.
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
        ///     [Locks on _session.LockObject]
        ///     Add object reference to external a locked Dictionary obj.
        /// </summary>
        /// <param name="nOid">Object Id</param>
        /// <param name="nonServerObjectBase">Non-Server Object</param>
        /// <returns>True if a different live object is already registered under this id</returns>
        internal bool AddNonServerNewlyCreated(long nOid, NonServerObjectBase nonServerObjectBase)
        {
            // Stays false for non-negative ids, which are ignored, and also when the slot is
            // empty, dead or already holds this same object.
            var rtnNewCreation = false;

            lock (_session.LockObject)
            {
                if (nOid < 0)
                {
                    var newObj = new WeakReference(nonServerObjectBase);

                    if (_mapNonServerNewlyCreated.TryGetValue(nOid, out WeakReference objItem))
                    {
                        // A live, different object keeps its slot; the new object is not stored,
                        // and the caller learns of the clash only through the true result.
                        if (objItem.Target is NonServerObjectBase objRef)
                        {
                            if ((objRef == nonServerObjectBase))
                            {
                                // same object found; do nothing here.
                            }
                            else
                            {
                                rtnNewCreation = true;
                            }
                        }
                        else
                        {
                            // The earlier object was collected, so its slot is reused for the new
                            // one.
                            _mapNonServerNewlyCreated[nOid] = newObj;
                        }
                    }
                    else
                    {
                        _mapNonServerNewlyCreated.Add(nOid, newObj);
                    }
                }
            }

            return rtnNewCreation;
        }

        /// <summary>
        /// Stores under any id, negative ones included, and overwrites an existing entry.
        /// </summary>
        internal void AddNonServerReference(long nOid, NonServerObjectBase nonServerObjectBase)
        {
            lock (_session.LockObject)
            {
                _mapNonServerReferences[nOid] = new WeakReference(nonServerObjectBase);
            }
        }

        /// <summary>
        /// Adds or replaces without checking the id range; AddNamedObject is the entry point that
        /// splits static ids from server ids.
        /// </summary>
        internal void AddServerObject(long nOid, NamedObjectBase serverObject)
        {
            lock (_session.LockObject)
            {
                _mapServerObjects[nOid] = new WeakReference(serverObject);
            }
        }

        internal void AddStaticCollection(IObject collectionObject)
        {
            lock (_session.LockObject)
            {
                // Non-negative ids and ids already registered are ignored, so SetProxySymbolicId
                // runs once for each newly stored collection.
                if (collectionObject.OID_Long < 0 && !_mapStaticProxyCollections.ContainsKey(collectionObject.OID_Long))
                {
                    _mapStaticProxyCollections.Add(collectionObject.OID_Long, collectionObject);
                    Session.SetProxySymbolicId(collectionObject.OID_Long);
                }
            }
        }

        /// <summary>
        /// Same rule as AddStaticCollection, but the collection is held weakly, so it may be
        /// collected and is then pruned by the timer or by Clear.
        /// </summary>
        internal void AddCollection(IObject collectionObject)
        {
            lock (_session.LockObject)
            {
                if (collectionObject.OID_Long < 0 && !_mapCollectionReferences.ContainsKey(collectionObject.OID_Long))
                {
                    _mapCollectionReferences.Add(collectionObject.OID_Long, new WeakReference(collectionObject));
                    Session.SetProxySymbolicId(collectionObject.OID_Long);
                }
            }
        }

        /// <summary>
        /// The bucket is chosen by the object's runtime type, so lookups through
        /// GetStaticNonServerReference must pass that exact type; a repeated id within a bucket
        /// keeps the first object.
        /// </summary>
        internal void AddStaticNonServer(long nOid, NonServerObjectBase obj)
        {
            lock (_session.LockObject)
            {
                var type = obj.GetType();
                if (!_mapStaticNonServers.ContainsKey(type))
                {
                    _mapStaticNonServers.Add(type, new SortedDictionary<long, NonServerObjectBase>());
                }

                if (!_mapStaticNonServers[type].ContainsKey(nOid))
                {
                    _mapStaticNonServers[type].Add(nOid, obj);
                }
            }
        }

        /// <summary>
        /// First registration wins; later objects for the same id are dropped silently, and this
        /// also holds for objects loaded by DeserializeResourceObjects.
        /// </summary>
        internal void AddStaticObject(long nOid, NamedObjectBase namedObjectBase)
        {
            lock (_session.LockObject)
            {
                if (_mapStaticObjects.ContainsKey(nOid))
                {
                    return;
                }

                _mapStaticObjects.Add(nOid, namedObjectBase);
            }
        }

        /// <summary>
        /// Drops cached server state but keeps entries with negative ids, which belong to objects
        /// still waiting for a server id; the static maps are not touched.
        /// </summary>
        internal void Clear()
        {
            lock (_session.LockObject)
            {
                Logger.DoLog("Starting ObjectCache.Clear");

                // The keys are copied to a list first because a Dictionary cannot be modified
                // while its keys are being enumerated.
                List<long> idlist = _mapServerObjects.Keys.Where(i => i >= 0).ToList();

                foreach (long i in idlist)
                {
                    _mapServerObjects.Remove(i);
                }

                idlist.Clear();
                idlist.AddRange(_mapNonServerReferences.Keys.Where(j => j >= 0));
                idlist.AddRange(_mapCollectionRecords.Keys.Where(j => j >= 0));

                foreach (long id in idlist)
                {
                    _mapNonServerReferences.Remove(id);
                }

                // Collection references are removed entirely, including those with negative ids.
                _mapCollectionReferences.Clear();
            }
        }

        /// <summary>
        /// Counterpart of SerializeResourceObjects. The formatter must yield a Dictionary&lt;long,
        /// NamedObjectBase&gt;, or the cast throws InvalidCastException before anything is added.
        /// </summary>
        internal void DeserializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("DeserializeResourceObjects() starting: {0}...", fs.Name);
            var pt = new PerformanceTrace(true);

            var mat = (Dictionary<long, NamedObjectBase>)formatter.Deserialize(fs);

            //ADD STATIC OBJECTS TO CACHE
            var nHighest = 0;
            // Each object goes through AddStaticObject, so ids already cached keep their current
            // object; the loop also tracks the largest key, e.g. keys 3, 17 and 9 leave nHighest
            // at 17.
            foreach (var mo in mat)
            {
                AddStaticObject(mo.Key, mo.Value);
                if (mo.Key <= nHighest)
                {
                    continue;
                }

                nHighest = (int)mo.Key;
            }
            // An empty dictionary, or one with only non-positive keys, leaves HighestResourceId
            // alone; otherwise the setter only raises it.
            if (nHighest > 0)
            {
                HighestResourceId = nHighest;
            }

            //CONNECT STATIC OBJECTS TO PARENTS
            foreach (var dict in _mapStaticNonServers.Values)
            {
                // Static non-server objects that already have a parent are left as they are; the
                // rest rebuild their parent links and are logged if they still have no parent
                // afterwards.
                foreach (var mo in dict.Values)
                {
                    if (mo.Parent != null)
                    {
                        continue;
                    }

                    mo.SetParentsAfterDeserialization();

                    if (mo.Parent == null)
                    {
                        Logger.DoLog("Unassigned Parent for " + mo);
                    }
                }
            }

            Logger.DoLog("DeserializeResourceObjects() took {1} seconds: {0}",
                fs.Name,
                pt.ElapsedTime.Seconds);
        }

        /// <summary>
        /// Unhooks the timer handler first so that a later tick cannot touch the emptied maps. Live
        /// targets in the two main weak maps that implement IDisposable are disposed before every
        /// map is cleared.
        /// </summary>
        internal void Dispose()
        {
            _cleanupTimer.Elapsed -= CleanupTimer_OnElapsed;
            if (_mapNonServerReferences != null)
            {
                foreach (var nsr in _mapNonServerReferences.Values)
                {
                    (nsr.Target as IDisposable)?.Dispose();
                }
                _mapNonServerReferences.Clear();
            }

            if (_mapServerObjects != null)
            {
                foreach (var nsr in _mapServerObjects.Values)
                {
                    (nsr.Target as IDisposable)?.Dispose();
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
        /// Writes a readable snapshot to the stream: pseudo-XML tags carrying counts, with each
        /// object serialized as XML by NetDataContractSerializer between its tags.
        /// </summary>
        internal void DumpServerObjectsCache(Stream fs)
        {
            Dictionary<long, NamedObjectBase> main;
            Dictionary<long, NonServerObjectBase> nsr, nsn;
            Dictionary<long, Alias> a;
            Dictionary<long, ICollectionRecord> c;
            List<Coupler> cp;

            // Only the copy into strongly typed dictionaries happens under the lock; the copies
            // also keep the objects alive while the slow writing runs unlocked.
            lock (_session.LockObject)
            {
                main = GetDictionary<NamedObjectBase>(_mapServerObjects);
                nsr = GetDictionary<NonServerObjectBase>(_mapNonServerReferences);
                nsn = GetDictionary<NonServerObjectBase>(_mapNonServerNewlyCreated);
                a = GetDictionary<Alias>(_mapAliasNewlyCreated);
                c = GetDictionary<ICollectionRecord>(_mapCollectionRecords);
                cp = GetList<Coupler>(_listNewlyCreatedCouplers);
            }

            // The writer is neither closed nor disposed, so the caller's stream stays open after
            // the dump.
            TextWriter tw = new StreamWriter(fs);
            var fmt = new NetDataContractSerializer();

            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ***** BEGIN Server Object Cache Contents *************-->");

            tw.WriteLine("<ServerObjects_{0}>", main.Count);

            // The writer buffers its text while the serializer writes straight to fs; flushing
            // before each WriteObject keeps tags and serialized objects in the right order in the
            // output.
            tw.Flush();
            var sortByCombo1 = new SortedDictionary<string, SortedDictionary<long, NamedObjectBase>>();
            // Groups objects by runtime type name and sorts both the names and the ids, so the
            // dump is ordered by type and then by id whatever the dictionary order.
            foreach (KeyValuePair<long, NamedObjectBase> mo_nso in main)
            {
                if (!sortByCombo1.ContainsKey(mo_nso.Value.GetType().Name))
                {
                    sortByCombo1.Add(mo_nso.Value.GetType().Name, new SortedDictionary<long, NamedObjectBase>());
                }

                if (!sortByCombo1[mo_nso.Value.GetType().Name].ContainsKey(mo_nso.Key))
                {
                    sortByCombo1[mo_nso.Value.GetType().Name].Add(mo_nso.Key, mo_nso.Value);
                }
            }

            foreach (var mo_nso in sortByCombo1)
            {
                tw.WriteLine("<{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);

                foreach (var mo_nso_item in mo_nso.Value)
                {
                    tw.WriteLine("<OID_{0}>", mo_nso_item.Key);
                    tw.Flush();
                    // Writes to the raw stream, not through tw.
                    fmt.WriteObject(fs, mo_nso_item.Value);
                    tw.WriteLine("</OID_{0}>", mo_nso_item.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);
            }

            tw.WriteLine("</ServerObjects_{0}>", main.Count);

            tw.WriteLine("<NonServerReferences_{0}>", nsr.Count);
            tw.Flush();

            var sortByCombo2 = new SortedDictionary<string, SortedDictionary<long, NonServerObjectBase>>();
            foreach (KeyValuePair<long, NonServerObjectBase> mo_nso in nsr)
            {
                if (!sortByCombo2.ContainsKey(mo_nso.Value.GetType().Name))
                {
                    sortByCombo2.Add(mo_nso.Value.GetType().Name, new SortedDictionary<long, NonServerObjectBase>());
                }

                if (!sortByCombo2[mo_nso.Value.GetType().Name].ContainsKey(mo_nso.Key))
                {
                    sortByCombo2[mo_nso.Value.GetType().Name].Add(mo_nso.Key, mo_nso.Value);
                }
            }

            foreach (var mo_nso in sortByCombo2)
            {
                tw.WriteLine("<{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);

                foreach (var mo_nso_item in mo_nso.Value)
                {
                    tw.WriteLine("<OID_{0}>", mo_nso_item.Key);
                    tw.Flush();
                    fmt.WriteObject(fs, mo_nso_item.Value);
                    tw.WriteLine("</OID_{0}>", mo_nso_item.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);
            }

            tw.WriteLine("</NonServerReferences_{0}>", nsr.Count);

            tw.WriteLine("<NonServerNewlyCreated_{0}>", nsn.Count);
            tw.Flush();

            sortByCombo2 = new SortedDictionary<string, SortedDictionary<long, NonServerObjectBase>>();
            foreach (KeyValuePair<long, NonServerObjectBase> mo_nso in nsn)
            {
                if (!sortByCombo2.ContainsKey(mo_nso.Value.GetType().Name))
                {
                    sortByCombo2.Add(mo_nso.Value.GetType().Name, new SortedDictionary<long, NonServerObjectBase>());
                }

                if (!sortByCombo2[mo_nso.Value.GetType().Name].ContainsKey(mo_nso.Key))
                {
                    sortByCombo2[mo_nso.Value.GetType().Name].Add(mo_nso.Key, mo_nso.Value);
                }
            }

            foreach (var mo_nso in sortByCombo2)
            {
                tw.WriteLine("<{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);

                foreach (var mo_nso_item in mo_nso.Value)
                {
                    tw.WriteLine("<OID_{0}>", mo_nso_item.Key);
                    tw.Flush();
                    fmt.WriteObject(fs, mo_nso_item.Value);
                    tw.WriteLine("</OID_{0}>", mo_nso_item.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);
            }

            tw.WriteLine("</NonServerNewlyCreated_{0}>", nsn.Count);

            tw.WriteLine("<AliasNewlyCreated_{0}>", a.Count);
            tw.Flush();

            // Aliases and couplers are written ungrouped in snapshot order, and each tag carries
            // the type name with the id, or the OID.
            foreach (KeyValuePair<long, Alias> item in a)
            {
                tw.WriteLine("<{0}_{1}>", item.Value.GetType().Name, item.Key);
                tw.Flush();
                fmt.WriteObject(fs, item.Value);
                tw.WriteLine("</{0}_{1}>", item.Value.GetType().Name, item.Key);
            }

            tw.WriteLine("</AliasNewlyCreated_{0}>", a.Count);

            tw.WriteLine("<NewlyCreatedCouplers_{0}>", cp.Count);
            tw.Flush();

            foreach (Coupler cpitem in cp)
            {
                tw.WriteLine("<Coupler_{0}>", cpitem.OID);
                tw.Flush();
                fmt.WriteObject(fs, cpitem);
                tw.WriteLine("</Coupler_{0}>", cpitem.OID);
            }

            tw.WriteLine("</NewlyCreatedCouplers_{0}>", cp.Count);

            tw.WriteLine("<CollectionRecords_{0}>", c.Count);
            tw.Flush();

            var sortByCombo3 = new SortedDictionary<string, SortedDictionary<long, ICollectionRecord>>();
            foreach (KeyValuePair<long, ICollectionRecord> mo_nso in c)
            {
                // Makes type names such as generic ones usable in a tag name: "Dictionary<Int64,
                // Alias>" becomes "Dictionary_Int64__Alias_".
                var name = mo_nso.Value.ObjectTypeName;
                name = name.Replace("<", "_");
                name = name.Replace(">", "_");
                name = name.Replace(",", "_");
                name = name.Replace(" ", "_");

                if (!sortByCombo3.ContainsKey(name))
                {
                    sortByCombo3.Add(name, new SortedDictionary<long, ICollectionRecord>());
                }

                if (!sortByCombo3[name].ContainsKey(mo_nso.Key))
                {
                    sortByCombo3[name].Add(mo_nso.Key, mo_nso.Value);
                }
            }

            foreach (var mo_nso in sortByCombo3)
            {
                tw.WriteLine("<{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);

                foreach (var mo_nso_item in mo_nso.Value)
                {
                    tw.WriteLine("<OID_{0}>", mo_nso_item.Key);
                    tw.Flush();
                    fmt.WriteObject(fs, mo_nso_item.Value);
                    tw.WriteLine("</OID_{0}>", mo_nso_item.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);
            }

            //END ROOT TAG
            tw.WriteLine("</CollectionRecords_{0}>", c.Count);
            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ******** END Server Object Cache Contents **********");
            tw.WriteLine("    ***********************************************-->");
            tw.Flush();
        }

        /// <summary>
        /// Copies only the outer type map under the lock; the inner per-type dictionaries are the
        /// live ones and are enumerated after the lock is released.
        /// </summary>
        internal void DumpStaticNonServers(Stream fs)
        {
            SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>> msn;
            lock (_session.LockObject)
            {
                msn = new SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>>(_mapStaticNonServers, new TypeComparer());
            }

            TextWriter tw = new StreamWriter(fs);
            var fmt = new NetDataContractSerializer();

            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ***** BEGIN Static NonServer Object Cache Contents *************-->");

            tw.WriteLine("<StaticNonServers_{0}>", msn.Count);

            tw.Flush();

            foreach (KeyValuePair<Type, SortedDictionary<long, NonServerObjectBase>> mo in msn)
            {
                tw.WriteLine("<{0}_{1}>", mo.Key.Name, mo.Value.Count);

                foreach (var ms in mo.Value)
                {
                    tw.WriteLine("<OID_{0}>", ms.Key);
                    // If serializing one object fails, EXCEPTION is written in its place and the
                    // dump continues with the next id.
                    try
                    {
                        tw.Flush();
                        fmt.WriteObject(fs, ms.Value);
                    }
                    catch (Exception)
                    {
                        tw.WriteLine("EXCEPTION");
                    }
                    tw.WriteLine("</OID_{0}>", ms.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo.Key.Name, mo.Value.Count);
            }

            tw.Flush();

            tw.WriteLine("</StaticNonServers_{0}>", msn.Count);
            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ******** END Static NonServer Object Cache Contents **********");
            tw.WriteLine("    ***********************************************-->");
            tw.Flush();
        }

        /// <summary>
        /// Same layout as the server dump, built from a copy of the static map taken under the
        /// lock.
        /// </summary>
        internal void DumpStaticObjectCache(Stream fs)
        {
            Dictionary<long, NamedObjectBase> msr;
            lock (_session.LockObject)
            {
                msr = new Dictionary<long, NamedObjectBase>(_mapStaticObjects);
            }

            TextWriter tw = new StreamWriter(fs);
            var fmt = new NetDataContractSerializer();

            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ***** BEGIN Static Object Cache Contents *************-->");

            tw.WriteLine("<StaticObjects_{0}>", msr.Count);

            tw.Flush();

            var sortByCombo = new SortedDictionary<string, SortedDictionary<long, NamedObjectBase>>();
            foreach (KeyValuePair<long, NamedObjectBase> mo_nso in msr)
            {
                if (!sortByCombo.ContainsKey(mo_nso.Value.GetType().Name))
                {
                    sortByCombo.Add(mo_nso.Value.GetType().Name, new SortedDictionary<long, NamedObjectBase>());
                }

                if (!sortByCombo[mo_nso.Value.GetType().Name].ContainsKey(mo_nso.Key))
                {
                    sortByCombo[mo_nso.Value.GetType().Name].Add(mo_nso.Key, mo_nso.Value);
                }
            }

            foreach (var mo_nso in sortByCombo)
            {
                tw.WriteLine("<{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);

                foreach (var mo_nso_item in mo_nso.Value)
                {
                    // Objects without an Identity are skipped, but the count in the enclosing type
                    // tag still includes them.
                    if (mo_nso_item.Value.Identity == null)
                    {
                        continue;
                    }

                    tw.WriteLine("<OID_{0}>", mo_nso_item.Key);
                    tw.Flush();
                    fmt.WriteObject(fs, mo_nso_item.Value);
                    tw.WriteLine("</OID_{0}>", mo_nso_item.Key);
                }

                tw.WriteLine("</{0}_{1}>", mo_nso.Key, mo_nso.Value.Count);
            }
            tw.Flush();

            tw.WriteLine("</StaticObjects_{0}>", msr.Count);
            tw.WriteLine("<!--***********************************************");
            tw.WriteLine("    ******** END Static Object Cache Contents **********");
            tw.WriteLine("    ***********************************************-->");
            tw.Flush();
        }

        /// <summary>
        /// Walks the object's child server objects before taking the lock, then registers the root
        /// and each child through AddNamedObject, so each one lands in the static map or the server
        /// map by its id.
        /// </summary>
        internal void EnsureObjectTreeIsInCache(NamedObjectBase serverObject)
        {
            var pt = new PerformanceTrace(true);
            var dict = new Dictionary<ServerObjectBase, int>();
            // The arguments true and -1 are passed as given to GetChildServerObjects, which fills
            // dict with the children.
            serverObject.GetChildServerObjects(true, -1, dict);
            // The Add methods lock again inside; a C# lock is re-entrant for the same thread, so
            // this nesting does not block.
            lock (_session.LockObject)
            {
                AddNamedObject(serverObject.OID_Long, serverObject);
                foreach (var item in dict)
                {
                    AddNamedObject(item.Key.OID_Long, item.Key);
                }
            }

            pt.Stop();
            Logger.DoLog("ObjectCache.EnsureObjectTreeIsInCache() took {0} ms", pt.ElapsedMiliseconds);
        }

        /// <summary>
        ///     [Locks on _session.LockObject]
        /// </summary>
        /// <returns>List of Cached Object Ids</returns>
        internal List<long> GetCachedServerIds()
        {
            // Forces a garbage collection, prunes dead server entries and returns a copy of the
            // remaining ids, so the caller can keep the list after the lock is released.
            lock (_session.LockObject)
            {
                return CleanupCachedDictionaryObjects(_mapServerObjects, "_mapServerObjects", true);
            }
        }

        /// <summary>
        ///     [Locks on _session.LockObject]
        ///     This method will load the object into the cache if it is not there.
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="waitForLoadedEvent">Blocks until object is loaded</param>
        /// <returns>NonServer object</returns>
        internal NonServerObjectBase GetNonServerReference(long nOid, bool waitForLoadedEvent)
        {
            // Id 0 means no object, and the method returns null without locking or waiting.
            if (nOid == 0)
            {
                return null;
            }

            NonServerObjectBase myNonServerReference = null;

            try
            {
                lock (_session.LockObject)
                {
                    // Checks the non-server reference map and then the newly created map; the
                    // result is null when neither holds a live object.
                    myNonServerReference = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                // The wait happens in finally, after the lock is released, so a thread blocked on
                // the loaded event never holds the session lock; a null result makes the wait a
                // no-op.
                if (waitForLoadedEvent)
                {
                    WaitForLoadedEvent(myNonServerReference);
                }
            }

            return myNonServerReference;
        }

        /// <summary>
        ///     [Locks on _session.LockObject]
        ///     This method will load the object into the cache if it is not there.
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="waitForLoadedEvent">Blocks until object is loaded</param>
        /// <returns></returns>
        internal ObjectBase GetObject(long nOid, bool waitForLoadedEvent)
        {
            if (nOid == 0)
            {
                return null;
            }

            ObjectBase myObj = null;
            try
            {
                lock (_session.LockObject)
                {
                    // Lookup order is the weak server map, then the static map, then the
                    // non-server maps; the first live hit wins.
                    myObj = GetServerObjectPrivate(nOid);
                    if (myObj != null)
                    {
                        // Returning here still runs the outer finally, and because the lock
                        // statement is nested inside the try, the lock is released before
                        // WaitForLoadedEvent runs.
                        return myObj;
                    }

                    myObj = GetStaticObjectPrivate(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }

                    myObj = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                if (waitForLoadedEvent)
                {
                    WaitForLoadedEvent(myObj);
                }
            }

            return myObj;
        }

        internal IObject GetObjectIncludingCollections(long nOid)
        {
            // Only negative ids are looked up here; 0 and positive ids return null at once.
            if (nOid >= 0)
            {
                return null;
            }

            // Called before the lock is taken.
            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                // Strong static collections are checked first, then the weak collection
                // references, and only then the general lookup.
                if (_mapStaticProxyCollections.ContainsKey(nOid))
                {
                    return _mapStaticProxyCollections[nOid];
                }

                if (_mapCollectionReferences.ContainsKey(nOid)
                    && (_mapCollectionReferences[nOid].Target is IObject collection))
                {
                    return collection;
                }
            }

            // GetObject is called after the lock is released, so its wait for the loaded event
            // does not hold the session lock.
            return GetObject(nOid, true);
        }

        /// <summary>
        ///     [Locks on _session.LockObject]
        ///     This method will load the object into the cache if it is not there.
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <returns>Server object</returns>
        internal NamedObjectBase GetServerObject(long nOid)
        {
            // Id 0 returns null.
            if (nOid == 0)
            {
                return null;
            }

            NamedObjectBase myServerObject = null;

            //CHECK IF ITS A SINGLETON OBJECT (NO GET UNTIL ACCESSED)
            if (ProductionDataMgrId == nOid)
            {
                // The four manager ids are answered from Session properties without the lock,
                // without the cache and without waiting for a loaded event.
                return _session.ProductionDataManager;
            }

            if (VisionDataMgrId == nOid)
            {
                return _session.VisionDataManager;
            }

            if (CommentDataMgrId == nOid)
            {
                return _session.CommentManager;
            }

            if (SecurityMgrId == nOid)
            {
                return _session.SecurityManager;
            }

            try
            {
                lock (_session.LockObject)
                {
                    myServerObject = GetServerObjectPrivate(nOid);
                }
            }
            finally
            {
                // Unlike GetObject, this always waits, whether or not the object was found.
                WaitForLoadedEvent(myServerObject);
            }

            return myServerObject;
        }

        /// <summary>
        /// Returns each requested cached server object together with every cached object that lists
        /// it among its child server objects, without duplicates.
        /// </summary>
        internal List<NamedObjectBase> GetServerObjectsForReload(List<long> nOids)
        {
            var result = new List<NamedObjectBase>();

            lock (_session.LockObject)
            {
                // An empty request returns at once, before the costly parent map is built.
                if (nOids.Count == 0)
                {
                    return result;
                }

                var mapObjWithParents = new Dictionary<long, List<NamedObjectBase>>();
                // Live snapshot of the weak server map; requested ids that are absent or dead are
                // ignored below.
                var tempRes = GetDictionary<NamedObjectBase>(_mapServerObjects);
                // Builds a reverse index from child id to parents: if cached object A lists C
                // among its child server objects, C's id maps to [A].
                foreach (var obj in tempRes)
                {
                    var listChildren = new Dictionary<ServerObjectBase, int>();
                    // The arguments true and 0 are passed as given to
                    // InternalGetChildServerObjects.
                    obj.Value.InternalGetChildServerObjects(true, 0, listChildren);
                    foreach (var child in listChildren)
                    {
                        if (!mapObjWithParents.ContainsKey(child.Key.OID_Long))
                        {
                            mapObjWithParents.Add(child.Key.OID_Long, new List<NamedObjectBase>());
                        }

                        if (!mapObjWithParents[child.Key.OID_Long].Contains(obj.Value))
                        {
                            mapObjWithParents[child.Key.OID_Long].Add(obj.Value);
                        }
                    }
                }

                foreach (long nOid in nOids)
                {
                    // The manager singletons are never returned here.
                    if (ProductionDataMgrId == nOid || VisionDataMgrId == nOid ||
                        CommentDataMgrId == nOid || SecurityMgrId == nOid)
                    {
                        continue;
                    }

                    // Only ServerObjectBase instances qualify, so other NamedObjectBase entries
                    // under a requested id are skipped; requesting C in the example above yields
                    // [C, A].
                    if (tempRes.TryGetValue(nOid, out NamedObjectBase obtained) && (obtained as ServerObjectBase != null))
                    {
                        var myServerObject = (ServerObjectBase)obtained;
                        // List.Contains keeps the result free of duplicates, at the cost of a
                        // linear scan for each insertion.
                        if (!result.Contains(myServerObject))
                        {
                            result.Add(myServerObject);
                        }

                        if (mapObjWithParents.ContainsKey(nOid))
                        {
                            //ADD ALL OF THE OBJECTS THAT THIS OBJECT IS + A CHILD + INTERACTS WITH
                            foreach (var obj in mapObjWithParents[nOid])
                            {
                                if (!result.Contains(obj))
                                {
                                    result.Add(obj);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the type by its full name in the executing assembly only; an unknown name, a
        /// missing bucket or a missing id all give null.
        /// </summary>
        internal IObject GetStaticNonServerReference(long nOid, string typeName)
        {
            if (nOid == 0)
            {
                return null;
            }

            // Called outside the lock before every static non-server lookup.
            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                var type = Assembly.GetExecutingAssembly().GetType(typeName);
                if ((type != null)
                    && _mapStaticNonServers.ContainsKey(type)
                    && _mapStaticNonServers[type].ContainsKey(nOid))
                {
                    return _mapStaticNonServers[type][nOid];
                }

                return null;
            }
        }

        /// <summary>
        /// The bucket key is exactly typeof(T), so an object stored under a derived runtime type is
        /// not found through a base T.
        /// </summary>
        internal T GetStaticNonServerReference<T>(long nOid) where T : ObjectBase
        {
            if (nOid == 0)
            {
                return null;
            }

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                var type = typeof(T);
                if (_mapStaticNonServers.ContainsKey(type) && _mapStaticNonServers[type].ContainsKey(nOid))
                {
                    return _mapStaticNonServers[type][nOid] as T;
                }
                return null;
            }
        }

        internal NonServerObjectBase GetStaticNonServerReference(long nOid, Type type)
        {
            if (nOid == 0)
            {
                return null;
            }

            _session.CacheResourceObjectsLocal();

            lock (_session.LockObject)
            {
                if (_mapStaticNonServers.ContainsKey(type) && _mapStaticNonServers[type].ContainsKey(nOid))
                {
                    return _mapStaticNonServers[type][nOid];
                }

                return null;
            }
        }

        /// <summary>
        /// Looks only in the strong static map and waits for the loaded event outside the lock.
        /// </summary>
        internal NamedObjectBase GetStaticObject(long nOid)
        {
            if (nOid == 0)
            {
                return null;
            }

            NamedObjectBase namedObjectBase = null;

            try
            {
                lock (_session.LockObject)
                {
                    namedObjectBase = GetStaticObjectPrivate(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(namedObjectBase);
            }

            return namedObjectBase;
        }

        /// <summary>
        ///     [Locks on _session.LockObject]
        /// </summary>
        /// <typeparam name="T">typeof object</typeparam>
        /// <param name="nOid">OID</param>
        /// <param name="includeStatic">Check if object is static</param>
        /// <returns>Static object if present, otherwise null</returns>
        internal T GetSubObject<T>(long nOid, bool includeStatic = false) where T : NonServerObjectBase
        {
            // Id 0 returns null without waiting.
            if (nOid == 0)
            {
                return null;
            }

            var result = default(T);

            try
            {
                lock (_session.LockObject)
                {
                    // A cached object of a type other than T becomes null through the as cast.
                    result = GetNonServerReferencePrivate(nOid) as T;
                }

                // The static fallback runs after the first lock is released and takes the lock
                // again itself; it searches only the bucket keyed by exactly typeof(T).
                if ((result == null) && includeStatic)
                {
                    result = GetStaticNonServerReference<T>(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(result);
            }
            return result;
        }

        /// <summary>
        /// Empties every weak map and then, still under the lock, reloads the live server objects
        /// whose types appear in ListOrderedReloadTypes; the static maps survive untouched.
        /// </summary>
        internal void Reinitialize()
        {
            lock (_session.LockObject)
            {
                // Buckets are created in ListOrderedReloadTypes order and are later walked by
                // enumerating this dictionary.
                var orderedObjs = new Dictionary<ObjectServerType, List<NamedObjectBase>>(ListOrderedReloadTypes.Count);
                foreach (var type in ListOrderedReloadTypes)
                {
                    orderedObjs.Add(type, new List<NamedObjectBase>());
                }

                var cnt = 0;
                foreach (var item in _mapServerObjects)
                {
                    // Collected objects, objects of unlisted types and repeats of an object
                    // already placed in a bucket are skipped; cnt counts each object placed once.
                    if (!(item.Value.Target is NamedObjectBase tmp))
                    {
                        continue;
                    }

                    var type = tmp.ObjectServerType;
                    if (!orderedObjs.ContainsKey(type) || orderedObjs[type].Contains(tmp))
                    {
                        continue;
                    }

                    orderedObjs[type].Add(tmp);
                    cnt++;
                }

                // The maps are emptied before any reload runs; meanwhile the strong references in
                // orderedObjs keep the objects alive.
                _mapServerObjects.Clear();
                _mapNonServerReferences.Clear();
                _mapCollectionReferences.Clear();
                _mapCollectionRecords.Clear();
                _listNewlyCreatedCouplers.Clear();
                _mapAliasNewlyCreated.Clear();
                _mapNonServerNewlyCreated.Clear();

                if (cnt > 0)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Automatically reloading {0} objects since a reconnect to the spi adapter was detected", cnt);
                }

                foreach (var kvp in orderedObjs)
                {
                    foreach (var so in kvp.Value)
                    {
                        // Objects without an identity in the session's IdentityCache are not
                        // reloaded.
                        _session.IdentityCache.TryGetIdentity(so.OID_Long, out Identity myIdentity);
                        if (myIdentity == null)
                        {
                            continue;
                        }

                        // Objects that are not ServerObjectBase are skipped by the
                        // null-conditional call, and a failing reload is logged as a warning while
                        // the loop moves on to the next object.
                        try
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "Reloading {0}", myIdentity);
                            (so as ServerObjectBase)?.ReloadInitialize();
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "Got exception when reloading {0}: {1}", myIdentity, e);
                        }
                    }
                }

                if (cnt > 0)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Finished reloading {0} objects since a reconnect to the spi adapter was detected", cnt);
                }
            }
        }

        /// <summary>
        /// For each requested id that has a live server object, calls a public method named Reload
        /// on the object's runtime type through reflection; types without such a method are
        /// skipped, and Invoke passes no arguments.
        /// </summary>
        internal void ReloadObjects(List<long> oids)
        {
            lock (_session.LockObject)
            {
                foreach (var oid in oids)
                {
                    if (_mapServerObjects.TryGetValue(oid, out WeakReference obtained) && (obtained.Target is NamedObjectBase so))
                    {
                        so.GetType().GetMethod("Reload")?.Invoke(so, null);
                    }
                }
            }
        }

        /// <summary>
        /// Missing ids are ignored.
        /// </summary>
        internal void RemoveCollectionRecord(long nOid)
        {
            lock (_session.LockObject)
            {
                _mapCollectionRecords.Remove(nOid);
            }
        }

        /// <summary>
        /// Removes entries with negative ids from the server, non-server and collection reference
        /// maps, and removes live couplers whose OID is still negative; dead couplers are left for
        /// the timer cleanup.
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
        internal void RemoveServerObject(long nOid)
        {
            lock (_session.LockObject)
            {
                if (!_mapServerObjects.ContainsKey(nOid))
                {
                    return;
                }

                _mapServerObjects.Remove(nOid);
                Logger.DoLog("ObjectCache.Remove({0}) removed from _mapServerObjects.", nOid);
            }
        }

        /// <summary>
        /// Only _mapStaticObjects is written; static non-servers and static collections are only
        /// logged. Static objects without an Identity are removed from the cache before writing, so
        /// afterwards they are missing from both the stream and this cache.
        /// </summary>
        internal void SerializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("SerializeResourceObjects() starting: {0}...", fs.Name);
            var pt = new PerformanceTrace(true);

            //VALIDATE THAT ALL OBJECTS IN THIS LIST ARE + GET REAL IdENTITIES (NAMED OBJECTS)
            var listInvalidIdsloat = new List<long>();
            // Logs each static object by its full type path, or marks it for removal when its
            // Identity is null.
            foreach (var mapo in _mapStaticObjects)
            {
                string strIdentityName;
                if (mapo.Value.Identity != null)
                {
                    strIdentityName = mapo.Value.Identity.FullTypePath;
                }
                else
                {
                    //INVALID OBJECT, REMOVE
                    strIdentityName = "Unknown name for object type:" + mapo.Value.ObjectTypeName;
                    listInvalidIdsloat.Add(mapo.Key);
                    Logger.DoLog(
                        "SerializeResourceObjects: removing from object cache again since this is unsupported: ResourceId:" +
                        ((ResourceIDs)mapo.Key) + " :" + strIdentityName);
                }

                Logger.DoLog("SerializeResourceObjects: Static: " + mapo.Key + " :" + strIdentityName);
            }

            //REMOVE INVALID OBJECTS, MUST BE DONE SEPARATELY DUE TO MODIFY IMPLICATIONS OTHERWISE
            foreach (var id in listInvalidIdsloat)
            {
                _mapStaticObjects.Remove(id);
            }

            foreach (var mapo in _mapStaticNonServers)
            {
                foreach (var nso in mapo.Value)
                {
                    Logger.DoLog("SerializeResourceObjects: StaticNonserver: {0}:{1}, belongs to: {2}",
                        nso.Key,
                        nso.Value.ObjectTypeName,
                        nso.Value.ServerParent);
                }
            }

            foreach (var sc in _mapStaticProxyCollections)
            {
                Logger.DoLog("SerializeResourceObjects: StaticCollection: {0}:{1}, belongs to: {2}",
                    sc.Key,
                    sc.Value.ToString(),
                    sc.Value.ServerParent);
            }

            // Serializes the dictionary itself, which DeserializeResourceObjects reads back as the
            // same type.
            formatter.Serialize(fs, _mapStaticObjects);
            Logger.DoLog("SerializeResourceObjects() took {1} seconds: {0}",
                fs.Name,
                pt.ElapsedTime.Seconds);
        }

        /// <summary>
        /// Must be called for any pruning or synchronization to happen.
        /// </summary>
        internal void StartCleanupTimer()
        {
            _cleanupTimer.Start();
        }

        internal void StopCleanupTimer()
        {
            _cleanupTimer.Stop();
        }

        /// <summary>
        /// [Locks on _session.LockObject]
        /// In certain circumstances, we have temporary ids, when we create objects and expect
        /// the backend to assign us with new ids. These ids are then updated in the dictionaries
        /// to reflect the new semantics. This method recognises these temporary ids and
        /// adjusts the object identities.
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
        {
            // For each old-to-new pair, every map that holds a live object under the old id
            // updates that object. The server, non-server and collection record maps also re-key
            // the entry under the new id, while entries whose targets were collected stay under
            // the old id.
            lock (_session.LockObject)
            {
                foreach (var kvp in mapOids)
                {
                    var objOldOid = kvp.Key;

                    //UPDATE SERVER OBJECTS
                    if (_mapServerObjects.TryGetValue(objOldOid, out WeakReference objItem))
                    {
                        // Identity and object are updated before the map entry moves, and the same
                        // WeakReference is reused; for the pair -3 → 1201 the entry at -3 ends up
                        // at 1201.
                        var serverObj = (NamedObjectBase)objItem.Target;
                        if (serverObj != null)
                        {
                            var newoid = kvp.Value;
                            if (serverObj.Identity != null)
                            {
                                Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Server {0} OLD OID:{1}, NEW OID:{2}",
                                    serverObj.Identity.FullTypePath,
                                    objOldOid,
                                    newoid);
                                serverObj.Identity.UpdateOidOfIdentity(newoid);
                            }
                            else
                            {
                                Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Server 'No Identity' OLD OID:{0}, NEW OID:{1}",
                                    objOldOid,
                                    newoid);
                            }

                            serverObj.UpdateOid(newoid);

                            _mapServerObjects.Remove(objOldOid);
                            _mapServerObjects.Add(newoid, objItem);
                        }
                    }

                    //UPDATE NON SERVER OBJECTS
                    if (_mapNonServerReferences.TryGetValue(objOldOid, out objItem))
                    {
                        var nsref = (ObjectBase)objItem.Target;
                        if (nsref != null)
                        {
                            var newOid = kvp.Value;
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found NONServer Reference {0} OLD OID:{1}, NEW OID:{2}",
                                nsref.ObjectTypeName,
                                objOldOid,
                                newOid);
                            nsref.UpdateOid(newOid);

                            _mapNonServerReferences.Remove(objOldOid);
                            _mapNonServerReferences.Add(newOid, objItem);
                        }
                    }

                    //UPDATE ~OBSOLETE~ RECORDS
                    if (_mapCollectionRecords.TryGetValue(objOldOid, out objItem))
                    {
                        var crInt = (CollectionRecordInternal)objItem.Target;
                        if (crInt != null)
                        {
                            var newOid = kvp.Value;
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found CollectionRecordInternal {0} OLD OID:{1}, NEW OID:{2}",
                                crInt,
                                objOldOid,
                                newOid);
                            // The record receives its new id before it is re-keyed.
                            crInt.UpdateRecordId(newOid);

                            _mapCollectionRecords.Remove(objOldOid);
                            _mapCollectionRecords.Add(newOid, objItem);
                        }
                    }

                    //UPDATE NEWLY CREATED OBJECTS
                    if (_mapNonServerNewlyCreated.TryGetValue(objOldOid, out objItem))
                    {
                        var obj = (ObjectBase)objItem.Target;
                        if (obj != null)
                        {
                            var newOid = kvp.Value;
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found NonServerNewlyCreated {0} OLD OID:{1}, NEW OID:{2}", obj, objOldOid, newOid);
                            obj.UpdateOid(newOid);
                            // Once the object carries its server id, it leaves the newly created
                            // map and is not added back under the new id.
                            _mapNonServerNewlyCreated.Remove(objOldOid);
                        }
                    }

                    //UPDATE NEWLY CREATED ALIASES
                    if (_mapAliasNewlyCreated.TryGetValue(objOldOid, out objItem))
                    {
                        var obj = (Alias)objItem.Target;
                        if (obj != null)
                        {
                            var newOid = kvp.Value;
                            Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Alias {0} OLD OID:{1}, NEW OID:{2}",
                                obj,
                                objOldOid,
                                newOid);
                            obj.UpdateOid(newOid);
                            _mapAliasNewlyCreated.Remove(objOldOid);
                        }
                    }

                    //UPDATE COUPLERS
                    foreach (var objItm in _listNewlyCreatedCouplers.ToArray())
                    {
                        // The list is copied with ToArray before the walk. Collected couplers and
                        // those with another OID are skipped, and each coupler matching the old
                        // OID receives the new one through SetOID while staying in the list.
                        if (!(objItm?.Target is Coupler obj))
                        {
                            continue;
                        }

                        if (obj.OID != objOldOid)
                        {
                            continue;
                        }

                        Logger.DoLog("ObjectCache.UpdateObjectIdsAndCache: found Coupler OLD OID:{0}, NEW OID:{1}", objOldOid, kvp.Value);
                        obj.SetOID(kvp.Value, _session);
                    }
                }
            }
        }

        /// <summary>
        /// Callers must hold the session lock. With collect set, a full GC runs first, so objects
        /// no longer referenced elsewhere are already dead when IsAlive is checked. Entries holding
        /// a null WeakReference are kept, and the method returns a fresh copy of the surviving
        /// keys.
        /// </summary>
        private List<long> CleanupCachedDictionaryObjects(Dictionary<long, WeakReference> dictObjects, string name, bool collect = false)
        {
            //GARBAGE COLLECTION
            Logger.DoLog("CleanupCachedDictionaryObjects(collect = {1}, Adapter = {2}) found {0} objects in {3}",
                dictObjects.Count, collect, _session.AdapterHostName, name);

            if (collect)
            {
                GC.Collect();
            }

            //UNLESS WE IMPLEMENT EQUALS AND HASHCODE FOR ALIVE OBJECTS, OR WRAP THE LIST OF KEYVALUEPAIRS <S, WeakReference>, IT
            //NEEDS TO BE DONE THIS WAY. WE CANNOT MODIFY A COLLECTION WHILST IT IS BEING ITERATED.
            var idsToRemove = (from entry in dictObjects
                               let myEntryholder = entry
                               let myValueHolder = entry.Value
                               where myValueHolder != null
                               where !myValueHolder.IsAlive
                               select myEntryholder.Key)
                .ToList();

            foreach (var id in idsToRemove)
            {
                dictObjects.Remove(id);
            }

            Logger.DoLog("CleanupCachedDictionaryObjects(collect = {1}, Adapter = {2}) removed {0} objects from {3}",
                idsToRemove.Count, collect, _session.AdapterHostName, name);

            idsToRemove.Clear();
            return new List<long>(dictObjects.Keys);
        }

        /// <summary>
        /// Takes the session lock itself, unlike the dictionary variant; the re-entrant lock lets
        /// the timer call it while already holding that lock.
        /// </summary>
        private void CleanupCachedListObjects(List<WeakReference> listObjects, string name)
        {
            Logger.DoLog("CleanupCachedListObjects() found {0} objects in {1}", listObjects.Count, name);


            lock (_session.LockObject)
            {
                //UNLESS WE IMPLEMENT EQUALS AND HASHCODE FOR ALIVE OBJECTS, OR WRAP THE LIST OF KEYVALUEPAIRS <S, WeakReference>, IT
                //NEEDS TO BE DONE THIS WAY. WE CANNOT MODIFY A COLLECTION WHILST IT IS BEING ITERATED.
                var removeItems =
                    (from weakRef in listObjects where weakRef != null
                     where !weakRef.IsAlive select weakRef).ToList();

                foreach (var weakRef in removeItems)
                {
                    listObjects.Remove(weakRef);
                }

                Logger.DoLog("CleanupCachedListObjects() removed {0} objects from {1}",
                    removeItems.Count, name);
                removeItems.Clear();
            }
        }

        /// <summary>
        /// Disabling the timer on entry keeps an overlapping tick from running while this one
        /// works; the finally re-enables it unless the session is disposed, so the next tick comes
        /// one interval after this one ends.
        /// </summary>
        private void CleanupTimer_OnElapsed(object sender, ElapsedEventArgs e)
        {
            _cleanupTimer.Enabled = false;

            try
            {
                List<long> cachedServerIds;
                lock (_session.LockObject)
                {
                    // Only the pass over the server map forces a garbage collection; the other
                    // maps are pruned using whatever that collection left dead.
                    cachedServerIds = CleanupCachedDictionaryObjects(_mapServerObjects, "_mapServerObjects", true);
                    CleanupCachedDictionaryObjects(_mapNonServerReferences, "_mapNonServerReferences");
                    CleanupCachedDictionaryObjects(_mapCollectionReferences, "_mapCollectionReferences");
                    CleanupCachedDictionaryObjects(_mapCollectionRecords, "_mapCollectionRecords");
                    CleanupCachedDictionaryObjects(_mapNonServerNewlyCreated, "_mapNonServerNewlyCreated");
                    CleanupCachedDictionaryObjects(_mapAliasNewlyCreated, "_mapAliasNewlyCreated");
                    CleanupCachedListObjects(_listNewlyCreatedCouplers, "_listNewlyCreatedCouplers");
                }

                // Synchronization needs a session that is present, not disposed and alive, the
                // static switch turned on, and a gap since the last sync greater than
                // SynchronizeFrequency; because the comparison is <=, a gap exactly equal to it
                // waits for a later tick.
                if (_session == null ||
                    _session.Disposed)
                {
                    return;
                }

                if (!_session.IsServiceAlive)
                {
                    return;
                }

                if (!SynchronizeCachedObjects)
                {
                    return;
                }

                if (DateTime.Now - _lastSynchronisationTime <= SynchronizeFrequency)
                {
                    return;
                }

                // Passes the ids that survived pruning; the time is stamped only after the call
                // returns, so a sync that throws is tried again on the next tick.
                _session.InternalSynchronizeLoadedServerObjects(cachedServerIds);
                _lastSynchronisationTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Any exception is logged instead of escaping the handler, and the finally still
                // re-arms the timer.
                Logger.DoLog("CleanupCachedServerObjects threw exception", Logger.LogLevel.Error, ex);
            }
            finally
            {
                if (_session != null)
                {
                    _cleanupTimer.Enabled = !_session.Disposed;
                }
            }
        }

        /// <summary>
        /// Copies the live targets of type T into a strong dictionary; dead entries and targets of
        /// other types are left out.
        /// </summary>
        private Dictionary<long, T> GetDictionary<T>(Dictionary<long, WeakReference> dictToConvert)
        {
            return (from pair in dictToConvert
                    where (pair.Value.IsAlive && (pair.Value.Target is T))
                    select new
                    {
                        pair.Key,
                        pair.Value,
                    }).ToDictionary(a => a.Key, a => (T)a.Value.Target);
        }

        /// <summary>
        /// List counterpart of GetDictionary, with the same filtering by liveness and type.
        /// </summary>
        private List<T> GetList<T>(List<WeakReference> listToConvert)
        {
            return (from reference in listToConvert where
                    reference.IsAlive
                    where reference.Target is T
                    select (T)reference.Target).ToList();
        }

        /// <summary>
        /// Caller holds the lock. A dead entry in the reference map is removed, and the lookup
        /// falls through to the newly created map, where a dead entry gives null without being
        /// removed.
        /// </summary>
        private NonServerObjectBase GetNonServerReferencePrivate(long nOid)
        {
            if (_mapNonServerReferences.TryGetValue(nOid, out WeakReference objectRef))
            {
                if (objectRef.Target is NonServerObjectBase myNonServerObject)
                {
                    return myNonServerObject;
                }

                _mapNonServerReferences.Remove(nOid);
            }

            return _mapNonServerNewlyCreated.TryGetValue(nOid, out objectRef) ?
                objectRef.Target as NonServerObjectBase :
                null;
        }

        /// <summary>
        /// Caller holds the lock; a dead entry is removed along the way, so later lookups miss it
        /// directly.
        /// </summary>
        private NamedObjectBase GetServerObjectPrivate(long nOid)
        {
            NamedObjectBase myServerObject = null;
            if (_mapServerObjects.TryGetValue(nOid, out WeakReference objectRef))
            {
                myServerObject = objectRef.Target as NamedObjectBase;
                if (myServerObject == null)
                {
                    _mapServerObjects.Remove(nOid);
                }
            }
            return myServerObject;
        }

        /// <summary>
        /// Strong map, so no liveness check is needed.
        /// </summary>
        private NamedObjectBase GetStaticObjectPrivate(long nOid)
        {
            return _mapStaticObjects.ContainsKey(nOid) ? _mapStaticObjects[nOid] : null;
        }

        /// <summary>
        /// Keys are copied with ToList before removal, since the dictionary cannot change while its
        /// keys are enumerated.
        /// </summary>
        private static void RemoveOrphanedDictionaryObjects(Dictionary<long, WeakReference> dictObjects)
        {
            (from nOid in dictObjects.Keys where nOid < 0 select nOid).ToList().ForEach(n => dictObjects.Remove(n));
        }

        private static void RemoveOrphanedListObjects(List<WeakReference> listObjects)
        {
            (from weakRef in listObjects where weakRef != null && weakRef.IsAlive select new { weakRef, nob = weakRef.Target as Coupler }).Where(a => a.nob != null && a.nob.OID < 0).Select(t => t.weakRef)
                          .ToList()
                          .ForEach(w => listObjects.Remove(w));
        }

        /// <summary>
        /// Null-safe; 60000 is passed as the timeout argument of ObjectBase.WaitForLoadedEvent.
        /// </summary>
        private void WaitForLoadedEvent(ObjectBase obj)
        {
            obj?.WaitForLoadedEvent(60000);
        }

        /// <summary>
        /// Orders types by ordinal comparison of their simple Name and puts null before any type;
        /// two references to the same type return 0 before any name is compared.
        /// </summary>
        private class TypeComparer : IComparer<Type>
        {
            public int Compare(Type x, Type y)
            {
                if (x == y)
                {
                    return 0;
                }

                if (x == null)
                {
                    return -1;
                }

                if (y == null)
                {
                    return 1;
                }

                return string.CompareOrdinal(x.Name, y.Name);
            }
        }
    }
}

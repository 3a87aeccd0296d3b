/*
 * Caches one session's proxy objects by long object id (OID) so that repeated lookups return the
 * same instance. Server objects, sub-objects, collection records, collections, aliases and
 * couplers are held through WeakReference so the garbage collector can reclaim them. Static
 * objects, static non-server objects and static collections are held strongly, and the static
 * objects can be saved to and loaded from a stream. Most map access runs under the session's
 * LockObject, and getters release it before waiting for an object's loaded event. Negative OIDs
 * mark unsaved objects, which UpdateObjectIdsAndCache renumbers once the server assigns ids.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Timers;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches
{
    /// <summary>
    /// Each instance belongs to the Session passed to its constructor. Every lock below is taken on
    /// that session's LockObject, so cache operations are serialized with any other code that locks
    /// the same object.
    /// </summary>
    internal class ObjectCache
    {
        /// <summary>
        /// GetServerObject answers these ids from the session's manager properties instead of from
        /// the cache. GetServerObjectsForReload skips them.
        /// </summary>
        private const long SecurityMgrId = 50000;
        private const long VisionDataMgrId = 50002;
        private const long CommentDataMgrId = 50005;
        private const long ProductionDataMgrId = 50006;
        /// <summary>
        /// The order in which Reinitialize reloads objects. A cached server object whose
        /// ObjectServerType is not in this list is dropped on reinitialize without being reloaded.
        /// It is filled once in the static constructor and shared by all instances.
        /// </summary>
        private static readonly List<ObjectServerType> ListOrderedReloadTypes;
        /// <summary>
        /// Static and volatile, so one setting applies to every cache. A write made through
        /// SynchronizeCachedObjects is seen by the timer thread without taking the session lock.
        /// </summary>
        private static volatile bool s_synchronizeCachedObjects;
        private readonly Session _session;
        /// <summary>
        /// The System.Timers interval is in milliseconds, so the cleanup handler runs every 60
        /// seconds on a thread-pool thread. It only runs after StartCleanupTimer, and AutoReset
        /// keeps its default, so the ticks repeat.
        /// </summary>
        private readonly Timer _cleanupTimer = new Timer(60000);
        /// <summary>
        /// Couplers created with a negative OID. This is a list rather than a map because a
        /// coupler's OID changes in place through SetOID. AddNewlyCreatedCoupler does not check for
        /// duplicates.
        /// </summary>
        private readonly List<WeakReference> _listNewlyCreatedCouplers = new List<WeakReference>(500);
        /// <summary>
        /// Writable aliases, kept under their negative OID until UpdateObjectIdsAndCache assigns a
        /// server id and removes them.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapAliasNewlyCreated = new Dictionary<long, WeakReference>(500);
        /// <summary>
        /// Collection records by OID; AddCollectionRecord never stores the key -1.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapCollectionRecords = new Dictionary<long, WeakReference>(500);
        private readonly Dictionary<long, WeakReference> _mapCollectionReferences = new Dictionary<long, WeakReference>(500);
        /// <summary>
        /// Non-server objects created locally with a negative OID. AddNonServerNewlyCreated fills
        /// this map, and lookups consult it only after _mapNonServerReferences.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapNonServerNewlyCreated = new Dictionary<long, WeakReference>(500);
        /// <summary>
        /// Non-server objects under any OID; each AddNonServerReference overwrites the entry for
        /// its OID.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapNonServerReferences = new Dictionary<long, WeakReference>(500);
        /// <summary>
        /// Weakly held named objects: everything AddNamedObject does not route to the static map,
        /// including zero and negative ids.
        /// </summary>
        private readonly Dictionary<long, WeakReference> _mapServerObjects = new Dictionary<long, WeakReference>(1000);

        /// <summary>
        /// Strongly held static non-server objects, grouped by runtime type and then by OID.
        /// TypeComparer orders the outer keys by the type's simple Name, so lookups by Type match
        /// on that name.
        /// </summary>
        private readonly SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>> _mapStaticNonServers =
            new SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>>(new TypeComparer());

        /// <summary>
        /// Strongly held static named objects. AddNamedObject fills it for ids between zero and
        /// Globals.StartidFolders, and DeserializeResourceObjects fills it from a stream; this is
        /// the map that SerializeResourceObjects writes.
        /// </summary>
        private readonly Dictionary<long, NamedObjectBase> _mapStaticObjects = new Dictionary<long, NamedObjectBase>(800);
        /// <summary>
        /// Strongly held collections with negative OIDs; the first collection added under an id is
        /// kept.
        /// </summary>
        private readonly Dictionary<long, IObject> _mapStaticProxyCollections = new Dictionary<long, IObject>(100);
        /// <summary>
        /// Starts at DateTime.MinValue, so on the first eligible tick the elapsed time is huge and
        /// the first synchronization is not delayed by SynchronizeFrequency.
        /// </summary>
        private DateTime _lastSynchronizationTime = DateTime.MinValue;

        /// <summary>
        /// Runs once per application domain, before any instance exists. The static properties can
        /// later replace, for every instance, the two synchronization settings read here.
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
            ListOrderedReloadTypes.Add(ObjectServerType.BillOfMaterialsFormat);
            ListOrderedReloadTypes.Add(ObjectServerType.NozzleType);
            ListOrderedReloadTypes.Add(ObjectServerType.TrayReserveType);
            ListOrderedReloadTypes.Add(ObjectServerType.Inventory);
            ListOrderedReloadTypes.Add(ObjectServerType.ComponentShape);
            ListOrderedReloadTypes.Add(ObjectServerType.Component);
            ListOrderedReloadTypes.Add(ObjectServerType.PlacementList);
            ListOrderedReloadTypes.Add(ObjectServerType.VacuumToolType);
            ListOrderedReloadTypes.Add(ObjectServerType.ConveyorSupportToolType);
            ListOrderedReloadTypes.Add(ObjectServerType.Board);
            ListOrderedReloadTypes.Add(ObjectServerType.GridBoard);
            ListOrderedReloadTypes.Add(ObjectServerType.PrinterBoard);
            ListOrderedReloadTypes.Add(ObjectServerType.DipPlateType);
            ListOrderedReloadTypes.Add(ObjectServerType.Table);
            ListOrderedReloadTypes.Add(ObjectServerType.Station);
            ListOrderedReloadTypes.Add(ObjectServerType.Printer);
            ListOrderedReloadTypes.Add(ObjectServerType.InspectionSystem);
            ListOrderedReloadTypes.Add(ObjectServerType.GenericLineDevice);
            ListOrderedReloadTypes.Add(ObjectServerType.OptRestrictions);
            ListOrderedReloadTypes.Add(ObjectServerType.Line);
            ListOrderedReloadTypes.Add(ObjectServerType.Setup);
            ListOrderedReloadTypes.Add(ObjectServerType.PrinterSetup);
            ListOrderedReloadTypes.Add(ObjectServerType.Recipe);
            ListOrderedReloadTypes.Add(ObjectServerType.Job);
            ListOrderedReloadTypes.Add(ObjectServerType.MultiLineJob);
            ListOrderedReloadTypes.Add(ObjectServerType.ClusterJob);
            ListOrderedReloadTypes.Add(ObjectServerType.ProductionSchedule);

            // These are only the initial values; the static properties below replace them for all
            // caches at once.
            s_synchronizeCachedObjects = ProxyEndpointHelper.SynchronizeCachedObjects;
            SynchronizeFrequency = ProxyEndpointHelper.SynchronizeFrequency;
        }

        /// <summary>
        /// The constructor only subscribes the cleanup handler. The timer stays stopped until
        /// StartCleanupTimer, and Dispose removes the subscription again.
        /// </summary>
        internal ObjectCache(Session session)
        {
            _session = session;
            _cleanupTimer.Elapsed += CleanupTimer_OnElapsed;
        }

        /// <summary>
        /// Every instance's timer tick reads this flag. Turning it off stops new synchronizations
        /// but leaves the dead-reference cleanup running.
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
        /// The minimum time between two synchronizations. The timer handler syncs only when the
        /// time since the last sync is strictly greater than this value.
        /// </summary>
        internal static TimeSpan SynchronizeFrequency { get; set; }

        /// <summary>
        /// Returns a new array of three counts taken under the lock: static named objects, static
        /// non-server objects summed over all types, and static proxy collections. For example, 40
        /// static objects, two types holding 3 and 5 non-servers, and 2 collections give {40, 8,
        /// 2}.
        /// </summary>
        internal int[] StaticObjectsCount
        {
            get
            {
                lock (_session.LockObject)
                {
                    return
                        new[]
                            {
                                _mapStaticObjects.Count, StaticObjectsTotalCount, _mapStaticProxyCollections.Count
                            };
                }
            }
        }

        /// <summary>
        /// Sums the sizes of the per-type maps without locking. The caller is expected to hold the
        /// session lock, as StaticObjectsCount does.
        /// </summary>
        private int StaticObjectsTotalCount
        {
            get
            {
                return _mapStaticNonServers.Sum(delegate(KeyValuePair<Type, SortedDictionary<long, NonServerObjectBase>> pair)
                {
                    return pair.Value.Count;
                });
            }
        }

        /// <summary>
        /// The upper bound of the resource id range. GetServerObject uses it to send positive ids
        /// at or below it to the static map. The setter only ever raises the value: with 120
        /// stored, setting 100 leaves 120 and setting 150 stores 150.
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
                    if (_highestResourceId < value)
                    {
                        _highestResourceId = value;
                    }
                }
            }
        }

        /// <summary>
        /// Starts at 0, so no positive id reaches the static map through GetServerObject until
        /// Initialize or DeserializeResourceObjects raises it.
        /// </summary>
        private int _highestResourceId;

        /// <summary>
        /// Only aliases that are not read-only and have a negative id are tracked, because
        /// UpdateObjectIdsAndCache renumbers only objects that have no server id yet. A second
        /// alias under the same id replaces the first.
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
        /// The id -1 is ignored and returns before the lock is taken. Any other id, negative or
        /// not, replaces an earlier record under the same key.
        /// </summary>
        internal void AddCollectionRecord(long nOid, ICollectionRecord record)
        {
            if (nOid == -1)
            {
                return;
            }

            lock (_session.LockObject)
            {
                _mapCollectionRecords[nOid] = new WeakReference(record);
            }
        }

        /// <summary>
        /// Ids strictly between 0 and Globals.StartidFolders go to the strong static map, where the
        /// first object stored wins. All other ids, including 0 and negative ids, go to the weak
        /// server map, where the newest object wins.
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
        /// Couplers with a non-negative OID are ignored, and that test runs before the lock is
        /// taken. Adding the same coupler twice creates two entries.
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
        /// Registers a locally created sub-object and reports a conflict. It returns true only when
        /// a different live object already sits under the same negative OID, and that older object
        /// is kept. These cases all return false: a dead earlier entry is replaced, the same object
        /// again changes nothing, and a new id is added. Non-negative ids, resource objects and the
        /// two artificial PrinterBoardElement OIDs are not recorded and also return false.
        /// </summary>
        internal bool AddNonServerNewlyCreated(long nOid, NonServerObjectBase nonServerObjectBase)
        {
            var result = false;

            lock (_session.LockObject)
            {
                if ((nOid < 0) && (nonServerObjectBase.IsResourceObject == false) && nonServerObjectBase.OID_Long != Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardElement.ArtificialOidForPrinterBoardElement1 && nonServerObjectBase.OID_Long != Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoardElement.ArtificialOidForPrinterBoardElement2)
                {
                    var currentReference = new WeakReference(nonServerObjectBase);

                    WeakReference oldReference;
                    if (_mapNonServerNewlyCreated.TryGetValue(nOid, out oldReference))
                    {
                        var oldValue = oldReference.Target as NonServerObjectBase;
                        if (oldValue != null)
                        {
                            if (!ReferenceEquals(oldValue, nonServerObjectBase))
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            // The old reference is no longer valid
                            _mapNonServerNewlyCreated[nOid] = currentReference;
                        }
                    }
                    else
                    {
                        _mapNonServerNewlyCreated.Add(nOid, currentReference);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Stores the object under any OID, replacing whatever was there, without checking the
        /// newly created map.
        /// </summary>
        internal void AddNonServerReference(long nOid, NonServerObjectBase nonServerObjectBase)
        {
            lock (_session.LockObject)
            {
                _mapNonServerReferences[nOid] = new WeakReference(nonServerObjectBase);
            }
        }

        /// <summary>
        /// Replaces any entry under the same OID. The reference is weak, so the caller must keep
        /// the object alive for it to stay findable.
        /// </summary>
        internal void AddServerObject(long nOid, NamedObjectBase serverObject)
        {
            lock (_session.LockObject)
            {
                _mapServerObjects[nOid] = new WeakReference(serverObject);
            }
        }

        /// <summary>
        /// Only negative OIDs are accepted, and the first collection under an id wins.
        /// Session.SetProxySymbolicId is called only when an entry was actually added.
        /// </summary>
        internal void AddStaticCollection(IObject collectionObject)
        {
            lock (_session.LockObject)
            {
                if (collectionObject.OID_Long < 0 && !_mapStaticProxyCollections.ContainsKey(collectionObject.OID_Long))
                {
                    _mapStaticProxyCollections.Add(collectionObject.OID_Long, collectionObject);
                    Session.SetProxySymbolicId(collectionObject.OID_Long);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as AddStaticCollection, but the collection is held weakly, so it
        /// can vanish once nothing else references it. GetObjectIncludingCollections checks this
        /// map second.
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
        /// Creates the per-type map on first use. The first object for a given type and OID wins;
        /// later objects under the same pair are ignored without notice.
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
        /// The first writer wins: a later object under an existing id is ignored, so deserialized
        /// objects do not replace objects already cached.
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
        /// Drops entries with non-negative keys from the server object and non-server reference
        /// maps and empties the weak collection map. Negative-keyed entries still waiting for
        /// server ids survive. The static maps, the newly created maps, the aliases and the
        /// couplers are not touched.
        /// </summary>
        internal void Clear()
        {
            lock (_session.LockObject)
            {
                Logger.DoLog("Starting ObjectCache.Clear");

                // The keys are copied to a list first, because removing from a Dictionary while
                // enumerating its Keys throws InvalidOperationException.
                var listRemoveKeys = _mapServerObjects.Keys.Where(i => i >= 0).ToList();
                foreach (var key in listRemoveKeys)
                {
                    _mapServerObjects.Remove(key);
                }

                listRemoveKeys.Clear();
                listRemoveKeys.AddRange(_mapNonServerReferences.Keys.Where(j => j >= 0));
                listRemoveKeys.AddRange(_mapCollectionRecords.Keys.Where(j => j >= 0));
                foreach (var key in listRemoveKeys)
                {
                    _mapNonServerReferences.Remove(key);
                }

                _mapCollectionReferences.Clear();
            }
        }

        /// <summary>
        /// Loads the static named objects written by SerializeResourceObjects. Each pair goes
        /// through AddStaticObject, so objects already cached keep priority, and the largest key
        /// raises HighestResourceId. Afterwards each static non-server object without a parent gets
        /// a chance to restore it; objects still without a parent are only logged. The stream must
        /// hold a Dictionary&lt;long, NamedObjectBase&gt;, or the cast throws.
        /// </summary>
        internal void DeserializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("DeserializeResourceObjects() starting: {0}...", fs.Name);
            var trace = new PerformanceTrace(true);
            var dict = (Dictionary<long, NamedObjectBase>)formatter.Deserialize(fs);
            var maxStaticResourceID = 0;
            foreach (var pair in dict)
            {
                AddStaticObject(pair.Key, pair.Value);
                if (pair.Key > maxStaticResourceID)
                {
                    // Example: keys 3, 17 and 9 leave 17 here, so HighestResourceId becomes at
                    // least 17. With an empty dictionary the value stays 0 and the property is not
                    // touched.
                    maxStaticResourceID = (int)pair.Key;
                }
            }

            if (maxStaticResourceID > 0)
            {
                HighestResourceId = maxStaticResourceID;
            }

            // Walks the non-server objects that are in _mapStaticNonServers at this point, after
            // all static objects have been added.
            foreach (SortedDictionary<long, NonServerObjectBase> mapChilds in _mapStaticNonServers.Values)
            {
                foreach (NonServerObjectBase obj in mapChilds.Values)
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

            Logger.DoLog("DeserializeResourceObjects() took {1} seconds: {0}", fs.Name, trace.ElapsedTime.Seconds);
        }

        /// <summary>
        /// Unhooks and disposes the timer first, so no new tick starts while the maps are emptied.
        /// Only live weak targets in the server and non-server reference maps that implement
        /// IDisposable are disposed. The strongly held static objects are only removed from their
        /// maps.
        /// </summary>
        internal void Dispose()
        {
            _cleanupTimer.Elapsed -= CleanupTimer_OnElapsed;
            _cleanupTimer.Dispose();

            if (_mapNonServerReferences != null)
            {
                foreach (var weakRef in _mapNonServerReferences.Values)
                {
                    (weakRef.Target as IDisposable)?.Dispose();
                }

                _mapNonServerReferences.Clear();
            }

            if (_mapServerObjects != null)
            {
                foreach (var weakRef in _mapServerObjects.Values)
                {
                    (weakRef.Target as IDisposable)?.Dispose();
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
        /// Writes a text dump of the live weakly held objects for diagnosis. The live targets are
        /// copied into strong dictionaries under the lock, which keeps them alive, and all writing
        /// happens after the lock is released. The output is XML-like text with one section per
        /// map, each tagged with its count, and each object is serialized by
        /// NetDataContractSerializer between OID tags.
        /// </summary>
        internal void DumpServerObjectsCache(Stream fs)
        {
            Dictionary<long, NamedObjectBase> mapServerObjectsLocal;
            Dictionary<long, NonServerObjectBase> mapNonServerReferencesLocal;
            Dictionary<long, NonServerObjectBase> mapNonServerNewlyCreatedLocal;
            Dictionary<long, Alias> mapAliasNewlyCreatedLocal;
            Dictionary<long, ICollectionRecord> mapCollectionRecordsLocal;
            List<Coupler> listNewlyCreatedCouplersLocal;
            lock (_session.LockObject)
            {
                mapServerObjectsLocal = GetDictionary<NamedObjectBase>(_mapServerObjects);
                mapNonServerReferencesLocal = GetDictionary<NonServerObjectBase>(_mapNonServerReferences);
                mapNonServerNewlyCreatedLocal = GetDictionary<NonServerObjectBase>(_mapNonServerNewlyCreated);
                mapAliasNewlyCreatedLocal = GetDictionary<Alias>(_mapAliasNewlyCreated);
                mapCollectionRecordsLocal = GetDictionary<ICollectionRecord>(_mapCollectionRecords);
                listNewlyCreatedCouplersLocal = GetList<Coupler>(_listNewlyCreatedCouplers);
            }

            // The StreamWriter is never disposed, so the caller's stream stays open; disposing a
            // StreamWriter would close the stream it wraps.
            TextWriter xw = new StreamWriter(fs);
            var formatter = new NetDataContractSerializer();
            xw.WriteLine("<!--***********************************************");
            xw.WriteLine("    ***** BEGIN Server Object Cache Contents *************-->");

            xw.WriteLine("<ServerObjects_{0}>", mapServerObjectsLocal.Count);
            xw.Flush();
            // Groups the objects by runtime type name and then by OID, both sorted. For example,
            // Board objects 12 and 7 and one Line object 3 are written as a Board_2 section
            // holding OID_7 and OID_12, followed by a Line_1 section.
            var dict = new SortedDictionary<string, SortedDictionary<long, NamedObjectBase>>();
            foreach (var pair in mapServerObjectsLocal)
            {
                if (!dict.ContainsKey(pair.Value.GetType().Name))
                {
                    dict.Add(pair.Value.GetType().Name, new SortedDictionary<long, NamedObjectBase>());
                }

                if (!dict[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dict[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }

            foreach (var pair in dict)
            {
                xw.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                foreach (var objPair in pair.Value)
                {
                    xw.WriteLine("<OID_{0}>", objPair.Key);
                    // Flushing pushes the buffered tag text into the stream before the serializer
                    // writes its own bytes directly to the same stream. Without it the tag would
                    // land after the object.
                    xw.Flush();
                    formatter.WriteObject(fs, objPair.Value);

                    xw.WriteLine("</OID_{0}>", objPair.Key);
                }

                xw.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
            }

            xw.WriteLine("</ServerObjects_{0}>", mapServerObjectsLocal.Count);

            xw.WriteLine("<NonServerReferences_{0}>", mapNonServerReferencesLocal.Count);
            xw.Flush();
            {
                var dict2 = new SortedDictionary<string, SortedDictionary<long, NonServerObjectBase>>();
                foreach (var pair in mapNonServerReferencesLocal)
                {
                    if (!dict2.ContainsKey(pair.Value.GetType().Name))
                    {
                        dict2.Add(pair.Value.GetType().Name, new SortedDictionary<long, NonServerObjectBase>());
                    }

                    if (!dict2[pair.Value.GetType().Name].ContainsKey(pair.Key))
                    {
                        dict2[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                    }
                }

                foreach (var pair in dict2)
                {
                    xw.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                    foreach (var objPair in pair.Value)
                    {
                        xw.WriteLine("<OID_{0}>", objPair.Key);
                        xw.Flush();
                        formatter.WriteObject(fs, objPair.Value);

                        xw.WriteLine("</OID_{0}>", objPair.Key);
                    }

                    xw.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
                }

                xw.WriteLine("</NonServerReferences_{0}>", mapNonServerReferencesLocal.Count);

                xw.WriteLine("<NonServerNewlyCreated_{0}>", mapNonServerNewlyCreatedLocal.Count);
                xw.Flush();
                dict2 = new SortedDictionary<string, SortedDictionary<long, NonServerObjectBase>>();
                foreach (var pair in mapNonServerNewlyCreatedLocal)
                {
                    if (!dict2.ContainsKey(pair.Value.GetType().Name))
                    {
                        dict2.Add(pair.Value.GetType().Name, new SortedDictionary<long, NonServerObjectBase>());
                    }

                    if (!dict2[pair.Value.GetType().Name].ContainsKey(pair.Key))
                    {
                        dict2[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                    }
                }

                foreach (var pair in dict2)
                {
                    xw.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                    foreach (var objPair in pair.Value)
                    {
                        xw.WriteLine("<OID_{0}>", objPair.Key);
                        xw.Flush();
                        formatter.WriteObject(fs, objPair.Value);

                        xw.WriteLine("</OID_{0}>", objPair.Key);
                    }

                    xw.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
                }

                xw.WriteLine("</NonServerNewlyCreated_{0}>", mapNonServerNewlyCreatedLocal.Count);

                xw.WriteLine("<AliasNewlyCreated_{0}>", mapAliasNewlyCreatedLocal.Count);
                xw.Flush();
                foreach (var pair in mapAliasNewlyCreatedLocal)
                {
                    // Aliases are not grouped: each one gets a tag made of its type name and OID.
                    xw.WriteLine("<{0}_{1}>", pair.Value.GetType().Name, pair.Key);
                    xw.Flush();
                    formatter.WriteObject(fs, pair.Value);

                    xw.WriteLine("</{0}_{1}>", pair.Value.GetType().Name, pair.Key);
                }

                xw.WriteLine("</AliasNewlyCreated_{0}>", mapAliasNewlyCreatedLocal.Count);

                xw.WriteLine("<NewlyCreatedCouplers_{0}>", listNewlyCreatedCouplersLocal.Count);
                xw.Flush();
                foreach (var coupler in listNewlyCreatedCouplersLocal)
                {
                    // Couplers are tagged with their current OID, taken from the snapshot list.
                    xw.WriteLine("<Coupler_{0}>", coupler.OID);
                    xw.Flush();
                    formatter.WriteObject(fs, coupler);

                    xw.WriteLine("</Coupler_{0}>", coupler.OID);
                }

                xw.WriteLine("</NewlyCreatedCouplers_{0}>", listNewlyCreatedCouplersLocal.Count);

                xw.WriteLine("<CollectionRecords_{0}>", mapCollectionRecordsLocal.Count);
                xw.Flush();
                var dict3 = new SortedDictionary<string, SortedDictionary<long, ICollectionRecord>>();
                foreach (var pair in mapCollectionRecordsLocal)
                {
                    // Collection record type names may be generic, so angle brackets, commas and
                    // spaces become underscores to keep the tag well-formed. Example: List<Foo,
                    // Bar> becomes List_Foo__Bar_.
                    var name = pair.Value.ObjectTypeName.Replace("<", "_");
                    name = name.Replace(">", "_");
                    name = name.Replace(",", "_");
                    name = name.Replace(" ", "_");
                    if (!dict3.ContainsKey(name))
                    {
                        dict3.Add(name, new SortedDictionary<long, ICollectionRecord>());
                    }

                    if (!dict3[name].ContainsKey(pair.Key))
                    {
                        dict3[name].Add(pair.Key, pair.Value);
                    }
                }

                foreach (var pair in dict3)
                {
                    xw.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                    foreach (var objPair in pair.Value)
                    {
                        xw.WriteLine("<OID_{0}>", objPair.Key);
                        xw.Flush();
                        formatter.WriteObject(fs, objPair.Value);

                        xw.WriteLine("</OID_{0}>", objPair.Key);
                    }

                    xw.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
                }

                xw.WriteLine("</CollectionRecords_{0}>", mapCollectionRecordsLocal.Count);

                xw.WriteLine("<!--***********************************************");
                xw.WriteLine("    ******** END Server Object Cache Contents **********");
                xw.WriteLine("    ***********************************************-->");
                xw.Flush();
            }
        }

        /// <summary>
        /// Dumps the static non-server objects grouped by type. If one object fails to serialize,
        /// EXCEPTION is written in its place and the dump continues with the next object.
        /// </summary>
        internal void DumpStaticNonServers(Stream fs)
        {
            SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>> mapStaticNonServersLocal;
            lock (_session.LockObject)
            {
                // Only the outer map is copied under the lock. The inner per-type dictionaries are
                // the same instances the cache uses, and they are read after the lock is released.
                mapStaticNonServersLocal = new SortedDictionary<Type, SortedDictionary<long, NonServerObjectBase>>(
                    _mapStaticNonServers, new TypeComparer());
            }

            TextWriter xw = new StreamWriter(fs);
            var formatter = new NetDataContractSerializer();
            xw.WriteLine("<!--***********************************************");
            xw.WriteLine("    ***** BEGIN Static NonServer Object Cache Contents *************-->");
            xw.WriteLine("<StaticNonServers_{0}>", mapStaticNonServersLocal.Count);
            xw.Flush();
            foreach (var pair in mapStaticNonServersLocal)
            {
                xw.WriteLine("<{0}_{1}>", pair.Key.Name, pair.Value.Count);
                foreach (var objPair in pair.Value)
                {
                    xw.WriteLine("<OID_{0}>", objPair.Key);
                    try
                    {
                        xw.Flush();
                        formatter.WriteObject(fs, objPair.Value);
                    }
                    catch (Exception)
                    {
                        xw.WriteLine("EXCEPTION");
                    }

                    xw.WriteLine("</OID_{0}>", objPair.Key);
                }

                xw.WriteLine("</{0}_{1}>", pair.Key.Name, pair.Value.Count);
            }

            xw.Flush();
            xw.WriteLine("</StaticNonServers_{0}>", mapStaticNonServersLocal.Count);
            xw.WriteLine("<!--***********************************************");
            xw.WriteLine("    ******** END Static NonServer Object Cache Contents **********");
            xw.WriteLine("    ***********************************************-->");
            xw.Flush();
        }

        /// <summary>
        /// Dumps the static named objects grouped by type name. Objects whose Identity is null are
        /// skipped, but the group header still counts them: a group of three with one such object
        /// reads _3 yet holds two OID entries.
        /// </summary>
        internal void DumpStaticObjectCache(Stream fs)
        {
            Dictionary<long, NamedObjectBase> mapStaticObjectsLocal;
            lock (_session.LockObject)
            {
                mapStaticObjectsLocal = new Dictionary<long, NamedObjectBase>(_mapStaticObjects);
            }

            TextWriter xw = new StreamWriter(fs);
            var formatter = new NetDataContractSerializer();
            xw.WriteLine("<!--***********************************************");
            xw.WriteLine("    ***** BEGIN Static Object Cache Contents *************-->");
            xw.WriteLine("<StaticObjects_{0}>", mapStaticObjectsLocal.Count);
            xw.Flush();
            var dict = new SortedDictionary<string, SortedDictionary<long, NamedObjectBase>>();
            foreach (var pair in mapStaticObjectsLocal)
            {
                if (!dict.ContainsKey(pair.Value.GetType().Name))
                {
                    dict.Add(pair.Value.GetType().Name, new SortedDictionary<long, NamedObjectBase>());
                }

                if (!dict[pair.Value.GetType().Name].ContainsKey(pair.Key))
                {
                    dict[pair.Value.GetType().Name].Add(pair.Key, pair.Value);
                }
            }

            foreach (var pair in dict)
            {
                xw.WriteLine("<{0}_{1}>", pair.Key, pair.Value.Count);
                foreach (var objPair in pair.Value)
                {
                    if (objPair.Value.Identity != null)
                    {
                        xw.WriteLine("<OID_{0}>", objPair.Key);
                        xw.Flush();
                        formatter.WriteObject(fs, objPair.Value);

                        xw.WriteLine("</OID_{0}>", objPair.Key);
                    }
                }

                xw.WriteLine("</{0}_{1}>", pair.Key, pair.Value.Count);
            }

            xw.Flush();
            xw.WriteLine("</StaticObjects_{0}>", mapStaticObjectsLocal.Count);
            xw.WriteLine("<!--***********************************************");
            xw.WriteLine("    ******** END Static Object Cache Contents **********");
            xw.WriteLine("    ***********************************************-->");
            xw.Flush();
        }

        /// <summary>
        /// Adds an object and its whole child tree to the cache. The children are gathered before
        /// the lock is taken. Then the root and each child go through AddNamedObject, so an object
        /// with a static-range id is stored only if its id is not yet present, while other objects
        /// replace older weak entries.
        /// </summary>
        internal void EnsureObjectTreeIsInCache(NamedObjectBase serverObject)
        {
            var trace = new PerformanceTrace(true);

            // Keyed by object, so each child appears once in the dictionary even if it is reached
            // along several paths.
            var listChildObjects = new Dictionary<ServerObjectBase, int>();
            serverObject.GetChildServerObjects(true, -1, listChildObjects);
            lock (_session.LockObject)
            {
                AddNamedObject(serverObject.OID_Long, serverObject);
                foreach (var pair in listChildObjects)
                {
                    AddNamedObject(pair.Key.OID_Long, pair.Key);
                }
            }

            trace.Stop();
            Logger.DoLog("ObjectCache.EnsureObjectTreeIsInCache() took {0} ms", trace.ElapsedMiliseconds);
        }

        /// <summary>
        /// Runs a full garbage collection, removes dead server entries and returns a copy of the
        /// remaining keys; the objects behind those keys may still die afterwards. The collection
        /// runs while the session lock is held.
        /// </summary>
        internal List<long> GetCachedServerIds()
        {
            lock (_session.LockObject)
            {
                return CleanupCachedDictionaryObjects(_mapServerObjects, "_mapServerObjects", true);
            }
        }

        /// <summary>
        /// Returns null for OID 0 without locking. The lookup runs under the lock, but the finally
        /// block runs after the lock is released, so the wait for the loaded event does not hold
        /// it. A failed lookup leaves null, for which the wait does nothing.
        /// </summary>
        internal NonServerObjectBase GetNonServerReference(long nOid, bool waitForLoadedEvent)
        {
            if (nOid == 0)
            {
                return null;
            }

            NonServerObjectBase nonServerObject = null;
            try
            {
                lock (_session.LockObject)
                {
                    nonServerObject = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                if(waitForLoadedEvent) WaitForLoadedEvent(nonServerObject);
            }

            return nonServerObject;
        }

        /// <summary>
        /// The search order is server objects, then static objects, then non-server objects, and
        /// the first hit wins. Returning from inside the lock still runs the finally block with
        /// objectBase already set, so early hits are also waited for when requested.
        /// </summary>
        internal ObjectBase GetObject(long nOid, bool waitForLoadedEvent)
        {
            if (nOid == 0)
            {
                return null;
            }

            ObjectBase objectBase = null;
            try
            {
                lock (_session.LockObject)
                {
                    objectBase = GetServerObjectPrivate(nOid);
                    if (objectBase != null)
                    {
                        return objectBase;
                    }

                    objectBase = GetStaticObjectPrivate(nOid);
                    if (objectBase != null)
                    {
                        return objectBase;
                    }

                    objectBase = GetNonServerReferencePrivate(nOid);
                }
            }
            finally
            {
                if(waitForLoadedEvent) WaitForLoadedEvent(objectBase);
            }

            return objectBase;
        }

        /// <summary>
        /// Only negative ids are looked up; any id of 0 or above returns null here, even if
        /// GetObject could find it. After _session.CacheResourceObjectsLocal runs, the strong
        /// static collections are checked, then live weak collections, and finally ordinary
        /// objects. A dead weak collection entry is not removed here.
        /// </summary>
        internal IObject GetObjectIncludingCollections(long nOid)
        {
            if (nOid >= 0)
            {
                return null;
            }

            lock (_session.LockObject)
            {
                _session.CacheResourceObjectsLocal();
                if (_mapStaticProxyCollections.ContainsKey(nOid))
                {
                    return _mapStaticProxyCollections[nOid];
                }

                if (_mapCollectionReferences.ContainsKey(nOid))
                {
                    var result = _mapCollectionReferences[nOid].Target as IObject;
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            // GetObject is called after the lock is released, so its wait for the loaded event
            // does not hold the session lock.
            return GetObject(nOid, true);
        }

        /// <summary>
        /// Resolves a named object by id. An id of 0 gives null, and positive ids up to
        /// HighestResourceId are served from the static map. The four manager ids return the
        /// session's manager properties without waiting. Any other id comes from the weak server
        /// map and is waited for. The range check runs first, so a manager id reaches its branch
        /// only while it is above HighestResourceId.
        /// </summary>
        internal NamedObjectBase GetServerObject(long nOid)
        {
            if (nOid == 0)
            {
                return null;
            }

            if (nOid > 0 && nOid <= HighestResourceId)
            {
                return GetStaticObject(nOid);
            }

            NamedObjectBase serverObject = null;
            if (ProductionDataMgrId == nOid)
            {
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
                    serverObject = GetServerObjectPrivate(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(serverObject);
            }

            return serverObject;
        }

        /// <summary>
        /// Builds the list of objects to reload for the given ids. It holds each requested id that
        /// is a live cached ServerObjectBase, followed by every cached object that lists it among
        /// its children. Manager ids and uncached ids are skipped, and nothing is added twice.
        /// Example: requesting A, where P1 and P2 both contain A, yields A, P1, P2.
        /// </summary>
        internal List<NamedObjectBase> GetServerObjectsForReload(List<long> nOids)
        {
            var resultList = new List<NamedObjectBase>();
            lock (_session.LockObject)
            {
                if (nOids.Count == 0)
                {
                    return resultList;
                }

                var mapOIDToListParents = new Dictionary<long, List<NamedObjectBase>>();
                // The parent index is built over every cached server object, so this step grows
                // with the whole cache rather than with the number of requested ids. The strong
                // snapshot keeps those objects alive until the method ends.
                var mapServerObjectsLocal = GetDictionary<NamedObjectBase>(_mapServerObjects);
                foreach (var pair in mapServerObjectsLocal)
                {
                    var mapChildren = new Dictionary<ServerObjectBase, int>();
                    pair.Value.InternalGetChildServerObjects(true, 0, mapChildren);
                    foreach (var childPair in mapChildren)
                    {
                        if (!mapOIDToListParents.ContainsKey(childPair.Key.OID_Long))
                        {
                            mapOIDToListParents.Add(childPair.Key.OID_Long, new List<NamedObjectBase>());
                        }

                        if (!mapOIDToListParents[childPair.Key.OID_Long].Contains(pair.Value))
                        {
                            mapOIDToListParents[childPair.Key.OID_Long].Add(pair.Value);
                        }
                    }
                }

                foreach (var nOid in nOids)
                {
                    if (ProductionDataMgrId == nOid ||
                        VisionDataMgrId == nOid ||
                        CommentDataMgrId == nOid ||
                        SecurityMgrId == nOid)
                    {
                        continue;
                    }

                    if (mapServerObjectsLocal.ContainsKey(nOid))
                    {
                        var obj = mapServerObjectsLocal[nOid] as ServerObjectBase;
                        if (obj != null)
                        {
                            if (!resultList.Contains(obj))
                            {
                                resultList.Add(obj);
                            }

                            if (mapOIDToListParents.ContainsKey(nOid))
                            {
                                foreach (var parent in mapOIDToListParents[nOid])
                                {
                                    if (!resultList.Contains(parent))
                                    {
                                        resultList.Add(parent);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// Looks up a static non-server object by type name. The name is resolved only in the
        /// assembly that contains this class and must be the full name including the namespace; an
        /// unknown name returns null. The lookup then matches on the resolved type's simple Name
        /// through TypeComparer.
        /// </summary>
        internal IObject GetStaticNonServerReference(long nOid, string typeName)
        {
            if (nOid == 0)
            {
                return null;
            }

            lock (_session.LockObject)
            {
                _session.CacheResourceObjectsLocal();
                var type = Assembly.GetExecutingAssembly().GetType(typeName);
                if (type != null)
                {
                    if (_mapStaticNonServers.ContainsKey(type))
                    {
                        if (_mapStaticNonServers[type].ContainsKey(nOid))
                        {
                            return _mapStaticNonServers[type][nOid];
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// In the generic form, typeof(T) selects the type map, and an entry that is not a T comes
        /// back as null through the as cast.
        /// </summary>
        internal T GetStaticNonServerReference<T>(long nOid) where T : ObjectBase
        {
            if (nOid == 0)
            {
                return null;
            }

            lock (_session.LockObject)
            {
                _session.CacheResourceObjectsLocal();
                var type = typeof(T);
                if (_mapStaticNonServers.ContainsKey(type) && _mapStaticNonServers[type].ContainsKey(nOid))
                {
                    return _mapStaticNonServers[type][nOid] as T;
                }

                return null;
            }
        }

        /// <summary>
        /// The same lookup for a caller that already has a Type; the result is returned as
        /// NonServerObjectBase.
        /// </summary>
        internal NonServerObjectBase GetStaticNonServerReference(long nOid, Type type)
        {
            if (nOid == 0)
            {
                return null;
            }

            lock (_session.LockObject)
            {
                _session.CacheResourceObjectsLocal();
                if (_mapStaticNonServers.ContainsKey(type))
                {
                    if (_mapStaticNonServers[type].ContainsKey(nOid))
                    {
                        return _mapStaticNonServers[type][nOid];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The timer never prunes the static map. The wait for the loaded event runs after the lock
        /// is released, even on a miss, where it does nothing.
        /// </summary>
        internal NamedObjectBase GetStaticObject(long nOid)
        {
            if (nOid == 0)
            {
                return null;
            }

            NamedObjectBase staticObject = null;
            try
            {
                lock (_session.LockObject)
                {
                    staticObject = GetStaticObjectPrivate(nOid);
                }
            }
            finally
            {
                WaitForLoadedEvent(staticObject);
            }

            return staticObject;
        }

        /// <summary>
        /// Returns a sub-object of type T. The weak non-server maps are searched first, and an
        /// entry of another type yields null there. If includeStatic is set, the static non-server
        /// map is then tried under its own lock. The loaded-event wait applies to whichever object
        /// is found and runs outside the lock.
        /// </summary>
        internal T GetSubObject<T>(long nOid, bool includeStatic = false) where T : NonServerObjectBase
        {
            if (nOid == 0)
            {
                return null;
            }

            T result = null;
            try
            {
                lock (_session.LockObject)
                {
                    result = GetNonServerReferencePrivate(nOid) as T;
                }

                if (result == null && includeStatic)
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
        /// The object server types in the order in which their objects can be deleted: the reverse
        /// of the reload order, so that an object goes before the objects it refers to.
        /// </summary>
        internal static List<ObjectServerType> OrderedDeleteTypes
        {
            // Enumerable.Reverse is called as a static method, which returns a reversed sequence
            // that is copied into a new list on each call. List.Reverse would instead reverse the
            // shared static list in place and change the reload order.
            get { return Enumerable.Reverse(ListOrderedReloadTypes).ToList(); }
        }

        /// <summary>
        /// Sizes the cache for the data session loaded from the server: the highest valid resource
        /// id is the resource id count minus one.
        /// </summary>
        internal void Initialize(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Session dataSession)
        {
            // The setter only raises the stored value: a ResourceIdCount of 400 sets 399 unless a
            // higher id is already stored.
            HighestResourceId = dataSession.MaxOIDInfo.ResourceIdCount - 1;
        }

        /// <summary>
        /// Rebuilds the cache after a reconnect (see <see cref="Reinitialize()"/>) and sizes it
        /// for the data session loaded again from the server.
        /// </summary>
        internal void Reinitialize(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Session dataSession)
        {
            // Clears and reloads first, then applies the new resource id count. Because the bound
            // can only grow, a smaller count leaves the old bound in place.
            Reinitialize();
            Initialize(dataSession);
        }

        /// <summary>
        /// After a reconnect, reloads each live cached server object whose type is in the reload
        /// list, in that list's order. Live objects are gathered into strong lists, and every weak
        /// map is emptied while the static maps are kept. Then each object with a known identity is
        /// reloaded, and a Setup first gets ReloadLineInitializeLine with the objects reloaded so
        /// far. A failure is logged and the loop moves on, all under the session lock.
        /// </summary>
        internal void Reinitialize()
        {
            lock (_session.LockObject)
            {
                // First collect object to reload
                var mapTypeToListReload = new Dictionary<ObjectServerType, List<NamedObjectBase>>(ListOrderedReloadTypes.Count);
                foreach (var type in ListOrderedReloadTypes)
                {
                    mapTypeToListReload.Add(type, new List<NamedObjectBase>());
                }

                var reloadCount = 0;
                // Thanks to the Contains check, an object stored under two keys is collected only
                // once, so reloadCount counts distinct objects.
                foreach (var pair in _mapServerObjects)
                {
                    var obj = pair.Value.Target as NamedObjectBase;
                    if (obj != null)
                    {
                        var type = obj.ObjectServerType;
                        if (mapTypeToListReload.ContainsKey(type))
                        {
                            if (!mapTypeToListReload[type].Contains(obj))
                            {
                                mapTypeToListReload[type].Add(obj);
                                reloadCount++;
                            }
                        }
                    }
                }

                // The maps can be emptied here because the lists above hold strong references,
                // which keep the gathered objects alive during the reload even though the cache no
                // longer refers to them.
                _mapServerObjects.Clear();
                _mapNonServerReferences.Clear();
                _mapCollectionReferences.Clear();
                _mapCollectionRecords.Clear();
                _listNewlyCreatedCouplers.Clear();
                _mapAliasNewlyCreated.Clear();
                _mapNonServerNewlyCreated.Clear();

                if(reloadCount > 0) Logger.DoLog(Logger.LogLevel.Info, "Automatically reloading {0} objects since a reconnect to the spi adapter was detected", reloadCount);
                // Collects each reloaded object by OID so that later Setup objects receive the
                // objects reloaded before them. It is passed by reference, so the callee may
                // replace it.
                var mapOldLoadedTables = new Dictionary<long, NamedObjectBase>();
                foreach (var type in ListOrderedReloadTypes)
                {
                    List<NamedObjectBase> list;
                    if (mapTypeToListReload.TryGetValue(type, out list))
                    {
                        foreach (var obj in list)
                        {
                            // Objects whose OID has no identity in the session's IdentityCache are
                            // skipped without a log entry.
                            Identity identity;
                            _session.IdentityCache.TryGetIdentity(obj.OID_Long, out identity);
                            if (identity != null)
                            {
                                try
                                {
                                    Logger.DoLog(Logger.LogLevel.Info, "Reloading {0}", identity);
                                    var setup = obj as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup;
                                    if (setup != null)
                                    {
                                        setup.ReloadLineInitializeLine(ref mapOldLoadedTables);
                                    }

                                    var serverObjectBase = obj as ServerObjectBase;
                                    serverObjectBase?.ReloadInitialize();

                                    // Add throws for an OID that is already present; that
                                    // exception lands in the catch below and is logged as a reload
                                    // failure.
                                    mapOldLoadedTables.Add(obj.OID_Long, obj);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(Logger.LogLevel.Warn,
                                        "Got exception when reloading {0}: {1}", identity, ex);
                                }
                            }
                        }
                    }
                }

                if(reloadCount > 0) Logger.DoLog(Logger.LogLevel.Info, "Finished reloading {0} objects since a reconnect to the spi adapter was detected", reloadCount);
            }
        }

        /// <summary>
        /// Calls a public Reload method, found by reflection, on each live cached server object.
        /// Type.GetMethod with only a name searches public members and throws
        /// AmbiguousMatchException if Reload is overloaded, and the null argument array fits only a
        /// parameterless Reload. Types without such a method are skipped. An exception from Reload
        /// surfaces wrapped in TargetInvocationException and ends the loop.
        /// </summary>
        internal void ReloadObjects(List<long> oids)
        {
            lock (_session.LockObject)
            {
                foreach (var oid in oids)
                {
                    WeakReference weakRef;
                    if (_mapServerObjects.TryGetValue(oid, out weakRef))
                    {
                        var server = weakRef.Target as NamedObjectBase;
                        if (server != null)
                        {
                            var type = server.GetType();
                            var mr = type.GetMethod("Reload");
                            mr?.Invoke(server, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        internal void RemoveCollectionRecord(long nOid)
        {
            lock (_session.LockObject)
            {
                _mapCollectionRecords.Remove(nOid);
            }
        }

        /// <summary>
        /// Drops every negative-keyed entry, live or dead, from the server object, non-server
        /// reference and weak collection maps, and every live coupler whose OID is still negative.
        /// The newly created non-server map, the alias map and the static maps are not touched.
        /// </summary>
        internal void RemoveOrphanedObjectsFromCache()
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
        /// Logs only when an entry was actually present.
        /// </summary>
        internal void RemoveServerObject(long nOid)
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
        /// Writes _mapStaticObjects to the stream through the given formatter. Static objects
        /// without an Identity are first removed from the cache for good. Every static object,
        /// static non-server object and static collection is logged, but only the static named
        /// objects are serialized.
        /// </summary>
        internal void SerializeResourceObjects(FileStream fs, IFormatter formatter)
        {
            Logger.DoLog("SerializeResourceObjects() starting: {0}...", fs.Name);
            var trace = new PerformanceTrace(true);
            // The keys are gathered and removed after the loop, because changing a Dictionary
            // while enumerating it throws InvalidOperationException.
            var listRemove = new List<long>();
            foreach (var pair in _mapStaticObjects)
            {
                String name;
                if (pair.Value.Identity != null)
                {
                    name = pair.Value.Identity.FullTypePath;
                }
                else
                {
                    name = "Unknown name for object type:" + pair.Value.ObjectTypeName;
                    listRemove.Add(pair.Key);
                    Logger.DoLog("SerializeResourceObjects: removing from object cache again since this is unsupported: ResourceId:" +
                                         ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)pair.Key) + " :" + name);
                }
                Logger.DoLog("SerializeResourceObjects: Static: " + pair.Key + " :" + name);
            }

            foreach (var key in listRemove)
            {
                _mapStaticObjects.Remove(key);
            }

            foreach (var sortedDictionary in _mapStaticNonServers)
            {
                foreach (var pair in sortedDictionary.Value)
                {
                    Logger.DoLog(
                        "SerializeResourceObjects: StaticNonserver: {0}:{1}, belongs to: {2}", pair.Key,
                        pair.Value.ObjectTypeName, pair.Value.ServerParent);
                }
            }

            foreach (var pair in _mapStaticProxyCollections)
            {
                Logger.DoLog("SerializeResourceObjects: StaticCollection: {0}:{1}, belongs to: {2}", pair.Key,
                    pair.Value.ToString(), pair.Value.ServerParent);
            }

            formatter.Serialize(fs, _mapStaticObjects);
            Logger.DoLog("SerializeResourceObjects() took {1} seconds: {0}", fs.Name, trace.ElapsedTime.Seconds);
        }

        /// <summary>
        /// The timer handler still skips ticks while the session is initializing or disposed, so an
        /// early start does not run cleanup against a half-built session.
        /// </summary>
        internal void StartCleanupTimer()
        {
            _cleanupTimer.Start();
        }

        /// <summary>
        /// Stops future ticks; a tick that is already running finishes normally.
        /// </summary>
        internal void StopCleanupTimer()
        {
            _cleanupTimer.Stop();
        }

        /// <summary>
        /// Removes the listed sub-objects only from the newly created map. oidOfServerObject is
        /// used only in the log line, and ids that are not present are skipped silently.
        /// </summary>
        internal void RemoveSubObjectsFromNonServerNewlyCreated(long oidOfServerObject, List<long> oidsOfNonServerObjects)
        {
            lock (_session.LockObject)
            {
                foreach (var nonServerOid in oidsOfNonServerObjects)
                {
                    if (_mapNonServerNewlyCreated.Remove(nonServerOid))
                    {
                        Logger.DoLog("RemoveSubObjectsFromNonServerNewlyCreated({0}): Removed sub-object with OID {1}", oidOfServerObject, nonServerOid);
                    }
                }
            }
        }

        /// <summary>
        /// Applies server-assigned ids, where each pair maps an old OID to its new one. Server
        /// objects, non-server references and collection records are renumbered and moved to the
        /// new key, reusing the same WeakReference. Newly created non-servers and aliases are
        /// renumbered and then dropped from their maps. Couplers are renumbered but stay in their
        /// list, and dead entries stay under their old key. Example: {-5: 1234} updates a live
        /// server object's Identity, then moves the object from key -5 to key 1234.
        /// </summary>
        internal void UpdateObjectIdsAndCache(Dictionary<long, long> mapOids)
        {
            lock (_session.LockObject)
            {
                foreach (var pair in mapOids)
                {
                    var key = pair.Key;
                    WeakReference weakRef;
                    if (_mapServerObjects.TryGetValue(key, out weakRef))
                    {
                        var serverObj = (NamedObjectBase)weakRef.Target;

                        if (serverObj != null)
                        {
                            var newOid = pair.Value;
                            if (serverObj.Identity != null)
                            {
                                Logger.DoLog(
                                    "ObjectCache.UpdateObjectIdsAndCache: found Server {0} OLD OID:{1}, NEW OID:{2}",
                                    serverObj.Identity.FullTypePath, key, newOid);
                                serverObj.Identity.UpdateOidOfIdentity(newOid);
                            }
                            else
                            {
                                Logger.DoLog(
                                    "ObjectCache.UpdateObjectIdsAndCache: found Server 'No Identity' OLD OID:{0}, NEW OID:{1}",
                                    key, newOid);
                            }

                            serverObj.UpdateOid(newOid);
                            _mapServerObjects.Remove(key);
                            // Add throws ArgumentException when the new id is already a key, so
                            // the new id must not be cached yet.
                            _mapServerObjects.Add(newOid, weakRef);
                        }
                    }

                    if (_mapNonServerReferences.TryGetValue(key, out weakRef))
                    {
                        var nonServerRef = (ObjectBase)weakRef.Target;

                        if (nonServerRef != null)
                        {
                            var newOid = pair.Value;
                            Logger.DoLog(
                                "ObjectCache.UpdateObjectIdsAndCache: found NONServer Reference {0} OLD OID:{1}, NEW OID:{2}",
                                nonServerRef.ObjectTypeName, key, newOid);
                            nonServerRef.UpdateOid(newOid);
                            _mapNonServerReferences.Remove(key);
                            _mapNonServerReferences.Add(newOid, weakRef);
                        }
                    }

                    if (_mapCollectionRecords.TryGetValue(key, out weakRef))
                    {
                        var collectionRecord = (CollectionRecordInternal)weakRef.Target;

                        if (collectionRecord != null)
                        {
                            var newOid = pair.Value;

                            Logger.DoLog(
                                "ObjectCache.UpdateObjectIdsAndCache: found CollectionRecordInternal {0} OLD OID:{1}, NEW OID:{2}",
                                collectionRecord.ToString(), key, newOid);
                            collectionRecord.UpdateRecordId(newOid);
                            _mapCollectionRecords.Remove(key);
                            _mapCollectionRecords.Add(newOid, weakRef);
                        }
                    }

                    if (_mapNonServerNewlyCreated.TryGetValue(key, out weakRef))
                    {
                        var nonServerRef = (ObjectBase)weakRef.Target;

                        if (nonServerRef != null)
                        {
                            var newOid = pair.Value;

                            Logger.DoLog(
                                "ObjectCache.UpdateObjectIdsAndCache: found NonServerNewlyCreated {0} OLD OID:{1}, NEW OID:{2}",
                                nonServerRef.ToString(), key, newOid);
                            nonServerRef.UpdateOid(newOid);
                            _mapNonServerNewlyCreated.Remove(key);
                        }
                    }

                    if (_mapAliasNewlyCreated.TryGetValue(key, out weakRef))
                    {
                        var aliasRef = (Alias)weakRef.Target;

                        if (aliasRef != null)
                        {
                            var newOid = pair.Value;

                            Logger.DoLog(
                                "ObjectCache.UpdateObjectIdsAndCache: found Alias {0} OLD OID:{1}, NEW OID:{2}",
                                aliasRef.ToString(), key, newOid);
                            aliasRef.UpdateOid(newOid);
                            _mapAliasNewlyCreated.Remove(key);
                        }
                    }

                    // ToArray takes a snapshot of the list. Every coupler is checked against every
                    // pair, so the cost is the number of pairs times the number of couplers.
                    foreach (var weakRefCoupler in _listNewlyCreatedCouplers.ToArray())
                    {
                        var couplerRef = (Coupler)weakRefCoupler?.Target;
                        if (couplerRef != null && couplerRef.OID == key)
                        {
                            Logger.DoLog(
                                "ObjectCache.UpdateObjectIdsAndCache: found Coupler OLD OID:{0}, NEW OID:{1}",
                                key, pair.Value);
                            couplerRef.SetOID(pair.Value, _session);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes dead entries from a weak map and returns a new list of the remaining keys. When
        /// collect is set, a full garbage collection runs first, so objects no longer referenced
        /// elsewhere show as dead and are removed in the same pass. Callers hold the session lock.
        /// </summary>
        private List<long> CleanupCachedDictionaryObjects(Dictionary<long, WeakReference> dictObjects, string name,
                                                          bool collect = false)
        {
            if (collect)
            {
                GC.Collect();
            }

            // The keys are materialized with ToList before anything is removed, because removing
            // during the query's enumeration would throw. Entries with a null reference are kept.
            var removeList =
                dictObjects.Select(entry => new {entry, weakRef = entry.Value})
                    .Where(a => a.weakRef != null)
                    .Where(a => !a.weakRef.IsAlive)
                    .Select(a => a.entry.Key).ToList();

            foreach (var key in removeList)
            {
                dictObjects.Remove(key);
            }

            if (removeList.Count > 0)
            {
                Logger.DoLog("CleanupCachedDictionaryObjects(collect = {1}, Adapter = {2}) removed {0} objects from {3}",
                    removeList.Count, collect, _session.AdapterHostName, name);
            }

            removeList.Clear();

            // A new list, so callers can keep or change it without affecting the map.
            return new List<long>(dictObjects.Keys);
        }

        /// <summary>
        /// The list counterpart of CleanupCachedDictionaryObjects, without a garbage collection and
        /// without a return value.
        /// </summary>
        private void CleanupCachedListObjects(List<WeakReference> listObjects, string name)
        {
            var removeList =
                listObjects.Where(weakRef => weakRef != null)
                    .Where(weakRef => !weakRef.IsAlive)
                    .ToList();

            foreach (var weakRef in removeList)
            {
                listObjects.Remove(weakRef);
            }

            if (removeList.Count > 0)
            {
                Logger.DoLog("CleanupCachedListObjects() removed {0} objects from {1}", removeList.Count, name);
            }

            removeList.Clear();
        }

        /// <summary>
        /// Each timer tick is skipped while the session initializes or is disposed. Under the lock,
        /// the handler prunes every weak map. Then, outside the lock, it may ask the session to
        /// synchronize the surviving server ids. Exceptions are logged and not rethrown, so later
        /// ticks still run.
        /// </summary>
        private void CleanupTimer_OnElapsed(object sender, ElapsedEventArgs e)
        {
            if (_session.IsInitializing || _session.Disposed)
            {
                return;
            }

            _cleanupTimer.ExecuteTimerMethodSafe(delegate
            {
                try
                {
                    List<long> cachedOids;
                    lock (_session.LockObject)
                    {
                        // Only this call forces a collection, and it runs first, so the maps that
                        // follow are pruned against that same collection.
                        cachedOids = CleanupCachedDictionaryObjects(_mapServerObjects, "_mapServerObjects", true);
                        CleanupCachedDictionaryObjects(_mapNonServerReferences, "_mapNonServerReferences");

                        CleanupCachedDictionaryObjects(_mapCollectionReferences, "_mapCollectionReferences");

                        CleanupCachedDictionaryObjects(_mapCollectionRecords, "_mapCollectionRecords");

                        CleanupCachedDictionaryObjects(_mapNonServerNewlyCreated, "_mapNonServerNewlyCreated");

                        CleanupCachedDictionaryObjects(_mapAliasNewlyCreated, "_mapAliasNewlyCreated");

                        CleanupCachedListObjects(_listNewlyCreatedCouplers, "_listNewlyCreatedCouplers");
                    }

                    // Synchronizes only when the feature is enabled, the service is alive and
                    // strictly more than SynchronizeFrequency has passed. Example: with a
                    // five-minute frequency and ticks on whole minutes, a sync at minute 0 is next
                    // due at minute 6, since exactly five minutes is not more. The timestamp is
                    // set only after the call returns, so a failed sync is retried on the next
                    // tick.
                    if (_session != null && !_session.Disposed &&
                        _session.IsServiceAlive && SynchronizeCachedObjects && (DateTime.Now - _lastSynchronizationTime) > SynchronizeFrequency)
                    {
                        _session.InternalSynchronizeLoadedServerObjects(cachedOids);
                        _lastSynchronizationTime = DateTime.Now;
                    }

                }
                catch (Exception ex)
                {
                    Logger.DoLog("CleanupCachedServerObjects threw exception", Logger.LogLevel.Error, ex);
                }
            });
        }

        /// <summary>
        /// Returns a strong copy of the live targets that are of type T; entries of another type
        /// and dead entries are left out. Holding the result keeps those objects alive.
        /// </summary>
        private Dictionary<long, T> GetDictionary<T>(Dictionary<long, WeakReference> dictToConvert)
        {
            return dictToConvert.Where(pair => pair.Value.IsAlive && pair.Value.Target is T).ToDictionary(pair => pair.Key,
                pair => (T)pair.Value.Target);
        }

        /// <summary>
        /// The list form of GetDictionary, with the same filtering.
        /// </summary>
        private List<T> GetList<T>(List<WeakReference> listToConvert)
        {
            return listToConvert.Where(reference => reference.IsAlive && reference.Target is T).Select(
                reference => (T)reference.Target).ToList();
        }

        /// <summary>
        /// Checks the reference map first and removes a dead entry there before falling back to the
        /// newly created map. Dead entries in the newly created map yield null and are left in
        /// place. The caller holds the session lock.
        /// </summary>
        private NonServerObjectBase GetNonServerReferencePrivate(long nOid)
        {
            WeakReference weakRef;
            if (_mapNonServerReferences.TryGetValue(nOid, out weakRef))
            {
                var result = weakRef.Target as NonServerObjectBase;
                if (result != null)
                {
                    return result;
                }

                // Object wasn't still alive, so remove it from the list
                _mapNonServerReferences.Remove(nOid);
            }

            if (_mapNonServerNewlyCreated.TryGetValue(nOid, out weakRef))
            {
                return weakRef.Target as NonServerObjectBase;
            }

            return null;
        }

        /// <summary>
        /// A dead entry is removed on lookup and null is returned. The caller holds the session
        /// lock.
        /// </summary>
        private NamedObjectBase GetServerObjectPrivate(long nOid)
        {
            NamedObjectBase nobObj = null;
            WeakReference weakRef;
            if (_mapServerObjects.TryGetValue(nOid, out weakRef))
            {
                nobObj = weakRef.Target as NamedObjectBase;
                if (nobObj == null)
                {
                    _mapServerObjects.Remove(nOid);
                }
            }

            return nobObj;
        }

        /// <summary>
        /// This is a strong map, so a hit is never a dead reference.
        /// </summary>
        private NamedObjectBase GetStaticObjectPrivate(long nOid)
        {
            if (_mapStaticObjects.ContainsKey(nOid))
            {
                return _mapStaticObjects[nOid];
            }

            return null;
        }

        /// <summary>
        /// Removes entries by key alone; whether the target is alive does not matter.
        /// </summary>
        private static void RemoveOrphanedDictionaryObjects(Dictionary<long, WeakReference> dictObjects)
        {
            var removeList = dictObjects.Keys.Where(nOid => nOid < 0).ToList();
            foreach (var key in removeList)
            {
                dictObjects.Remove(key);
            }
        }

        /// <summary>
        /// Only live couplers with a negative OID are removed; dead references stay until the
        /// timer's list cleanup. The matches are collected with ToList before anything is removed.
        /// </summary>
        private static void RemoveOrphanedListObjects(List<WeakReference> listObjects)
        {
            foreach (var a in
                    listObjects.Where(weakRef => weakRef != null && weakRef.IsAlive)
                        .Select(
                            weakRef =>
                            new { weakRef, coupler = weakRef.Target as Coupler })
                        .Where(a => a.coupler != null && a.coupler.OID < 0)
                        .ToList())
                        listObjects.Remove(a.weakRef);
        }

        /// <summary>
        /// Does nothing for null; otherwise it passes 60000 to the object's own WaitForLoadedEvent.
        /// Every caller in this class invokes it after releasing the session lock.
        /// </summary>
        private void WaitForLoadedEvent(ObjectBase obj)
        {
            if (obj != null)
            {
                obj.WaitForLoadedEvent(60000);
            }
        }

        /// <summary>
        /// Orders types for _mapStaticNonServers. The same Type compares as 0 and null sorts first;
        /// otherwise types compare ordinally by simple Name. Example: Board against Line is
        /// negative, and two different types both named Board compare as 0.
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

                return String.CompareOrdinal(x.Name, y.Name);
            }
        }
    }
}

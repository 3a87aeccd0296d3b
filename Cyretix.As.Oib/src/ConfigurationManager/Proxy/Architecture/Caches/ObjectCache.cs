/*
 * Keeps an in-memory index of the proxy's configuration objects by OID. Alongside it, a second map
 * holds each object's predecessor and successor links as (referenced OID, association) pairs.
 * Objects come in through the Add methods, which register a parent before walking its children:
 * enterprise, sites, areas, production lines, nested work cells, storage zones and units, and
 * external references. RepopulateObjectCache clears the index and loads a full configuration
 * snapshot into the two root objects. Removal collects a branch children first with each object's
 * path, unhooks the removed objects from their neighbours' Predecessors and Successors
 * collections, then drops the entries. Every access to the two maps, except in Dispose, goes
 * through the session's LockObject, and lookups can ask the session to resync the layout when an
 * OID is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Area = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Area;
using Enterprise = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise;
using ExternalReferences = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ExternalReferences;
using ExternalReferencesManager = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ExternalReferencesManager;
using Isa95Base = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;
using PersistBase = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase;
using ProductionLine = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine;
using Site = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site;
using StorageUnit = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageUnit;
using StorageZone = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageZone;
using WorkCell = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
    /// <summary>
    /// Holds the cache state for one Session; all locking uses that session's LockObject, so the
    /// cache shares one lock with anything else in the session that takes it.
    /// </summary>
    internal class ObjectCache : IDisposable
    {
        /// <summary>
        /// Source of the shared LockObject and of LoadFactoryLayoutInternal, which GetPersistBase
        /// uses to resync on a miss.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// The root objects; GetPersistBase answers OIDs 1001 and 1002 from these two fields rather
        /// than from _dictCache, and Clear leaves them set.
        /// </summary>
        private Enterprise _enterprise;
        private ExternalReferencesManager _externalRefsMan;
        /// <summary>
        /// OID to cached object, at most one instance per OID; AddOrUpdatePersistBase replaces the
        /// entry when a different instance arrives under the same OID.
        /// </summary>
        private readonly Dictionary<Int32, PersistBase> _dictCache = new Dictionary<int, PersistBase>();
        /// <summary>
        /// For an object's OID, the (referenced OID, association id) pairs of its links.
        /// CleanupSuccessorsPredecessors reads a pair tagged Isa95Base_Predecessors as meaning the
        /// object sits in the referenced object's Successors, and Isa95Base_Successors as the
        /// mirror case.
        /// </summary>
        private readonly Dictionary<Int32, List<KeyValuePair<Int32, AssociationIds>>> _dictCacheSuccessorsPredecessors = new Dictionary<Int32, List<KeyValuePair<Int32, AssociationIds>>>();

        internal ObjectCache(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Reads both roots from the snapshot before taking the lock, then clears both maps. On the
        /// first call each root is wrapped in a new proxy object and registered with all its
        /// subobjects. On later calls the existing instance is refreshed through LoadData, so the
        /// Enterprise and ExternalRefsMan properties keep returning the same object.
        /// </summary>
        internal void RepopulateObjectCache(ConfigurationManager.Contracts.Data.ConfigurationManager cm)
        {
            Logger.DoLog("ObjectCache.RepopulateObjectCache() called");
            
            var enterprise = cm.Enterprise;
            var externalReferencesManager = cm.ExternalReferencesManager;
            lock (_session.LockObject)
            {
                // Both maps are emptied together, so the link map starts empty and is refilled
                // only through AddToSuccessorsPredecessors.
                _dictCache.Clear();
                _dictCacheSuccessorsPredecessors.Clear();

                if (_enterprise != null)
                    _enterprise.LoadData(enterprise);
                else
                {
                    // A fresh Enterprise is registered with every site, area, line, work cell,
                    // zone and unit beneath it.
                    _enterprise = new Enterprise(enterprise);
                    AddEnterpriseAndSubobjectsToObjectCache(_enterprise);
                }
                
                if (_externalRefsMan != null)
                    _externalRefsMan.LoadData(externalReferencesManager);
                else
                {
                    _externalRefsMan = new ExternalReferencesManager(externalReferencesManager);
                    AddExternalReferencesManagerAndSubobjectsToObjectCache(_externalRefsMan);
                }

                // Runs last, once both roots hold the new data, and still inside the lock.
                _enterprise.LoadDataPredecessorsSuccessors();
            }
            Logger.DoLog("ObjectCache.RepopulateObjectCache() finished");
        }
        
        internal Enterprise Enterprise
        {
            get { return _enterprise; }
        }

        internal ExternalReferencesManager ExternalRefsMan
        {
            get { return _externalRefsMan; }
        }
        
        /// <summary>
        /// Accepts any object; one that is not a PersistBase casts to null, and
        /// AddOrUpdatePersistBase then ignores it.
        /// </summary>
        internal void Update(object obj)
        {
            var isa95Base = obj as PersistBase;
            if (obj != null)
            {
                AddOrUpdatePersistBase(isa95Base);
            }
        }

        /// <summary>
        /// Inserts by OID when the OID is new and replaces the entry when a different instance is
        /// stored under it. Passing the instance already stored changes nothing and logs nothing.
        /// The Isa95Base cast only picks the log wording.
        /// </summary>
        private void AddOrUpdatePersistBase(PersistBase obj)
        {
            if (obj == null)
                return;

            lock (_session.LockObject)
            {
                Isa95Base baseObj = obj as Isa95Base;

                if (!_dictCache.ContainsKey(obj.OID))
                {
                    _dictCache.Add(obj.OID, obj);
                    if (baseObj != null)
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new Isa95Base: {0}", baseObj);
                    }
                    else
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new PersistBase: {0}", obj);
                    }
                }
                else if (_dictCache[obj.OID] != obj)
                {
                    _dictCache[obj.OID] = obj;
                    if (baseObj != null)
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new Isa95Base reference: {0}", baseObj);
                    }
                    else
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new PersistBase reference: {0}", obj);
                    }
                }
            }
        }
        /// <summary>
        /// Empties both maps but keeps _enterprise and _externalRefsMan, so GetPersistBase(1001)
        /// and GetPersistBase(1002) still return the roots afterwards.
        /// </summary>
        internal void Clear()
        {
            lock (_session.LockObject)
            {
                Logger.DoLog("ObjectCache.Clear() clearing {0} objects and {1} SuccessorsPredecessors", 
                                    _dictCache.Count, _dictCacheSuccessorsPredecessors.Count);
                _dictCache.Clear();
                _dictCacheSuccessorsPredecessors.Clear();
            }
        }

        /// <summary>
        /// Drops one pair from obj's link list, matching by value on both the referenced OID and
        /// the association id. The list stays in the map even when it becomes empty; a missing list
        /// or pair is a no-op.
        /// </summary>
        internal void RemoveFromSuccessorsPredecessors(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            lock (_session.LockObject)
            {
                if (_dictCacheSuccessorsPredecessors.ContainsKey(obj.OID))
                {
                    var kvp = new KeyValuePair<int, AssociationIds>(referencedObjOID, aid);
                    _dictCacheSuccessorsPredecessors[obj.OID].Remove(kvp);
                }
            }
        }
        
        /// <summary>
        /// Drops obj's whole link list; an OID with no entry is ignored.
        /// </summary>
        internal void RemoveFromSuccessorsPredecessors(Isa95Base obj)
        {
            lock (_session.LockObject)
            {
                _dictCacheSuccessorsPredecessors.Remove(obj.OID);
            }
        }

        /// <summary>
        /// Unhooks removedObject from the neighbours named in its link list and then deletes that
        /// list. With bProcessingUpdates set, the neighbours' Predecessors and Successors
        /// collections are left untouched and only the map entry goes. An object with no link entry
        /// is a no-op, so a second call for the same object does nothing.
        /// </summary>
        internal void CleanupSuccessorsPredecessors(Isa95Base removedObject, Boolean bProcessingUpdates = false)
        {
            Dictionary<Int32, List<KeyValuePair<Int32, AssociationIds>>> predecessorsSuccessors;
            lock (_session.LockObject)
            {
                // The copy constructor copies only the key and list references; the lists
                // themselves are still the stored ones.
                predecessorsSuccessors = new Dictionary<Int32, List<KeyValuePair<Int32, AssociationIds>>>(_dictCacheSuccessorsPredecessors);
            }
            
            // Checked on the copy outside the lock, so an entry added or dropped after the copy is
            // not seen here.
            if (predecessorsSuccessors.ContainsKey(removedObject.OID))
            {
                // The list is copied under the lock so that the loop keeps its own items even if
                // the stored list changes while the collections are being edited.
                List<KeyValuePair<Int32, AssociationIds>> predecessorsSuccessorsList;
                lock (_session.LockObject)
                {
                    predecessorsSuccessorsList =
                        new List<KeyValuePair<Int32, AssociationIds>>(predecessorsSuccessors[removedObject.OID]);
                }

                if (!bProcessingUpdates)
                {
                    // Example: if removedObject 5001 holds (5003, Isa95Base_Predecessors), 5001 is
                    // removed from 5003's Successors; for (5004, Isa95Base_Successors) it is
                    // removed from 5004's Predecessors. Pairs with any other association id are
                    // skipped.
                    foreach (var keyValuePair in predecessorsSuccessorsList)
                    {
                        int nOID = keyValuePair.Key;
                        // Resolved through GetPersistBase without checkUpdates, so this loop never
                        // triggers a resync with the service.
                        Isa95Base referencedObject = GetPersistBase(nOID) as Isa95Base;
                        if (keyValuePair.Value == AssociationIds.Isa95Base_Predecessors)
                        {
                            referencedObject.Successors.Remove(removedObject);
                        }
                        else if (keyValuePair.Value == AssociationIds.Isa95Base_Successors)
                        {
                            referencedObject.Predecessors.Remove(removedObject);
                        }
                    }
                }
                // Runs in both modes, so after this call removedObject has no link entry left.
                RemoveFromSuccessorsPredecessors(removedObject);
            }
        }

        /// <summary>
        /// Unhooks an Isa95Base's links first, then drops the OID from _dictCache and logs whether
        /// it was there. Null is ignored, and a second call for the same object only logs that it
        /// was not found.
        /// </summary>
        internal void RemovePersistBase(PersistBase obj, Boolean bProcessingUpdates)
        {
            if (obj == null)
                return;

            var baseObject = obj as Isa95Base;
            if (baseObject != null)
            {
                CleanupSuccessorsPredecessors(baseObject, bProcessingUpdates);
            }

            lock (_session.LockObject)
            {
                Logger.DoLog(_dictCache.Remove(obj.OID) ? "ObjectCache.RemovePersistBase() found and removed: {0} " : "ObjectCache.RemovePersistBase() NOT found in cache: {0}",
                    obj);
            }
        }
        
        /// <summary>
        /// A branch is collected before anything is dropped, so the result maps every removed
        /// object to its path. If the same PersistBase turns up in the results for two ids in the
        /// list, it is reported once, with its first path.
        /// </summary>
        internal Dictionary<PersistBase, string> RemoveBatch(List<int> listOID)
        {
            // Example: for [5001, 5002] with 5002 inside 5001's branch, the first call removes and
            // returns the whole branch including 5002. The second finds 5002 no longer cached and
            // returns an empty map, so 5002 appears once. The calls run in list order as GroupBy
            // enumerates the sequence.
            return listOID.SelectMany(RemoveObjectAndReturnAllRemovedObjects)
                          .GroupBy(kvp => kvp.Key)
                          .ToDictionary(g => g.Key, g => g.First().Value);
        }

        /// <summary>
        /// Dispatches on the concrete type in the order written and maps every object in the branch
        /// to its Path, children before their parent; null or a type matching none yields an empty
        /// map. bRemove decides whether the branch's objects are dropped as they are collected, but
        /// units under a zone and references under a manager are dropped either way. Example: an
        /// area with one line holding one work cell, plus one zone with two units, yields six
        /// entries.
        /// </summary>
        internal Dictionary<PersistBase, String> RemovePersistBaseFromObjectCache(PersistBase isa95Base, Boolean bRemove, Boolean bProcessingUpdates)
        {
            var removedOids = new Dictionary<PersistBase, String>();
            String path = "";

            var enterprise = isa95Base as Enterprise;
            var site = isa95Base as Site;
            var area = isa95Base as Area;
            var productionLine = isa95Base as ProductionLine;
            var workCell = isa95Base as WorkCell;
            var storageZone = isa95Base as StorageZone;
            var storageUnit = isa95Base as StorageUnit;
            var externalRef = isa95Base as ExternalReferences;
            var externalRefMgr = isa95Base as ExternalReferencesManager;

            if (enterprise != null)
                RemoveEnterpriseFromObjectCache(enterprise, removedOids, bRemove, bProcessingUpdates);

            else if (site != null)
                RemoveSiteFromObjectCache(site, removedOids, bRemove, bProcessingUpdates);

            else if (area != null)
                RemoveAreaFromObjectCache(area, removedOids, bRemove, bProcessingUpdates);


            else if (productionLine != null)
                RemoveProductionLineFromObjectCache(productionLine, removedOids, bRemove, bProcessingUpdates);

            else if (workCell != null)
                RemoveWorkCellFromObjectCache(workCell, removedOids, bRemove, bProcessingUpdates);

            else if (storageZone != null)
                RemoveStorageZoneFromObjectCache(storageZone, removedOids, bRemove, bProcessingUpdates);

            else if (storageUnit != null)
            {
                path = storageUnit.Path;
                if (bRemove)
                    RemovePersistBase(storageUnit, bProcessingUpdates);
                removedOids.Add(storageUnit, path);
            }
            else if (externalRef != null)
            {
                if (bRemove)
                    RemovePersistBase(externalRef, bProcessingUpdates);
                // External references are mapped to the empty path, as are the manager and its
                // references further down.
                removedOids.Add(externalRef, path);
            }

            else if (externalRefMgr != null)
                RemoveExternalReferencesManagerFromObjectCache(externalRefMgr, removedOids, bRemove, bProcessingUpdates);

            return removedOids;
        }
        
        /// <summary>
        /// Removes the whole branch in one pass: each object is unlinked and dropped as it is
        /// collected, and the map of removed objects to paths is returned.
        /// </summary>
        internal Dictionary<PersistBase, String> RemoveIsa95BaseFromObjectCache(Isa95Base isa95Base)
        {
            return RemovePersistBaseFromObjectCache(isa95Base, true, false);
        }

        /// <summary>
        /// An unknown OID yields an empty map. Otherwise the branch is collected without dropping
        /// the containers, every Isa95Base in it is unlinked, and only then is each object dropped
        /// from _dictCache. All of it runs inside one lock, which the called methods take again on
        /// the same thread because C# lock is re-entrant.
        /// </summary>
        private Dictionary<PersistBase, String> RemoveObjectAndReturnAllRemovedObjects(int nOID)
        {
            Dictionary<PersistBase, String> removedOids = new Dictionary<PersistBase, string>();
            lock (_session.LockObject)
            {
                if (_dictCache.ContainsKey(nOID))
                {
                    PersistBase obj = _dictCache[nOID]; 
                    // Storage units in zones and references in a manager are already dropped by
                    // this call even though bRemove is false.
                    removedOids = RemovePersistBaseFromObjectCache(obj, false, false);
                    
                    // remove this and all subobjects from Successors/Predecessors as well, in case a parent object is removed without
                    // removing all its subobjects explicitly
                    foreach (KeyValuePair<PersistBase, string> removed in removedOids)
                    {
                        Isa95Base removedBaseObject = removed.Key as Isa95Base;
                        if (removedBaseObject != null)
                            CleanupSuccessorsPredecessors(removedBaseObject, false);
                    }
                    
                    // Links are cleaned for the whole branch before any container leaves
                    // _dictCache, so GetPersistBase inside CleanupSuccessorsPredecessors can still
                    // resolve neighbours in the same branch. With their link entries already gone,
                    // RemovePersistBase here only drops the dictionary entry and logs. Objects
                    // dropped earlier are logged as not found.
                    foreach (KeyValuePair<PersistBase, string> removed in removedOids)
                    {
                        RemovePersistBase(removed.Key, false);
                    }
                }
            }
            return removedOids;
        }
        
        /// <summary>
        /// Each reference in ReferencesOfClient is dropped regardless of bRemove and mapped to the
        /// empty path; the manager itself is then handled according to bRemove.
        /// </summary>
        private void RemoveExternalReferencesManagerFromObjectCache(ExternalReferencesManager externalReferencesManager, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (KeyValuePair<string, ExternalReferences> keyValuePair in externalReferencesManager.ReferencesOfClient)
            {
                RemovePersistBase(keyValuePair.Value, bProcessingUpdates);
                removedOids.Add(keyValuePair.Value, "");
            }
            if (bRemove)
                RemovePersistBase(externalReferencesManager, bProcessingUpdates);
            removedOids.Add(externalReferencesManager, "");
        }

        /// <summary>
        /// Units are dropped regardless of bRemove, each with its Path read first. The zone is
        /// dropped only when bRemove is set and is added to the map last.
        /// </summary>
        private void RemoveStorageZoneFromObjectCache(StorageZone storageZone, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            String path;

            foreach (StorageUnit storageUnit in storageZone.StorageUnits)
            {
                path = storageUnit.Path;
                RemovePersistBase(storageUnit, bProcessingUpdates);
                removedOids.Add(storageUnit, path);
            }

            path = storageZone.Path;
            if (bRemove) 
                RemovePersistBase(storageZone, bProcessingUpdates);
            removedOids.Add(storageZone, path);
        }

        /// <summary>
        /// Recurses depth first through SubWorkCells, so the deepest cells are mapped first and
        /// this cell last. Dictionary.Add throws if the same cell is reached twice within one call.
        /// </summary>
        private void RemoveWorkCellFromObjectCache(WorkCell workCell, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (WorkCell subCell in workCell.SubWorkCells)
            {
                RemoveWorkCellFromObjectCache(subCell, removedOids, bRemove, bProcessingUpdates);
            }
            {
                String path = workCell.Path;
                if (bRemove)
                    RemovePersistBase(workCell, bProcessingUpdates);
                removedOids.Add(workCell, path);
            }
        }

        /// <summary>
        /// Maps each work cell branch first, then the line itself.
        /// </summary>
        private void RemoveProductionLineFromObjectCache(ProductionLine line, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (WorkCell wc in line.WorkCells)
            {
                RemoveWorkCellFromObjectCache(wc, removedOids, bRemove, bProcessingUpdates);
            }
            {
                String path = line.Path;
                if (bRemove)
                    RemovePersistBase(line, bProcessingUpdates);
                removedOids.Add(line, path);
            }
        }

        /// <summary>
        /// Visits production lines, then work cells placed directly on the area, then storage
        /// zones, and maps the area last.
        /// </summary>
        private void RemoveAreaFromObjectCache(Area area, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (ProductionLine line in area.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(line, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (WorkCell wc in area.WorkCells)
            {
                RemoveWorkCellFromObjectCache(wc, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (StorageZone sz in area.StorageZones)
            {
                RemoveStorageZoneFromObjectCache(sz, removedOids, bRemove, bProcessingUpdates);
            }
            {
                String path = area.Path;
                if (bRemove)
                    RemovePersistBase(area, bProcessingUpdates);
                removedOids.Add(area, path);
            }
        }

        /// <summary>
        /// Visits areas, then lines and work cells placed directly on the site, and maps the site
        /// last; this walk reaches storage zones only through areas.
        /// </summary>
        private void RemoveSiteFromObjectCache(Site site, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (Area area in site.Areas)
            {
                RemoveAreaFromObjectCache(area, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (ProductionLine line in site.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(line, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (WorkCell wc in site.WorkCells)
            {
                RemoveWorkCellFromObjectCache(wc, removedOids, bRemove, bProcessingUpdates);
            }
            {
                String path = site.Path;
                if (bRemove)
                    RemovePersistBase(site, bProcessingUpdates);
                removedOids.Add(site, path);
            }
        }

        /// <summary>
        /// Maps every site branch and then the enterprise itself.
        /// </summary>
        private void RemoveEnterpriseFromObjectCache(Enterprise enterprise, Dictionary<PersistBase, String> removedOids, Boolean bRemove, Boolean bProcessingUpdates)
        {
            foreach (Site site in enterprise.Sites)
            {
                RemoveSiteFromObjectCache(site, removedOids, bRemove, bProcessingUpdates);
            }
            {
                String path = enterprise.Path;
                if (bRemove)
                    RemovePersistBase(enterprise, bProcessingUpdates);
                removedOids.Add(enterprise, path);
            }
        }

        /// <summary>
        /// Wraps a contract object in the matching proxy type, registers it and returns the
        /// wrapper; null or a type matching none of the checks returns null. Storage units,
        /// external references managers and external references are registered alone, without
        /// walking any children. A new Enterprise or ExternalReferencesManager goes only into
        /// _dictCache; the _enterprise and _externalRefsMan fields are not changed.
        /// </summary>
        internal PersistBase AddToObjectCacheBase(Contracts.Data.PersistBase persistBase)
        {
            PersistBase ret = null;

                if (persistBase == null)
                    return null;
                var enterprise = persistBase as Contracts.Data.Enterprise;
                var site = persistBase as Contracts.Data.Site;
                var area = persistBase as Contracts.Data.Area;
                var productionLine = persistBase as Contracts.Data.ProductionLine;
                var workCell = persistBase as Contracts.Data.WorkCell;
                var storageZone = persistBase as Contracts.Data.StorageZone;
                var storageUnit = persistBase as Contracts.Data.StorageUnit;

                var externalRefMgr = persistBase as Contracts.Data.ExternalReferencesManager;
                var externalRef = persistBase as Contracts.Data.ExternalReferences;

                if (enterprise != null)
                {
                    var ent = new Enterprise(enterprise);
                    ret = ent;
                    AddEnterpriseAndSubobjectsToObjectCache(ent);
                }
                else if (site != null)
                {
                    var sit = new Site(site);
                    ret = sit;
                    AddSiteAndSubobjectsToObjectCache(sit);
                }
                else if (area != null)
                {
                    var are = new Area(area);
                    ret = are;
                    AddAreaAndSubobjectsToObjectCache(are);
                }
                else if (productionLine != null)
                {
                    var line = new ProductionLine(productionLine);
                    ret = line;
                    AddProductionLineAndSubobjectsToObjectCache(line);
                }
                else if (workCell != null)
                {
                    var wc = new WorkCell(workCell);
                    ret = wc;
                    AddWorkCellAnsSubobjectsToObjectCache(wc);
                }
                else if (storageZone != null)
                {
                    var sz = new StorageZone(storageZone);
                    ret = sz;
                    AddStorageZoneAnsSubobjectsToObjectCache(sz);
                }
                else if (storageUnit != null)
                {
                    var su = new StorageUnit(storageUnit);
                    ret = su;
                    AddOrUpdatePersistBase(su);
                }
                else if (externalRefMgr != null)
                {
                    var erm = new ExternalReferencesManager(externalRefMgr);
                    ret = erm;
                    AddOrUpdatePersistBase(erm);
                }

                else if (externalRef != null)
                {
                    var er = new ExternalReferences(externalRef);
                    ret = er;
                    AddOrUpdatePersistBase(er);
                }
            return ret;
        }

        /// <summary>
        /// Registers the manager and, when bAddSubItems is set, each value in ReferencesOfClient; a
        /// null manager is ignored.
        /// </summary>
        internal void AddExternalReferencesManagerToObjectCache(ExternalReferencesManager externalReferencesManager, Boolean bAddSubItems)
        {
            if (externalReferencesManager == null)
                return;

            AddOrUpdatePersistBase(externalReferencesManager);
            if (bAddSubItems)
            {
                foreach(KeyValuePair<string, ExternalReferences> kvp in externalReferencesManager.ReferencesOfClient)
                {
                    AddExternalReferencesToObjectCache(kvp.Value);
                }
            }
        }
        internal void AddExternalReferencesManagerAndSubobjectsToObjectCache(ExternalReferencesManager externalReferencesManager)
        {
            AddExternalReferencesManagerToObjectCache(externalReferencesManager, true);
        }
        
        internal void AddExternalReferencesToObjectCache(ExternalReferences externalReferences)
        {
            AddOrUpdatePersistBase(externalReferences);
        }

        /// <summary>
        /// Creates obj's list on first use and adds the pair only if an equal pair is not already
        /// there. Example: adding (5003, Isa95Base_Successors) twice for 5001 leaves one entry. A
        /// null obj is ignored.
        /// </summary>
        internal void AddToSuccessorsPredecessors(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            if (obj == null)
                return;

            lock (_session.LockObject)
            {
                List<KeyValuePair<Int32, AssociationIds>> predecessorsSuccessorsList;
                if (_dictCacheSuccessorsPredecessors.ContainsKey(obj.OID))
                {
                    predecessorsSuccessorsList = _dictCacheSuccessorsPredecessors[obj.OID];
                }
                else 
                {
                    predecessorsSuccessorsList = new List<KeyValuePair<int, AssociationIds>>();
                    _dictCacheSuccessorsPredecessors.Add(obj.OID, predecessorsSuccessorsList);
                }

                var kvp = new KeyValuePair<Int32, AssociationIds>(referencedObjOID, aid);
                if (!predecessorsSuccessorsList.Contains(kvp))
                    predecessorsSuccessorsList.Add(kvp);
            }
        }

        /// <summary>
        /// Registers the enterprise before its sites, so within one call a parent is cached before
        /// its children.
        /// </summary>
        internal void AddEnterpriseToObjectCache(Enterprise enterprise, Boolean bAddSubItems)
        {
            if (enterprise == null)
                return;

            AddOrUpdatePersistBase(enterprise);
            if (bAddSubItems)
            {
                foreach (Site site in enterprise.Sites)
                {
                    AddSiteAndSubobjectsToObjectCache(site);
                }
            }
        }
        internal void AddEnterpriseAndSubobjectsToObjectCache(Enterprise enterprise)
        {
            AddEnterpriseToObjectCache(enterprise, true);
        }

        /// <summary>
        /// Same pattern one level down: the site first, then its area branches, then lines and work
        /// cells placed directly on the site.
        /// </summary>
        internal void AddSiteToObjectCache(Site site, Boolean bAddSubItems = false)
        {
            if (site == null)
                return;

            AddOrUpdatePersistBase(site);
            if (bAddSubItems)
            {
                foreach (Area area in site.Areas)
                {
                    AddAreaAndSubobjectsToObjectCache(area);
                }
                foreach (ProductionLine line in site.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(line);
                }
                foreach (WorkCell wc in site.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(wc);
                }
            }
        }
        internal void AddSiteAndSubobjectsToObjectCache(Site site)
        {
            AddSiteToObjectCache(site, true);
        }

        /// <summary>
        /// The area first, then its lines, work cells and storage zones, each with all their
        /// subobjects.
        /// </summary>
        internal void AddAreaToObjectCache(Area area, Boolean bAddSubItems = false)
        {
            if (area == null)
                return;

            AddOrUpdatePersistBase(area);
            if (bAddSubItems)
            {
                foreach (ProductionLine line in area.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(line);
                }
                foreach (WorkCell wc in area.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(wc);
                }
                foreach (StorageZone sz in area.StorageZones)
                {
                    AddStorageZoneAnsSubobjectsToObjectCache(sz);
                }
            }
        }
        internal void AddAreaAndSubobjectsToObjectCache(Area area)
        {
            AddAreaToObjectCache(area, true);
        }
        
        internal void AddProductionLineToObjectCache(ProductionLine line, Boolean bAddSubItems = false)
        {
            if (line == null)
                return;

            AddOrUpdatePersistBase(line);
            if (bAddSubItems)
            {
                foreach (WorkCell wc in line.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(wc);
                }
            }
        }
        internal void AddProductionLineAndSubobjectsToObjectCache(ProductionLine line)
        {
            AddProductionLineToObjectCache(line, true);
        }

        /// <summary>
        /// Work cells nest, so with bAddSubItems the And-Subobjects call recurses through every
        /// level of SubWorkCells.
        /// </summary>
        internal void AddWorkCellToObjectCache(WorkCell workCell, Boolean bAddSubItems = false)
        {
            if (workCell == null)
                return;

            AddOrUpdatePersistBase(workCell);
            if (bAddSubItems)
            {
                foreach (WorkCell subCell in workCell.SubWorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(subCell);
                }
            }
        }
        internal void AddWorkCellAnsSubobjectsToObjectCache(WorkCell workCell)
        {
            AddWorkCellToObjectCache(workCell, true);
        }

        /// <summary>
        /// Storage units have no children, so they go straight to AddOrUpdatePersistBase.
        /// </summary>
        internal void AddStorageZoneToObjectCache(StorageZone storageZone, Boolean bAddSubItems = false)
        {
            if (storageZone == null)
                return;

            AddOrUpdatePersistBase(storageZone);
            if (bAddSubItems)
            {
                foreach (StorageUnit storageUnit in storageZone.StorageUnits)
                {
                    AddOrUpdatePersistBase(storageUnit);
                }
            }
        }
        internal void AddStorageZoneAnsSubobjectsToObjectCache(StorageZone storageZone)
        {
            AddStorageZoneToObjectCache(storageZone, true);
        }

        internal void AddStorageUnitToObjectCache(StorageUnit unit)
        {
            AddOrUpdatePersistBase(unit);
        }

        /// <summary>
        /// A null OID returns null without taking the lock or logging.
        /// </summary>
        internal PersistBase GetPersistBaseNullable(int? nOID, Boolean checkUpdates = false)
        {
            if(nOID!=null)
                return GetPersistBase(nOID.Value, checkUpdates);
            return null;
        }
        
        /// <summary>
        /// Looks up the contract object's ID and creates and registers a proxy only on a miss. A
        /// null ID becomes 0, which GetPersistBase rejects, so such objects always take the create
        /// path. Holding the lock across lookup and add keeps another locked caller from adding the
        /// same OID in between; newlyCreated reports which path ran.
        /// </summary>
        internal PersistBase GetOrAddPersistBase(Contracts.Data.Isa95Base isa95Base, out Boolean newlyCreated)
        {
            newlyCreated = false;
            lock (_session.LockObject)
            {
                var persistBase = GetPersistBase(isa95Base.ID ?? 0);
                if (persistBase == null)
                {
                    persistBase = AddToObjectCacheBase(isa95Base);
                    newlyCreated = true;
                }
                return persistBase;
            }
        }
       
        internal Isa95Base GetIsa95BaseNullable(int? nOID, Boolean checkUpdates = false)
        {
            if (nOID != null)
                return GetIsa95Base(nOID.Value, checkUpdates);
            return null;
        }

        /// <summary>
        /// Returns null both when nothing is cached and when the cached object is not an Isa95Base.
        /// </summary>
        internal Isa95Base GetIsa95Base(int nOID, Boolean checkUpdates)
        {
            return GetPersistBase(nOID, checkUpdates) as Isa95Base;
        }
        
        /// <summary>
        /// OIDs up to 1000 return null at once, and 1001 and 1002 return the root fields even if
        /// _dictCache lacks them. Other OIDs come from the dictionary. On a miss with checkUpdates,
        /// the session reloads the factory layout and the dictionary is checked once more; a failed
        /// reload is logged and yields null.
        /// </summary>
        internal PersistBase GetPersistBase(int nOID, Boolean checkUpdates = false)
        {
            lock (_session.LockObject)
            {
                if (nOID <= 1000)
                    return null;
                if (nOID == 1001)
                    return _enterprise;
                if (nOID == 1002)
                    return _externalRefsMan;

                if (_dictCache.ContainsKey(nOID))
                    return _dictCache[nOID];
                
                if (checkUpdates)
                {
                    try
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache, now syncing with service.", nOID);
                        // Called while this thread still holds LockObject; because C# lock is
                        // re-entrant, this cache's own methods called back from here do not block.
                        _session.LoadFactoryLayoutInternal();
                        if (_dictCache.ContainsKey(nOID))
                            return _dictCache[nOID];
                
                        Logger.DoLog(Logger.LogLevel.Warn, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache even AFTER resynchronization, returning null.", nOID);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Got exception when trying to synchronize the factory layout with the CM service. {0}", exception);
                    }
                }
                else
                {
                    Logger.DoLog("ObjectCache.GetPersistBase({0}, false) Did not find object in object cache , returning null.", nOID);
                }                                                                                                                  
            }

            return null;
        }

        /// <summary>
        /// Linear scan comparing Path by ordinal string equality; returns the first match in
        /// dictionary order, or null.
        /// </summary>
        internal Isa95Base GetIsaPath (string strPath)
        {
            lock (_session.LockObject)
            {
                foreach (var dictIt in _dictCache)
                {
                    var baseObject = dictIt.Value as Isa95Base;
                    if (baseObject != null && baseObject.Path == strPath) 
                    {
                        return baseObject;
                    }
                }
                return null;
             }
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while the cache
        /// changes.
        /// </summary>
        internal List<PersistBase> GetAllPersistBase()
        {
            var lst = new List<PersistBase>();
            lock (_session.LockObject)
            {
                lst.AddRange(_dictCache.Values.ToArray());
            }
            Logger.DoLog("ObjectCache.GetAll() returning {0} objects", lst.Count);
            return lst;
        }

        /// <summary>
        /// c counts cached objects that are not Isa95Base, for the log only.
        /// </summary>
        internal List<Isa95Base> GetAllIsa95Base()
        {
            var lst = new List<Isa95Base>();
            int c = 0;
            lock (_session.LockObject)
            {
                foreach (var dictIt in _dictCache.Values)
                {
                    var isa = dictIt as Isa95Base;
                    if (isa != null)
                    {
                        lst.Add(isa);
                    }
                    else
                    {
                        c++;
                    }
                }
            }
            Logger.DoLog("ObjectCache.GetAllIsa() returning {0} objects. {1} non-isa found", lst.Count, c);
            return lst;
        }

        /// <summary>
        /// Keeps the objects assignable to T, including subclasses of T; c counts the rest for the
        /// log.
        /// </summary>
        internal List<T> GetAllIsa95BaseTyped<T>() where T : Isa95Base
        {
            var lst = new List<T>();
            int c = 0;
            lock (_session.LockObject)
            {
                foreach (var dictIt in _dictCache.Values)
                {
                    var isaObj = dictIt as T;
                    if (isaObj != null)
                    {
                        lst.Add(isaObj);
                    }
                    else
                    {
                        c++;
                    }
                }
            }
            Logger.DoLog("ObjectCache.GetAllIsa95BaseTyped() returning {0} objects. {1} non-{2} found", lst.Count, c, typeof(T).Name);
            return lst;
        }

        /// <summary>
        /// Matches Name by exact ordinal, case-sensitive equality and ObjectType by equality with
        /// type; the list is built under the lock.
        /// </summary>
        internal List<PersistBase> GetIsa95BaseObjectsWithNameAndType(string strName, ObjectType type)
        {
            var lst = new List<PersistBase>();

            lock (_session.LockObject)
            {
                lst.AddRange(_dictCache.Select(pair => pair.Value).OfType<Isa95Base>().Where(isa => isa.Name == strName && type == isa.ObjectType));
                return lst;
            }
        }


        /// <summary>
        /// Empties both maps and drops both roots without taking LockObject; an exception thrown
        /// inside is logged rather than rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Logger.DoLog("ObjectCache.Dispose()");
                _dictCache.Clear();
                _dictCacheSuccessorsPredecessors.Clear();
                _enterprise = null;
                _externalRefsMan = null;
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectCache.Dispose() got exception: " + exc);
            }
        }
    }
}

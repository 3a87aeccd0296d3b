/*
 * Keeps an in-process map from object id (OID) to proxy objects for a factory hierarchy:
 * enterprise, sites, areas, production lines, work cells, storage zones and storage units, plus an
 * external-references manager and its references. A second map records, for each OID, the
 * (referenced OID, association) pairs that CleanupSuccPreds uses to unlink an object from its
 * neighbours' Successors and Predecessors when the object leaves. Add methods walk a subtree
 * top-down and put each node in through AddOrUpdatePersistBase. Remove methods walk bottom-up and
 * collect each removed object with its path. Lookups answer OIDs 1001 and 1002 from the two root
 * fields, and on a miss they can ask the session to reload the layout. Apart from Dispose, the
 * methods that touch the maps take one static, re-entrant lock, so a method holding it can call
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Enterprise = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise;
using Site = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
    internal class ObjectCache : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Setting up the storage lists
        /// </summary>
        internal ObjectCache(Session session)
        {
            // Only the session is stored here; the field initializers create both maps, and they
            // stay empty until RepopulateObjectCache or an Add call fills them.
            _session = session;
        }

        /// <summary>
        /// Rebuilds from a full configuration snapshot. Both maps are emptied first. Each root is
        /// then either reloaded in place, if it already exists, or created and entered with its
        /// subtree. Predecessor and successor links are loaded on the enterprise only after both
        /// roots hold the new data.
        /// </summary>
        internal void RepopulateObjectCache(Contracts.Data.ConfigurationManager cm)
        {
            Logger.DoLog("ObjectCache.RepopulateObjectCache() called");

            Contracts.Data.Enterprise enterpriseData = cm.Enterprise;

            Contracts.Data.ExternalReferencesManager extRefsMan = cm.ExternalReferencesManager;

            // The whole rebuild runs under the lock, so no other thread's lookup sees the maps
            // between the clear and the reload.
            lock (LockObject)
            {
                _dictCache.Clear();
                _dictCacheSuccPreds.Clear();
                // Add the Enterprise object and its physical asset sub-hierarchy
                if (_enterprise != null)
                {
                    // Reloading keeps the existing instance, so callers holding the object
                    // returned for OID 1001 still hold the live root; this branch makes no Add
                    // call of its own.
                    _enterprise.LoadData(enterpriseData);
                }
                else
                {
                    // On first use the root is built from the data and its whole tree is entered
                    // top-down, parents before children.
                    _enterprise = new Enterprise(enterpriseData);
                    AddEnterpriseAndSubobjectsToObjectCache(_enterprise);
                }
                if (_externalRefsMan != null)
                {
                    _externalRefsMan.LoadData(extRefsMan);
                }
                else
                {
                    _externalRefsMan = new ExternalReferencesManager(extRefsMan);
                    AddExternalReferencesManagerAndSubobjectsToObjectCache(_externalRefsMan);
                }
                // This runs last, after both roots are loaded, and still inside the same lock.
                _enterprise.LoadDataPredsSucs();
            }

            Logger.DoLog("ObjectCache.RepopulateObjectCache() finished");
        }

        internal Enterprise Enterprise
        {
            get
            {
                return _enterprise;
            }
        }

        internal ExternalReferencesManager ExternalRefsMan
        {
            get
            {
                return _externalRefsMan;
            }
        }

        #endregion Constructors

        #region Cache modifiers

        /// <summary>
        /// Only PersistBase instances are stored. Any other object casts to null, and
        /// AddOrUpdatePersistBase returns early on null, so such a call does nothing.
        /// </summary>
        internal void Update(object obj)
        {
            var persistBase = obj as PersistBase;

            if (obj != null)
                AddOrUpdatePersistBase(persistBase);
        }

        /// <summary>
        /// Keeps one entry per OID. A new OID is added. An existing OID is overwritten only when a
        /// different instance is passed; passing the instance already stored does nothing and logs
        /// nothing. Example: with OID 2001 mapped to A, passing A is a no-op, and passing B
        /// replaces A with B.
        /// </summary>
        private void AddOrUpdatePersistBase(PersistBase obj)
        {
            if (obj == null)
                return;
            lock (LockObject)
            {
                // The cast only picks which log message is written; both kinds are stored the same
                // way.
                var downCastedIsa95Base = (object)obj as Isa95Base;
                if (!_dictCache.ContainsKey(obj.OID))
                {
                    _dictCache.Add(obj.OID, obj);

                    if (downCastedIsa95Base != null)
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new Isa95Base: {0}", downCastedIsa95Base);
                    else
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new PersistBase: {0}", obj);
                }
                else
                {
                    if (!ReferenceEquals(_dictCache[obj.OID], obj))
                    {
                        _dictCache[obj.OID] = obj;

                        if (downCastedIsa95Base != null)
                            Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new Isa95Base reference: {0}", downCastedIsa95Base);
                        else
                            Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new PersistBase reference: {0}", obj);
                    }
                }
            }
        }

        /// <summary>
        /// Empties both maps but keeps _enterprise and _externalRefsMan, so OIDs 1001 and 1002
        /// still resolve through GetPersistBase afterwards.
        /// </summary>
        internal void Clear()
        {
            lock (LockObject)
            {
                Logger.DoLog("ObjectCache.Clear() clearing {0} objects and {1} SuccsPreds", _dictCache.Count, _dictCacheSuccPreds.Count);
                _dictCache.Clear();
                _dictCacheSuccPreds.Clear();
            }
        }

        /// <summary>
        /// Drops one (referenced OID, association) pair from obj's link list, matching on both
        /// parts. The list itself stays even when it becomes empty, and an OID with no list is
        /// ignored.
        /// </summary>
        internal void RemoveFromSuccPreds(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            lock (LockObject)
            {
                if (_dictCacheSuccPreds.ContainsKey(obj.OID))
                {
                    var to = new KeyValuePair<int, AssociationIds>(referencedObjOID, aid);
                    _dictCacheSuccPreds[obj.OID].Remove(to);
                }
            }
        }

        /// <summary>
        /// Drops obj's whole link list; Dictionary.Remove returns false without error when no entry
        /// exists.
        /// </summary>
        internal void RemoveFromSuccPreds(Isa95Base obj)
        {
            lock (LockObject)
            {
                _dictCacheSuccPreds.Remove(obj.OID);
            }
        }

        /// <summary>
        /// Unlinks removedObject from every neighbour recorded in its link list, then forgets the
        /// list. With bProcessingUpdates set, the neighbours are left untouched and only the list
        /// entry is dropped.
        /// </summary>
        internal void CleanupSuccPreds(Isa95Base removedObject, bool bProcessingUpdates)
        {
            Dictionary<int, List<KeyValuePair<int, AssociationIds>>> dictCacheSuccPredsCopy;
            lock (LockObject)
            {
                // This is a shallow copy: the keys are copied, but each value is the same list
                // object as in _dictCacheSuccPreds, which is why the list is copied once more
                // below before it is walked.
                dictCacheSuccPredsCopy = new Dictionary<int, List<KeyValuePair<int, AssociationIds>>>(_dictCacheSuccPreds);
            }

            if (dictCacheSuccPredsCopy.ContainsKey(removedObject.OID))
            {
                if (!bProcessingUpdates)
                {
                    // The list is copied under the lock before the loop because removing from
                    // Successors or Predecessors may call RemoveFromSuccPreds, which changes this
                    // same list.
                    List<KeyValuePair<int, AssociationIds>> lstSuccPreds;
                    lock (LockObject)
                    {
                        lstSuccPreds = new List<KeyValuePair<int, AssociationIds>>(dictCacheSuccPredsCopy[removedObject.OID]);
                    }
                    foreach (var kvp in lstSuccPreds)
                    {
                        int obectOID = kvp.Key;
                        // The neighbour is looked up without a resync, by the OID that an earlier
                        // AddToSuccPreds call stored.
                        Isa95Base obj = (Isa95Base)GetPersistBase(obectOID);
                        // An entry tagged Isa95Base_Predecessors is undone on the neighbour's
                        // Successors, and one tagged Isa95Base_Successors on its Predecessors; any
                        // other tag is skipped.
                        if (kvp.Value == AssociationIds.Isa95Base_Predecessors)
                        {
                            obj.Successors.Remove(removedObject);
                        }
                        else if (kvp.Value == AssociationIds.Isa95Base_Successors)
                        {
                            obj.Predecessors.Remove(removedObject);
                        }
                    }
                }
                // This runs in both modes, so after the call the removed object has no link list
                // left.
                RemoveFromSuccPreds(removedObject);
            }
        }

        /// <summary>
        /// Links are cleaned before the map entry is dropped, so CleanupSuccPreds can still resolve
        /// neighbours through the cache. An object that is not an Isa95Base only leaves _dictCache,
        /// and an OID that is absent is just logged.
        /// </summary>
        internal void RemovePersistBase(PersistBase obj, bool bProcessingUpdates)
        {
            if (obj == null)
                return;
            var downCastedIsa95Base = (object)obj as Isa95Base;
            if (downCastedIsa95Base != null)
            {
                CleanupSuccPreds(downCastedIsa95Base, bProcessingUpdates);
            }

            lock (LockObject)
            {
                if (_dictCache.Remove(obj.OID))
                    Logger.DoLog("ObjectCache.RemovePersistBase() found and removed: {0} ", obj);
                else
                    Logger.DoLog("ObjectCache.RemovePersistBase() NOT found in cache: {0}", obj);
            }
        }

        /// <summary>
        /// Removes each listed OID together with its subtree and merges the results into one map
        /// from removed object to path; an OID that is not in the cache contributes nothing.
        /// </summary>
        internal Dictionary<PersistBase, string> RemoveBatch(List<int> listOID)
        {
            // If two ids in the list share a subtree, for example a line and one of its work
            // cells, the cell is reached twice. It is reported once, with its first path.
            return listOID.SelectMany(RemoveObjectAndReturnAllRemovedObjects).GroupBy(kvp => kvp.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }

        /// <summary>
        /// Dispatches on the runtime type to the matching subtree walker; the first matching branch
        /// wins, and a null or unmatched object yields an empty map. bRemove decides whether the
        /// walkers drop the nodes themselves, but storage units under a zone and references under a
        /// manager are removed from the cache in either case.
        /// </summary>
        internal Dictionary<PersistBase, string> RemovePersistBaseFromObjectCache(
            PersistBase isa95Base,
            bool bRemove,
            bool bProcessingUpdates)
        {
            var removedOids = new Dictionary<PersistBase, string>();
            // This stays empty except in the StorageUnit branch, so ExternalReferences are
            // reported with an empty path.
            string strPath = "";
            var downCastedEnterprise = (object)isa95Base as Enterprise;
            var downCastedSite = (object)isa95Base as Site;
            var downCastedArea = (object)isa95Base as Area;
            var downCastedProductionLine = (object)isa95Base as ProductionLine;
            var downCastedWorkCell = (object)isa95Base as WorkCell;
            var downCastedStorageZone = (object)isa95Base as StorageZone;
            var downCastedStorageUnit = (object)isa95Base as StorageUnit;
            var downCastedExternalReferences = (object)isa95Base as ExternalReferences;
            var downCastedExternalReferencesMan = (object)isa95Base as ExternalReferencesManager;
            if (downCastedEnterprise != null)
            {
                RemoveEnterpriseFromObjectCache(downCastedEnterprise, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedSite != null)
            {
                RemoveSiteFromObjectCache(downCastedSite, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedArea != null)
            {
                RemoveAreaFromObjectCache(downCastedArea, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedProductionLine != null)
            {
                RemoveProductionLineFromObjectCache(downCastedProductionLine, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedWorkCell != null)
            {
                RemoveWorkCellFromObjectCache(downCastedWorkCell, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedStorageZone != null)
            {
                RemoveStorageZoneFromObjectCache(downCastedStorageZone, removedOids, bRemove, bProcessingUpdates);
            }
            else if (downCastedStorageUnit != null)
            {
                // The path is read before the unit leaves the cache.
                strPath = downCastedStorageUnit.Path;

                if (bRemove)
                    RemovePersistBase(downCastedStorageUnit, bProcessingUpdates);

                removedOids.Add(downCastedStorageUnit, strPath);
            }
            else if (downCastedExternalReferences != null)
            {
                if (bRemove)
                    RemovePersistBase(downCastedExternalReferences, bProcessingUpdates);

                removedOids.Add(downCastedExternalReferences, strPath);
            }
            else if (downCastedExternalReferencesMan != null)
            {
                RemoveExternalReferencesManagerFromObjectCache(downCastedExternalReferencesMan, removedOids, bRemove, bProcessingUpdates);
            }

            return removedOids;
        }

        /// <summary>
        /// Removes an object and its subtree in one call, unlinking each removed Isa95Base from its
        /// neighbours on the way.
        /// </summary>
        internal Dictionary<PersistBase, string> RemoveIsa95BaseFromObjectCache(Isa95Base isa95Base)
        {
            return RemovePersistBaseFromObjectCache(isa95Base, true, false);
        }

        /// <summary>
        /// Works in three passes under one lock. First it collects the subtree with bRemove false,
        /// then it unlinks every collected Isa95Base, and finally it drops each one from
        /// _dictCache. Unlinking before dropping keeps most of the subtree findable while
        /// CleanupSuccPreds resolves neighbours that are themselves being removed. The nested lock
        /// calls do not block because the lock is re-entrant on the same thread.
        /// </summary>
        private Dictionary<PersistBase, string> RemoveObjectAndReturnAllRemovedObjects(int nOID)
        {
            Dictionary<PersistBase, string> removedOids = new Dictionary<PersistBase, string>();
            lock (LockObject)
            {
                if (_dictCache.ContainsKey(nOID))
                {
                    PersistBase elementToBeRemoved = _dictCache[nOID];
                    removedOids = RemovePersistBaseFromObjectCache(elementToBeRemoved, false, false);

                    foreach (var kvp in removedOids)
                    {
                        var downCastedIsa95Base = (object)kvp.Key as Isa95Base;
                        if (downCastedIsa95Base != null)
                        {
                            CleanupSuccPreds(downCastedIsa95Base, false);
                        }
                    }
                    foreach (var kvp in removedOids)
                    {
                        // RemovePersistBase calls CleanupSuccPreds again, but it finds no link
                        // list left, so this pass only removes map entries.
                        RemovePersistBase(kvp.Key, false);
                    }
                }
            }
            return removedOids;
        }

        /// <summary>
        /// Each reference in ReferencesOfClient is removed from the cache whether or not bRemove is
        /// set, and is reported with an empty path; the manager itself leaves only when bRemove is
        /// set.
        /// </summary>
        private void RemoveExternalReferencesManagerFromObjectCache(
            ExternalReferencesManager externalReferencesManager,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var externalRef in externalReferencesManager.ReferencesOfClient)
            {
                RemovePersistBase(externalRef.Value, bProcessingUpdates);
                removedOids.Add(externalRef.Value, "");
            }
            if (bRemove)
                RemovePersistBase(externalReferencesManager, bProcessingUpdates);
            removedOids.Add(externalReferencesManager, "");
        }

        /// <summary>
        /// Storage units always leave the cache, each reported with its own path, and the zone is
        /// recorded after its units.
        /// </summary>
        private void RemoveStorageZoneFromObjectCache(
            StorageZone storageZone,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            string strPath = "";
            foreach (var storageUnit in storageZone.StorageUnits)
            {
                strPath = storageUnit.Path;
                RemovePersistBase(storageUnit, bProcessingUpdates);
                removedOids.Add(storageUnit, strPath);
            }

            strPath = storageZone.Path;

            if (bRemove)
                RemovePersistBase(storageZone, bProcessingUpdates);

            removedOids.Add(storageZone, strPath);
        }

        /// <summary>
        /// Recurses depth-first through nested sub work cells, so the deepest cells are handled
        /// before their parents. Example: cell C with sub cell S handles S first, then C.
        /// </summary>
        private void RemoveWorkCellFromObjectCache(
            WorkCell workCell,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var subworkCell in workCell.SubWorkCells)
            {
                RemoveWorkCellFromObjectCache(subworkCell, removedOids, bRemove, bProcessingUpdates);
            }

            // Do above first because we remove sub-hierarchy objects first
            string strPath = workCell.Path;

            if (bRemove)
                RemovePersistBase(workCell, bProcessingUpdates);

            removedOids.Add(workCell, strPath);
        }

        /// <summary>
        /// Every work cell of the line, with all its sub cells, is handled before the line itself.
        /// </summary>
        private void RemoveProductionLineFromObjectCache(
            ProductionLine line,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var workCell in line.WorkCells)
            {
                RemoveWorkCellFromObjectCache(workCell, removedOids, bRemove, bProcessingUpdates);
            }

            // Do above first because we remove sub-hierarchy objects first
            string strPath = line.Path;

            if (bRemove)
                RemovePersistBase(line, bProcessingUpdates);

            removedOids.Add(line, strPath);
        }

        /// <summary>
        /// Handles production lines with their cells, then direct work cells, then storage zones
        /// with their units, all before the area.
        /// </summary>
        private void RemoveAreaFromObjectCache(
            Area area,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var productionLine in area.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(productionLine, removedOids, bRemove, bProcessingUpdates);
            }

            foreach (var workCell in area.WorkCells)
            {
                RemoveWorkCellFromObjectCache(workCell, removedOids, bRemove, bProcessingUpdates);
            }

            foreach (var storageZone in area.StorageZones)
            {
                RemoveStorageZoneFromObjectCache(storageZone, removedOids, bRemove, bProcessingUpdates);
            }

            // Do above first because we remove sub-hierarchy objects first
            string strPath = area.Path;

            if (bRemove)
                RemovePersistBase(area, bProcessingUpdates);

            removedOids.Add(area, strPath);
        }

        /// <summary>
        /// Covers areas, then the lines and work cells attached straight to the site; storage zones
        /// are reached only through areas.
        /// </summary>
        private void RemoveSiteFromObjectCache(
            Site site,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var area in site.Areas)
            {
                RemoveAreaFromObjectCache(area, removedOids, bRemove, bProcessingUpdates);
            }

            foreach (var productionLine in site.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(productionLine, removedOids, bRemove, bProcessingUpdates);
            }

            foreach (var workCell in site.WorkCells)
            {
                RemoveWorkCellFromObjectCache(workCell, removedOids, bRemove, bProcessingUpdates);
            }

            // Do above first because we remove sub-hierarchy objects first
            string strPath = site.Path;

            if (bRemove)
                RemovePersistBase(site, bProcessingUpdates);

            removedOids.Add(site, strPath);
        }

        /// <summary>
        /// Walks every site, so removing the enterprise reports the whole physical tree beneath it.
        /// </summary>
        private void RemoveEnterpriseFromObjectCache(
            Enterprise enterprise,
            Dictionary<PersistBase, string> removedOids,
            bool bRemove,
            bool bProcessingUpdates)
        {
            foreach (var site in enterprise.Sites)
            {
                RemoveSiteFromObjectCache(site, removedOids, bRemove, bProcessingUpdates);
            }

            // Do above first because we remove sub-hierarchy objects first
            string strPath = enterprise.Path;

            if (bRemove)
                RemovePersistBase(enterprise, bProcessingUpdates);

            removedOids.Add(enterprise, strPath);
        }
        #endregion Cache modifiers

        #region Cache Additions && Updates (Load-Sequence from most-top to most-low)

        /// <summary>
        /// Turns a contract object into the matching proxy object and enters it. Hierarchy types
        /// are entered with their subtree. Storage units, the manager and external references are
        /// entered alone, so a manager built here goes in without its references. Null or an
        /// unmatched type returns null. Each call builds a new instance, so if it carries an
        /// existing OID it replaces the stored entry.
        /// </summary>
        internal PersistBase AddToObjectCacheBase(Contracts.Data.PersistBase persistBase)
        {
            PersistBase persistBaseTmp = null;
            if (persistBase == null)
                return null;

            var downCastedCyretixEnterprise = (object)persistBase as Contracts.Data.Enterprise;
            var downCastedCyretixSite = (object)persistBase as Contracts.Data.Site;
            var downCastedCyretixArea = (object)persistBase as Contracts.Data.Area;
            var downCastedCyretixProductionLine = (object)persistBase as Contracts.Data.ProductionLine;
            var downCastedCyretixWorkCell = (object)persistBase as Contracts.Data.WorkCell;
            var downCastedCyretixStorageZone = (object)persistBase as Contracts.Data.StorageZone;
            var downCastedCyretixStorageUnit = (object)persistBase as Contracts.Data.StorageUnit;
            var downCastedCyretixExternalReferencesMan = (object)persistBase as Contracts.Data.ExternalReferencesManager;
            var downCastedCyretixExternalReferences = (object)persistBase as Contracts.Data.ExternalReferences;

            if (downCastedCyretixEnterprise != null)
            {
                var enterprise = new Enterprise(downCastedCyretixEnterprise);
                persistBaseTmp = enterprise;
                AddEnterpriseAndSubobjectsToObjectCache(enterprise);
            }

            else if (downCastedCyretixSite != null)
            {
                var site = new Site(downCastedCyretixSite);
                persistBaseTmp = site;
                AddSiteAndSubobjectsToObjectCache(site);
            }

            else if (downCastedCyretixArea != null)
            {
                var area = new Area(downCastedCyretixArea);
                persistBaseTmp = area;
                AddAreaAndSubobjectsToObjectCache(area);
            }

            else if (downCastedCyretixProductionLine != null)
            {
                var productionLine = new ProductionLine(downCastedCyretixProductionLine);
                persistBaseTmp = productionLine;
                AddProductionLineAndSubobjectsToObjectCache(productionLine);
            }

            else if (downCastedCyretixWorkCell != null)
            {
                var workCell = new WorkCell(downCastedCyretixWorkCell);
                persistBaseTmp = workCell;
                AddWorkCellAnsSubobjectsToObjectCache(workCell);
            }

            else if (downCastedCyretixStorageZone != null)
            {
                var storageZone = new StorageZone(downCastedCyretixStorageZone);
                persistBaseTmp = storageZone;
                AddStorageZoneAnsSubobjectsToObjectCache(storageZone);
            }

            else if (downCastedCyretixStorageUnit != null)
            {
                var storageUnit = new StorageUnit(downCastedCyretixStorageUnit);
                persistBaseTmp = storageUnit;
                AddOrUpdatePersistBase(storageUnit);
            }

            else if (downCastedCyretixExternalReferencesMan != null)
            {
                var externalRefsMan = new ExternalReferencesManager(downCastedCyretixExternalReferencesMan);
                persistBaseTmp = externalRefsMan;
                AddOrUpdatePersistBase(externalRefsMan);
            }

            else if (downCastedCyretixExternalReferences != null)
            {
                var externalRef = new ExternalReferences(downCastedCyretixExternalReferences);
                persistBaseTmp = externalRef;
                AddOrUpdatePersistBase(externalRef);
            }

            return persistBaseTmp;
        }

        /// <summary>
        /// Enters the manager and, when bAddSubItems is set, each reference held in
        /// ReferencesOfClient; a null manager is ignored.
        /// </summary>
        internal void AddExternalReferencesManagerToObjectCache(
            ExternalReferencesManager externalReferencesManager,
            bool bAddSubItems)
        {
            if (externalReferencesManager == null)
                return;
            AddOrUpdatePersistBase(externalReferencesManager);

            if (bAddSubItems)
            {
                foreach (var externalRef in externalReferencesManager.ReferencesOfClient)
                {
                    AddExternalReferencesToObjectCache(externalRef.Value);
                }
            }
        }

        internal void AddExternalReferencesManagerAndSubobjectsToObjectCache(
            ExternalReferencesManager externalReferencesManager)
        {
            AddExternalReferencesManagerToObjectCache(externalReferencesManager, true);
        }

        internal void AddExternalReferencesToObjectCache(ExternalReferences externalReferences)
        {
            AddOrUpdatePersistBase(externalReferences);
        }

        /// <summary>
        /// Records that obj is linked to referencedObjOID under association aid, creating obj's
        /// list on first use. The pair is the unique key: adding (2001, Isa95Base_Successors) twice
        /// stores it once, while (2001, Isa95Base_Predecessors) is kept as a second entry.
        /// </summary>
        internal void AddToSuccPreds(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            if (obj == null)
                return;
            lock (LockObject)
            {
                List<KeyValuePair<int, AssociationIds>> listSuccPredOIDs;
                if (_dictCacheSuccPreds.ContainsKey(obj.OID))
                {
                    listSuccPredOIDs = _dictCacheSuccPreds[obj.OID];
                }
                else
                {
                    listSuccPredOIDs = new List<KeyValuePair<int, AssociationIds>>();
                    _dictCacheSuccPreds.Add(obj.OID, listSuccPredOIDs);
                }
                var to = new KeyValuePair<int, AssociationIds>(referencedObjOID, aid);
                if (!listSuccPredOIDs.Contains(to))
                {
                    listSuccPredOIDs.Add(to);
                }
            }
        }

        /// <summary>
        /// The parent goes in before its children, the reverse of the removal order. Each node
        /// takes the lock only for its own entry, so unless the caller already holds the lock (as
        /// RepopulateObjectCache does), another thread can see a partly entered tree.
        /// </summary>
        internal void AddEnterpriseToObjectCache(Enterprise enterprise, bool bAddSubItems)
        {
            if (enterprise == null)
                return;
            AddOrUpdatePersistBase(enterprise);

            if (bAddSubItems)
            {
                foreach (var site in enterprise.Sites)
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
        /// Mirrors RemoveSiteFromObjectCache: areas first, then the lines and work cells attached
        /// directly to the site.
        /// </summary>
        internal void AddSiteToObjectCache(Site site, bool bAddSubItems)
        {
            if (site == null)
                return;
            AddOrUpdatePersistBase(site);

            if (bAddSubItems)
            {
                foreach (var @area in site.Areas)
                {
                    AddAreaAndSubobjectsToObjectCache(area);
                }

                foreach (var productionLine in site.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(productionLine);
                }

                foreach (var workCell in site.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(workCell);
                }
            }
        }

        internal void AddSiteAndSubobjectsToObjectCache(Site site)
        {
            AddSiteToObjectCache(site, true);
        }

        /// <summary>
        /// Enters lines, direct work cells and storage zones below the area, each with its own
        /// subtree.
        /// </summary>
        internal void AddAreaToObjectCache(Area area, bool bAddSubItems)
        {
            if (area == null)
                return;
            AddOrUpdatePersistBase(area);

            if (bAddSubItems)
            {
                foreach (var productionLine in area.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(productionLine);
                }

                foreach (var workCell in area.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(workCell);
                }

                foreach (var storageZone in area.StorageZones)
                {
                    AddStorageZoneAnsSubobjectsToObjectCache(storageZone);
                }
            }
        }

        internal void AddAreaAndSubobjectsToObjectCache(Area area)
        {
            AddAreaToObjectCache(area, true);
        }

        /// <summary>
        /// Each work cell of the line is entered together with all its nested sub cells.
        /// </summary>
        internal void AddProductionLineToObjectCache(ProductionLine line, bool bAddSubItems)
        {
            if (line == null)
                return;
            AddOrUpdatePersistBase(line);

            if (bAddSubItems)
            {
                foreach (var workCell in line.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(workCell);
                }
            }
        }

        internal void AddProductionLineAndSubobjectsToObjectCache(ProductionLine line)
        {
            AddProductionLineToObjectCache(line, true);
        }

        /// <summary>
        /// Recurses through SubWorkCells to any depth, entering each cell before its children.
        /// </summary>
        internal void AddWorkCellToObjectCache(WorkCell workCell, bool bAddSubItems)
        {
            if (workCell == null)
                return;
            AddOrUpdatePersistBase(workCell);

            if (bAddSubItems)
            {
                foreach (var subWorkCell in workCell.SubWorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(subWorkCell);
                }
            }
        }

        internal void AddWorkCellAnsSubobjectsToObjectCache(WorkCell workCell)
        {
            AddWorkCellToObjectCache(workCell, true);
        }

        /// <summary>
        /// Storage units are the last level, so they are entered directly with no further
        /// recursion.
        /// </summary>
        internal void AddStorageZoneToObjectCache(StorageZone storageZone, bool bAddSubItems)
        {
            if (storageZone == null)
                return;
            AddOrUpdatePersistBase(storageZone);

            if (bAddSubItems)
            {
                foreach (var storageUnit in storageZone.StorageUnits)
                {
                    AddOrUpdatePersistBase(storageUnit);
                }
            }
        }

        internal void AddStorageZoneAnsSubobjectsToObjectCache(StorageZone storageZone)
        {
            AddStorageZoneToObjectCache(storageZone, true);
        }

        /// <summary>
        /// A null unit is ignored by AddOrUpdatePersistBase.
        /// </summary>
        internal void AddStorageUnitToObjectCache(StorageUnit unit)
        {
            AddOrUpdatePersistBase(unit);
        }

        #endregion
        #region Cache Retrieval

        /// <summary>
        /// A null OID returns null without touching the cache or the lock.
        /// </summary>
        internal PersistBase GetPersistBaseNullable(int? nOID, bool checkUpdates = false)
        {
            if (nOID != null)
                return GetPersistBase(nOID.Value, checkUpdates);
            else
                return null;
        }

        /// <summary>
        /// Lookup and insert happen under one lock, so two callers with the same id cannot both
        /// create an object. A missing ID becomes 0, which GetPersistBase treats as not found, so
        /// such data is built anew. newlyCreated is set on every miss, including when
        /// AddToObjectCacheBase returns null for an unmatched type.
        /// </summary>
        internal PersistBase GetOrAddPersistBase(Contracts.Data.Isa95Base isa95Base, out bool newlyCreated)
        {
            newlyCreated = false;

            lock (LockObject)
            {
                PersistBase pb = GetPersistBase(isa95Base.ID.GetValueOrDefault());

                if (pb == null)
                {
                    pb = AddToObjectCacheBase(isa95Base);
                    newlyCreated = true;
                }
                return pb;
            }

        }

        internal Isa95Base GetIsa95BaseNullable(int? nOID, bool checkUpdates = false)
        {
            if (nOID != null)
                return GetIsa95Base(nOID.Value, checkUpdates);
            else
                return null;
        }

        /// <summary>
        /// An object stored under the OID that is not an Isa95Base comes back as null, the same as
        /// a miss.
        /// </summary>
        internal Isa95Base GetIsa95Base(int nOID, bool checkUpdates)
        {
            return GetPersistBase(nOID, checkUpdates) as Isa95Base;
        }

        /// <summary>
        /// The two root OIDs are answered from the fields rather than from _dictCache, so they
        /// still resolve after Clear.
        /// </summary>
        internal PersistBase GetPersistBase(int nOID, bool checkUpdates = false)
        {
            lock (LockObject)
            {
                if (nOID <= 1000) // ISA object are always bigger than 1000 and special objects use OID 1001 and 1002
                    return null;
                else if (nOID == 1001)
                    return _enterprise;
                else if (nOID == 1002)
                    return _externalRefsMan;
                else if (_dictCache.ContainsKey(nOID))
                    return _dictCache[nOID];
                else if (checkUpdates)
                {
                    // The session reload runs while the static lock is held, so every other cache
                    // call waits for it. Example: GetPersistBase(5000, true) with 5000 absent
                    // triggers a reload, then returns the object if the reload stored it, or else
                    // null; a failed reload is logged and treated as a miss.
                    try
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache, now syncing with service.", nOID);
                        _session.LoadFactoryLayoutInternal();
                        if (_dictCache.ContainsKey(nOID))
                            return _dictCache[nOID];
                        else
                            Logger.DoLog(Logger.LogLevel.Warn, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache even AFTER resynchronization, returning null.", nOID);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Got exception when trying to synchronize the factory layout with the CM service. {0}", ex);
                    }
                }
                else
                    Logger.DoLog("ObjectCache.GetPersistBase({0}, false) Did not find object in object cache , returning null.", nOID);
                return null;
            }
        }

        /// <summary>
        /// Scans every cached object linearly and compares Path with ordinal string equality,
        /// returning the first hit in enumeration order or null. The roots match only if they are
        /// also stored in _dictCache.
        /// </summary>
        internal Isa95Base GetIsaPath(string strPath)
        {
            lock (LockObject)
            {
                foreach (var pair in _dictCache)
                {
                    var isa95Base = pair.Value as Isa95Base;
                    if (isa95Base != null && isa95Base.Path == strPath)
                        return isa95Base;
                }
                return null;
            }
        }

        /// <summary>
        /// get the whole internal list of objects
        /// </summary>
        /// <returns>All the Objects in the list</returns>
        internal List<PersistBase> GetAllPersistBase()
        {
            // The copy is taken under the lock, so the caller can enumerate it while the cache
            // keeps changing.
            List<PersistBase> listObjects = new List<PersistBase>();
            lock (LockObject)
            {
                listObjects.AddRange(_dictCache.Values.ToArray());
            }
            Logger.DoLog("ObjectCache.GetAll() returning {0} objects", listObjects.Count);
            return listObjects;
        }

        /// <summary>
        /// Keeps only the Isa95Base objects; the others are counted, and that count is used only in
        /// the log line.
        /// </summary>
        internal List<Isa95Base> GetAllIsa95Base()
        {
            List<Isa95Base> listObjects = new List<Isa95Base>();
            int nNonIsa = 0;
            lock (LockObject)
            {
                foreach (var elem in _dictCache.Values)
                {
                    var isa95Base = elem as Isa95Base;
                    if (isa95Base != null)
                        listObjects.Add(isa95Base);
                    else
                        nNonIsa++;
                }
            }
            Logger.DoLog("ObjectCache.GetAllIsa() returning {0} objects. {1} non-isa found", listObjects.Count, nNonIsa);
            return listObjects;
        }

        /// <summary>
        /// Method to get all objects with a given Name and Type.
        /// </summary>
        /// <param name="strName">The Name of the object that we are looking for.</param>
        /// <param name="type">The Type of the object that we are looking for.</param>
        /// <returns>A list of the matching objects, empty if none was found.</returns>
        internal List<PersistBase> GetIsa95BaseObjectsWithNameAndType(string strName, Contracts.Data.ObjectType type)
        {
            List<PersistBase> isa95BaseObjectList = new List<PersistBase>();
            lock (LockObject)
            {
                // The name is compared with ordinal string equality and ObjectType must also
                // match. The result is a fresh list, empty when nothing matches.
                isa95BaseObjectList.AddRange(_dictCache.Select(pair => pair.Value).OfType<Isa95Base>().Where(isa => isa.Name == strName && type == isa.ObjectType).Cast<PersistBase>());

                return isa95BaseObjectList;
            }
        }

        #endregion Cache Retrieval

        #region IDisposable Members

        /// <summary>
        /// Empties both maps and drops the roots, after which GetPersistBase returns null even for
        /// 1001 and 1002; an exception is logged and not rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Logger.DoLog("ObjectCache.Dispose()");
                _dictCache.Clear();
                _dictCacheSuccPreds.Clear();
                _enterprise = null;
                _externalRefsMan = null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ObjectCache.Dispose() got exception: " + ex);
            }
        }
        #endregion IDisposable Members

        /// <summary>
        /// This field is static, so every ObjectCache instance shares the one lock, and calls on
        /// different caches wait on each other. Monitor locks are re-entrant on the same thread,
        /// which the nested lock calls rely on.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Used only to reload the factory layout when GetPersistBase misses with checkUpdates set.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Root for OID 1001. RepopulateObjectCache creates it only while it is null and otherwise
        /// reloads it in place; Dispose sets it back to null.
        /// </summary>
        private Enterprise _enterprise = null;
        /// <summary>
        /// Root for OID 1002, handled the same way as _enterprise.
        /// </summary>
        private ExternalReferencesManager _externalRefsMan;
        /// <summary>
        /// Holds one entry per OID, mapping each id to its proxy object; AddOrUpdatePersistBase and
        /// RemovePersistBase are the only places that change single entries.
        /// </summary>
        private readonly Dictionary<int, PersistBase> _dictCache = new Dictionary<int, PersistBase>();
        /// <summary>
        /// For each OID, the (referenced OID, association) pairs added by AddToSuccPreds, with no
        /// duplicates; CleanupSuccPreds reads them to unlink an object when it is removed.
        /// </summary>
        private readonly Dictionary<int, List<KeyValuePair<int, AssociationIds>>> _dictCacheSuccPreds =
            new Dictionary<int, List<KeyValuePair<int, AssociationIds>>>();
    }
}

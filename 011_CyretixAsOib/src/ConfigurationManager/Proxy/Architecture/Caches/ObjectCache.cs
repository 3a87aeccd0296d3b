/*
 * Keeps the proxy's factory model in a flat dictionary keyed by OID, with a second dictionary that
 * records predecessor and successor associations per OID. The model is an enterprise tree of
 * sites, areas, production lines, work cells, storage zones and units, plus an external references
 * manager. RepopulateObjectCache builds or reloads the two roots and walks their subtrees into the
 * cache through the Add...ToObjectCache methods, which all end in AddOrUpdatePersistBase. Removal
 * runs the other way: RemovePersistBaseFromObjectCache picks a method by runtime type and recurses
 * down the same tree, collecting each object with its path, while CleanupSuccPreds detaches
 * removed objects from their neighbours' link lists. Lookups go through GetPersistBase, which can
 * ask the session to reload the layout when an OID is missing; apart from Dispose, dictionary
 * access takes one static lock that is re-entrant, so nested calls on the same thread do not
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;


namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
    /// <summary>
    /// Cache keyed by OID. Each object in the factory tree is stored flat under its own OID, and
    /// predecessor and successor links are tracked separately. Access goes through the shared lock.
    /// CleanupSuccPreds copies its links under the lock and unlinks the neighbours outside it.
    /// </summary>
    internal class ObjectCache : IDisposable
    {
        /// <summary>
        /// Every cached object sits here under its OID, whatever its depth in the tree.
        /// GetPersistBase answers OIDs 1001 and 1002 from the two root fields instead of from this
        /// dictionary.
        /// </summary>
        private readonly Dictionary<int, PersistBase> _dictCache = new Dictionary<int, PersistBase>();
        /// <summary>
        /// For each Isa95Base OID, holds the list of (other object's OID, association id) pairs
        /// added by AddToSuccPreds. CleanupSuccPreds reads it to find which neighbours must drop a
        /// removed object.
        /// </summary>
        private readonly Dictionary<int, List<KeyValuePair<int, AssociationIds>>> _dictCacheSuccPreds = new Dictionary<int, List<KeyValuePair<int, AssociationIds>>>();

        /// <summary>
        /// Static, so every ObjectCache instance shares this one lock, even though each instance
        /// has its own dictionaries.
        /// </summary>
        private static readonly object LockObject = new object();        
        /// <summary>
        /// Used only by GetPersistBase, to reload the factory layout when an OID is missing and
        /// checkUpdates is set.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// The root objects survive Clear, so a later RepopulateObjectCache reloads these same
        /// instances through LoadData instead of building new ones. Only Dispose sets them back to
        /// null.
        /// </summary>
        private Enterprise _enterprise;
        private ExternalReferencesManager _externalRefsMan;

        /// <summary>
        /// Both roots stay null until RepopulateObjectCache runs.
        /// </summary>
        internal ObjectCache(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Rebuilds the cache from a full configuration snapshot, all under the lock. On the first
        /// call, or after Dispose, each root is built from the contract data and its whole subtree
        /// is added. On later calls the existing root instance is reloaded in place, so the
        /// Enterprise and ExternalRefsMan properties keep returning the same instances.
        /// </summary>
        internal void RepopulateObjectCache(Contracts.Data.ConfigurationManager cm)
        {
            Logger.DoLog("ObjectCache.RepopulateObjectCache() called");
            Contracts.Data.Enterprise connxEnterprise = cm.Enterprise;
            Contracts.Data.ExternalReferencesManager connxExternalRefsMan = cm.ExternalReferencesManager;
            lock (LockObject)
            {

                // Both dictionaries are emptied before loading, so entries for objects that are
                // not in the new snapshot are dropped.
                _dictCache.Clear();
                _dictCacheSuccPreds.Clear();

                if (_enterprise != null)
                {
                    _enterprise.LoadData(connxEnterprise);
                }
                else
                {
                    _enterprise = new Enterprise(connxEnterprise);
                    AddEnterpriseAndSubobjectsToObjectCache(_enterprise);
                }

                if (_externalRefsMan != null)
                {
                    _externalRefsMan.LoadData(connxExternalRefsMan);
                }
                else
                {
                    _externalRefsMan = new ExternalReferencesManager(connxExternalRefsMan);
                    AddExternalReferencesManagerAndSubobjectsToObjectCache(_externalRefsMan);
                }

                //Preds und Succs können ERST geladen werden wenn die Objekte alle unter einander verwebt bzw angelegt sind
                _enterprise.LoadDataPredsSucs();
            }
            Logger.DoLog("ObjectCache.RepopulateObjectCache() finished");
        }
        
        /// <summary>
        /// Returns the root field as it stands: null before the first RepopulateObjectCache and
        /// after Dispose.
        /// </summary>
        internal Enterprise Enterprise { get { return _enterprise; } }

        internal ExternalReferencesManager ExternalRefsMan { get { return _externalRefsMan; } }

        /// <summary>
        /// An object that is not a PersistBase casts to null, and AddOrUpdatePersistBase's null
        /// check then ignores it, so passing any other type has no effect.
        /// </summary>
        internal void Update(object obj)
        {
            PersistBase objIsa = obj as PersistBase;
            if (obj != null)
            {
                AddOrUpdatePersistBase(objIsa);
            }
        }

        /// <summary>
        /// Inserts obj under its OID, or replaces the stored entry when it differs from obj by the
        /// != operator. If the same instance is already cached, nothing changes and nothing is
        /// logged. Example: caching A with OID 5 and then a new instance B with OID 5 leaves B in
        /// the cache and logs an update. Every Add... method in this class ends here.
        /// </summary>
        private void AddOrUpdatePersistBase(PersistBase obj)
        {
            if (obj == null)
                return;
            lock (LockObject)
            {
                Isa95Base objIsa = obj as Isa95Base;
                if (!_dictCache.ContainsKey(obj.OID))
                {
                    _dictCache.Add(obj.OID, obj);
                    if (objIsa != null)
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new Isa95Base: {0}", objIsa);
                    }
                    else
                    {
                        Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), adding new PersistBase: {0}", obj);
                    }
                }
                else
                {
                    PersistBase objOld = _dictCache[obj.OID];
                    if (objOld != obj)
                    {
                        _dictCache[obj.OID] = obj;
                        if (objIsa != null)
                        {
                            Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new Isa95Base reference: {0}", objIsa);
                        }
                        else
                        {
                            Logger.DoLog("ObjectCache.AddOrUpdatePersistBase(), updating since new PersistBase reference: {0}", obj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties both dictionaries but, unlike Dispose, keeps the two root fields.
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
        /// KeyValuePair equality compares both Key and Value, so only a pair matching both the
        /// referenced OID and the association id is removed. An absent OID or pair leaves
        /// everything unchanged, and a list that becomes empty stays in the dictionary.
        /// </summary>
        internal void RemoveFromSuccPreds(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            lock (LockObject)
            {
                if (_dictCacheSuccPreds.ContainsKey(obj.OID))
                {
                    KeyValuePair<int, AssociationIds> newPair = new KeyValuePair<int, AssociationIds>(referencedObjOID, aid);
                    _dictCacheSuccPreds[obj.OID].Remove(newPair);
                }
            }
        }

        /// <summary>
        /// Drops obj's whole association list; the neighbours' own collections are not touched
        /// here.
        /// </summary>
        internal void RemoveFromSuccPreds(Isa95Base obj)
        {
            lock (LockObject)
            {
                _dictCacheSuccPreds.Remove(obj.OID);
            }
        }

        /// <summary>
        /// Unlinks removedObject from every neighbour recorded for it, then drops its association
        /// entry. The dictionary, and then the object's list, are copied under the lock, so the
        /// loop runs over a fixed snapshot while the neighbours' collections are changed outside
        /// it. With bProcessingUpdates true the neighbours are left alone and only the entry is
        /// dropped. Without an entry for removedObject, nothing happens.
        /// </summary>
        internal void CleanupSuccPreds(Isa95Base removedObject, bool bProcessingUpdates)
        {
            Dictionary<int, List<KeyValuePair<int, AssociationIds>>> dictCachesSuccPreds;
            lock (LockObject)
            {
                dictCachesSuccPreds = new Dictionary<int, List<KeyValuePair<int, AssociationIds>>>(_dictCacheSuccPreds);
            }

            if (dictCachesSuccPreds.ContainsKey(removedObject.OID))
            {
                if (!bProcessingUpdates)
                {
                    List<KeyValuePair<int, AssociationIds>> lstOtherAssoziations;
                    lock (LockObject)
                    {
                        lstOtherAssoziations = new List<KeyValuePair<int, AssociationIds>>(dictCachesSuccPreds[removedObject.OID]);
                    }

                    foreach (KeyValuePair<int, AssociationIds> pair in lstOtherAssoziations)
                    {
                        int referencedOID = pair.Key;
                        // GetPersistBase is called without checkUpdates, so a neighbour missing
                        // from the cache gives null rather than a resync.
                        Isa95Base foundObject = (Isa95Base)GetPersistBase(referencedOID);
                        // The association id describes the link as seen from removedObject. For
                        // Isa95Base_Predecessors, removedObject is taken out of the neighbour's
                        // Successors; for Isa95Base_Successors, out of its Predecessors. Any other
                        // association id is skipped.
                        if (pair.Value == AssociationIds.Isa95Base_Predecessors)
                        {
                            foundObject.Successors.Remove(removedObject);
                        }
                        else if (pair.Value == AssociationIds.Isa95Base_Successors)
                        {
                            foundObject.Predecessors.Remove(removedObject);
                        }
                    }
                }
                RemoveFromSuccPreds(removedObject);
            }
        }

        /// <summary>
        /// Removes this one object, not its children. For an Isa95Base the association links are
        /// cleaned first, then the OID entry is dropped. Null is ignored.
        /// </summary>
        internal void RemovePersistBase(PersistBase obj, bool bProcessingUpdates)
        {
            if (obj == null)
                return;

            Isa95Base isa = obj as Isa95Base;
            if (isa != null)
                CleanupSuccPreds(isa, bProcessingUpdates);

            lock (LockObject)
            {
                // Dictionary.Remove returns false for an absent OID, so a second removal of the
                // same object only logs the NOT found message.
                Logger.DoLog((_dictCache.Remove(obj.OID)) ? ("ObjectCache.RemovePersistBase() found and removed: {0} ") : ("ObjectCache.RemovePersistBase() NOT found in cache: {0}"), obj);
            }
        }
        
        /// <summary>
        /// ToDictionary enumerates the whole SelectMany sequence, so every removal has run, in list
        /// order, before the method returns. An unknown OID contributes nothing.
        /// </summary>
        internal Dictionary<PersistBase, String> RemoveBatch(List<int> listOID)
        {
            // An OID already removed earlier in the batch is no longer in the cache and adds
            // nothing. An object returned by two removals is reported once, with its first path.
            return listOID.SelectMany(RemoveObjectAndReturnAllRemovedObjects).GroupBy(kvp => kvp.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }

        /// <summary>
        /// Collects the object and all its descendants with their paths; the first cast that
        /// matches picks the method, and a type matching none returns an empty dictionary. bRemove
        /// decides whether tree nodes are taken out of the cache: storage units inside a zone and
        /// references inside a manager are removed either way, while with bRemove false the other
        /// nodes are only collected. Children are processed before their parent, and each object
        /// may appear only once, because Dictionary.Add throws ArgumentException on a repeated key.
        /// </summary>
        internal Dictionary<PersistBase, String> RemovePersistBaseFromObjectCache(PersistBase isa95Base, bool bRemove, bool bProcessingUpdates)
        {
            Dictionary<PersistBase, String> removedOids = new Dictionary<PersistBase, String>();
            // Stays empty for ExternalReferences, which are reported with an empty path; a storage
            // unit reports its own Path.
            String strPath = "";

            Enterprise enterprise = isa95Base as Enterprise;
            Site site = isa95Base as Site;
            Area area = isa95Base as Area;
            ProductionLine line = isa95Base as ProductionLine;
            WorkCell workCell = isa95Base as WorkCell;
            StorageZone storageZone = isa95Base as StorageZone;
            StorageUnit storageUnit = isa95Base as StorageUnit;
            ExternalReferences externalReferences = isa95Base as ExternalReferences;
            ExternalReferencesManager externalReferencesMan = isa95Base as ExternalReferencesManager;


            if (enterprise != null)
            {
                RemoveEnterpriseFromObjectCache(enterprise, removedOids, bRemove, bProcessingUpdates);
            }
            else if (site != null)
            {
                RemoveSiteFromObjectCache(site, removedOids, bRemove, bProcessingUpdates);
            }
            else if (area != null)
            {
                RemoveAreaFromObjectCache(area, removedOids, bRemove, bProcessingUpdates);
            }
            else if (line != null)
            {
                RemoveProductionLineFromObjectCache(line, removedOids, bRemove, bProcessingUpdates);
            }
            else if (workCell != null)
            {
                RemoveWorkCellFromObjectCache(workCell, removedOids, bRemove, bProcessingUpdates);
            }
            else if (storageZone != null)
            {
                RemoveStorageZoneFromObjectCache(storageZone, removedOids, bRemove, bProcessingUpdates);
            }
            else if (storageUnit != null)
            {
                strPath = storageUnit.Path;
                if (bRemove)
                {
                    RemovePersistBase(storageUnit, bProcessingUpdates);
                }
                removedOids.Add(storageUnit, strPath);
            }
            else if (externalReferences != null)
            {
                if (bRemove)
                {
                    RemovePersistBase(externalReferences, bProcessingUpdates);
                }
                removedOids.Add(externalReferences, strPath);
            }
            else if (externalReferencesMan != null)
            {
                RemoveExternalReferencesManagerFromObjectCache(externalReferencesMan, removedOids, bRemove, bProcessingUpdates);
            }
            return removedOids;
        }

        /// <summary>
        /// Removes a subtree completely: bRemove true takes every node out of the cache, and
        /// bProcessingUpdates false also unlinks each Isa95Base from its neighbours.
        /// </summary>
        internal Dictionary<PersistBase, String> RemoveIsa95BaseFromObjectCache(Isa95Base isa95Base)
        {
            return RemovePersistBaseFromObjectCache(isa95Base, true, false);
        }

        /// <summary>
        /// Removes the object cached under nOID together with its subtree, holding the lock
        /// throughout. The first pass only collects, with bRemove false, though storage units and
        /// references inside containers are already removed there. The second pass unlinks
        /// associations for every collected Isa95Base. The third removes each object; its inner
        /// CleanupSuccPreds call then finds no entry, and objects already gone just log as not
        /// found. An unknown OID returns an empty dictionary.
        /// </summary>
        private Dictionary<PersistBase, String> RemoveObjectAndReturnAllRemovedObjects(int nOID)
        {
            Dictionary<PersistBase, String> removedOids = new Dictionary<PersistBase, String>();
            lock (LockObject)
            {
                if (_dictCache.ContainsKey(nOID))
                {
                    PersistBase obj = _dictCache[nOID];
                    removedOids = RemovePersistBaseFromObjectCache(obj, false, false);

                    foreach (KeyValuePair<PersistBase, String> pair in removedOids)
                    {
                        //Gleich die pred succs sauber mit entfernen
                        Isa95Base isaBase = pair.Key as Isa95Base;
                        if (isaBase != null)
                            CleanupSuccPreds(isaBase, false);
                    }

                    foreach (KeyValuePair<PersistBase, String> pair in removedOids)
                    {
                        RemovePersistBase(pair.Key, false);
                    }
                }
            }
            return removedOids;
        }

        /// <summary>
        /// Every client's ExternalReferences is removed whatever bRemove says and is reported with
        /// an empty path. The manager follows, removed only when bRemove is set and also reported
        /// with an empty path.
        /// </summary>
        private void RemoveExternalReferencesManagerFromObjectCache(ExternalReferencesManager externalReferencesManager, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (KeyValuePair<String, ExternalReferences> subVal in externalReferencesManager.ReferencesOfClient)
            {
                RemovePersistBase(subVal.Value, bProcessingUpdates);
                removedOids.Add(subVal.Value, "");
            }
            if (bRemove) RemovePersistBase(externalReferencesManager, bProcessingUpdates);
            removedOids.Add(externalReferencesManager, "");
        }

        /// <summary>
        /// Storage units are always removed, whatever bRemove says; the zone itself is removed only
        /// when bRemove is set. The units are added to the result before the zone.
        /// </summary>
        private void RemoveStorageZoneFromObjectCache(StorageZone storageZone, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            String strPath;
            foreach (StorageUnit unit in storageZone.StorageUnits)
            {
                strPath = unit.Path;
                RemovePersistBase(unit, bProcessingUpdates);
                removedOids.Add(unit, strPath);
            }
            strPath = storageZone.Path;
            if (bRemove)
            {
                RemovePersistBase(storageZone, bProcessingUpdates);
            }
            removedOids.Add(storageZone, strPath);
        }

        /// <summary>
        /// Recurses depth-first into sub work cells before handling the cell itself. Example: cell
        /// C with child D processes D, then C.
        /// </summary>
        private void RemoveWorkCellFromObjectCache(WorkCell workCell, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (WorkCell subVal in workCell.SubWorkCells)
            {
                RemoveWorkCellFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }

            String strPath = workCell.Path;
            if (bRemove)
            {
                RemovePersistBase(workCell, bProcessingUpdates);
            }
            removedOids.Add(workCell, strPath);
        }

        /// <summary>
        /// The line's work cells and their subtrees are handled first, then the line.
        /// </summary>
        private void RemoveProductionLineFromObjectCache(ProductionLine line, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (WorkCell subVal in line.WorkCells)
            {
                RemoveWorkCellFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }

            String strPath = line.Path;
            if (bRemove)
            {
                RemovePersistBase(line, bProcessingUpdates);
            }
            removedOids.Add(line, strPath);
        }

        /// <summary>
        /// Handles the area's production lines, then its work cells, then its storage zones, each
        /// with its subtree, and the area last.
        /// </summary>
        private void RemoveAreaFromObjectCache(Area area, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (ProductionLine subVal in area.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (WorkCell subVal in area.WorkCells)
            {
                RemoveWorkCellFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (StorageZone zone in area.StorageZones)
            {
                RemoveStorageZoneFromObjectCache(zone, removedOids, bRemove, bProcessingUpdates);
            }

            String strPath = area.Path;
            if (bRemove)
            {
                RemovePersistBase(area, bProcessingUpdates);
            }
            removedOids.Add(area, strPath);
        }

        /// <summary>
        /// Handles the areas, production lines and work cells held directly by the site, then the
        /// site itself. Storage zones are reached only through areas.
        /// </summary>
        private void RemoveSiteFromObjectCache(Site site, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (Area subVal in site.Areas)
            {
                RemoveAreaFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (ProductionLine subVal in site.ProductionLines)
            {
                RemoveProductionLineFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }
            foreach (WorkCell subVal in site.WorkCells)
            {
                RemoveWorkCellFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }

            String strPath = site.Path;
            if (bRemove)
            {
                RemovePersistBase(site, bProcessingUpdates);
            }
            removedOids.Add(site, strPath);
        }

        /// <summary>
        /// Top of the recursion: each site's subtree, then the enterprise. Called with bRemove
        /// true, it does not touch the external references manager or its references.
        /// </summary>
        private void RemoveEnterpriseFromObjectCache(Enterprise enterprise, Dictionary<PersistBase, String> removedOids, bool bRemove, bool bProcessingUpdates)
        {
            foreach (Site subVal in enterprise.Sites)
            {
                RemoveSiteFromObjectCache(subVal, removedOids, bRemove, bProcessingUpdates);
            }

            String strPath = enterprise.Path;
            if (bRemove)
            {
                RemovePersistBase(enterprise, bProcessingUpdates);
            }
            removedOids.Add(enterprise, strPath);
        }
        
        /// <summary>
        /// Wraps a contract object in the matching proxy type and caches it; the first matching
        /// cast wins. Containers bring their whole subtree, but an ExternalReferencesManager is
        /// added alone, without its references. Null or an unmatched type returns null and caches
        /// nothing. A new proxy instance is built on every call.
        /// </summary>
        internal PersistBase AddToObjectCacheBase(Contracts.Data.PersistBase persistBase)
        {
            PersistBase retVal = null;
            if (persistBase == null)
                return null;
            
            Contracts.Data.Enterprise connxEnterprise = persistBase as Contracts.Data.Enterprise;
            Contracts.Data.Site connxSite = persistBase as Contracts.Data.Site;
            Contracts.Data.Area connxArea = persistBase as Contracts.Data.Area;
            Contracts.Data.ProductionLine connxProductionLine = persistBase as Contracts.Data.ProductionLine;
            Contracts.Data.WorkCell connxWorkCell = persistBase as Contracts.Data.WorkCell;
            Contracts.Data.StorageZone connxStorageZone = persistBase as Contracts.Data.StorageZone;
            Contracts.Data.StorageUnit connxStorageUnit = persistBase as Contracts.Data.StorageUnit;
            Contracts.Data.ExternalReferencesManager connxExternalReferencesMgr = persistBase as Contracts.Data.ExternalReferencesManager;
            Contracts.Data.ExternalReferences connxExternalReferences = persistBase as Contracts.Data.ExternalReferences;

            if (connxEnterprise != null)
            {
                Enterprise enterprise = new Enterprise(connxEnterprise);
                retVal = enterprise;
                AddEnterpriseAndSubobjectsToObjectCache(enterprise);
            }
            else if (connxSite != null)
            {
                Site site = new Site(connxSite);
                retVal = site;
                AddSiteAndSubobjectsToObjectCache(site);
            }
            else if (connxArea != null)
            {
                Area area = new Area(connxArea);
                retVal = area;
                AddAreaAndSubobjectsToObjectCache(area);
            }
            else if (connxProductionLine != null)
            {
                ProductionLine line = new ProductionLine(connxProductionLine);
                retVal = line;
                AddProductionLineAndSubobjectsToObjectCache(line);
            }
            else if (connxWorkCell != null)
            {
                WorkCell workCell = new WorkCell(connxWorkCell);
                retVal = workCell;
                AddWorkCellAnsSubobjectsToObjectCache(workCell);
            }
            else if (connxStorageZone != null)
            {
                StorageZone zone = new StorageZone(connxStorageZone);
                retVal = zone;
                AddStorageZoneAnsSubobjectsToObjectCache(zone);
            }
            else if (connxStorageUnit != null)
            {
                StorageUnit unit = new StorageUnit(connxStorageUnit);
                retVal = unit;
                AddOrUpdatePersistBase(unit);
            }
            else if (connxExternalReferencesMgr != null)
            {
                ExternalReferencesManager refsMgr = new ExternalReferencesManager(connxExternalReferencesMgr);
                retVal = refsMgr;
                AddOrUpdatePersistBase(refsMgr);
            }
            else if (connxExternalReferences != null)
            {
                ExternalReferences refs = new ExternalReferences(connxExternalReferences);
                retVal = refs;
                AddOrUpdatePersistBase(refs);
            }
            return retVal;
        }

        /// <summary>
        /// When bAddSubItems is set, each ExternalReferences in ReferencesOfClient is cached too. A
        /// null manager does nothing.
        /// </summary>
        internal void AddExternalReferencesManagerToObjectCache(ExternalReferencesManager externalReferencesManager, bool bAddSubItems)
        {
            if (externalReferencesManager == null)
                return;
            AddOrUpdatePersistBase(externalReferencesManager);
            if (bAddSubItems)
            {
                foreach (KeyValuePair<String, ExternalReferences> pair in externalReferencesManager.ReferencesOfClient)
                {
                    AddExternalReferencesToObjectCache(pair.Value);
                }
            }
        }

        /// <summary>
        /// RepopulateObjectCache uses this on the first load to cache the manager with all its
        /// references.
        /// </summary>
        internal void AddExternalReferencesManagerAndSubobjectsToObjectCache(ExternalReferencesManager externalReferencesManager)
        {
            AddExternalReferencesManagerToObjectCache(externalReferencesManager, true);
        }

        internal void AddExternalReferencesToObjectCache(ExternalReferences externalReferences)
        {
            AddOrUpdatePersistBase(externalReferences);
        }

        /// <summary>
        /// Records that obj has the association aid to referencedObjOID, creating obj's list on
        /// first use. KeyValuePair compares Key and Value, so an identical pair is stored once.
        /// Example: two calls with (7, Isa95Base_Successors) leave one entry. A null obj is
        /// ignored.
        /// </summary>
        internal void AddToSuccPreds(Isa95Base obj, int referencedObjOID, AssociationIds aid)
        {
            if (obj == null)
                return;
            lock (LockObject)
            {
                List<KeyValuePair<int, AssociationIds>> list;
                if (_dictCacheSuccPreds.ContainsKey(obj.OID))
                {
                    list = _dictCacheSuccPreds[obj.OID];
                }
                else
                {
                    list = new List<KeyValuePair<int, AssociationIds>>();
                    _dictCacheSuccPreds.Add(obj.OID, list);
                }
                KeyValuePair<int, AssociationIds> newPair = new KeyValuePair<int, AssociationIds>(referencedObjOID, aid);
                if (!list.Contains(newPair))
                {
                    list.Add(newPair);
                }
            }
        }

        /// <summary>
        /// Caches the enterprise and, when bAddSubItems is set, each site's full subtree. A parent
        /// goes in before its children, the reverse of the removal order.
        /// </summary>
        internal void AddEnterpriseToObjectCache(Enterprise enterprise, bool bAddSubItems)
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
        /// The areas, production lines and work cells held directly by the site each bring their
        /// own subtrees.
        /// </summary>
        internal void AddSiteToObjectCache(Site site, bool bAddSubItems)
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
                foreach (ProductionLine productionLine in site.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(productionLine);
                }
                foreach (WorkCell workCell in site.WorkCells)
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
        /// The area's production lines, work cells and storage zones are added with their subtrees,
        /// in that order.
        /// </summary>
        internal void AddAreaToObjectCache(Area area, bool bAddSubItems)
        {
            if (area == null)
                return;
            AddOrUpdatePersistBase(area);
            if (bAddSubItems)
            {
                foreach (ProductionLine productionLine in area.ProductionLines)
                {
                    AddProductionLineAndSubobjectsToObjectCache(productionLine);
                }
                foreach (WorkCell workCell in area.WorkCells)
                {
                    AddWorkCellAnsSubobjectsToObjectCache(workCell);
                }
                foreach (StorageZone zone in area.StorageZones)
                {
                    AddStorageZoneAnsSubobjectsToObjectCache(zone);
                }
            }
        }

        internal void AddAreaAndSubobjectsToObjectCache(Area area)
        {
            AddAreaToObjectCache(area, true);
        }

        /// <summary>
        /// Only work cells hang under a line, each added with its subtree.
        /// </summary>
        internal void AddProductionLineToObjectCache(ProductionLine line, bool bAddSubItems)
        {
            if (line == null)
                return;
            AddOrUpdatePersistBase(line);
            if (bAddSubItems)
            {
                foreach (WorkCell workCell in line.WorkCells)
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
        /// Recurses through SubWorkCells to any depth, adding each cell before its children.
        /// </summary>
        internal void AddWorkCellToObjectCache(WorkCell workCell, bool bAddSubItems)
        {
            if (workCell == null)
                return;
            AddOrUpdatePersistBase(workCell);
            if (bAddSubItems)
            {
                foreach (WorkCell subWorkCell in workCell.SubWorkCells)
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
        /// Storage units have no children, so each goes straight to AddOrUpdatePersistBase.
        /// </summary>
        internal void AddStorageZoneToObjectCache(StorageZone storageZone, bool bAddSubItems)
        {
            if (storageZone == null)
                return;
            AddOrUpdatePersistBase(storageZone);
            if (bAddSubItems)
            {
                foreach (StorageUnit unit in storageZone.StorageUnits)
                {
                    AddOrUpdatePersistBase(unit);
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
        /// A null OID returns null without a lookup; otherwise it behaves as GetPersistBase.
        /// </summary>
        internal PersistBase GetPersistBaseNullable(int? nOID, bool checkUpdates = false)
        {
            if (nOID != null)
                return GetPersistBase((int)nOID, checkUpdates);
            return null;
        }

        /// <summary>
        /// Looks up the contract's ID and builds the proxy only when nothing is cached, setting
        /// newlyCreated. A null ID becomes 0, which GetPersistBase answers with null, so such an
        /// object is created anew each time. The lock is held across the lookup and the insertion,
        /// and the nested locks taken by the called methods succeed because the monitor is
        /// re-entrant.
        /// </summary>
        internal PersistBase GetOrAddPersistBase(Contracts.Data.Isa95Base isa95Base, out bool newlyCreated)
        {
            newlyCreated = false;
            lock (LockObject)
            {
                PersistBase persistBase = GetPersistBase((isa95Base.ID ?? 0));
                if (persistBase == null)
                {
                    persistBase = AddToObjectCacheBase(isa95Base);
                    newlyCreated = true;
                }
                return persistBase;
            }
        }

        /// <summary>
        /// A null OID returns null; otherwise the lookup goes through GetIsa95Base.
        /// </summary>
        internal Isa95Base GetIsa95BaseNullable(int? nOID, bool checkUpdates = false)
        {
            if (nOID != null)
                return GetIsa95Base((int)nOID, checkUpdates);
            return null;
        }
        /// <summary>
        /// Returns null both when the OID is unknown and when the cached object is not an
        /// Isa95Base.
        /// </summary>
        internal Isa95Base GetIsa95Base(int nOID, bool checkUpdates)
        {
            Isa95Base retVal = GetPersistBase(nOID, checkUpdates) as Isa95Base;
            return retVal;
        }

        /// <summary>
        /// Any OID of 1000 or below returns null without logging. 1001 and 1002 return the two root
        /// fields directly, even while the dictionaries are empty. Other OIDs are read from the
        /// cache. If one is missing and checkUpdates is set, the session's layout reload runs with
        /// the lock still held and the cache is checked once more; an exception from the reload is
        /// logged and the result is null. Example: GetPersistBase(500) returns null.
        /// </summary>
        internal PersistBase GetPersistBase(int nOID, bool checkUpdates = false)
        {
            lock (LockObject)
            {
                if (nOID > 1000)
                {
                    if (nOID == 1001)
                        return _enterprise;
                    else if (nOID == 1002)
                        return _externalRefsMan;
                    else if (_dictCache.ContainsKey(nOID))
                    {
                        return _dictCache[nOID];
                    }
                    else if (checkUpdates)
                    {
                        //Sicherheitshalber mal noch das Factory Layout neu sychronisieren....
                        try
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache, now syncing with service.", nOID);
                            // This runs on the calling thread while the lock is held, so any call
                            // back into this cache on the same thread can re-enter the lock.
                            _session.LoadFactoryLayoutInternal();

                            if (_dictCache.ContainsKey(nOID))
                            {
                                return _dictCache[nOID];
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "ObjectCache.GetPersistBase({0}, true) Did not find object in object cache even AFTER resynchronization, returning null.", nOID);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "Got exception when trying to synchronize the factory layout with the CM service. {0}", ex);
                        }
                    }
                    else
                    {
                        Logger.DoLog("ObjectCache.GetPersistBase({0}, false) Did not find object in object cache , returning null.", nOID);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Scans the cache in full, comparing Path with ordinal, case-sensitive string equality.
        /// Returns the first match in dictionary enumeration order, or null if none matches.
        /// </summary>
        internal Isa95Base GetIsaPath(String strPath)
        {
            lock (LockObject)
            {
                foreach (KeyValuePair<int, PersistBase> pair in _dictCache)
                {
                    Isa95Base isa = pair.Value as Isa95Base;

                    if (isa != null)
                    {
                        if (isa.Path == strPath)
                        {
                            return isa;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Copies the values under the lock, so the caller can enumerate the returned list while
        /// the cache changes.
        /// </summary>
        internal List<PersistBase> GetAllPersistBase()
        {
            List<PersistBase> list = new List<PersistBase>();
            lock (LockObject)
            {
                list.AddRange(_dictCache.Values.ToArray());
            }

            Logger.DoLog("ObjectCache.GetAll() returning {0} objects", list.Count);

            return list;
        }
        /// <summary>
        /// Entries that are not Isa95Base are skipped and counted only for the log message.
        /// </summary>
        internal List<Isa95Base> GetAllIsa95Base()
        {
            List<Isa95Base> list = new List<Isa95Base>();
            int invalid = 0;
            lock (LockObject)
            {
                foreach (PersistBase p in _dictCache.Values)
                {
                    Isa95Base isa = p as Isa95Base;
                    if (isa != null)
                    {
                        list.Add(isa);
                    }
                    else
                    {
                        invalid++;
                    }
                }
            }

            Logger.DoLog("ObjectCache.GetAllIsa() returning {0} objects. {1} non-isa found", list.Count, invalid);

            return list;
        }


        /// <summary>
        /// Name is matched by ordinal string equality and the type by ObjectType, and the results
        /// are cast back to PersistBase. The list is empty when nothing matches.
        /// </summary>
        internal List<PersistBase> GetIsa95BaseObjectsWithNameAndType(String strName, Contracts.Data.ObjectType type)
        {
            List<PersistBase> list = new List<PersistBase>();

            lock (LockObject)
            {
                list.AddRange(_dictCache.Select(pair => pair.Value).OfType<Isa95Base>().Where(isa => ((isa.Name == strName) && (type == isa.ObjectType))).Cast<PersistBase>());
                return list;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Does not take the lock. Resetting the root fields makes Enterprise and ExternalRefsMan
        /// return null, and the next RepopulateObjectCache builds new roots. Any exception is
        /// logged and not rethrown.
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

        #endregion
    }
}

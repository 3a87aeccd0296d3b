/*
 * Keeps a client-side proxy of a site in step with the configuration manager service, holding its
 * work cells, production lines and areas in three list proxies. Every change goes the same way:
 * obtain a channel through the shared channel factory, call the service with the site's OID and
 * its version passed by reference, store the returned version, update the local list and the
 * session object cache, and record an undo entry with the new and old versions in the transaction
 * cache. LoadData merges a service copy into the existing lists and keeps object identity, and the
 * UndoList methods replay recorded entries backwards locally.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a site in the ISA95 enterprise model.
    /// Contains self defined collections for work cells, production lines and areas.
    /// Offers methods to add objects of these type to the collections
    /// </summary>
    [Guid("83671212-ED50-4E82-A69C-090F98A0F6BB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISite))]
    [Serializable]
    public class Site : Isa95Base, ISite
    {
        #region private or internal fields

        /// <summary>
        /// Channel factory for the site service; it is refreshed by GetChannel before each service
        /// call, and the same instance is passed to every reliable call and returned by
        /// GetBaseFactory.
        /// </summary>
        private ChannelFactory<Contracts.Service.ISite> _factory;

        #endregion

        /// <summary>
        /// Constructor used by the ConfigurationManager proxies
        /// </summary>
        /// <param name="copy">A copy of the object as delivered from the configuration manager service</param>
        internal Site(Contracts.Data.Site copy)
        {
            // _factory is still null here, so the helper gets no existing factory to reuse;
            // LoadData follows so the lists and object cache are filled before the constructor
            // returns.
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.ISite>("ISite", _factory);
            LoadData(copy);
        }

        internal override string EndpointAddress
        {
            get
            {
                    // Gives an empty string, not null, when the factory, its endpoint or the
                    // endpoint address has not been set.
                    if (_factory?.Endpoint?.Address != null)
                        return _factory.Endpoint.Address.ToString();
                    
                    return string.Empty;

            }
        }


        #region public properties

        /// <summary>
        /// Contains a list of all the work cells which are defined for this site
        /// </summary>
        public ListProxy<WorkCell> WorkCells { get; private set; }

        /// <summary>
        /// Contains a list of all the production lines which are defined for this site
        /// </summary>
        public ListProxy<ProductionLine> ProductionLines { get; private set; }

        /// <summary>
        /// Contains a list of all the production areas which are defined for this site
        /// </summary>
        public ListProxy<Area> Areas { get; private set; }
        #endregion

        #region Interface implementations
        /// <summary>
        /// These explicit members hand the typed list proxies to ISite callers as IVector, so COM
        /// clients reach the same collections as .NET callers.
        /// </summary>
        IVector ISite.WorkCells => WorkCells;

        IVector ISite.ProductionLines => ProductionLines;

        IVector ISite.Areas => Areas;
        #endregion

        /// <summary>
        /// Creates a new production area and adds it to the collection of production areas of this site
        /// </summary>
        /// <returns>The new production area</returns>
        public Area CreateNewAreaAndAddToCollection()
        {
            // The whole create sequence runs inside one transaction scope; Complete is reached
            // only when every step before it has succeeded, so an exception leaves the scope
            // disposed without it.
            using (var transaction = TransactionCache.CreateNewScope())
            {
                // localVersion goes to the service by reference and comes back changed, while
                // oldVersion keeps the value from before the call for the undo entry.
                var localVersion = Version;
                var oldVersion = localVersion;
                var channel = GetChannel();
                // The service creates the area on the server and returns its serializable form;
                // the new Area proxy is built from that copy, so it carries the server-side
                // identity.
                var serializable = EndpointCache.DoReliableCallRefFactory<Contracts.Data.Area, Contracts.Service.ISite, int, int>(CmIdent,
                    channel.AreasAdd, OID, ref localVersion, _factory);
                var newArea = new Area(serializable);
                // The version is stored only after the service call returns, so a failed call
                // leaves the local version unchanged.
                SetVersion(localVersion);
                // The new area is added both to the Areas list and to the session object cache,
                // and UndoListAdded later removes it from both.
                Areas.AddInternal(newArea);
                Session.CurrentSession.ObjectCache.AddAreaToObjectCache(newArea, false);
                // Count - 1 gives the position of the area just added when AddInternal appends it
                // to the end; with three areas before the call, the entry records index 3.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newArea),
                    Areas.Count - 1, AssociationIds.Site_Areas, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                transaction.Complete();
                return newArea;
            }
        }

        /// <summary>
        /// Creates a new production line and adds it to the collection of production lines of this site
        /// </summary>
        /// <returns>The new production line</returns>
        public ProductionLine CreateNewProductionLineAndAddToCollection()
        {
            // Same steps as area creation, but with the ProductionLinesAdd service operation, the
            // ProductionLines list and the Site_ProductionLines association, which UndoListAdded
            // uses to pick the list to remove from.
            using (var transaction = TransactionCache.CreateNewScope())
            {
                var localVersion = Version;
                var oldVersion = localVersion;
                var channel = GetChannel();
                var serializable = EndpointCache.DoReliableCallRefFactory<Contracts.Data.ProductionLine, Contracts.Service.ISite, int, int>(CmIdent,
                    channel.ProductionLinesAdd, OID, ref localVersion, _factory);
                var newProductionLine = new ProductionLine(serializable);
                SetVersion(localVersion);
                ProductionLines.AddInternal(newProductionLine);
                Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(newProductionLine, false);
                // The recorded index is ProductionLines.Count - 1, the slot of the line just added
                // when AddInternal appends it, together with the new and old versions for undo.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newProductionLine),
                   ProductionLines.Count - 1, AssociationIds.Site_ProductionLines, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                transaction.Complete();
                return newProductionLine;
            }
        }

        /// <summary>
        /// Creates a new work cell and adds it to the collection of work cells of this site
        /// </summary>
        /// <returns>The new work cell</returns>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            // Same steps as area creation, but with WorkCellsAdd, the WorkCells list and the
            // Site_WorkCells association; the new work cell is also registered in the session
            // object cache.
            using (var transaction = TransactionCache.CreateNewScope())
            {
                var localVersion = Version;
                var oldVersion = localVersion;
                var channel = GetChannel();
                var serializable = EndpointCache.DoReliableCallRefFactory<Contracts.Data.WorkCell, Contracts.Service.ISite, int, int>(CmIdent,
                    channel.WorkCellsAdd, OID, ref localVersion, _factory);
                var newWorkCell = new WorkCell(serializable);
                SetVersion(localVersion);
                WorkCells.AddInternal(newWorkCell);
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newWorkCell, false);
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newWorkCell),
                    WorkCells.Count - 1, AssociationIds.Site_WorkCells, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                transaction.Complete();
                return newWorkCell;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Builds the text from the base description and the three list counts; any exception
            // is swallowed, so the result holds whatever was appended before the failure, for
            // example only the base text if Areas is still null.
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}", base.ToString());
                builder.AppendFormatSafe("#Areas: '{0}', ", Areas.LogCount());
                builder.AppendFormatSafe("#ProductionLines: '{0}', ", ProductionLines.LogCount());
                builder.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());
            }
            catch
            {
                // Ignored
            }

            return builder.ToString();
        }
        #region Internal methods

        /// <summary>
        /// Gets an instance of the site service channel
        /// </summary>
        /// <returns>An instance of a site service channel</returns>
        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            // The site channel is returned through the base service interface, so base-class code
            // can reach it without knowing the site contract.
            return GetChannel();
        }

        internal override ChannelFactory GetBaseFactory()
        {
            // Returns the current factory field without refreshing it; GetChannel is what replaces
            // the factory.
            return _factory;
        }

        /// <summary>
        /// Loads the child objects when the initializer is called
        /// </summary>
        /// <param name="copy">A copy of the serializable object</param>
        internal void LoadData(Contracts.Data.Site copy)
        {
            // The base load reports whether this is the first load of the object; the lists are
            // created and their handlers attached only then, so repeated loads keep the same list
            // instances and never subscribe twice.
            var isNew = base.LoadData(copy);
            if (isNew)
            {
                ObjectType = ObjectType.Site;

                // Each list is created with this site as owner, and its Clearing, Moving, Removing
                // and Swapping events are routed to the handlers below, which pass the change on
                // to the service and record it for undo.
                WorkCells = new ListProxy<WorkCell>(this, false);
                WorkCells.ListClearing += WorkCells_ListClearing;
                WorkCells.ListMoving += WorkCells_ListMoving;
                WorkCells.ListRemoving += WorkCells_ListRemoving;
                WorkCells.ListSwapping += WorkCells_ListSwapping;

                ProductionLines = new ListProxy<ProductionLine>(this, false);
                ProductionLines.ListClearing += ProductionLines_ListClearing;
                ProductionLines.ListMoving += ProductionLines_ListMoving;
                ProductionLines.ListRemoving += ProductionLines_ListRemoving;
                ProductionLines.ListSwapping += ProductionLines_ListSwapping;


                Areas = new ListProxy<Area>(this, false);
                Areas.ListClearing += Areas_ListClearing;
                Areas.ListMoving += Areas_ListMoving;
                Areas.ListRemoving += Areas_ListRemoving;
                Areas.ListSwapping += Areas_ListSwapping;
            }

            // The site is put into the object cache on every load, first or repeated, before its
            // children are merged.
            Session.CurrentSession.ObjectCache.AddSiteToObjectCache(this, false);

            // Merge WorkCells
            var workCellsMergeIndexes = CollectionHelper.GetNewIndexesAndObjects(WorkCells, copy.WorkCells);
            // The merge dictionary maps a position in copy.WorkCells to an existing WorkCell proxy
            // to reuse; copy.WorkCells must not be null, since its Count is read here.
            var workCellMergeList = new List<WorkCell>(copy.WorkCells.Count);
            var workCellsIndex = 0;
            foreach (var workCellData in copy.WorkCells)
            {
                WorkCell workCell;
                // A matching existing proxy is reloaded in place so references held elsewhere stay
                // valid; only unmatched entries get a new proxy, which is then added to the object
                // cache.
                if (workCellsMergeIndexes.ContainsKey(workCellsIndex))
                {
                    workCell = workCellsMergeIndexes[workCellsIndex];
                    workCell.LoadData(workCellData);
                }
                else
                {
                    workCell = new WorkCell(workCellData);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(workCell, false);
                }
                workCellMergeList.Add(workCell);
                workCellsIndex++;
            }
            // The local list is synced to the merged list, which follows the server's order; for
            // example, two server entries, one matched and one new, give a two-item list holding
            // the reused proxy and the fresh one.
            WorkCells.SyncInternal(workCellMergeList);

            // Merge production lines
            var prodLinesMergeIndexes = CollectionHelper.GetNewIndexesAndObjects(ProductionLines, copy.ProductionLines);
            // Production lines are merged like work cells: reuse matched proxies by index, create
            // and cache the rest, then sync in server order.
            var prodLinesMergeList = new List<ProductionLine>(copy.ProductionLines.Count);
            var prodLinesIndex = 0;
            foreach (var prodLineData in copy.ProductionLines)
            {
                ProductionLine prodLine;
                if (prodLinesMergeIndexes.ContainsKey(prodLinesIndex))
                {
                    prodLine = prodLinesMergeIndexes[prodLinesIndex];
                    prodLine.LoadData(prodLineData);
                }
                else
                {
                    prodLine = new ProductionLine(prodLineData);
                     Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(prodLine, false);
                }
                prodLinesMergeList.Add(prodLine);
                prodLinesIndex++;
            }
            // After this sync the ProductionLines list holds exactly the proxies built or reused
            // from copy.ProductionLines, in that order.
            ProductionLines.SyncInternal(prodLinesMergeList);

            // Merge areas
            var areaMergeIndexes = CollectionHelper.GetNewIndexesAndObjects(Areas, copy.Areas);
            // Areas are merged in the same way; copy.Areas must not be null, because its Count is
            // read before the loop.
            var areaMergeList = new List<Area>(copy.Areas.Count);
            var areaIndex = 0;
            foreach (var areaData in copy.Areas)
            {
                Area area;
                if (areaMergeIndexes.ContainsKey(areaIndex))
                {
                    area = areaMergeIndexes[areaIndex];
                    area.LoadData(areaData);
                }
                else
                {
                    area = new Area(areaData);
                    Session.CurrentSession.ObjectCache.AddAreaToObjectCache(area, false);
                }
                areaMergeList.Add(area);
                areaIndex++;
            }
            // After this sync the Areas list holds exactly the proxies built or reused from
            // copy.Areas, in that order.
            Areas.SyncInternal(areaMergeList);
        }

        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            bool succ = false;
            // The association id picks which list and cache entry to roll back; an id not matched
            // here changes no list, but the old version is still restored below.
            switch (addedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    succ = ProductionLines.RemoveInternal((ProductionLine)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)addedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_WorkCells:
                    succ = WorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_Areas:
                    succ = Areas.RemoveInternal((Area)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Area)addedArgs.Value.ReferenceTypeValue);
                    break;
            }
            // Every undo method ends by putting back the version stored in the entry before the
            // change.
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    // Each deleted object is appended again in stored order, and its subobjects
                    // are put back into the object cache along with it.
                    foreach (var item in clearedArgs.DeletedObjects)
                    {
                        ProductionLines.AddInternal((ProductionLine)item.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)item.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Site_WorkCells:
                    foreach (var item in clearedArgs.DeletedObjects)
                    {
                        WorkCells.AddInternal((WorkCell)item.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)item.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Site_Areas:
                    foreach (var item in clearedArgs.DeletedObjects)
                    {
                        Areas.AddInternal((Area)item.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddAreaAndSubobjectsToObjectCache((Area)item.ReferenceTypeValue);
                    }
                    break;
            }
            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    // Passing IndexTo as the source and IndexFrom as the target reverses the move:
                    // a move from 1 to 4 is undone by moving the item from 4 back to 1.
                    ProductionLines.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
            }
            SetVersionFromUndo(movedArgs.OldVersion);
        }

        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            switch (removedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    // The removed object is inserted back at its recorded index, and the insert
                    // method checks for an existing entry first; the object cache gets the object
                    // and its subobjects again.
                    ProductionLines.InsertInternalCheckExisting(removedArgs.Index, (ProductionLine)removedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)removedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.InsertInternalCheckExisting(removedArgs.Index, (Area)removedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddAreaAndSubobjectsToObjectCache((Area)removedArgs.Value.ReferenceTypeValue);
                    break;
            }
            SetVersionFromUndo(removedArgs.OldVersion);
        }

        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            switch (swappedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    // A swap is its own inverse, so the same two indexes in the same order restore
                    // the list.
                    ProductionLines.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
            }
            SetVersionFromUndo(swappedArgs.OldVersion);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Override of the Finalizer to clean up event handlers
        /// </summary>
        ~Site()
        {
            // Each list is checked for null because LoadData creates the lists only on the first
            // load; the finalizer then detaches the handlers it attached.
            if (WorkCells != null)
            {
                WorkCells.ListClearing -= WorkCells_ListClearing;
                WorkCells.ListMoving -= WorkCells_ListMoving;
                WorkCells.ListRemoving -= WorkCells_ListRemoving;
                WorkCells.ListSwapping -= WorkCells_ListSwapping;
            }

            if (ProductionLines != null)
            {
                ProductionLines.ListClearing -= ProductionLines_ListClearing;
                ProductionLines.ListMoving -= ProductionLines_ListMoving;
                ProductionLines.ListRemoving -= ProductionLines_ListRemoving;
                ProductionLines.ListSwapping -= ProductionLines_ListSwapping;
            }

            if (Areas != null)
            {
                Areas.ListClearing -= Areas_ListClearing;
                Areas.ListMoving -= Areas_ListMoving;
                Areas.ListRemoving -= Areas_ListRemoving;
                Areas.ListSwapping -= Areas_ListSwapping;
            }
        }

        private void Areas_ListClearing(object sender, ListChangeArgs args)
        {
            // The service clears the server-side list first; the version it returns is stored
            // before the local cache is touched.
            var localVersion = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasClear, OID, ref localVersion, _factory);
            SetVersion(localVersion);
            // The OIDs of the areas still held in the list are removed from the object cache in
            // one batch, and the removed cache items are kept in the undo entry.
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveBatch(Areas.GetOIDs());
            // The entry records the current areas as a variant list with the new version and the
            // version the list event reported before the change.
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_Areas, Areas.ToCMVariantList(), Version,
                args.OldVersion, oldObjectCacheItems, ProxyEndpointHelper.CurrentAccountName));
        }

        private void Areas_ListMoving(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // Value1 and Value2 are sent as the move's source and target indexes, and the same
            // pair is recorded, so UndoListMoved can swap their roles.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasMove, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_Areas, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void Areas_ListRemoving(object sender, ListChangeArgs args)
        {
            // Successor and predecessor links of the area are cleaned up in the object cache
            // before the service is called.
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((Area)args.Item.ReferenceTypeValue, false);
            var localVersion = Version;
            // The position is read before the service call and the cache removal, and the same
            // index goes both to the service and into the undo entry, so UndoListRemoved can put
            // the area back where it was.
            var index = Areas.IndexOf((Area)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasRemove, OID, index, ref localVersion, _factory);
            SetVersion(localVersion);
            // The cache items removed for the area are kept in the removal entry along with the
            // item itself.
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Area)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, oldObjectCacheItems, index,
                AssociationIds.Site_Areas, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void Areas_ListSwapping(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // The swap goes to the service with the two indexes from the event, and the entry
            // records them for UndoListSwapped.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasSwap, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_Areas, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        IArea ISite.CreateNewAreaAndAddToCollection()
        {
            // The explicit ISite members forward to the public create methods and return the new
            // objects as their interfaces.
            return CreateNewAreaAndAddToCollection();
        }

        IProductionLine ISite.CreateNewProductionLineAndAddToCollection()
        {
            return CreateNewProductionLineAndAddToCollection();
        }

        IWorkCell ISite.CreateNewWorkCellAndAddToCollection()
        {
            return CreateNewWorkCellAndAddToCollection();
        }

        private Contracts.Service.ISite GetChannel()
        {
            // The factory is refreshed and stored back on every call, so later reliable calls and
            // GetBaseFactory use the same instance as the channel just obtained.
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.ISite>("ISite", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Same steps as clearing areas, but with ProductionLinesClear and the Site_ProductionLines
        /// association; the cached lines are removed in one batch by OID.
        /// </summary>
        private void ProductionLines_ListClearing(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesClear, OID, ref localVersion, _factory);
            SetVersion(localVersion);
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveBatch(ProductionLines.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_ProductionLines, ProductionLines.ToCMVariantList(), Version,
                args.OldVersion, oldObjectCacheItems, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ProductionLines_ListMoving(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // The two indexes from the event go to the service as the move's source and target,
            // and the same pair is recorded for undo.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesMove, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_ProductionLines, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ProductionLines_ListRemoving(object sender, ListChangeArgs args)
        {
            // As with areas, the line's successor and predecessor links are cleaned up first, then
            // its index is read and used both for the service call and for the undo entry.
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((ProductionLine)args.Item.ReferenceTypeValue, false);
            var localVersion = Version;
            var index = ProductionLines.IndexOf((ProductionLine)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesRemove, OID, index, ref localVersion, _factory);
            SetVersion(localVersion);
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, oldObjectCacheItems, index,
                AssociationIds.Site_ProductionLines, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ProductionLines_ListSwapping(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // The production line swap sends both indexes to the service and records them
            // unchanged, since undoing a swap repeats it.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesSwap, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_ProductionLines, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Same steps as clearing areas, but with WorkCellsClear and the Site_WorkCells
        /// association; the removed cache items are kept in the undo entry.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsClear, OID, ref localVersion, _factory);
            SetVersion(localVersion);
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_WorkCells, WorkCells.ToCMVariantList(), Version,
                args.OldVersion, oldObjectCacheItems, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // The move indexes go to the service and into the undo entry unchanged; UndoListMoved
            // swaps their roles to reverse the move.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_WorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            // Links are cleaned up first, then the work cell's index is read before removal so the
            // service call and the undo entry get the same position.
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue, false);
            var localVersion = Version;
            var index = WorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsRemove, OID, index, ref localVersion, _factory);
            SetVersion(localVersion);
            var oldObjectCacheItems = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, oldObjectCacheItems, index,
                AssociationIds.Site_WorkCells, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            var localVersion = Version;
            var channel = GetChannel();
            // The work cell swap sends both indexes to the service and records them unchanged for
            // undo.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref localVersion, _factory);
            SetVersion(localVersion);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_WorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        #endregion
    }
}

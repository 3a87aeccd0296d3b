/*
 * Keeps a client-side site object in step with a remote configuration service over a WCF channel
 * for the ISite contract, and holds three child lists: work cells, production lines and areas.
 * LoadData fills the site from a data contract, creates the lists and hooks their change events
 * when base.LoadData returns true, and on every call rebuilds the list contents, reusing local
 * objects the helper matches by position. A change made through a list raises an event whose
 * handler calls the service, adopts the returned version, updates the session object cache and
 * records an undo entry in the transaction cache. The Undo methods replay those entries backwards,
 * restoring list contents, cache entries and the version recorded before the change.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Runtime.InteropServices;
    using System.Transactions;
    using System.Text;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;

    #endregion

    /// <summary>
    /// Exposed to COM with no generated class interface, so COM clients reach the class through
    /// ISite as its default interface; the fixed Guid is its COM class identifier.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("83671212-ED50-4E82-A69C-090F98A0F6BB")]
    [ComDefaultInterface(typeof(ISite))]
    public class Site : Isa95Base, ISite
    {
        /// <summary>
        /// Channel factory for the ISite service contract. It is set in the constructor, replaced
        /// on each GetChannel call and passed to every EndpointCache call, so it must exist before
        /// the first service call.
        /// </summary>
        private ChannelFactory<Contracts.Service.ISite> _factory;

        /// <summary>
        /// The factory is obtained first, while the field is still null, and then LoadData fills
        /// the state and child lists from the data contract.
        /// </summary>
        internal Site(Contracts.Data.Site copy)
        {
            _factory = ProxyEndpointHelper.GetChannelFactory("ISite", _factory);

            LoadData(copy);
        }

        /// <summary>
        /// Returns the factory's endpoint address as text, or an empty string when there is no
        /// factory or no address.
        /// </summary>
        internal override string EndpointAddress
        {
            get
            {
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }

        #region Public Properties

        /// <summary>
        /// Assigned only in LoadData, and only when base.LoadData returns true; until then the
        /// three list properties are null.
        /// </summary>
        public ListProxy<WorkCell> WorkCells { get; private set; }

        public ListProxy<ProductionLine> ProductionLines { get; private set; }

        public ListProxy<Area> Areas { get; private set; }

        /// <summary>
        /// These explicit ISite members return the typed lists as IVector for callers that go
        /// through the interface, such as COM clients.
        /// </summary>
        IVector ISite.WorkCells => WorkCells;
      

        IVector ISite.ProductionLines => ProductionLines;


        IVector ISite.Areas => Areas;


        #endregion

        #region Interface Methods

        /// <summary>
        /// Asks the service to add an area to this site and wraps the returned data in a local
        /// Area. It then updates the site version, the Areas list, the session object cache and the
        /// transaction cache, in that order. All of this runs inside a transaction-cache scope,
        /// which is completed only when every step succeeds.
        /// </summary>
        public Area CreateNewAreaAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
            {
                // The version is passed by reference and the service call overwrites it with the
                // new version. oldVersion keeps the prior value so the undo record can restore it.
                var version = Version;
                var oldVersion = version;
                var channel = GetChannel();
                // Invokes channel.AreasAdd with this site's OID and the version through the
                // endpoint cache, and builds the local Area from the result.
                var newArea = new Area(EndpointCache.DoReliableCallRefFactory(CmIdent, channel.AreasAdd, OID, ref version, _factory));

                // set new version
                SetVersion(version);

                // add an entry to the current cache
                Areas.AddInternal(newArea);

                // The list-update record that follows stores Areas.Count - 1, the last slot after
                // the add. With 3 areas before, Count becomes 4 and index 3 is recorded.
                // UndoListAdded later uses this record to take the area out again and reset
                // oldVersion.
                Session.CurrentSession.ObjectCache.AddAreaToObjectCache(newArea);

                // add to transactioncache
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newArea), Areas.Count - 1, AssociationIds.Site_Areas, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));

                // Reached only when the service call and every local update have succeeded. The
                // scope is disposed either way when the using block ends.
                scope.Complete();

                return newArea;
            }
        }


        /// <summary>
        /// Same sequence as the area version, using ProductionLinesAdd, the ProductionLines list
        /// and an undo record under Site_ProductionLines.
        /// </summary>
        public ProductionLine CreateNewProductionLineAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
            {
                var version = Version;
                var oldVersion = version;
                var channel = GetChannel();
                var newProductionLine = new ProductionLine(EndpointCache.DoReliableCallRefFactory(CmIdent, channel.ProductionLinesAdd, OID, ref version, _factory));
                
                // set new version
                SetVersion(version);

                // add an entry to the current cache
                ProductionLines.AddInternal(newProductionLine);

                // The recorded index is ProductionLines.Count - 1, taken after the new line is
                // added at the end, e.g. 0 when the list was empty.
                Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(newProductionLine);

                // add to transactioncache
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newProductionLine), ProductionLines.Count - 1, AssociationIds.Site_ProductionLines, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));

                // If any earlier step throws, this is skipped and the exception leaves the using
                // block.
                scope.Complete();

                return newProductionLine;
            }
        }


        /// <summary>
        /// Same sequence again for work cells, using WorkCellsAdd, the WorkCells list and the
        /// Site_WorkCells association.
        /// </summary>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
            {
                var version = Version;
                var oldVersion = version;
                var channel = GetChannel();
                var newWorkCell = new WorkCell(EndpointCache.DoReliableCallRefFactory(CmIdent, channel.WorkCellsAdd, OID, ref version, _factory));
                
                // set new version
                SetVersion(version);

                // add an entry to the current cache
                WorkCells.AddInternal(newWorkCell);

                // The version was already replaced by SetVersion, so the undo record holds both
                // the new Version and the oldVersion captured before the call.
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newWorkCell);

                // add to transactioncache
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newWorkCell), WorkCells.Count - 1, AssociationIds.Site_WorkCells, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));

                scope.Complete();

                return newWorkCell;
            }
        }

        /// <summary>
        /// The explicit ISite forms forward to the public methods and return the new object typed
        /// as its interface.
        /// </summary>
        IArea ISite.CreateNewAreaAndAddToCollection() 
        {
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


        #endregion

        #region public Methods

        /// <summary>
        /// Builds a one-line summary from the base text and the three list counts. Any exception
        /// stops the appending and the text built so far is returned. For example, if the Areas
        /// count fails, only the base part comes back.
        /// </summary>
        public override string ToString()
        {
            var returnString = new StringBuilder();
            try
            {
                returnString.AppendFormatSafe("{0}", base.ToString());
                returnString.AppendFormatSafe("#Areas: '{0}', ", Areas.LogCount());
                returnString.AppendFormatSafe("#ProductionLines: '{0}', ", ProductionLines.LogCount());
                returnString.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());
            }
            catch
            {
                // ignored
            }

            return returnString.ToString();
        }

        #endregion

        #region internal Methods

        /// <summary>
        /// Gives base-class code the same refreshed ISite channel that this class uses, so shared
        /// members talk to the same endpoint.
        /// </summary>
        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        /// <summary>
        /// Returns the current factory without refreshing it, so the value reflects the last
        /// GetChannel call or the constructor.
        /// </summary>
        internal override ChannelFactory GetBaseFactory()
        {
            return _factory;
        }

        /// <summary>
        /// Refreshes this site from a data contract. When base.LoadData returns true, it creates
        /// the three lists and subscribes the change handlers. When it returns false, the lists and
        /// subscriptions already present are kept. On every call it then registers the site in the
        /// object cache and rebuilds each list in the contract's order.
        /// </summary>
        internal void LoadData(Contracts.Data.Site copy)
        {
            if (base.LoadData(copy))
            {
                ObjectType = ObjectType.Site;

                #region WorkCells

                WorkCells = new ListProxy<WorkCell>(this);
                WorkCells.ListClearing += WorkCells_ListClearing;
                WorkCells.ListMoving += WorkCells_ListMoving;
                WorkCells.ListRemoving += WorkCells_ListRemoving;
                WorkCells.ListSwapping += WorkCells_ListSwapping;

                #endregion

                #region ProductionLines

                ProductionLines = new ListProxy<ProductionLine>(this);
                ProductionLines.ListClearing += ProductionLines_ListClearing;
                ProductionLines.ListMoving += ProductionLines_ListMoving;
                ProductionLines.ListRemoving += ProductionLines_ListRemoving;
                ProductionLines.ListSwapping += ProductionLines_ListSwapping;

                #endregion

                #region Areas

                Areas = new ListProxy<Area>(this);
                Areas.ListClearing += Areas_ListClearing;
                Areas.ListMoving += Areas_ListMoving;
                Areas.ListRemoving += Areas_ListRemoving;
                Areas.ListSwapping += Areas_ListSwapping;

                #endregion
            }

            // Registered before the children are rebuilt, on every call regardless of the base
            // result.
            Session.CurrentSession.ObjectCache.AddSiteToObjectCache(this);

            #region WorkCells

            // The helper yields a map from positions in copy.WorkCells to local work cells it
            // matched. Matched objects are reloaded in place; the others are created and added to
            // the object cache. For example, with three incoming work cells and keys 0 and 2 in
            // the map, positions 0 and 2 reuse existing objects and position 1 gets a new
            // WorkCell.
            var workCellsNewIndexes = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.WorkCell, WorkCell>(WorkCells, copy.WorkCells);
            // Built in incoming order, so the list ends up ordered exactly as the contract,
            // holding reused and new objects together.
            var newWorkCells = new List<WorkCell>(copy.WorkCells.Count);

            // index tracks the position within copy.WorkCells, because the map is keyed by that
            // position rather than by object.
            var index = 0;
            foreach (var c in copy.WorkCells)
            {
                WorkCell newLocalWorkCell;
                if (workCellsNewIndexes.ContainsKey(index))
                {
                    newLocalWorkCell = workCellsNewIndexes[index];
                    newLocalWorkCell.LoadData(c);
                }
                else
                {
                    newLocalWorkCell = new WorkCell(c);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newLocalWorkCell);
                }
                newWorkCells.Add(newLocalWorkCell);
                index++;
            }

            // Replaces the list's contents with the rebuilt sequence in one call.
            WorkCells.SyncInternal(newWorkCells);

            #endregion

            #region ProductionLines

            // Same position-based matching and rebuild as for work cells, applied to production
            // lines.
            var productionLinesNewIndexes = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.ProductionLine, ProductionLine>(ProductionLines, copy.ProductionLines);
            var newProductionLines = new List<ProductionLine>(copy.ProductionLines.Count);

            index = 0;
            foreach (var c in copy.ProductionLines)
            {
                ProductionLine newLocalProductionLine;
                if (productionLinesNewIndexes.ContainsKey(index))
                {
                    newLocalProductionLine = productionLinesNewIndexes[index];
                    newLocalProductionLine.LoadData(c);
                }
                else
                {
                    newLocalProductionLine = new ProductionLine(c);
                    Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(newLocalProductionLine);
                }
                newProductionLines.Add(newLocalProductionLine);
                index++;
            }

            ProductionLines.SyncInternal(newProductionLines);

            #endregion

            #region Areas

            // Same position-based matching and rebuild, applied to areas.
            var areasNewIndexes = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Area, Area>(Areas, copy.Areas);
            var newAreas = new List<Area>(copy.Areas.Count);

            index = 0;
            foreach (var c in copy.Areas)
            {
                Area newLocalArea;
                if (areasNewIndexes.ContainsKey(index))
                {
                    newLocalArea = areasNewIndexes[index];
                    newLocalArea.LoadData(c);
                }
                else
                {
                    newLocalArea = new Area(c);
                    Session.CurrentSession.ObjectCache.AddAreaToObjectCache(newLocalArea);
                }
                newAreas.Add(newLocalArea);
                index++;
            }

            Areas.SyncInternal(newAreas);


            #endregion

        }

        /// <summary>
        /// Reverses a create by taking the object out of its list and out of the object cache. The
        /// switch picks the list from the association id recorded in the create method.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            switch (addedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    ProductionLines.RemoveInternal((ProductionLine)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)addedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.RemoveInternal((Area)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Area)addedArgs.Value.ReferenceTypeValue);
                    break;
                default:
                    break;
            }

            // Every undo method ends by restoring the version recorded before the change. An
            // association id that matches no case still resets the version, but no list changes.
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// Re-adds every object recorded when the list was cleared, in recorded order. Each object
        /// goes back into the object cache together with its sub-objects, mirroring the batch
        /// removal done by the clear handler.
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    foreach (var cmVariant in clearedArgs.DeletedObjects)
                    {
                        ProductionLines.AddInternal((ProductionLine)cmVariant.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)cmVariant.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Site_WorkCells:
                    foreach (var cmVariant in clearedArgs.DeletedObjects)
                    {
                        WorkCells.AddInternal((WorkCell)cmVariant.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)cmVariant.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Site_Areas:
                    foreach (var cmVariant in clearedArgs.DeletedObjects)
                    {
                        Areas.AddInternal((Area)cmVariant.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddAreaAndSubobjectsToObjectCache((Area)cmVariant.ReferenceTypeValue);
                    }
                    break;
                default:
                    break;
            }

            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        /// <summary>
        /// Moves the item back by swapping the roles of the two indexes; a move from 1 to 4 is
        /// undone by MoveInternal(4, 1).
        /// </summary>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    ProductionLines.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
                default:
                    break;
            }

            SetVersionFromUndo(movedArgs.OldVersion);
        }

        /// <summary>
        /// The item goes back at its recorded index.
        /// </summary>
        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            // The index comes from the remove handler, which read it before the service call. The
            // object is re-cached together with its sub-objects, because the remove handler took
            // it out of the cache.
            switch (removedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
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
                default:
                    break;
            }

            SetVersionFromUndo(removedArgs.OldVersion);
        }

        /// <summary>
        /// A second swap of the same two indexes with SwapInternal undoes the swap. For example, a
        /// swap of 2 and 5 is undone by SwapInternal(2, 5).
        /// </summary>
        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            // Unlike a move, a swap is its own inverse, so the indexes are passed in their
            // recorded order.
            switch (swappedArgs.AssociationId)
            {
                case AssociationIds.Site_ProductionLines:
                    ProductionLines.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
                case AssociationIds.Site_WorkCells:
                    WorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
                case AssociationIds.Site_Areas:
                    Areas.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
                default:
                    break;
            }

            SetVersionFromUndo(swappedArgs.OldVersion);
        }

        #region Event handling
        /// <summary>
        /// Runs when Areas is about to be cleared. The service clear runs first, then the site
        /// adopts the returned version. GetOIDs and ToCMVariantList read Areas after that, so this
        /// handler relies on the list still holding its items. The undo record keeps those items
        /// and the removed cache entries for UndoListClear.
        /// </summary>
        private void Areas_ListClearing(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasClear, OID, ref version, _factory);

            // set new version
            SetVersion(version);

            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveBatch(Areas.GetOIDs());

            // add to transactioncache
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_Areas, Areas.ToCMVariantList(), Version, args.OldVersion, removedItemsList, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Sends the two indexes from the event to the service and records them unchanged. The old
        /// version comes from args.OldVersion, not from a local copy as in the create methods.
        /// </summary>
        private void Areas_ListMoving(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();

            // we haven't updated the list yet, so no need to do it here
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasMove, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_Areas, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// First clears the area's successor and predecessor links in the object cache. It then
        /// finds the area's index, which requires the area to still be in Areas, and the service
        /// removes the item at that index. The same index goes into the undo record so
        /// UndoListRemoved can insert the area back at that place.
        /// </summary>
        private void Areas_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((Area)args.Item.ReferenceTypeValue);

            var version = Version;
            var itemIndex = Areas.IndexOf((Area)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasRemove, OID, itemIndex, ref version, _factory);
            // we can remove the item in advance. if the operation fails, the replication will restore the object
            SetVersion(version);

            // remove from cache
            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Area)args.Item.ReferenceTypeValue);

            // add to transactioncache.
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedItemsList, itemIndex, AssociationIds.Site_Areas, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Same pattern as the move handler, calling AreasSwap. The recorded indexes let
        /// UndoListSwapped repeat the swap.
        /// </summary>
        private void Areas_ListSwapping(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.AreasSwap, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_Areas, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }


        /// <summary>
        /// Refreshes the factory through the helper, passing the current one, and stores whatever
        /// it returns in the field. It then takes a channel for this site's CmIdent from the
        /// endpoint cache with the warning log level. Every handler and create method calls this
        /// before its service call.
        /// </summary>
        private Contracts.Service.ISite GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory("ISite", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Clear handler for production lines. It follows the same order as the area version:
        /// service clear, version update, batch cache removal, then an undo record built from the
        /// items still in the list.
        /// </summary>
        private void ProductionLines_ListClearing(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesClear, OID, ref version, _factory);

            // set new version
            SetVersion(version);

            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveBatch(ProductionLines.GetOIDs());

            // add to transactioncache
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_ProductionLines, ProductionLines.ToCMVariantList(), Version, args.OldVersion, removedItemsList, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// The move is sent to the service before any local change, and the undo record stores the
        /// two event indexes under Site_ProductionLines.
        /// </summary>
        private void ProductionLines_ListMoving(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();

            // we haven't updated the list yet, so no need to do it here
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesMove, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_ProductionLines, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// The link cleanup and the index lookup happen before the service call, because both need
        /// the production line still present in the cache and in the list.
        /// </summary>
        private void ProductionLines_ListRemoving(object sender, ListChangeArgs args)
        {
            // Runs first so successor and predecessor references to this production line are
            // cleared before it leaves the object cache.
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((ProductionLine)args.Item.ReferenceTypeValue);

            var version = Version;
            var itemIndex = ProductionLines.IndexOf((ProductionLine)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesRemove, OID, itemIndex, ref version, _factory);
            // we can remove the item in advance. if the operation fails, the replication will restore the object
            SetVersion(version);

            // remove from cache
            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)args.Item.ReferenceTypeValue);

            // add to transactioncache.
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedItemsList, itemIndex, AssociationIds.Site_ProductionLines, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// The swap is sent to the service with both event indexes, then recorded so
        /// UndoListSwapped can repeat it.
        /// </summary>
        private void ProductionLines_ListSwapping(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.ProductionLinesSwap, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_ProductionLines, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Clear handler for work cells. The OIDs for the batch cache removal and the variants for
        /// undo are read from WorkCells, so the list must still contain its items here.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsClear, OID, ref version, _factory);

            // set new version
            SetVersion(version);

            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());

            // add to transactioncache
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Site_WorkCells, WorkCells.ToCMVariantList(), Version, args.OldVersion, removedItemsList, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Move handler for work cells. It makes the service call, adopts the new version and
        /// records the move with the event's old version.
        /// </summary>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();

            // we haven't updated the list yet, so no need to do it here
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Site_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Remove handler for work cells. The captured itemIndex serves both the service removal
        /// and the later reinsertion on undo.
        /// </summary>
        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((WorkCell)args.Item.ReferenceTypeValue);

            var version = Version;
            var itemIndex = WorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            // The service removes by position, so itemIndex must match the server's order of work
            // cells for the right item to go.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsRemove, OID, itemIndex, ref version, _factory);
            // we can remove the item in advance. if the operation fails, the replication will restore the object
            SetVersion(version);

            // remove from cache
            var removedItemsList = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);

            // add to transactioncache.
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedItemsList, itemIndex, AssociationIds.Site_WorkCells, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Swap handler for work cells, mirroring the area and production line swap handlers.
        /// </summary>
        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            var version = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref version, _factory);

            // set new version
            SetVersion(version);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Site_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        #endregion

        #endregion

        #region Destruction

        /// <summary>
        /// Detaches all twelve handlers from the three lists. Each list is checked for null because
        /// the lists exist only after LoadData has created them.
        /// </summary>
        ~Site() 
        {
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

        #endregion

    }
}

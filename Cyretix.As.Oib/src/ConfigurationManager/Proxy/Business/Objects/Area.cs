/*
 * Client-side proxy for an area held by a remote configuration service, owning three child lists:
 * work cells, production lines and storage zones. LoadData fills the proxy from a data contract,
 * reuses child proxies it already holds, and syncs each list in the order the contract gives. Each
 * change is sent to the service first over a channel built on demand, then applied to the local
 * version, the object cache and a transaction log entry. A change is either creating a child or
 * one of the clear, move, remove and swap events the list proxies raise. The Undo methods take
 * those log entries, reverse the local list and cache changes, and restore the version recorded
 * before the change.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM clients reach
    /// the object only through IArea, marked here as the default interface; the Guid attribute
    /// fixes its COM class identifier.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(IArea))]
    [Guid("48D42587-6FE2-4885-8521-E04E2D21C42F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Area : Isa95Base, IArea
    {
        /// <summary>
        /// Null until GetChannel first runs. The same factory is passed into every reliable call,
        /// and EndpointAddress and GetBaseFactory report it.
        /// </summary>
        private ChannelFactory<Contracts.Service.IArea> _factory;

        /// <summary>
        /// The only constructor takes a data contract and hands it to LoadData. That creates the
        /// list proxies, registers the area in the session object cache and builds or reuses the
        /// child proxies.
        /// </summary>
        internal Area(Contracts.Data.Area copy)
        {
            LoadData(copy);
        }

        internal override string EndpointAddress
        {
            get
            {
                // Returns an empty string, not null, both before any channel has been opened and
                // when the endpoint carries no address.
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Assigned only inside LoadData when base.LoadData returns true. Clearing, moving,
        /// removing and swapping go through this list's events, while adding goes through the
        /// CreateNew methods.
        /// </summary>
        public ListProxy<WorkCell> WorkCells { get; private set; }

        public ListProxy<ProductionLine> ProductionLines { get; private set; }

        public ListProxy<StorageZone> StorageZones { get; private set; }

        /// <summary>
        /// The COM-facing members hand out the same typed list proxies as IVector, so COM and .NET
        /// callers work on one shared list.
        /// </summary>
        IVector IArea.WorkCells
        {
            get { return WorkCells; }
        }

        IVector IArea.ProductionLines
        {
            get { return ProductionLines; }
        }

        IVector IArea.StorageZones
        {
            get { return StorageZones; }
        }

        /// <summary>
        /// These COM entry points forward to the public typed methods and return the new child
        /// through its COM interface.
        /// </summary>
        IProductionLine IArea.CreateNewProductionLineAndAddToCollection()
        {
            return CreateNewProductionLineAndAddToCollection();
        }

        IStorageZone IArea.CreateNewStorageZoneAndAddToCollection()
        {
            return CreateNewStorageZoneAndAddToCollection();
        }
        
        IWorkCell IArea.CreateNewWorkCellAndAddToCollection()
        {
            return CreateNewWorkCellAndAddToCollection();
        }
        
        /// <summary>
        /// Asks the service to create a production line under this area, then mirrors the result
        /// locally. All steps run in one transaction scope, in this order: service call, version
        /// update, local list add, cache registration, and finally a ListAddedArgs entry that
        /// UndoListAdded can reverse.
        /// </summary>
        public ProductionLine CreateNewProductionLineAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
	        { 
                // oldVersion keeps the pre-call version for the log entry. newVersion starts equal
                // to it and is overwritten through ref by the service call: if 7 goes in and the
                // service returns 8, Version becomes 8 and the entry records 8 and 7.
                var oldVersion = Version;
                var newVersion = oldVersion;
                var service = GetChannel();
                // The reliable call passes OID and the version by ref to the service's add
                // operation and returns the new child's data contract, which the ProductionLine
                // constructor turns into a proxy.
                var newItem = new ProductionLine(EndpointCache.DoReliableCallRefFactory<Contracts.Data.ProductionLine, Contracts.Service.IArea, int, int>(CmIdent, service.ProductionLinesAdd, OID, ref newVersion, _factory));
            	SetVersion(newVersion);

                // The log index is Count - 1, computed after this add; adding to a list of three
                // items records index 3.
                ProductionLines.AddInternal(newItem);
				Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(newItem, false);
                // This entry must be written after SetVersion and AddInternal so that both the
                // recorded version and the index are current.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newItem), ProductionLines.Count - 1, AssociationIds.Area_ProductionLines, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                
                // Complete is reached only when every earlier step succeeded. An exception from
                // the service call or from the local updates leaves the scope disposed without it.
                scope.Complete();

                return newItem;
            }
        }

        /// <summary>
        /// Follows the same sequence as CreateNewProductionLineAndAddToCollection, using the
        /// service's storage zone add operation, the StorageZones list and its association id.
        /// </summary>
        public StorageZone CreateNewStorageZoneAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
	        { 
                var oldVersion = Version;
                var newVersion = oldVersion;
                var service = GetChannel();
                var newItem = new StorageZone(EndpointCache.DoReliableCallRefFactory<Contracts.Data.StorageZone, Contracts.Service.IArea, int, int>(CmIdent, service.StorageZonesAdd, OID, ref newVersion, _factory));
            	SetVersion(newVersion);

                StorageZones.AddInternal(newItem);
				Session.CurrentSession.ObjectCache.AddStorageZoneToObjectCache(newItem, false);
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newItem), StorageZones.Count - 1, AssociationIds.Area_StorageZones, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                
                scope.Complete();

                return newItem;
            }
        }

        /// <summary>
        /// Follows the same sequence as CreateNewProductionLineAndAddToCollection, using the
        /// service's work cell add operation, the WorkCells list and its association id.
        /// </summary>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            using (var scope = TransactionCache.CreateNewScope())
	        { 
                var oldVersion = Version;
                var newVersion = oldVersion;
                var service = GetChannel();
                var newItem = new WorkCell(EndpointCache.DoReliableCallRefFactory<Contracts.Data.WorkCell, Contracts.Service.IArea, int, int>(CmIdent, service.WorkCellsAdd, OID, ref newVersion, _factory));
            	SetVersion(newVersion);

                WorkCells.AddInternal(newItem);
				Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newItem, false);
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newItem), WorkCells.Count - 1, AssociationIds.Area_WorkCells, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                
                scope.Complete();

                return newItem;
            }
        }
        
        /// <summary>
        /// Builds a log string from the base description followed by the counts of production
        /// lines, work cells and storage zones, in that order.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("#ProductionLines: '{0}', ", ProductionLines.LogCount());
                sb.AppendFormatSafe("#WorkCells: '{0}', ", WorkCells.LogCount());
                sb.AppendFormatSafe("#StorageZones: '{0}'", StorageZones.LogCount());
            }
            catch { } //do nothing but use safe appending in order to return as much of the result string as possible
            return sb.ToString();
        }

        /// <summary>
        /// Lets base-class code reach the service through the area-specific channel, which also
        /// creates the factory if it does not exist yet.
        /// </summary>
        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        /// <summary>
        /// Returns null until GetChannel has run once.
        /// </summary>
        internal override ChannelFactory GetBaseFactory()
        {
            return _factory;
        }

        /// <summary>
        /// Loads a contract into this proxy. It runs from the constructor and can run again on an
        /// existing proxy to refresh it.
        /// </summary>
        internal void LoadData(Contracts.Data.Area copy)
        {
            // List proxies and their handlers are created only when base.LoadData returns true;
            // otherwise the current list objects and subscriptions are left as they are and only
            // their contents are synced below.
            if (base.LoadData(copy))
            {
                // ObjectType is set to Area each time the lists are rebuilt.
                this.ObjectType = Contracts.Data.ObjectType.Area;
                this.WorkCells = new ListProxy<WorkCell>(this, false);
				this.WorkCells.ListClearing += WorkCells_ListClearing;
				this.WorkCells.ListMoving += WorkCells_ListMoving;
				this.WorkCells.ListRemoving += WorkCells_ListRemoving;
				this.WorkCells.ListSwapping += WorkCells_ListSwapping;
                this.ProductionLines = new ListProxy<ProductionLine>(this, false);
				this.ProductionLines.ListClearing += ProductionLines_ListClearing;
				this.ProductionLines.ListMoving += ProductionLines_ListMoving;
				this.ProductionLines.ListRemoving += ProductionLines_ListRemoving;
				this.ProductionLines.ListSwapping += ProductionLines_ListSwapping;
                this.StorageZones = new ListProxy<StorageZone>(this, false);
				this.StorageZones.ListClearing += StorageZones_ListClearing;
				this.StorageZones.ListMoving += StorageZones_ListMoving;
				this.StorageZones.ListRemoving += StorageZones_ListRemoving;
				this.StorageZones.ListSwapping += StorageZones_ListSwapping;
            }

			// The area is registered in the session object cache on every load, before its
			// children are synced.
			Session.CurrentSession.ObjectCache.AddAreaToObjectCache(this, false);

			//if the objects we're about to sync are already in the object cache 
			//then we use that instead to avoid pwning our own cache at the end of the transaction
            var newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.WorkCell, WorkCell>(this.WorkCells, copy.WorkCells);
			// The dictionary maps positions in copy.WorkCells to proxies already held. The
			// resolved list is sized to the contract's count and filled in the contract's order.
			var updatedObjects = new List<WorkCell>(copy.WorkCells.Count);
            var currentIndex = 0;
		    foreach (var item in copy.WorkCells)
		    {
                WorkCell existingItem;
                // A hit reuses the existing proxy and reloads it in place, keeping its identity; a
                // miss builds a new proxy and caches it. For example, with three incoming work
                // cells and keys 0 and 2 found, positions 0 and 2 are reloaded and position 1
                // becomes a new WorkCell.
                if (newIndexesAndObjects.ContainsKey(currentIndex))
		        {
		            existingItem = newIndexesAndObjects[currentIndex];
                    existingItem.LoadData(item);
		        }
		        else
		        {
		            existingItem = new WorkCell(item);
					Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(existingItem, false);
		        }
		        updatedObjects.Add(existingItem);
		        currentIndex++;
		    }
            // The list proxy is handed the fully resolved list at once, after every item has been
            // matched or created.
            this.WorkCells.SyncInternal(updatedObjects);

			//if the objects we're about to sync are already in the object cache 
			//then we use that instead to avoid pwning our own cache at the end of the transaction
            var newIndexesAndObjects_Duplicate_1 = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.ProductionLine, ProductionLine>(this.ProductionLines, copy.ProductionLines);
			// Runs the same reuse-or-create pass for production lines, keyed by position in
			// copy.ProductionLines.
			var updatedObjects_Duplicate_1 = new List<ProductionLine>(copy.ProductionLines.Count);
            var currentIndex_Duplicate_1 = 0;
		    foreach (var item in copy.ProductionLines)
		    {
                ProductionLine existingItem;
                if (newIndexesAndObjects_Duplicate_1.ContainsKey(currentIndex_Duplicate_1))
		        {
		            existingItem = newIndexesAndObjects_Duplicate_1[currentIndex_Duplicate_1];
                    existingItem.LoadData(item);
		        }
		        else
		        {
		            existingItem = new ProductionLine(item);
					Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(existingItem, false);
		        }
		        updatedObjects_Duplicate_1.Add(existingItem);
		        currentIndex_Duplicate_1++;
		    }
            this.ProductionLines.SyncInternal(updatedObjects_Duplicate_1);

			//if the objects we're about to sync are already in the object cache 
			//then we use that instead to avoid pwning our own cache at the end of the transaction
            var newIndexesAndObjects_Duplicate_2 = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.StorageZone, StorageZone>(this.StorageZones, copy.StorageZones);
			// Runs the same pass for storage zones; each of the three lists is resolved and synced
			// on its own.
			var updatedObjects_Duplicate_2 = new List<StorageZone>(copy.StorageZones.Count);
            var currentIndex_Duplicate_2 = 0;
		    foreach (var item in copy.StorageZones)
		    {
                StorageZone existingItem;
                if (newIndexesAndObjects_Duplicate_2.ContainsKey(currentIndex_Duplicate_2))
		        {
		            existingItem = newIndexesAndObjects_Duplicate_2[currentIndex_Duplicate_2];
                    existingItem.LoadData(item);
		        }
		        else
		        {
		            existingItem = new StorageZone(item);
					Session.CurrentSession.ObjectCache.AddStorageZoneToObjectCache(existingItem, false);
		        }
		        updatedObjects_Duplicate_2.Add(existingItem);
		        currentIndex_Duplicate_2++;
		    }
            this.StorageZones.SyncInternal(updatedObjects_Duplicate_2);
            }

        /// <summary>
        /// Reverses a create: the child is removed from its list and from the object cache, then
        /// the version goes back to the one before the add. The version is restored after the
        /// switch, so an association id that matches no case still resets it.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            switch (addedArgs.AssociationId)
            {
                case Contracts.Data.Notifications.AssociationIds.Area_ProductionLines:
                    // The cast follows the association id, matching the CMVariant the create
                    // method built from this child type.
                    ProductionLines.RemoveInternal(((ProductionLine)addedArgs.Value.ReferenceTypeValue));
					Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache(((ProductionLine)addedArgs.Value.ReferenceTypeValue));
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_WorkCells:
                    WorkCells.RemoveInternal(((WorkCell)addedArgs.Value.ReferenceTypeValue));
					Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache(((WorkCell)addedArgs.Value.ReferenceTypeValue));
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_StorageZones:
                    StorageZones.RemoveInternal(((StorageZone)addedArgs.Value.ReferenceTypeValue));
					Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache(((StorageZone)addedArgs.Value.ReferenceTypeValue));
                    break;
            }
            this.SetVersionFromUndo(addedArgs.OldVersion);
        }
        
        /// <summary>
        /// Reverses a clear by adding each recorded child back in stored order. Each one is
        /// re-registered together with its subobjects, because the clearing handler removed them
        /// from the cache in a batch. With no recorded objects, only the version is restored.
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case Contracts.Data.Notifications.AssociationIds.Area_ProductionLines:
                    foreach (var item in clearedArgs.DeletedObjects)
					{
						ProductionLines.AddInternal((ProductionLine)item.ReferenceTypeValue);
						Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)item.ReferenceTypeValue);
					}
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_WorkCells:
                    foreach (var item in clearedArgs.DeletedObjects)
					{
						WorkCells.AddInternal((WorkCell)item.ReferenceTypeValue);
						Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)item.ReferenceTypeValue);
					}
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_StorageZones:
                    foreach (var item in clearedArgs.DeletedObjects)
					{
						StorageZones.AddInternal((StorageZone)item.ReferenceTypeValue);
						Session.CurrentSession.ObjectCache.AddStorageZoneAnsSubobjectsToObjectCache((StorageZone)item.ReferenceTypeValue);
					}
                    break;
            }
            this.SetVersionFromUndo(clearedArgs.OldVersion);
        }
        
        /// <summary>
        /// Undoes a move by moving from the recorded target back to the recorded source: an item
        /// moved from 1 to 4 is moved from 4 back to 1.
        /// </summary>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case Contracts.Data.Notifications.AssociationIds.Area_ProductionLines:
                    ProductionLines.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_WorkCells:
                    WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_StorageZones:
                    StorageZones.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
            }
            this.SetVersionFromUndo(movedArgs.OldVersion);
        }
        
        /// <summary>
        /// Reverses a remove. The item goes back at its recorded index and is re-cached with its subobjects.
        /// </summary>
        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            // Index is the position the matching removing handler read from the local list before
            // the item left it.
            switch (removedArgs.AssociationId)
            {
                case Contracts.Data.Notifications.AssociationIds.Area_ProductionLines:
                    ProductionLines.InsertInternalCheckExisting(removedArgs.Index, (ProductionLine)removedArgs.Value.ReferenceTypeValue);
					Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)removedArgs.Value.ReferenceTypeValue);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_WorkCells:
                    WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
					Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_StorageZones:
                    StorageZones.InsertInternalCheckExisting(removedArgs.Index, (StorageZone)removedArgs.Value.ReferenceTypeValue);
					Session.CurrentSession.ObjectCache.AddStorageZoneAnsSubobjectsToObjectCache((StorageZone)removedArgs.Value.ReferenceTypeValue);
                    break;
            }
            this.SetVersionFromUndo(removedArgs.OldVersion);
        }
        
        /// <summary>
        /// Undoes a swap by swapping the same two items back.
        /// </summary>
        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            // The indices keep their recorded order, unlike UndoListMoved, because a swap is its
            // own inverse.
            switch (swappedArgs.AssociationId)
            {
                case Contracts.Data.Notifications.AssociationIds.Area_ProductionLines:
                    ProductionLines.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_WorkCells:
                    WorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;

                case Contracts.Data.Notifications.AssociationIds.Area_StorageZones:
                    StorageZones.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    break;
            }
            this.SetVersionFromUndo(swappedArgs.OldVersion);
        }
        
        /// <summary>
        /// Refreshes the shared factory through the helper under the "IArea" name, passing the
        /// current one in. It then gets a channel keyed by CmIdent from the endpoint cache, logging
        /// at Warn level. Every service call here goes through this method, so _factory is set
        /// before being passed into the reliable call.
        /// </summary>
        private Contracts.Service.IArea GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IArea>("IArea", _factory);
            return EndpointCache.GetChannel<Contracts.Service.IArea>(CmIdent, _factory, Logger.LogLevel.Warn);
        }

		/// <summary>
		/// Runs on the list's clearing event. It tells the service to clear the production lines,
		/// adopts the version returned through ref, removes the children from the object cache in
		/// one batch and logs a ListClearedArgs entry for UndoListClear.
		/// </summary>
		void ProductionLines_ListClearing(object sender, ListChangeArgs args)
		{
			// Despite its name, this variable ends up holding the version the service returns. The
			// pre-change version written to the log comes from args.OldVersion instead.
			var oldVersion = Version;
			var service = GetChannel();

           EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int>(CmIdent, service.ProductionLinesClear, OID, ref oldVersion, _factory);

            SetVersion(oldVersion);

            // The OIDs and the CMVariant snapshot are read from the list at this point, so they
            // reflect what it holds when the clearing event fires. The histories returned by the
            // batch removal travel with the log entry.
            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveBatch(ProductionLines.GetOIDs());
		    TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_ProductionLines, ProductionLines.ToCMVariantList(), Version, args.OldVersion, responsibleObjectHistories, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Sends the move from args.Value1 to args.Value2 to the service, adopts the returned
		/// version and logs both indices for UndoListMoved.
		/// </summary>
		void ProductionLines_ListMoving(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.ProductionLinesMove, OID, args.Value1, args.Value2, ref oldVersion, _factory);

            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_ProductionLines, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Removal runs in four steps. It clears the child's successor and predecessor links in the
		/// object cache, finds its index, asks the service to remove at that index, and then drops
		/// the child from the cache.
		/// </summary>
		void ProductionLines_ListRemoving(object sender, ListChangeArgs args)
		{
			Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((ProductionLine)args.Item.ReferenceTypeValue, false);
			var oldVersion = Version;
			// The index comes from the local list and is sent to the service, so local and remote
			// lists must be in the same order. It is also stored for UndoListRemoved to reinsert
			// there.
			var index = ProductionLines.IndexOf(((ProductionLine)args.Item.ReferenceTypeValue));
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(CmIdent, service.ProductionLinesRemove, OID, index, ref oldVersion, (IChannelFactory) _factory);

            SetVersion(oldVersion);

            // The histories returned by this cache removal are kept in the log entry alongside the
            // removed item.
            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, responsibleObjectHistories, index, AssociationIds.Area_ProductionLines, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Works like the move handler but calls the service's swap operation and logs a
		/// ListSwappedArgs entry for UndoListSwapped.
		/// </summary>
		void ProductionLines_ListSwapping(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.ProductionLinesSwap, OID, args.Value1, args.Value2, ref oldVersion, _factory);
	
            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_ProductionLines, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Storage zone counterpart of ProductionLines_ListClearing, using the storage zone clear
		/// operation and association id.
		/// </summary>
		void StorageZones_ListClearing(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();

           EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int>(CmIdent, service.StorageZonesClear, OID, ref oldVersion, _factory);

            SetVersion(oldVersion);

            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveBatch(StorageZones.GetOIDs());
		    TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_StorageZones, StorageZones.ToCMVariantList(), Version, args.OldVersion, responsibleObjectHistories, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Storage zone counterpart of ProductionLines_ListMoving, logging under the storage zone
		/// association id.
		/// </summary>
		void StorageZones_ListMoving(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.StorageZonesMove, OID, args.Value1, args.Value2, ref oldVersion, _factory);

            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_StorageZones, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Storage zone counterpart of ProductionLines_ListRemoving, including the successor and
		/// predecessor cleanup before the service call.
		/// </summary>
		void StorageZones_ListRemoving(object sender, ListChangeArgs args)
		{
			Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((StorageZone)args.Item.ReferenceTypeValue, false);
			var oldVersion = Version;
			var index = StorageZones.IndexOf(((StorageZone)args.Item.ReferenceTypeValue));
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(CmIdent, service.StorageZonesRemove, OID, index, ref oldVersion, (IChannelFactory) _factory);

            SetVersion(oldVersion);

            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageZone)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, responsibleObjectHistories, index, AssociationIds.Area_StorageZones, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Storage zone counterpart of ProductionLines_ListSwapping.
		/// </summary>
		void StorageZones_ListSwapping(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.StorageZonesSwap, OID, args.Value1, args.Value2, ref oldVersion, _factory);
	
            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_StorageZones, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Work cell counterpart of ProductionLines_ListClearing, using the work cell clear
		/// operation and association id.
		/// </summary>
		void WorkCells_ListClearing(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();

           EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int>(CmIdent, service.WorkCellsClear, OID, ref oldVersion, _factory);

            SetVersion(oldVersion);

            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());
		    TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_WorkCells, WorkCells.ToCMVariantList(), Version, args.OldVersion, responsibleObjectHistories, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Work cell counterpart of ProductionLines_ListMoving.
		/// </summary>
		void WorkCells_ListMoving(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.WorkCellsMove, OID, args.Value1, args.Value2, ref oldVersion, _factory);

            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Work cell counterpart of ProductionLines_ListRemoving, with the same cleanup, index
		/// lookup, service call and cache removal order.
		/// </summary>
		void WorkCells_ListRemoving(object sender, ListChangeArgs args)
		{
			Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((WorkCell)args.Item.ReferenceTypeValue, false);
			var oldVersion = Version;
			var index = WorkCells.IndexOf(((WorkCell)args.Item.ReferenceTypeValue));
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(CmIdent, service.WorkCellsRemove, OID, index, ref oldVersion, (IChannelFactory) _factory);

            SetVersion(oldVersion);

            var responsibleObjectHistories = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, responsibleObjectHistories, index, AssociationIds.Area_WorkCells, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Work cell counterpart of ProductionLines_ListSwapping.
		/// </summary>
		void WorkCells_ListSwapping(object sender, ListChangeArgs args)
		{
			var oldVersion = Version;
			var service = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int, int>(CmIdent, service.WorkCellsSwap, OID, args.Value1, args.Value2, ref oldVersion, _factory);
	
            SetVersion(oldVersion);

            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

		/// <summary>
		/// Detaches every handler LoadData attached. The null checks cover a proxy whose lists were
		/// never created.
		/// </summary>
		~Area()
		{
			if (WorkCells != null)
			{
				WorkCells.ListClearing-= WorkCells_ListClearing;
				WorkCells.ListMoving -= WorkCells_ListMoving;
				WorkCells.ListRemoving -= WorkCells_ListRemoving;
				WorkCells.ListSwapping -= WorkCells_ListSwapping;
			}
			if (ProductionLines != null)
			{
				ProductionLines.ListClearing-= ProductionLines_ListClearing;
				ProductionLines.ListMoving -= ProductionLines_ListMoving;
				ProductionLines.ListRemoving -= ProductionLines_ListRemoving;
				ProductionLines.ListSwapping -= ProductionLines_ListSwapping;
			}
			if (StorageZones != null)
			{
				StorageZones.ListClearing-= StorageZones_ListClearing;
				StorageZones.ListMoving -= StorageZones_ListMoving;
				StorageZones.ListRemoving -= StorageZones_ListRemoving;
				StorageZones.ListSwapping -= StorageZones_ListSwapping;
			}
		}
    }
}

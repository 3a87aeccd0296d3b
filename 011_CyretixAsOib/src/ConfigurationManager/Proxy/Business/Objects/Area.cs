/*
 * Mirrors one backend Area record on the client and keeps its three child collections (work cells,
 * production lines, storage zones) in step with the WCF service. LoadData builds the ListProxy
 * collections, attaches the clear/move/remove/swap handlers, registers everything in the session
 * object cache and reconciles each collection with the incoming data. The
 * Create…AndAddToCollection methods and the list handlers follow the same order: fetch the
 * channel, call the backend with the version by ref, store the returned version, update the local
 * list and object cache, then record the change in TransactionCache. The Undo… overrides later use
 * those records to put the lists, the cache and the version back. The _factory field is filled by
 * GetChannel and is shared by every backend call, so GetChannel must run before _factory is passed
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Transactions;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using Architecture.Caches;
    using Architecture.Collections;
    using Architecture.Notifications;
    using Architecture.Objects;
    using Common.Utilities;
    using Common.Proxy.Logging;
    using Contracts.Data;
    using Contracts.Data.Notifications;
    using Interfaces;
    using Helper;

    /// <summary>Describes a geographical or production plant area, for example a campus, building, floor.</summary>
    [Serializable]
    [Guid("48D42587-6FE2-4885-8521-E04E2D21C42F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IArea))]
    public class Area : Isa95Base, IArea
    {
        #region Properties
        /// <summary>
        /// These collections are created only inside LoadData, and only when base.LoadData returns
        /// true, so until then they are null; the finalizer checks for that case.
        /// </summary>
        public ListProxy<WorkCell> WorkCells { get; private set; }
        public ListProxy<ProductionLine> ProductionLines { get; private set; }
        public ListProxy<StorageZone> StorageZones { get; private set; }

        /// <summary>
        /// Returns an empty string while no channel factory exists yet, that is, before the first
        /// GetChannel call.
        /// </summary>
        internal override string EndpointAddress
        {
            get
            {
                // The null-conditional chain covers a missing factory, endpoint or address, and
                // any of these gives the empty string.
                if (this._factory?.Endpoint?.Address != null)
                {
                    return this._factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }
        #endregion

        #region IArea members
        /// <summary>
        /// The COM view returns the same ListProxy instances as the public properties, so an edit
        /// made through either view goes to the same handlers.
        /// </summary>
        IVector IArea.WorkCells { get { return this.WorkCells; } }
        IVector IArea.ProductionLines { get { return this.ProductionLines; } }
        IVector IArea.StorageZones { get { return this.StorageZones; } }

        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        IProductionLine IArea.CreateNewProductionLineAndAddToCollection()
        {
            // Delegates to the public method and returns the concrete proxy typed as the COM
            // interface; the backend call and the undo record are made there.
            return this.CreateNewProductionLineAndAddToCollection();
        }

        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        IStorageZone IArea.CreateNewStorageZoneAndAddToCollection()
        {
            return this.CreateNewStorageZoneAndAddToCollection();
        }

        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        IWorkCell IArea.CreateNewWorkCellAndAddToCollection()
        {
            return this.CreateNewWorkCellAndAddToCollection();
        }

        #endregion

        /// <summary>
        /// Lazily obtained in GetChannel and then passed to every EndpointCache reliable call; it
        /// stays null until the first backend call.
        /// </summary>
        private ChannelFactory<Contracts.Service.IArea> _factory;

        #region Constructors
        internal Area(Contracts.Data.Area copy)
        {
            // All setup happens in LoadData: list creation, handler wiring, cache registration and
            // child reconciliation.
            this.LoadData(copy);
        }
        #endregion

        #region TO's
        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        public ProductionLine CreateNewProductionLineAndAddToCollection()
        {
            // If any step inside the scope throws, the scope is disposed without Complete, so the
            // backend call, local list change and undo record are not confirmed together.
            using (var ts = TransactionCache.CreateNewScope())
            {
                // The backend updates version by ref. oldVersion keeps the value from before the
                // call, so the undo record can restore it later; for example 5 before and 6 after.
                int version = this.Version;
                var oldVersion = version;
                // GetChannel also sets _factory, which the next statement passes to the reliable
                // call, so this line must come first.
                Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpointadress
                // call the backend
                ProductionLine retVal = new ProductionLine(
                    EndpointCache.DoReliableCallRefFactory(
                    this.CmIdent,
                    ch.ProductionLinesAdd, this.OID, ref version, this._factory
                    ));
                // The local object takes the version the backend returned, so later calls send the
                // current value.
                this.SetVersion(version); // effectively increase Version in Object like in DB
                // The new child is added to the list only after the backend call succeeds, so a
                // failed call leaves the list unchanged.
                this.ProductionLines.AddInternal(retVal);
                Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(retVal); // Connect this object to DB and CacheHandler
                // Count - 1 is the last position after the add. The record carries both the new
                // and old version, which UndoListAdded uses to remove the child again and restore
                // oldVersion.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(retVal), this.ProductionLines.Count - 1, AssociationIds.Area_ProductionLines, this.Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                ts.Complete();
                return retVal;
            }
        }
        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        public StorageZone CreateNewStorageZoneAndAddToCollection()
        {
            // Same sequence as the production-line variant, using the StorageZonesAdd backend
            // operation and the StorageZones association id.
            using (var ts = TransactionCache.CreateNewScope())
            {
                int version = this.Version;
                var oldVersion = version;
                Contracts.Service.IArea ch = this.GetChannel();
                StorageZone retVal = new StorageZone(
                    EndpointCache.DoReliableCallRefFactory(
                    this.CmIdent,
                    ch.StorageZonesAdd, this.OID, ref version, this._factory
                    ));
                this.SetVersion(version);
                this.StorageZones.AddInternal(retVal);
                Session.CurrentSession.ObjectCache.AddStorageZoneToObjectCache(retVal);
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(retVal), this.StorageZones.Count - 1, AssociationIds.Area_StorageZones, this.Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                ts.Complete();
                return retVal;
            }
        }
        /// <summary>Calls the WCF-Backend to store the current object in the DB.</summary>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            // Same sequence as the production-line variant, using the WorkCellsAdd backend
            // operation and the WorkCells association id.
            using (var ts = TransactionCache.CreateNewScope())
            {
                int version = this.Version;
                var oldVersion = version;
                var ch = this.GetChannel();
                WorkCell retVal = new WorkCell(
                    EndpointCache.DoReliableCallRefFactory(
                    this.CmIdent,
                    ch.WorkCellsAdd, this.OID, ref version, this._factory
                    ));
                this.SetVersion(version);
                this.WorkCells.AddInternal(retVal);
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(retVal);
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(retVal), this.WorkCells.Count - 1, AssociationIds.Area_WorkCells, this.Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                ts.Complete();
                return retVal;
            }
        }

        #endregion

        #region overrides

        /// <summary>String representation of the current object.</summary>
        /// <returns>String containing all properties of the objects and its direct list properties</returns>
        public override string ToString()
        {
            // Any exception during formatting is swallowed, and the text appended up to that point
            // is returned, so a partly loaded object still gives a string.
            StringBuilder retVal = new StringBuilder();
            try
            {
                retVal.AppendFormatSafe("{0}", base.ToString());
                retVal.AppendFormatSafe("#ProductionLines: '{0}', ", this.ProductionLines.LogCount());
                retVal.AppendFormatSafe("#WorkCells: '{0}', ", this.WorkCells.LogCount());
                retVal.AppendFormatSafe("#StorageZones: '{0}'", this.StorageZones.LogCount());
            }
            catch { }
            return retVal.ToString();
        }

        /// <summary>
        /// Lets base-class code reach the backend through this class's channel; calling it also
        /// initialises _factory.
        /// </summary>
        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return this.GetChannel();
        }

        internal override System.ServiceModel.ChannelFactory GetBaseFactory()
        {
            // Null when no backend call has been made yet on this instance.
            return this._factory;
        }
        /// <summary>Loads data from DAL</summary>
        /// <param name="copy">Object Data</param>
        internal void LoadData(Contracts.Data.Area copy)
        {
            // Lists are created and handlers attached only when base.LoadData returns true. On a
            // later reload that returns false, the existing lists and subscriptions are kept and
            // only reconciled below.
            var idSet = base.LoadData(copy);
            if (idSet)
            {
                this.ObjectType = ObjectType.Area;
                this.WorkCells = new ListProxy<WorkCell>(this, false);
                this.WorkCells.ListClearing += this.WorkCells_ListClearing;
                this.WorkCells.ListMoving += this.WorkCells_ListMoving;
                this.WorkCells.ListRemoving += this.WorkCells_ListRemoving;
                this.WorkCells.ListSwapping += this.WorkCells_ListSwapping;

                this.ProductionLines = new ListProxy<ProductionLine>(this, false);
                this.ProductionLines.ListClearing += this.ProductionLines_ListClearing;
                this.ProductionLines.ListMoving += this.ProductionLines_ListMoving;
                this.ProductionLines.ListRemoving += this.ProductionLines_ListRemoving;
                this.ProductionLines.ListSwapping += this.ProductionLines_ListSwapping;

                this.StorageZones = new ListProxy<StorageZone>(this, false);
                this.StorageZones.ListClearing += this.StorageZones_ListClearing;
                this.StorageZones.ListMoving += this.StorageZones_ListMoving;
                this.StorageZones.ListRemoving += this.StorageZones_ListRemoving;
                this.StorageZones.ListSwapping += this.StorageZones_ListSwapping;
            }
            // This registration runs on every load, whether or not the lists were just created.
            Session.CurrentSession.ObjectCache.AddAreaToObjectCache(this);
            // Maps a position in copy.WorkCells to an existing WorkCell proxy. For example, if the
            // copy has three entries and the map holds only index 1, positions 0 and 2 become new
            // WorkCell objects, and position 1 reuses the existing proxy after reloading it.
            var collIdxWorkCells = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.WorkCell, WorkCell>(this.WorkCells, copy.WorkCells);
            // copy.WorkCells must not be null, since its Count and its enumeration are both used
            // here.
            List<WorkCell> protoCollWorkCells = new List<WorkCell>(copy.WorkCells.Count);
            // ix follows the position in the incoming data so it can be looked up in the map.
            int ix = 0;
            foreach (Contracts.Data.WorkCell obj in copy.WorkCells)
            {
                WorkCell result;
                if (collIdxWorkCells.ContainsKey(ix))
                {
                    result = collIdxWorkCells[ix];
                    // The matched proxy is refreshed in place, so references held elsewhere to
                    // that object stay valid.
                    result.LoadData(obj);
                }
                else
                {
                    // Only newly built children are added to the cache here; reused ones were
                    // already registered.
                    result = new WorkCell(obj);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(result);
                }
                protoCollWorkCells.Add(result);
                ix++;
            }
            // The list is replaced with the reconciled objects in the order of the incoming data.
            this.WorkCells.SyncInternal(protoCollWorkCells);
            // Same reconciliation for production lines, with its own index counter ix2.
            var collIdxProductionLines = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.ProductionLine, ProductionLine>(this.ProductionLines, copy.ProductionLines);
            List<ProductionLine> protoCollProductionLines = new List<ProductionLine>(copy.ProductionLines.Count);
            int ix2 = 0;
            foreach (Contracts.Data.ProductionLine obj in copy.ProductionLines)
            {
                ProductionLine result;
                if (collIdxProductionLines.ContainsKey(ix2))
                {
                    result = collIdxProductionLines[ix2];
                    result.LoadData(obj);
                }
                else
                {
                    result = new ProductionLine(obj);
                    Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(result);
                }
                protoCollProductionLines.Add(result);
                ix2++;
            }
            this.ProductionLines.SyncInternal(protoCollProductionLines);
            // Same reconciliation for storage zones, with its own index counter ix3.
            var collIdxStorageZones = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.StorageZone, StorageZone>(this.StorageZones, copy.StorageZones);
            List<StorageZone> protoCollStorageZones = new List<StorageZone>(copy.StorageZones.Count);
            int ix3 = 0;
            foreach (Contracts.Data.StorageZone obj in copy.StorageZones)
            {
                StorageZone result;
                if (collIdxStorageZones.ContainsKey(ix3))
                {
                    result = collIdxStorageZones[ix3];
                    result.LoadData(obj);
                }
                else
                {
                    result = new StorageZone(obj);
                    Session.CurrentSession.ObjectCache.AddStorageZoneToObjectCache(result);
                }
                protoCollStorageZones.Add(result);
                ix3++;
            }
            this.StorageZones.SyncInternal(protoCollStorageZones);
        }
        #endregion
        #region Undo TO's

        /// <summary>
        /// Reverses a recorded Create…AndAddToCollection by removing the child from the matching
        /// list and from the object cache. The version is restored to OldVersion even when the
        /// association id matches none of the three cases.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            bool removeSuccess = false;
            switch (addedArgs.AssociationId)
            {
                case AssociationIds.Area_ProductionLines: removeSuccess = this.ProductionLines.RemoveInternal((ProductionLine)addedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)addedArgs.Value.ReferenceTypeValue); break;
                case AssociationIds.Area_WorkCells: removeSuccess = this.WorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue); break;
                case AssociationIds.Area_StorageZones: removeSuccess = this.StorageZones.RemoveInternal((StorageZone)addedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageZone)addedArgs.Value.ReferenceTypeValue); break;
            }
            this.SetVersionFromUndo(addedArgs.OldVersion);
        }
        /// <summary>
        /// Re-adds each recorded object in the order it was captured and registers it, with its
        /// subobjects, in the cache again, since the clear handler removed them from the cache in
        /// one batch.
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case AssociationIds.Area_ProductionLines:
                    foreach (CMVariant deletedObject in clearedArgs.DeletedObjects)
                    {
                        this.ProductionLines.AddInternal((ProductionLine)deletedObject.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)deletedObject.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Area_WorkCells:
                    foreach (CMVariant deletedObject in clearedArgs.DeletedObjects)
                    {
                        this.WorkCells.AddInternal((WorkCell)deletedObject.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)deletedObject.ReferenceTypeValue);
                    }
                    break;
                case AssociationIds.Area_StorageZones:
                    foreach (CMVariant deletedObject in clearedArgs.DeletedObjects)
                    {
                        this.StorageZones.AddInternal((StorageZone)deletedObject.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddStorageZoneAnsSubobjectsToObjectCache((StorageZone)deletedObject.ReferenceTypeValue);
                    }
                    break;
            }
            this.SetVersionFromUndo(clearedArgs.OldVersion);
        }
        /// <summary>
        /// Moves the element back from IndexTo to IndexFrom. For example, a move recorded from 1 to
        /// 3 is undone by moving the element now at 3 back to 1.
        /// </summary>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
           switch (movedArgs.AssociationId)
            {
                case AssociationIds.Area_ProductionLines: this.ProductionLines.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom); break;
                case AssociationIds.Area_WorkCells: this.WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom); break;
                case AssociationIds.Area_StorageZones: this.StorageZones.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom); break;
            }
            this.SetVersionFromUndo(movedArgs.OldVersion);
        }
        /// <summary>
        /// Reinserts the removed child at its recorded index and restores it and its subobjects in
        /// the cache, since the remove handler had taken them out.
        /// </summary>
        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            switch (removedArgs.AssociationId)
            {
                case AssociationIds.Area_ProductionLines: this.ProductionLines.InsertInternalCheckExisting(removedArgs.Index, (ProductionLine)removedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.AddProductionLineAndSubobjectsToObjectCache((ProductionLine)removedArgs.Value.ReferenceTypeValue); break;
                case AssociationIds.Area_WorkCells: this.WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue); break;
                case AssociationIds.Area_StorageZones: this.StorageZones.InsertInternalCheckExisting(removedArgs.Index, (StorageZone)removedArgs.Value.ReferenceTypeValue); Session.CurrentSession.ObjectCache.AddStorageZoneAnsSubobjectsToObjectCache((StorageZone)removedArgs.Value.ReferenceTypeValue); break;
            }
            this.SetVersionFromUndo(removedArgs.OldVersion);
        }
        /// <summary>
        /// Reverses a swap with two moves, with MoveInternal taking (from, to) as UndoListMoved
        /// uses it. For [a,d,c,b] after swapping 1 and 3: lo=1, hi=3; moving 3 to 1 gives
        /// [a,b,d,c], then moving 2 to 3 gives [a,b,c,d].
        /// </summary>
        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            int lo = Math.Min(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            int hi = Math.Max(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            // When both indexes are equal nothing is moved, but the version is still restored
            // below.
            if (lo != hi)
            {
                switch (swappedArgs.AssociationId)
                {
                    case AssociationIds.Area_ProductionLines: this.ProductionLines.MoveInternal(hi, lo); this.ProductionLines.MoveInternal(lo + 1, hi); break;
                    case AssociationIds.Area_WorkCells: this.WorkCells.MoveInternal(hi, lo); this.WorkCells.MoveInternal(lo + 1, hi); break;
                    case AssociationIds.Area_StorageZones: this.StorageZones.MoveInternal(hi, lo); this.StorageZones.MoveInternal(lo + 1, hi); break;
                }
            }
            this.SetVersionFromUndo(swappedArgs.OldVersion);
        }
        #endregion
        #region Helper
        /// <summary>
        /// Passes the current factory to the helper, so an existing one can be returned, then
        /// stores the result before asking EndpointCache for a channel with Warn-level logging.
        /// </summary>
        private Contracts.Service.IArea GetChannel()
        {
            this._factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IArea>("IArea", this._factory);
            return EndpointCache.GetChannel<Contracts.Service.IArea>(this.CmIdent, this._factory, Logger.LogLevel.Warn);
        }
        #endregion

        #region NotificationHandling details

        /// <summary>
        /// The backend clear runs first. If it throws, the version, the object cache and the undo
        /// log are left untouched.
        /// </summary>
        private void ProductionLines_ListClearing(object sender, ListChangeArgs args)
        {
            // Prepare deleted, remove from objectCache
            // Call Backend
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.ProductionLinesClear, this.OID, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            // remove from objectcache
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveBatch(this.ProductionLines.GetOIDs());
            // The list snapshot is taken here, while this handler runs. The old version comes from
            // the event args, not from the local variable, which already holds the backend's new
            // value.
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_ProductionLines, this.ProductionLines.ToCMVariantList(), this.Version, args.OldVersion, toBeDeleted, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Value1 and Value2 are cast to int and used as the two positions, both for the backend
        /// move and for the ListMovedArgs that UndoListMoved reverses.
        /// </summary>
        private void ProductionLines_ListMoving(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.ProductionLinesMove, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_ProductionLines, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        private void ProductionLines_ListRemoving(object sender, ListChangeArgs args)
        {
            // Successor/predecessor links of the item are cleaned up in the cache before the
            // backend call.
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((ProductionLine)args.Item.ReferenceTypeValue);
            int version = this.Version;
            // The backend removes by position, not by OID, so the index is read here while the
            // item is still in the list; it is also recorded so the undo can reinsert at the same
            // place.
            int idx = this.ProductionLines.IndexOf((ProductionLine)args.Item.ReferenceTypeValue);
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(
                this.CmIdent,
                ch.ProductionLinesRemove, this.OID, idx, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            // remove from objectcache
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((ProductionLine)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, toBeDeleted, idx, AssociationIds.Area_ProductionLines, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Same pattern as the move handler, using the swap operation; UndoListSwapped reverses it
        /// from the recorded positions.
        /// </summary>
        private void ProductionLines_ListSwapping(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.ProductionLinesSwap, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_ProductionLines, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Storage-zone version of the clear handler: backend first, then version, batch removal
        /// from the cache, and the undo record with the list snapshot.
        /// </summary>
        private void StorageZones_ListClearing(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.StorageZonesClear, this.OID, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveBatch(this.StorageZones.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_StorageZones, this.StorageZones.ToCMVariantList(), this.Version, args.OldVersion, toBeDeleted, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Storage-zone version of the move handler, with the same int casts of Value1 and Value2.
        /// </summary>
        private void StorageZones_ListMoving(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.StorageZonesMove, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_StorageZones, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Storage-zone version of the remove handler; the index is again taken before the backend
        /// call removes by position.
        /// </summary>
        private void StorageZones_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((StorageZone)args.Item.ReferenceTypeValue);
            int version = this.Version;
            int idx = this.StorageZones.IndexOf((StorageZone)args.Item.ReferenceTypeValue);
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(
                this.CmIdent,
                ch.StorageZonesRemove, this.OID, idx, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            // remove from objectcache
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageZone)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, toBeDeleted, idx, AssociationIds.Area_StorageZones, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Storage-zone version of the swap handler.
        /// </summary>
        private void StorageZones_ListSwapping(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.StorageZonesSwap, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_StorageZones, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Work-cell version of the clear handler, in the same order: backend, version, cache batch
        /// removal, undo record.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.WorkCellsClear, this.OID, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveBatch(this.WorkCells.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Area_WorkCells, this.WorkCells.ToCMVariantList(), this.Version, args.OldVersion, toBeDeleted, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Work-cell version of the move handler.
        /// </summary>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.WorkCellsMove, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Area_WorkCells, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Work-cell version of the remove handler: links cleaned up first, index read while the
        /// item is still present, then backend, version, cache and undo record.
        /// </summary>
        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue);
            int version = this.Version;
            int idx = this.WorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IArea, int, int, int>(
                this.CmIdent,
                ch.WorkCellsRemove, this.OID, idx, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            // remove from objectcache
            var toBeDeleted = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, toBeDeleted, idx, AssociationIds.Area_WorkCells, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Work-cell version of the swap handler.
        /// </summary>
        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IArea ch = this.GetChannel(); // creates channelFactory from Endpoint
            // call the backend
            EndpointCache.DoReliableCallVoidRefFactory(
                this.CmIdent,
                ch.WorkCellsSwap, this.OID, (int)args.Value1, (int)args.Value2, ref version, this._factory
                );
            this.SetVersion(version); // effectively increase Version in Object like in DB
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Area_WorkCells, (int)args.Value1, (int)args.Value2, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        #endregion
        /// <summary>Finalizer.</summary>
 ~Area()
        {
            // Detaches every handler attached in LoadData. The null checks cover instances whose
            // lists were never created because base.LoadData returned false.
            if (this.WorkCells != null)
            {
                this.WorkCells.ListClearing -= this.WorkCells_ListClearing;
                this.WorkCells.ListMoving -= this.WorkCells_ListMoving;
                this.WorkCells.ListRemoving -= this.WorkCells_ListRemoving;
                this.WorkCells.ListSwapping -= this.WorkCells_ListSwapping;
            }
            if (this.ProductionLines != null)
            {
                this.ProductionLines.ListClearing -= this.ProductionLines_ListClearing;
                this.ProductionLines.ListMoving -= this.ProductionLines_ListMoving;
                this.ProductionLines.ListRemoving -= this.ProductionLines_ListRemoving;
                this.ProductionLines.ListSwapping -= this.ProductionLines_ListSwapping;
            }
            if (this.StorageZones != null)
            {
                this.StorageZones.ListClearing -= this.StorageZones_ListClearing;
                this.StorageZones.ListMoving -= this.StorageZones_ListMoving;
                this.StorageZones.ListRemoving -= this.StorageZones_ListRemoving;
                this.StorageZones.ListSwapping -= this.StorageZones_ListSwapping;
            }
        }
    }
}

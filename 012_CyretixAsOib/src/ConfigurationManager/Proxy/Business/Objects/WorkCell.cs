/*
 * Client-side, COM-visible proxy for a work cell that holds an ordered list of nested sub work
 * cells. LoadData fills it from a data contract, reusing existing sub-proxies by index and
 * building the rest recursively. Changes to the sub-list reach the server through list event
 * handlers and CreateNewWorkCellAndAddToCollection. Each calls the service with the current
 * version by ref, stores the returned version, updates the session object cache and records a list
 * update carrying old and new versions in the TransactionCache. The Undo methods reverse those
 * records locally and restore the old version. All server calls share one channel factory that
 * GetChannel refreshes before each use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Transactions;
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

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    #region WorkCell

    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("32FCED35-0F95-4874-B9CF-C94B2ACC5292")]
    [ComDefaultInterfaceAttribute(typeof(IWorkCell))]
    public class WorkCell : Isa95Base, IWorkCell
    {
        /// <summary>
        /// Null until the first GetChannel call, then replaced whenever the endpoint helper returns
        /// a different factory. It is also passed into every reliable call.
        /// </summary>
        private ChannelFactory<Contracts.Service.IWorkCell> _factory;

        private ListProxy<WorkCell> _workCells;

        internal WorkCell(Contracts.Data.WorkCell copy)
        {
            LoadData(copy);
        }

        /// <summary>
        /// Empty string until a channel factory with an address exists.
        /// </summary>
        internal override string EndpointAddress
        {
            get {
                if (_factory?.Endpoint?.Address != null)
                    return _factory.Endpoint.Address.ToString();
                return string.Empty;
            }
        }

        public ListProxy<WorkCell> SubWorkCells
        {
            get { return _workCells; }
        }

        IVector IWorkCell.SubWorkCells
        {
            get { return _workCells; }
        }

        /// <summary>
        /// Runs inside a TransactionScope. If any step throws, Complete is never reached and
        /// disposing the scope leaves the transaction uncompleted.
        /// </summary>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            using (TransactionScope scope = TransactionCache.CreateNewScope())
            {
                // The old version must be captured first because the reliable call overwrites
                // version through ref. The undo record needs both values.
                int version = Version;
                int oldVer = version;
                Contracts.Service.IWorkCell channel = GetChannel();
                WorkCell obj = new WorkCell(EndpointCache.DoReliableCallRefFactory(this.CmIdent, new EndpointCache.RMDelRef<Contracts.Data.WorkCell, int, int>(channel.WorkCellsAdd), this.OID, ref version, this._factory));
                this.SetVersion(version);
                this._workCells.AddInternal(obj);
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(obj, false);
                // Index Count-1 is recorded as the position of the new entry. For example, with
                // two sub cells before the add, the count is 3 and the recorded index is 2.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(obj), _workCells.Count - 1, AssociationIds.WorkCell_SubWorkCells,
                    Version, oldVer, ProxyEndpointHelper.CurrentAccountName));

                scope.Complete();
                return obj;
            }
        }

        /// <summary>
        /// Any exception while formatting is swallowed, so the result holds whatever was appended
        /// before it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder name = new StringBuilder();
            try
            {
                name.AppendFormatSafe("{0}", (object) base.ToString());
                name.AppendFormatSafe("#SubWorkCells: '{0}'", (object)this.SubWorkCells.LogCount());
            }
            catch (Exception exception)
            {
            }
            return name.ToString();
        }

        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        internal override ChannelFactory GetBaseFactory()
        {
            return _factory;
        }

        /// <summary>
        /// The list and its four event handlers are created only when base.LoadData returns true,
        /// so later reloads keep the same list and subscriptions. copy.SubWorkCells must not be
        /// null, since its Count is read.
        /// </summary>
        internal void LoadData(Contracts.Data.WorkCell copy)
        {
            if (base.LoadData(copy))
            {
                this.ObjectType = ObjectType.WorkCell;
                _workCells = new ListProxy<WorkCell>(this, false);
                _workCells.ListClearing += WorkCells_ListClearing;
                _workCells.ListMoving += WorkCells_ListMoving;
                _workCells.ListRemoving += WorkCells_ListRemoving;
                _workCells.ListSwapping += WorkCells_ListSwapping;
            }
            Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(this, false);
            // Maps positions in copy.SubWorkCells to existing proxies. Those entries are reloaded
            // in place, keeping object identity, while every other position gets a new proxy.
            var myChangedSubWorkCells = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.WorkCell, WorkCell>(_workCells, copy.SubWorkCells);

            List<WorkCell> newList = new List<WorkCell>(copy.SubWorkCells.Count);
            int idx = 0;
            foreach (var item in copy.SubWorkCells)
            {
                WorkCell tmp;
                if (myChangedSubWorkCells.ContainsKey(idx))
                {
                    tmp = myChangedSubWorkCells[idx];
                    tmp.LoadData(item);
                }
                else
                {
                    // The constructor already runs LoadData, which caches the new cell and its sub
                    // cells. The next line adds it to the cache again.
                    tmp = new WorkCell(item);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(tmp, false);
                }
                newList.Add(tmp);
                idx++;
            }

            // Replaces the list contents so they match the copy's order.
            _workCells.SyncInternal(newList);
        }

        /// <summary>
        /// Removes the added cell from the list and the object cache. The old version is restored
        /// even when the association id does not match.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            AssociationIds id = addedArgs.AssociationId;
            if (id == AssociationIds.WorkCell_SubWorkCells)
            {
                SubWorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
            }

            SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// Re-adds the snapshot taken when the list was cleared, in its recorded order, together
        /// with each cell's sub-objects in the cache.
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            AssociationIds id = clearedArgs.AssociationId;
            if (id == AssociationIds.WorkCell_SubWorkCells)
            {
                foreach (CMVariant var in clearedArgs.DeletedObjects)
                {
                    SubWorkCells.AddInternal((WorkCell)var.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)var.ReferenceTypeValue);
                }
            }          
            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        /// <summary>
        /// Reverses the move by going from IndexTo back to IndexFrom. For example, a move from 1 to
        /// 3 is undone by moving 3 to 1.
        /// </summary>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            AssociationIds id = movedArgs.AssociationId;
            if (id == AssociationIds.WorkCell_SubWorkCells)
            {
                SubWorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
            }            
            SetVersionFromUndo(movedArgs.OldVersion);
        }

        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            AssociationIds id = removedArgs.AssociationId;
            if (id == AssociationIds.WorkCell_SubWorkCells)
            {
                // The removed entry goes back at its recorded index.
                SubWorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
                // The cell and its sub-objects go back into the object cache because removal had
                // taken them out.
                Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
            }
            SetVersionFromUndo(removedArgs.OldVersion);
        }

        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            AssociationIds id = swappedArgs.AssociationId;
            if (id == AssociationIds.WorkCell_SubWorkCells)
            {
                // A swap is reverted by swapping the same two entries back.
                SubWorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            }
            // The version is restored even when the association id does not match.
            SetVersionFromUndo(swappedArgs.OldVersion);
        }

        IWorkCell IWorkCell.CreateNewWorkCellAndAddToCollection()
        {
            return CreateNewWorkCellAndAddToCollection();
        }

        /// <summary>
        /// Every server call goes through here, so a closed or faulted factory is replaced before a
        /// channel is taken.
        /// </summary>
        private Contracts.Service.IWorkCell GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IWorkCell>("IWorkCell", _factory);
            return EndpointCache.GetChannel<Contracts.Service.IWorkCell>(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// The server clears first, and only then are the cached objects removed by OID. The
        /// variant list of _workCells taken here is what UndoListClear re-adds.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            int currVersion = Version;
            Contracts.Service.IWorkCell channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(this.CmIdent, new EndpointCache.RMDelVoidRef<int, int>(channel.WorkCellsClear), this.OID, ref currVersion, this._factory);
            this.SetVersion(currVersion);
            var itemsToSend = Session.CurrentSession.ObjectCache.RemoveBatch(_workCells.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.WorkCell_SubWorkCells, this._workCells.ToCMVariantList(),
                Version, args.OldVersion, itemsToSend, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Value1 and Value2 are sent as the move's source and target and recorded as such. The
        /// undo reverses them.
        /// </summary>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            int currVersion = this.Version;
            Contracts.Service.IWorkCell channel = this.GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(this.CmIdent, new EndpointCache.RMDelVoidRef<int, int, int, int>(channel.WorkCellsMove), this.OID, args.Value1, args.Value2, ref currVersion, this._factory);
            this.SetVersion(currVersion);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.WorkCell_SubWorkCells,
                args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Successor and predecessor links are cleaned first. The index is read before the server
        /// call and cache removal, because it is both sent to the server and recorded for
        /// re-insertion on undo.
        /// </summary>
        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue, false);
            int currVersion = this.Version;
            int index = this.SubWorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            Contracts.Service.IWorkCell channel = this.GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(this.CmIdent, new EndpointCache.RMDelVoidRef<int, int, int>(channel.WorkCellsRemove), this.OID, index, ref currVersion, this._factory);
            this.SetVersion(currVersion);
            var removed = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removed, index, AssociationIds.WorkCell_SubWorkCells,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            int currVersion = this.Version;
            Contracts.Service.IWorkCell channel = this.GetChannel();
            // The event values are cast to int for the server call and for the undo record.
            EndpointCache.DoReliableCallVoidRefFactory(this.CmIdent, new EndpointCache.RMDelVoidRef<int, int, int, int>(channel.WorkCellsSwap), this.OID, (int)args.Value1, (int)args.Value2, ref  currVersion, this._factory);
            this.SetVersion(currVersion);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.WorkCell_SubWorkCells, 
                (int)args.Value1, (int)args.Value2, Version, args.OldVersion, 
                ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Detaches the four list handlers that LoadData attached, when the list was ever created.
        /// </summary>
        ~WorkCell()
        {
            if (this._workCells != null)
            {
                this._workCells.ListClearing -= WorkCells_ListClearing;
                this._workCells.ListMoving -= WorkCells_ListMoving;
                this._workCells.ListRemoving -= WorkCells_ListRemoving;
                this._workCells.ListSwapping -= WorkCells_ListSwapping;
            }
        }
    }

    #endregion
}

/*
 * Proxy for a work cell that is kept in step with the configuration manager service and holds a
 * nested list of sub work cells. LoadData fills the object from a data contract copy, registers it
 * in the session object cache, and rebuilds the sub list, reusing proxies where it can. Changes
 * made through the ListProxy raise events that are handled here: each handler calls the service
 * through a reliable call, takes the version the server returns, and records a list update in the
 * TransactionCache. The Undo methods use those recorded arguments to put the list, the cache and
 * the version back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;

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
using IConfigurationManager = Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IWorkCell;
using WorkCellData = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.WorkCell;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a WorkCell object
    /// </summary>
    [Serializable]
    [Guid("32FCED35-0F95-4874-B9CF-C94B2ACC5292")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IWorkCell))]
    public class WorkCell : Isa95Base, IWorkCell, IIsa95Base
    {

        #region Private Fields

        //fields
        private ChannelFactory<IConfigurationManager> _factory;
        /// <summary>
        /// Created and wired to the change handlers only on the first load; later loads keep the
        /// same list instance and only resync its contents.
        /// </summary>
        private ListProxy<WorkCell> _workCells;

        #endregion //Private Fields

        #region Internal Methods

        /// <summary>
        /// Whether this counts as a first load is decided by base.LoadData, so the constructor and
        /// reloads share one path.
        /// </summary>
        internal WorkCell(WorkCellData copy)
        {
            LoadData(copy);
        }

        #endregion //Internal Methods

        #region internal Property

        /// <summary>
        /// Empty until GetChannel has stored a factory with an address.
        /// </summary>
        internal override string EndpointAddress => _factory?.Endpoint?.Address != null ? _factory.Endpoint.Address.ToString() : string.Empty;

        #endregion //public Property

        #region Public Properties

        /// <summary>
        /// Gets the <code>ListProxy</code> object of <see cref="WorkCell"/>.
        /// </summary>
        public ListProxy<WorkCell> SubWorkCells => _workCells;

        /// <summary>
        /// Exposes the same list to COM clients through the IVector interface.
        /// </summary>
        IVector IWorkCell.SubWorkCells => _workCells;

        #endregion //Public Properties

        #region Public Methods

        /// <summary>
        /// Creates a new WorkCell and adds it into the collection.
        /// </summary>
        /// <returns>The object that was added to the collection.</returns>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            // Complete is reached only after the service call, cache and list updates all succeed;
            // an exception leaves the scope uncompleted.
            using (var transactionScope = TransactionCache.CreateNewScope())
            {
                // oldVersion is passed by ref and overwritten with the server's version, while
                // antecedentVersion keeps the value from before the call so the recorded update
                // can restore it on undo.
                var oldVersion = Version;
                var antecedentVersion = oldVersion;

                var channel = GetChannel();

                // The service creates the child under this object's OID and returns its data, from
                // which the local proxy is built.
                var newData = EndpointCache.DoReliableCallRefFactory<WorkCellData, IConfigurationManager, int, int>(CmIdent, channel.WorkCellsAdd, OID, ref oldVersion, _factory);

                var retVal = new WorkCell(newData);

                // The new item is appended, so the index recorded for the update is Count - 1
                // after AddInternal; for a list of 3 it is 3.
                SetVersion(oldVersion);

                //Add to collection
                _workCells.AddInternal(retVal);

                // add object to global cache
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(retVal, false);

                // update tasks for later
                TransactionCache.AddListUpdate(new ListAddedArgs(this,
                    new CMVariant(retVal),
                    _workCells.Count - 1,
                    AssociationIds.WorkCell_SubWorkCells,
                    Version, antecedentVersion, ProxyEndpointHelper.CurrentAccountName));

                transactionScope.Complete();

                return retVal;
            }
        }

        // <inheritdoc />
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception while formatting is swallowed, and whatever text was appended before
            // it is still returned.
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("#SubWorkCells: '{0}'", SubWorkCells.LogCount());
            }
            catch
            {
                // do nothing
            }
            return sb.ToString();
        }

        #endregion //Public Methods

        #region Internal Methods

        internal override Contracts.Service.IIsa95Base GetBaseChannel() => GetChannel();

        internal override ChannelFactory GetBaseFactory() => _factory;

        /// <summary>
        /// Runs both on construction and when fresh data arrives for an existing proxy.
        /// </summary>
        internal void LoadData(WorkCellData copy)
        {
            var firstLoad = base.LoadData(copy);
            if (firstLoad)
            {
                ObjectType = ObjectType.WorkCell;

                _workCells = new ListProxy<WorkCell>(this, false);
                _workCells.ListClearing += WorkCells_ListClearing;
                _workCells.ListMoving += WorkCells_ListMoving;
                _workCells.ListRemoving += WorkCells_ListRemoving;
                _workCells.ListSwapping += WorkCells_ListSwapping;
            }
            // Registered on every load, not only the first.
            Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(this, false);

            // update Lists
            var temp = CollectionHelper.GetNewIndexesAndObjects<WorkCellData, WorkCell>(_workCells, copy.SubWorkCells);
            // Lookups are by position in copy.SubWorkCells: where temp has an entry, that existing
            // proxy is reloaded in place; otherwise a new proxy is built. With 3 incoming items
            // and entries for 0 and 2, two proxies are reused and one is created for index 1.
            var newList = new List<WorkCell>(copy.SubWorkCells.Count);
            var index = 0;
            foreach (var copytemp in copy.SubWorkCells)
            {
                WorkCell newItem;
                if (temp.ContainsKey(index))
                {
                    newItem = temp[index];
                    newItem.LoadData(copytemp);
                }
                else
                {
                    // The constructor runs LoadData for the child, so nested sub work cells load
                    // recursively.
                    newItem = new WorkCell(copytemp);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newItem, false);
                }
                newList.Add(newItem);
                index++;
            }
            // The list takes the order of copy.SubWorkCells.
            _workCells.SyncInternal(newList);
        }

        /// <summary>
        /// Removes the added child from the list and the object cache, then restores the version
        /// from before the add; other association ids only restore the version.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            var removed = false;
            switch (addedArgs.AssociationId)
            {
                case AssociationIds.WorkCell_SubWorkCells:
                    removed = _workCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    break;
            }
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// The deleted objects are added back in their recorded order and the cache is refilled
        /// with each one and its subobjects.
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case AssociationIds.WorkCell_SubWorkCells:
                    foreach (var x in clearedArgs.DeletedObjects)
                    {
                        _workCells.AddInternal((WorkCell)x.ReferenceTypeValue);
                        // update object cache
                        Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)x.ReferenceTypeValue);
                    }
                    break;
            }
            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case AssociationIds.WorkCell_SubWorkCells:
                    // Arguments are reversed so the item goes from where it was moved to back to
                    // where it came from.
                    _workCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
            }
            SetVersionFromUndo(movedArgs.OldVersion);
        }

        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            switch (removedArgs.AssociationId)
            {
                case AssociationIds.WorkCell_SubWorkCells:
                    // Puts the item back at its recorded index.
                    _workCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
                    // update object cache
                    Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
                    break;
            }
            SetVersionFromUndo(removedArgs.OldVersion);
        }

        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            switch (swappedArgs.AssociationId)
            {
                case AssociationIds.WorkCell_SubWorkCells:
                    // The swap is undone by two moves that put both items back in place.
                    var low = Math.Min(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    var high = Math.Max(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    // Equal indices mean the swap left the list unchanged, so nothing is moved.
                    if (low != high)
                    {
                        // Example with indices 1 and 4: A E C D B becomes A B E C D after the
                        // first move and A B C D E after the second.
                        _workCells.MoveInternal(high, low);
                        _workCells.MoveInternal(low + 1, high);
                    }
                    break;
            }
            SetVersionFromUndo(swappedArgs.OldVersion);
        }

        IWorkCell IWorkCell.CreateNewWorkCellAndAddToCollection()
        {
            return CreateNewWorkCellAndAddToCollection();
        }

        #endregion //Internal Methods

        #region Private Methods
        /// <summary>
        /// The stored factory is passed in and replaced by whatever ProxyEndpointHelper returns, so
        /// later calls and EndpointAddress use the latest one.
        /// </summary>
        private IConfigurationManager GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory("IWorkCell", _factory);

            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// The server clear is made first; the cache entries are then removed and their OIDs and
        /// paths kept so an undo can restore them.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            var antecedentVersion = Version;

            var channel = GetChannel();

            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsClear, OID, ref antecedentVersion, _factory);

            SetVersion(antecedentVersion);

            var oidAndPath = Session.CurrentSession.ObjectCache.RemoveBatch(_workCells.GetOIDs());

            // The current items of the list are recorded so UndoListClear can add them back.
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.WorkCell_SubWorkCells,
                _workCells.ToCMVariantList(), Version, args.OldVersion, oidAndPath, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Value1 and Value2 are the indices sent to the service and recorded as IndexFrom and
        /// IndexTo for undo.
        /// </summary>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            var antecedentVersion = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref antecedentVersion, _factory);
            SetVersion(antecedentVersion);

            //send async call
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.WorkCell_SubWorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            // Successor and predecessor links are cleaned up before the server call.
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue, false);

            var antecedentVersion = Version;
            // The index is taken before the removal because the service removes by position and
            // undo reinserts at the same index.
            var index = SubWorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsRemove, OID, index, ref antecedentVersion, _factory);
            SetVersion(antecedentVersion);

            //send async call
            var deletedOIDs = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);

            // The deleted OIDs returned by the cache removal go into the update.
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, deletedOIDs, index,
                AssociationIds.WorkCell_SubWorkCells, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            var antecedentVersion = Version;
            var channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref antecedentVersion, _factory);
            SetVersion(antecedentVersion);

            //send updates
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.WorkCell_SubWorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Detaches the handlers attached on first load; _workCells is null if LoadData never got
        /// that far.
        /// </summary>
        ~WorkCell()
        {
            if (_workCells != null)
            {
                _workCells.ListClearing -= WorkCells_ListClearing;
                _workCells.ListMoving -= WorkCells_ListMoving;
                _workCells.ListRemoving -= WorkCells_ListRemoving;
                _workCells.ListSwapping -= WorkCells_ListSwapping;
            }
        }

        #endregion //Private Methods
    }
}

/*
 * Keeps a client-side proxy of a production line in step with a remote service, including its
 * ordered list of work cells. LoadData builds or refreshes the object from a data contract and
 * registers it and its work cells in the session object cache. Local list changes raise events
 * before they happen; the handlers forward each change to the service, raise the local version and
 * record a notification in the transaction cache. The Undo overrides replay those notifications in
 * reverse and restore the version they recorded.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.UserContext;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [Guid("21775ADC-E219-4995-A227-8ABE014DC170")]
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IProductionLine))]
    public class ProductionLine : Isa95Base, IProductionLine, IIsa95Base
    {
        #region === private members ===

        /// <summary>
        /// Created lazily by GetChannel and reused for every later service call and reliable-call
        /// retry on this object.
        /// </summary>
        private ChannelFactory<Contracts.Service.IProductionLine> _factory;

        #endregion

        #region === Constructors ===

        /// <summary>
        /// Goes through LoadData, so a new instance is given its object type and work-cell list,
        /// and is put into the object cache.
        /// </summary>
        internal ProductionLine(Contracts.Data.ProductionLine copy)
        {
            LoadData(copy);
        }

        #endregion

        #region === Internal members ===

        internal override string EndpointAddress
        {
            get
            {
                // Before the first service call the factory is still null, so this yields an empty
                // string instead of throwing.
                if (_factory?.Endpoint?.Address != null)
                    return _factory.Endpoint.Address.ToString();

                return string.Empty;
            }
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
        /// Hides the base LoadData. The base call returns true only when the OID was still -1,
        /// meaning this instance has never been loaded, so the list and its event wiring are
        /// created exactly once.
        /// </summary>
        internal void LoadData(Contracts.Data.ProductionLine copy)
        {
            //Detect if this is a new object or an object with previous state.
            bool objectState = base.LoadData(copy);
            //Reasign the type when is a new object.
            if (objectState)
            {
                ObjectType = ObjectType.ProductionLine;
                WorkCells = new ListProxy<WorkCell>(this, false);
                //Event Clear in order to perform validations before clear the records.
                WorkCells.ListClearing += WorkCells_ListClearing;
                //Event Move in order to perform validations before move a record.
                WorkCells.ListMoving += WorkCells_ListMoving;
                //Event Remove in order to perform validations before remove a record.
                WorkCells.ListRemoving += WorkCells_ListRemoving;
                //Event Swap in order to perform validations before swap a record.
                WorkCells.ListSwapping += WorkCells_ListSwapping;
            }
            // Registered before the children are built, so a work cell resolving its ParentOID
            // through the cache can find this line.
            Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(this, false);

            // Maps positions in the incoming list to work cells already held locally, so existing
            // proxies are reloaded in place rather than replaced.
            var newIndexObjectsLocal =
              CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.WorkCell, WorkCell>(
              WorkCells, copy.WorkCells);

            // WorkCells
            System.Collections.Generic.List<WorkCell> itemsLocalWorkCells =
                new System.Collections.Generic.List<WorkCell>(copy.WorkCells.Count);

            int index = 0;
            // Rebuilds the list in the server's order. For incoming cells [X, Y] where only Y
            // already exists locally at index 1, X becomes a new WorkCell added to the cache and Y
            // is reloaded.
            foreach (Contracts.Data.WorkCell item in copy.WorkCells)
            {
                WorkCell workCell;
                if (newIndexObjectsLocal.ContainsKey(index))
                {
                    workCell = newIndexObjectsLocal[index];
                    workCell.LoadData(item);
                }
                else
                {
                    workCell = new WorkCell(item);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(workCell, false);
                }

                itemsLocalWorkCells.Add(workCell);
                index++;
            }

            // Replaces the local contents in one step through the internal method.
            WorkCells.SyncInternal(itemsLocalWorkCells);
        }

        #endregion

        #region === IProductionLine members ===

        /// <summary>
        /// Read/write list of <see cref="IWorkCell"/> objects representing the collection of WorkCell objects.
        /// </summary>
        /// <value>
        /// All WorkCells for this object.
        /// </value>
        public ListProxy<WorkCell> WorkCells { get; private set; }

        /// <summary>
        /// Exposes the typed list through the non-generic IVector interface for IProductionLine
        /// callers.
        /// </summary>
        IVector IProductionLine.WorkCells => WorkCells;

        /// <summary>
        /// Adds a new WorkCell object to the end of the
        /// WorkCells collection.
        /// </summary>
        /// <returns>A reference to the newly created WorkCell.</returns>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            // === TransactionScope throws Transaction object disposed, if lingering objects get accessed after scope completes. ===
            using (var scopeOib = TransactionCache.CreateNewScope())
            {
                // preVersion keeps the version before the call. The service returns the new
                // version through newVersion, and both are stored in the notification so undo can
                // go back.
                var newVersion = Version;
                int preVersion = newVersion;

                var endpoint = GetChannel();
                var item = EndpointCache.DoReliableCallRefFactory<Contracts.Data.WorkCell, Contracts.Service.IProductionLine, int, int>(
                    CmIdent, endpoint.WorkCellsAdd, OID, ref newVersion, _factory);

                // The service creates the work cell and returns its data. The local proxy is only
                // built from that result.
                WorkCell workCell = new WorkCell(item);

                // Increment version
                SetVersion(newVersion);

                // The add notification records the index WorkCells.Count - 1, which is only
                // correct because the new cell has just been appended at the end.
                WorkCells.AddInternal(workCell);

                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(workCell, false);
                TransactionCache.AddListUpdate(new Architecture.Notifications.ListAddedArgs(
                  this, new CMVariant(workCell), WorkCells.Count - 1,
                    AssociationIds.ProductionLine_WorkCells,
                    Version, preVersion, ProxyEndpointHelper.CurrentAccountName));

                // === TransactionScope throws Transaction object disposed, if lingering objects after Dispose() get accessed up the call stack. ===
                scopeOib.Complete();

                // The cell is returned after Complete. Leaving the using block early through an
                // exception skips Complete.
                return workCell;
            }
        }

        /// <summary>
        /// COM-facing overload that returns the same object typed as the interface.
        /// </summary>
        IWorkCell IProductionLine.CreateNewWorkCellAndAddToCollection()
        {
            return CreateNewWorkCellAndAddToCollection();
        }

        #endregion

        #region === Serialization, Error handling, object state ===

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Failures while formatting are swallowed, so ToString returns whatever was built
                // so far and never throws.
                sb.AppendFormatSafe("{0}", base.ToString());

                sb.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());

            }
            catch
            {
            }
            return sb.ToString();
        }

        #endregion

        #region === Notification/Undo handling ===

        /// <summary>
        /// Reverses a recorded add by removing the cell from the list and the cache.
        /// SetVersionFromUndo writes the old version unconditionally, unlike SetVersion, which only
        /// ever raises it.
        /// </summary>
        internal override void UndoListAdded(Architecture.Notifications.ListAddedArgs addedArgs)
        {
            bool addedItemRemoved = false;

            switch (addedArgs.AssociationId)
            {
                case AssociationIds.ProductionLine_WorkCells:
                    addedItemRemoved = WorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);

                    Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
                    break;
            }

            // Remove version at the end
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// Puts every cleared work cell back in its original order and re-registers each one, with
        /// its sub-objects, in the cache.
        /// </summary>
        internal override void UndoListClear(Architecture.Notifications.ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case AssociationIds.ProductionLine_WorkCells:
                    foreach (CMVariant item in clearedArgs.DeletedObjects)
                    {
                        WorkCells.AddInternal((WorkCell)item.ReferenceTypeValue);
                        Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)item.ReferenceTypeValue);
                    }
                    break;
            }

            // Remove version at the end
            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes a move by moving the element from IndexTo back to IndexFrom.
        /// </summary>
        internal override void UndoListMoved(Architecture.Notifications.ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case AssociationIds.ProductionLine_WorkCells:
                    WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
            }

            // Remove version at the end
            SetVersionFromUndo(movedArgs.OldVersion);
        }

        /// <summary>
        /// Reinserts the removed cell at the index captured before removal, then restores it and
        /// its sub-objects in the cache.
        /// </summary>
        internal override void UndoListRemoved(Architecture.Notifications.ListRemovedArgs removedArgs)
        {
            switch (removedArgs.AssociationId)
            {
                case AssociationIds.ProductionLine_WorkCells:
                    WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
                    break;
            }

            // Remove version at the end
            SetVersionFromUndo(removedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes a swap with at most two moves. Swapping 1 and 4 in [A,B,C,D,E] gave [A,E,C,D,B].
        /// Moving index 4 to 1 gives [A,B,E,C,D], then moving index 2 to 4 gives [A,B,C,D,E]. For
        /// adjacent indexes the first move is enough.
        /// </summary>
        internal override void UndoListSwapped(Architecture.Notifications.ListSwappedArgs swappedArgs)
        {
            switch (swappedArgs.AssociationId)
            {
                case AssociationIds.ProductionLine_WorkCells:
                    int low = Math.Min(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    int high = Math.Max(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                    // Equal indexes mean the swap changed nothing, so only the version is
                    // restored.
                    if (low != high)
                    {
                        WorkCells.MoveInternal(high, low);
                        if (high - low > 1)
                            WorkCells.MoveInternal(low + 1, high);
                    }
                    break;
            }

            // Remove version at the end
            SetVersionFromUndo(swappedArgs.OldVersion);

        }

        #endregion

        #region === Private and protected routines ===

        /// <summary>
        /// Passes the current factory in and stores the result, so the same factory can be reused
        /// across calls. Every service method calls this first, which guarantees _factory is set
        /// before it is handed to the reliable-call helpers.
        /// </summary>
        private Contracts.Service.IProductionLine GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IProductionLine>("IProductionLine", _factory);
            return EndpointCache.GetChannel<Contracts.Service.IProductionLine>(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        #region === Operations to send local list changes to the server ===

        /// <summary>
        /// Raised before the local clear. The server is cleared first, then the cells are removed
        /// from the cache, and their variant list is recorded while WorkCells still holds them so
        /// undo can restore them.
        /// </summary>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            int newVersion = Version;

            var endpoint = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IProductionLine, int, int>(
                CmIdent, endpoint.WorkCellsClear, OID, ref newVersion, _factory);

            SetVersion(newVersion);

            // The returned cache state is kept in the notification alongside the removed cells.
            var objectState = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());

            TransactionCache.AddListUpdate(new Architecture.Notifications.ListClearedArgs(
                this, AssociationIds.ProductionLine_WorkCells, WorkCells.ToCMVariantList(),
                Version, args.OldVersion, objectState, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Forwards the move indexes unchanged to the server. The notification keeps both so
        /// UndoListMoved can reverse them.
        /// </summary>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            int newVersion = Version;

            var endpoint = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IProductionLine, int, int, int, int>(
                CmIdent, endpoint.WorkCellsMove, OID, args.Value1, args.Value2, ref newVersion, _factory);

            SetVersion(newVersion);

            TransactionCache.AddListUpdate(new Architecture.Notifications.ListMovedArgs(
                this, AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));

        }

        /// <summary>
        /// Predecessor/successor links of the cell are cleaned up before anything else, and its
        /// index is read while it is still in the list. The server call and the undo notification
        /// both need that index.
        /// </summary>
        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue, false);

            int newVersion = Version;
            // If the cell were not in the list, IndexOf would return -1 and that value would be
            // sent to the server.
            int index = WorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);

            var endpoint = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IProductionLine, int, int, int>(
                CmIdent, endpoint.WorkCellsRemove, OID, index, ref newVersion, _factory);

            SetVersion(newVersion);

            // The cell leaves the cache only after the server accepted the removal. If the call
            // throws, the cache entry is kept.
            var objectState = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);

            TransactionCache.AddListUpdate(new Architecture.Notifications.ListRemovedArgs(
                this, args.Item, objectState, index, AssociationIds.ProductionLine_WorkCells,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Same pattern as moving: call the server, raise the version, and record both indexes for
        /// UndoListSwapped.
        /// </summary>
        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            int newVersion = Version;

            var endpoint = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IProductionLine, int, int, int, int>(
                CmIdent, endpoint.WorkCellsSwap, OID, args.Value1, args.Value2, ref newVersion, _factory);

            SetVersion(newVersion);

            TransactionCache.AddListUpdate(new Architecture.Notifications.ListSwappedArgs(
                this, AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        #region Finalize handling

        /// <summary>
        /// Detaches the four handlers attached in LoadData when the instance is finalized.
        /// WorkCells may be null if construction failed before the list was created.
        /// </summary>
        ~ProductionLine()
        {
            // === Remove events subscribed directly ===
            if (WorkCells != null)
            {
                WorkCells.ListClearing -= WorkCells_ListClearing;
                WorkCells.ListMoving -= WorkCells_ListMoving;
                WorkCells.ListRemoving -= WorkCells_ListRemoving;
                WorkCells.ListSwapping -= WorkCells_ListSwapping;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}

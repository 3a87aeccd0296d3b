namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Timers;
    using System.Transactions;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
    /// <summary>
    /// Represents a relatively grouped set of equipment and / or personnel to perform a defined task.
    /// </summary>
    [Guid("32FCED35-0F95-4874-B9CF-C94B2ACC5292")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell))]
    [Serializable]
    public class WorkCell : Isa95Base, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell
    {
        #region Static Fields

        /// <summary>
        /// The object used to synchronize creation of factory instance
        /// </summary>
        private static readonly object LockObject = new object();

        #endregion Static Fields

        #region Fields

        /// <summary>
        /// The channel factory
        /// </summary>
        [NonSerialized]
        private ChannelFactory<Contracts.Service.IWorkCell> _factory;

        /// <summary>
        /// A list of different work cells which make up a more complex work cell
        /// </summary>
        private ListProxy<WorkCell> _workCells;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkCell"/> class.
        /// </summary>
        /// <param name="copy">The data be copied.</param>
        internal WorkCell(Contracts.Data.WorkCell copy)
        {
            this.LoadData(copy);
        }

        #endregion Constructors

        #region Destructor

        /// <summary>
        /// Finalizes an instance of the <see cref="WorkCell"/> class and detaches the list event handlers.
        /// </summary>
        ~WorkCell()
        {
            // The list is null when the base load returned false before the list was created.
            if (this._workCells != null)
            {
                this._workCells.ListClearing -= new ListChangeEvent(this.WorkCells_ListClearing);
                this._workCells.ListMoving -= new ListChangeEvent(this.WorkCells_ListMoving);
                this._workCells.ListRemoving -= new ListChangeEvent(this.WorkCells_ListRemoving);
                this._workCells.ListSwapping -= new ListChangeEvent(this.WorkCells_ListSwapping);
            }
        }

        #endregion Destructor

        #region Properties

        /// <summary>
        /// Gets the endpoint address.
        /// </summary>
        /// <value>
        /// The endpoint address.
        /// </value>
        internal override string EndpointAddress
        {
            get
            {
                // The factory is created lazily in GetChannel and is not serialized, so it may be
                // null here; an empty string is returned in that case.
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the list of different work cells which make up a more complex work cell
        /// </summary>
        public ListProxy<WorkCell> SubWorkCells
        {
            get
            {
                return _workCells;
            }
        }

        /// <summary>
        /// Gets the sub work cells.
        /// </summary>
        /// <value>
        /// The sub work cells.
        /// </value>
        IVector Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell.SubWorkCells
        {
            get
            {
                return _workCells;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Creates the new work cell and add it to work cell list.
        /// </summary>
        /// <returns></returns>
        public WorkCell CreateNewWorkCellAndAddToCollection()
        {
            using (TransactionScope scope = TransactionCache.CreateNewScope())
            {
                // The version is passed by reference and updated by the service; oldVersion keeps
                // the value before the call so the list update can be undone to it.
                int version = Version;
                int oldVersion = version;
                Contracts.Service.IWorkCell channel = GetChannel();
                WorkCell subObject = new WorkCell(
                    EndpointCache.DoReliableCallRefFactory<Contracts.Data.WorkCell, Contracts.Service.IWorkCell, int, int>(
                        CmIdent, channel.WorkCellsAdd, OID, ref version, _factory));

                SetVersion(version);
                // AddInternal appends, so the new cell's index is Count - 1, which is the index
                // recorded in the list update; with an empty list before the add that index is 0.
                _workCells.AddInternal(subObject);
                Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(subObject);

                TransactionCache.AddListUpdate(new ListAddedArgs(
                    this,
                    new CMVariant(subObject),
                    _workCells.Count - 1,
                    AssociationIds.WorkCell_SubWorkCells,
                    Version,
                    oldVersion,
                    ProxyEndpointHelper.CurrentAccountName));

                // If any step above throws, the scope is disposed without Complete and the
                // transaction is rolled back.
                scope.Complete();
                return subObject;
            }
        }

        /// <summary>
        /// Creates the new work cell and add to work cell list.
        /// </summary>
        /// <returns></returns>
        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell.CreateNewWorkCellAndAddToCollection()
        {
            return this.CreateNewWorkCellAndAddToCollection();
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents this instance.
        /// </returns>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Replace(System.Char,System.Char)", Justification = "ok")]
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // Any exception while formatting is swallowed, so ToString returns whatever text was
            // built up to that point.
            try
            {
                result.AppendFormatSafe("{0}", base.ToString());
                result.AppendFormatSafe("#SubWorkCells: '{0}'", this.SubWorkCells.LogCount());
            }
            catch
            {
            }

            return result.ToString();
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns></returns>
        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Gets the channel factory.
        /// </summary>
        /// <returns></returns>
        internal override ChannelFactory GetBaseFactory()
        {
            return this._factory;
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="copy">The data be copied.</param>
        internal void LoadData(Contracts.Data.WorkCell copy)
        {
            // The list and its event handlers are created only when the base load reports true, so
            // reloading existing data does not attach the handlers a second time.
            if (LoadData((Contracts.Data.Isa95Base)copy))
            {
                this.ObjectType = ObjectType.WorkCell;
                this._workCells = new ListProxy<WorkCell>(this);

                this._workCells.ListClearing += new ListChangeEvent(this.WorkCells_ListClearing);
                this._workCells.ListMoving += new ListChangeEvent(this.WorkCells_ListMoving);
                this._workCells.ListRemoving += new ListChangeEvent(this.WorkCells_ListRemoving);
                this._workCells.ListSwapping += new ListChangeEvent(this.WorkCells_ListSwapping);
            }

            Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(this);

            // Existing proxies are matched to the incoming data by position, so a reload reuses
            // and refreshes those objects instead of replacing them.
            Dictionary<int, WorkCell> newIndexesWorkCells = CollectionHelper.GetNewIndexesAndObjects
                <Contracts.Data.WorkCell, WorkCell>(this._workCells, copy.SubWorkCells);
            List<WorkCell> newWorkCells = new List<WorkCell>(copy.SubWorkCells.Count);
            int i = 0;
            foreach (Contracts.Data.WorkCell workCell in copy.SubWorkCells)
            {
                WorkCell newWorkCell;
                // A matched proxy is reloaded in place; an unmatched entry gets a new proxy that
                // is also added to the object cache.
                if (newIndexesWorkCells.ContainsKey(i))
                {
                    newWorkCell = newIndexesWorkCells[i];
                    newWorkCell.LoadData(workCell);
                }
                else
                {
                    newWorkCell = new WorkCell(workCell);
                    Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newWorkCell);
                }

                newWorkCells.Add(newWorkCell);
                i++;
            }

            // SyncInternal replaces the list content without raising the change events, so a load
            // never calls back into the service.
            this._workCells.SyncInternal(newWorkCells);
        }

        /// <summary>
        /// Undoes the list added
        /// </summary>
        /// <param name="addedArgs">The added arguments.</param>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            if (addedArgs.AssociationId == AssociationIds.WorkCell_SubWorkCells)
            {
                _workCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
            }

            // The version is restored even when the association id does not match, so any undo
            // always rolls the version back to the value before the change.
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes the list cleared
        /// </summary>
        /// <param name="clearedArgs">The cleared arguments.</param>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            if (clearedArgs.AssociationId == AssociationIds.WorkCell_SubWorkCells)
            {
                // Cells are re-added in the order they were recorded, and each is put back into
                // the object cache together with its sub objects.
                foreach (CMVariant value in clearedArgs.DeletedObjects)
                {
                    _workCells.AddInternal((WorkCell)value.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)value.ReferenceTypeValue);
                }
            }

            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes the list moved.
        /// </summary>
        /// <param name="movedArgs">The moved arguments.</param>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            if (movedArgs.AssociationId == AssociationIds.WorkCell_SubWorkCells)
            {
                // Moving from IndexTo back to IndexFrom reverses the recorded move; the Internal
                // call changes only the local list and raises no ListMoving event, so no second
                // service call or list update is recorded.
                _workCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
            }

            SetVersionFromUndo(movedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes the list remove
        /// </summary>
        /// <param name="removedArgs">The removed arguments.</param>
        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            if (removedArgs.AssociationId == AssociationIds.WorkCell_SubWorkCells)
            {
                // The restored cell goes back at the index stored in the removed args.
                this._workCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
            }

            SetVersionFromUndo(removedArgs.OldVersion);
        }

        /// <summary>
        /// Undoes the list swapped.
        /// </summary>
        /// <param name="swappedArgs">The swapped arguments.</param>
        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            if (swappedArgs.AssociationId == AssociationIds.WorkCell_SubWorkCells)
            {
                // A swap is undone by swapping the same two entries back.
                _workCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            }

            SetVersionFromUndo(swappedArgs.OldVersion);
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns></returns>
        private Contracts.Service.IWorkCell GetChannel()
        {
            // The current factory is passed in so it can be reused; the result is stored because
            // the reliable calls below take _factory as an argument.
            this._factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IWorkCell>("IWorkCell", this._factory);
            return EndpointCache.GetChannel(CmIdent, this._factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Handles the ListClearing event of the WorkCells control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private void WorkCells_ListClearing(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IWorkCell channel = this.GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsClear, OID, ref version, _factory);
            SetVersion(version);
            // The cache entries are removed and the list content is captured while the local list
            // still holds the cells, because this handler runs on ListClearing before the list is
            // emptied.
            Dictionary<PersistBase, string> deletedObjects = Session.CurrentSession.ObjectCache.RemoveBatch(_workCells.GetOIDs());
            // The captured items and deleted cache entries let UndoListClear re-add every cell and
            // its sub objects if the transaction is rolled back.
            TransactionCache.AddListUpdate(new ListClearedArgs(
                this,
                AssociationIds.WorkCell_SubWorkCells,
                _workCells.ToCMVariantList(),
                Version,
                args.OldVersion,
                deletedObjects,
                ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Handles the ListMoving event of the WorkCells control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private void WorkCells_ListMoving(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IWorkCell channel = this.GetChannel();
            // Value1 and Value2 are the source and target positions; both are stored so
            // UndoListMoved can move the cell back.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref version, _factory);
            SetVersion(version);
            TransactionCache.AddListUpdate(new ListMovedArgs(
                this,
                AssociationIds.WorkCell_SubWorkCells,
                args.Value1,
                args.Value2,
                Version,
                args.OldVersion,
                ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Handles the ListRemoving event of the WorkCells control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
        {
            // Successor and predecessor links to the removed cell are cleaned up before its index
            // is looked up and the service is called.
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((WorkCell)args.Item.ReferenceTypeValue, false);
            int version = Version;
            // The index is taken before the service call because the service removes by position,
            // not by object; the same index is stored in the removed args.
            int index = SubWorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);
            Contracts.Service.IWorkCell channel = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsRemove, OID, index, ref version, _factory);
            SetVersion(version);
            // The objects dropped from the cache are kept in the removed args together with the
            // removed item.
            Dictionary<PersistBase, string> deletedObjects = Session.CurrentSession.ObjectCache
                .RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(
                this,
                args.Item,
                deletedObjects,
                index,
                AssociationIds.WorkCell_SubWorkCells,
                Version,
                args.OldVersion,
                ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Handles the ListSwapping event of the WorkCells control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs"/> instance containing the event data.</param>
        private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
        {
            int version = this.Version;
            Contracts.Service.IWorkCell channel = this.GetChannel();
            // Value1 and Value2 are the two positions exchanged on the service; they are recorded
            // so the change can be undone on rollback.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref version, _factory);
            SetVersion(version);
            TransactionCache.AddListUpdate(new ListSwappedArgs(
                this,
                AssociationIds.WorkCell_SubWorkCells,
                args.Value1,
                args.Value2,
                Version,
                args.OldVersion,
                ProxyEndpointHelper.CurrentAccountName));
        }

        #endregion Private Methods
    }
}

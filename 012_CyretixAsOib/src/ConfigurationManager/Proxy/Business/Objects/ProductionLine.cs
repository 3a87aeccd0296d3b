using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects {

  /// <summary>
  /// Proxy for a production line, exposed to COM through IProductionLine, that mirrors its
  /// WorkCells list to the remote service and records each change for undo.
  /// </summary>
  [System.Serializable]
  [GuidAttribute("21775ADC-E219-4995-A227-8ABE014DC170")]
  [ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IProductionLine))]
  public class ProductionLine: Isa95Base, IProductionLine {

    #region Constructors
    internal ProductionLine(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ProductionLine copy) {
      LoadData(copy);
    }
    #endregion

    #region Message Factory Access
    internal override string EndpointAddress {
      get {
        // Before the first GetChannel call the factory is null, so this returns an empty string
        // rather than throwing.
        if (_factory != null && _factory.Endpoint != null && _factory.Endpoint.Address != null) {
          return (_factory.Endpoint.Address.ToString());
        }
        return (string.Empty);
      }
    }

    #region Members

    private ChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IProductionLine> _factory;
    #endregion
    #endregion

    #region Message Factory Access

    #region Contains

    #region Entity Containment
    /// <summary>
    /// A List of <see cref="WorkCell" /> entities.
    /// </summary>
    /// <remarks>List is never null.</remarks>
    public ListProxy<WorkCell> WorkCells { get; private set; }
    #endregion //Entity Containment

    #endregion
    #endregion

    #region Operations
    public WorkCell CreateNewWorkCellAndAddToCollection() {
      using (var scope = TransactionCache.CreateNewScope()) {
        // Both copies start at the current version: localVersion is updated by the service call,
        // while listVersion keeps the pre-call value that undo restores.
        var localVersion = Version;
        var listVersion = localVersion;
        var channel = GetChannel();
        var newEntityCMBase = EndpointCache.DoReliableCallRefFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Data.WorkCell, Contracts.Service.IProductionLine, int, int>(CmIdent, channel.WorkCellsAdd, OID, ref localVersion, _factory);

        var newEntity = new WorkCell(newEntityCMBase);
        // The version must be updated before the ListAddedArgs below is built, because that record
        // reads Version as its new version.
        SetVersion(localVersion);
        // AddInternal is used so the list events that would call the service again are not raised.
        WorkCells.AddInternal(newEntity);
        Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newEntity, false);
        // The new item is appended, so its index is Count - 1 taken after the add.
        TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newEntity), WorkCells.Count - 1, Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells, Version, listVersion, ProxyEndpointHelper.CurrentAccountName));

        // If the service call or any step above throws, the scope is disposed without Complete and
        // the transaction does not commit.
        scope.Complete();
        return (newEntity);
      }
    }
    #endregion

    #region ToString() override
    /// Output some key information about this instance for debugging purposes.
    /// </summary>
    /// <returns>A string with key instance information.</returns>
    public override string ToString() {
      var builder = new StringBuilder();
      try {
        builder.AppendFormatSafe("{0}", base.ToString());
        builder.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());
      }
      catch {
      }
      return (builder.ToString());
    }
    #endregion

    #region virtual members of Isa95Base overridden.

    internal override Contracts.Service.IIsa95Base GetBaseChannel() {
      return (GetChannel());
    }

    internal override System.ServiceModel.ChannelFactory GetBaseFactory() {
      return _factory;
    }
    #endregion

    /// <summary>
    /// Load one Ccollection from a PersistBase.
    /// </summary>
    /// <param name="copy">PersistBase to load data from. Can not really be null.</param>
    /// <remarks>The to part of Collections are loaded seperately in the proxies.</remarks>
    internal void LoadData(Contracts.Data.ProductionLine copy) {
      // Handlers are wired only on the first load; a refresh reuses the existing list and its
      // subscriptions, so they are never attached twice.
      if (base.LoadData(copy)) {
        //if it's new, we need to create new Collections and wire it up so that we capture Add/Move/Remove etc.
        ObjectType = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.ProductionLine;
        WorkCells = new ListProxy<WorkCell>(this, false);
        WorkCells.ListClearing += WorkCells_ListClearing;
        WorkCells.ListMoving += WorkCells_ListMoving;
        WorkCells.ListRemoving += WorkCells_ListRemoving;
        WorkCells.ListSwapping += WorkCells_ListSwapping;
      }
      Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(this, false);

      // Existing WorkCell instances are reused by position so that references held by callers stay
      // valid; only unmatched positions get new proxies.
      var existing = CollectionHelper.GetNewIndexesAndObjects(WorkCells, copy.WorkCells);
      var newList = new List<WorkCell>(copy.WorkCells.Count);
      int index = 0;
      foreach (var listitem in copy.WorkCells) {
        WorkCell newItem;
        if (existing.ContainsKey(index)) {
          newItem = existing[index];
          newItem.LoadData(listitem);
        }
        else {
          newItem = new WorkCell(listitem);
          Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(newItem, false);
        }
        newList.Add(newItem);
        index++;
      }
      // The list is replaced in one step through SyncInternal, without raising the change events
      // that would send edits back to the service.
      WorkCells.SyncInternal(newList);
    }

    /// <summary>
    /// Undoes adding a <see cref="WorkCell" /> to the <see cref="ListProxy{T}" /> collection.
    /// </summary>
    /// <param name="addedArgs"></param>
    /// <remarks>Do not remove anything from Cache here.</remarks>
    internal override void UndoListAdded(ListAddedArgs addedArgs) {
      switch (addedArgs.AssociationId) {
        case Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells:
          // Besides the list entry, the added cell is also dropped from the cache here, because it
          // was created by the add being undone.
          WorkCells.RemoveInternal((WorkCell)addedArgs.Value.ReferenceTypeValue);
          Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)addedArgs.Value.ReferenceTypeValue);
          break;
      }
      // The version goes back to its value from before the change, bypassing the forward-only rule
      // of SetVersion.
      SetVersionFromUndo(addedArgs.OldVersion);
    }

    /// <summary>
    /// Undoes cleraing <see cref="WorkCell" /> references from the <see cref="ListProxy{T}" /> collection.
    /// </summary>
    /// <param name="clearedArgs"></param>
    /// <remarks>Do not add anything to Cache here. They may not exist anymore.</remarks>
    internal override void UndoListClear(ListClearedArgs clearedArgs) {
      switch (clearedArgs.AssociationId) {
        case Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells:
          foreach (var variant in clearedArgs.DeletedObjects) {
            WorkCells.AddInternal((WorkCell)variant.ReferenceTypeValue);
            Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)variant.ReferenceTypeValue);
          }
          break;
      }
      SetVersionFromUndo(clearedArgs.OldVersion);
    }

    /// <summary>
    /// Undoes moving a <see cref="WorkCell" /> reference within the <see cref="ListProxy{T}" /> collection.
    /// </summary>
    /// <param name="movedArgs"></param>
    /// <remarks>Do not remove anything from Cache here.</remarks>
    internal override void UndoListMoved(ListMovedArgs movedArgs) {
      switch (movedArgs.AssociationId) {
        case Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells:
          // From and to are swapped to reverse the move.
          WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
          break;
      }
      SetVersionFromUndo(movedArgs.OldVersion);
    }

    /// <summary>
    /// Undoes removing a <see cref="WorkCell" /> reference from the <see cref="ListProxy{T}" /> collection.
    /// </summary>
    /// <param name="removedArgs"></param>
    /// <remarks>Do not add anything to Cache here. It may not exist anymore.</remarks>
    internal override void UndoListRemoved(ListRemovedArgs removedArgs) {
      switch (removedArgs.AssociationId) {
        case Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells:
          WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
          Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
          break;
      }
      SetVersionFromUndo(removedArgs.OldVersion);
    }

    /// <summary>
    /// Undoes swapping <see cref="WorkCell" /> positions within the <see cref="ListProxy{T}" /> collection.
    /// </summary>
    /// <param name="swappedArgs"></param>
    /// <remarks>Do not remove anything from Cache here.</remarks>
    internal override void UndoListSwapped(ListSwappedArgs swappedArgs) {
      switch (swappedArgs.AssociationId) {
        case Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells:
          // A swap is reversed with a second swap of the same two entries.
          WorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
          break;
      }
      SetVersionFromUndo(swappedArgs.OldVersion);
    }

    #region Class implementation of IProductionLine

    #region Explicit / Implicit operator members

    IWorkCell IProductionLine.CreateNewWorkCellAndAddToCollection() {
      return (CreateNewWorkCellAndAddToCollection());
    }

    #endregion

    IVector IProductionLine.WorkCells {
      get { return (WorkCells); }
    }

    #endregion

    /// <summary>
    ///   Finalizer for unsubscribing from Entity Containment events
    /// </summary>
    ~ProductionLine() {
      //unregister local event functions for changes events, so local code doesn't fire.
      // Containment
      if (WorkCells != null) {
        WorkCells.ListClearing -= WorkCells_ListClearing;
        WorkCells.ListMoving -= WorkCells_ListMoving;
        WorkCells.ListRemoving -= WorkCells_ListRemoving;
        WorkCells.ListSwapping -= WorkCells_ListSwapping;
      }
    }

    #region Private Methods

    /// <summary>
    /// The factory is stored back into _factory so that EndpointAddress and GetBaseFactory see the
    /// same instance used for calls.
    /// </summary>
    private Contracts.Service.IProductionLine GetChannel() {
      _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IProductionLine>("IProductionLine", _factory);
      return (EndpointCache.GetChannel<Contracts.Service.IProductionLine>(CmIdent, _factory, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn));
    }

    #region Containment Event Handlers

    #region Method WorkCells_ListClearing
    /// <summary>
    /// Method <see cref="WorkCells_ListClearing"/>
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    /// <remarks>Is done automatically when event is fired on <see cref="ListProxy{T}"/> for various reasons, like when being added to another List.</remarks>
    private void WorkCells_ListClearing(object sender, ListChangeArgs args) {
      var localVersion = Version;
      var channel = GetChannel();
      // The service is cleared first; the local cache removal and the undo record follow only if
      // this call does not throw.
      EndpointCache.DoReliableCallVoidRefFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IProductionLine, int, int>(CmIdent, channel.WorkCellsClear, OID, ref localVersion, _factory);

      SetVersion(localVersion);
      var removedClones = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());
      // The cleared items are captured from WorkCells here, which must still hold them while the
      // handler runs.
      TransactionCache.AddListUpdate(new ListClearedArgs(this, Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells, WorkCells.ToCMVariantList(), Version, args.OldVersion, removedClones, ProxyEndpointHelper.CurrentAccountName));
    }
    #endregion //WorkCells_ListClearing

    #region Method WorkCells_ListMoving
    /// <summary>
    /// Method <see cref="WorkCells_ListMoving"/>
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    /// <remarks>Is done automatically when event is fired on <see cref="ListProxy{T}"/> for various reasons, like when being added to another List.</remarks>
    private void WorkCells_ListMoving(object sender, ListChangeArgs args) {
      var localVersion = Version;
      var channel = GetChannel();
      EndpointCache.DoReliableCallVoidRefFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IProductionLine, int, int, int, int>(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref localVersion, _factory);

      SetVersion(localVersion);
      TransactionCache.AddListUpdate(new ListMovedArgs(this, Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
    }
    #endregion //WorkCells_ListMoving

    #region Method WorkCells_ListRemoving
    /// <summary>
    /// Method <see cref="WorkCells_ListRemoving"/>
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    /// <remarks>Is done automatically when event is fired on <see cref="ListProxy{T}"/> for various reasons, like when being added to another List.</remarks>
    private void WorkCells_ListRemoving(object sender, ListChangeArgs args) {
      // Cache cleanup of succ/pred must be done right way and not using TransactionManager!
      Session.CurrentSession.ObjectCache.CleanupSuccPreds((WorkCell)args.Item.ReferenceTypeValue, false);
      var localVersion = Version;
      // The index is read before removal, since the service removes by position and undo needs the
      // same position.
      var index = WorkCells.IndexOf((WorkCell)args.Item.ReferenceTypeValue);

      var channel = GetChannel();
      EndpointCache.DoReliableCallVoidRefFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IProductionLine, int, int, int>(CmIdent, channel.WorkCellsRemove, OID, index, ref localVersion, _factory);

      SetVersion(localVersion);
      // The OIDs removed from the cache are kept in the undo record.
      var oids = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell)args.Item.ReferenceTypeValue);
      TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, oids, index, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
    }
    #endregion //WorkCells_ListRemoving

    #region Method WorkCells_ListSwapping
    /// <summary>
    /// Method <see cref="WorkCells_ListSwapping"/>
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    /// <remarks>Is done automatically when event is fired on <see cref="ListProxy{T}"/> for various reasons, like when being added to another List.</remarks>
    private void WorkCells_ListSwapping(object sender, ListChangeArgs args) {
      var localVersion = Version;
      var channel = GetChannel();
      EndpointCache.DoReliableCallVoidRefFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IProductionLine, int, int, int, int>(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref localVersion, _factory);
      SetVersion(localVersion);
      TransactionCache.AddListUpdate(new ListSwappedArgs(this, Contracts.Data.Notifications.AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
    }
    #endregion //WorkCells_ListSwapping

    #endregion //Containment Event Handlers
    #endregion //Delegate Event Handlers
  }
}

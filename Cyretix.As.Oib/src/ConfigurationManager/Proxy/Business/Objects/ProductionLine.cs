/*
 * Proxy for a production line that keeps its ordered list of work cells in step with the server.
 * LoadData runs on construction and on each refresh. The first load sets the object type, creates
 * the WorkCells list proxy and hooks its clear, move, remove and swap events. Every load registers
 * the line in the session object cache and rebuilds the list in the data contract's order. Each
 * list change calls the matching service operation through GetChannel, raises Version from the
 * server's returned value, updates the object cache and records an args object in
 * TransactionCache. The UndoList methods apply the reverse change and restore the old Version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
	/// <summary>
	/// COM clients see the class only through IProductionLine, since ClassInterfaceType.None
	/// suppresses an automatic class interface.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("21775ADC-E219-4995-A227-8ABE014DC170")]
	[ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IProductionLine))]
	public class ProductionLine : Isa95Base, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IProductionLine
	{
		#region Construction and Initialization

		/// <summary>
		///     Constructor to create a <see cref="ProductionLine" /> instance.
		/// </summary>
		/// <param name="copy"></param>
		internal ProductionLine(Contracts.Data.ProductionLine copy)
		{
			LoadData(copy);
		}

		#endregion

		#region Fields

		/// <summary>
		/// Created by GetChannel and then reused. EndpointAddress and GetBaseFactory read it, and
		/// every service call passes it along.
		/// </summary>
		private ChannelFactory<Contracts.Service.IProductionLine> _factory;

		#endregion

		#region Properties

		internal override string EndpointAddress
		{
			get
			{
				// Empty until GetChannel has created the factory.
				if (_factory?.Endpoint.Address != null)
					return _factory.Endpoint.Address.ToString();
				return string.Empty;
			}
		}

		/// <summary>
		///     List of childs of type <see cref="WorkCell" />.
		///     Maps to database reference  <see cref="IIsa95Base.WorkCells" />
		///     in <see cref="IProductionLine" />
		/// </summary>
		public ListProxy<WorkCell> WorkCells { get; private set; }

		/// <summary>
		/// COM view of the same list proxy.
		/// </summary>
		IVector Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IProductionLine.WorkCells
		{
			get { return WorkCells; }
		}

		#endregion

		#region Methods

		#region Interface implementations

		/// <summary>
		///     Construct a new instance of type <see cref="Contracts.Data.WorkCell" />, fill it by using the precomputed default
		///     information(modifiedMachine, modifiedUser and Version) and
		///     add the instance to the collection  <see cref="WorkCells" /> and to the <see cref="Session.CurrentSession">cached instances.</see>
		/// </summary>
		/// <returns>Constructed instance.</returns>
		public WorkCell CreateNewWorkCellAndAddToCollection()
		{
			// Complete is the last step, so if the server call or any update throws, the scope is
			// disposed without being completed.
			using (var tx = TransactionCache.CreateNewScope())
			{
				// version is passed by ref and comes back holding the server's new value;
				// oldversion keeps the value from before the call, for undo.
				var version = Version;
				var oldversion = version;
				var channel = GetChannel();
				var item =
					new WorkCell(EndpointCache.DoReliableCallRefFactory(CmIdent,
						channel.WorkCellsAdd, OID, ref version, _factory));
				SetVersion(version);
				WorkCells.AddInternal(item);
				Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(item, false);
				// The item was just appended, so Count - 1 is its index. UndoListAdded later
				// removes it again by reference.
				TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(item), WorkCells.Count - 1,
					AssociationIds.ProductionLine_WorkCells, Version, oldversion,
					ProxyEndpointHelper.CurrentAccountName));
				tx.Complete();
				return item;
			}
		}

		Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IWorkCell Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IProductionLine.CreateNewWorkCellAndAddToCollection()
		{
			return CreateNewWorkCellAndAddToCollection();
		}

		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			try
			{
				result.AppendFormatSafe("{0}", base.ToString());
				result.AppendFormatSafe("#WorkCells: '{0}'", WorkCells.LogCount());
			}
			catch
			{
				// ignored
			}
			return result.ToString();
		}
		#endregion

		#region Methods to be overwritten

		/// <summary>
		///     <see cref="Isa95Base.LoadData(Contracts.Data.PersistBase)" />
		/// </summary>
		/// <param name="copy"></param>
		internal void LoadData(Contracts.Data.ProductionLine copy)
		{
			// True only on the first load, so the list proxy and its handlers are created once;
			// later refreshes reuse them.
			if (base.LoadData(copy))
			{
				ObjectType = Contracts.Data.ObjectType.ProductionLine;
				WorkCells = new ListProxy<WorkCell>(this, false);
				WorkCells.ListClearing += WorkCells_ListClearing;
				WorkCells.ListMoving += WorkCells_ListMoving;
				WorkCells.ListRemoving += WorkCells_ListRemoving;
				WorkCells.ListSwapping += WorkCells_ListSwapping;
			}

			// Runs on every load, not only the first.
			Session.CurrentSession.ObjectCache.AddProductionLineToObjectCache(this, false);

			// Indexes found in the returned map reuse an existing WorkCell and refresh it; every
			// other index gets a new WorkCell, which is added to the cache. For example, with
			// three cells where only index 1 is mapped, indexes 0 and 2 are newly created.
			var newWorkCells = CollectionHelper.GetNewIndexesAndObjects(WorkCells, copy.WorkCells);
			var orderedWorkCells = new List<WorkCell>(copy.WorkCells.Count);
			for (int i = 0; i < copy.WorkCells.Count; ++i)
			{
				WorkCell item;
				if (newWorkCells.ContainsKey(i))
				{
					item = newWorkCells[i];
					item.LoadData(copy.WorkCells[i]);
				}
				else
				{
					item = new WorkCell(copy.WorkCells[i]);
					Session.CurrentSession.ObjectCache.AddWorkCellToObjectCache(item, false);
				}
				orderedWorkCells.Add(item);
			}
			// Replaces the list contents with the rebuilt order so it matches copy.WorkCells.
			WorkCells.SyncInternal(orderedWorkCells);
		}

		internal override void UndoListAdded(ListAddedArgs addedArgs)
		{
			if (addedArgs.AssociationId == AssociationIds.ProductionLine_WorkCells)
			{
				// Both the list entry and the cache entry are removed, undoing both additions made
				// in CreateNewWorkCellAndAddToCollection.
				WorkCells.RemoveInternal((WorkCell) addedArgs.Value.ReferenceTypeValue);
				Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell) addedArgs.Value.ReferenceTypeValue);
			}
			// Runs even when the association is not WorkCells, restoring the Version from before
			// the change.
			SetVersionFromUndo(addedArgs.OldVersion);
		}

		internal override void UndoListClear(ListClearedArgs clearedArgs)
		{
			if (clearedArgs.AssociationId == AssociationIds.ProductionLine_WorkCells)
				foreach (var item in clearedArgs.DeletedObjects)
				{
					// Puts back the objects that were taken out of the cache during the clear,
					// together with their subobjects.
					WorkCells.AddInternal((WorkCell) item.ReferenceTypeValue);
					Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell) item.ReferenceTypeValue);
				}
			SetVersionFromUndo(clearedArgs.OldVersion);
		}

		internal override void UndoListMoved(ListMovedArgs movedArgs)
		{
			if (movedArgs.AssociationId == AssociationIds.ProductionLine_WorkCells)
				WorkCells.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
			SetVersionFromUndo(movedArgs.OldVersion);
		}

		internal override void UndoListRemoved(ListRemovedArgs removedArgs)
		{
			if (removedArgs.AssociationId == AssociationIds.ProductionLine_WorkCells)
			{
				// The cell is reinserted at the index recorded when it was removed.
				WorkCells.InsertInternalCheckExisting(removedArgs.Index, (WorkCell)removedArgs.Value.ReferenceTypeValue);
				Session.CurrentSession.ObjectCache.AddWorkCellAnsSubobjectsToObjectCache((WorkCell)removedArgs.Value.ReferenceTypeValue);
			}
			SetVersionFromUndo(removedArgs.OldVersion);
		}

		/// <summary>
		/// Swap undo swaps the same two work cells back with SwapInternal.
		/// </summary>
		internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
		{
			if (swappedArgs.AssociationId == AssociationIds.ProductionLine_WorkCells)
				WorkCells.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
			SetVersionFromUndo(swappedArgs.OldVersion);
		}

		#endregion

		private Contracts.Service.IProductionLine GetChannel()
		{
			// Passes the current factory to the helper and stores what it returns, so later calls
			// and EndpointAddress see the same factory.
			_factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IProductionLine>("IProductionLine", _factory);
			return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
		}

		private void WorkCells_ListClearing(object sender, ListChangeArgs args)
		{
			var version = Version;
			var channel = GetChannel();
			// The server clear runs first; the cache and the undo record are updated only after it
			// returns.
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsClear, OID, ref version, _factory);
			SetVersion(version);
			// Uses the current OIDs and contents of WorkCells. The objects taken out of the cache
			// are recorded so that UndoListClear can put them back.
			var removedObjects = Session.CurrentSession.ObjectCache.RemoveBatch(WorkCells.GetOIDs());
			TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.ProductionLine_WorkCells,
				WorkCells.ToCMVariantList(), Version, args.OldVersion, removedObjects, ProxyEndpointHelper.CurrentAccountName));
		}

		private void WorkCells_ListMoving(object sender, ListChangeArgs args)
		{
			var version = Version;
			var channel = GetChannel();
			// Value1 and Value2 go to the server and into the undo record unchanged.
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsMove, OID, args.Value1, args.Value2, ref version, _factory);
			SetVersion(version);
			TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2,
				Version, args.OldVersion,
				ProxyEndpointHelper.CurrentAccountName));
		}

		private void WorkCells_ListRemoving(object sender, ListChangeArgs args)
		{
			// The cell's successor and predecessor references are cleaned up in the cache before
			// the server call.
			Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((WorkCell) args.Item.ReferenceTypeValue, false);
			var version = Version;
			// The index must be read while the cell is still in the list. The server removes by
			// this index, and UndoListRemoved reinserts at it.
			var index = WorkCells.IndexOf((WorkCell) args.Item.ReferenceTypeValue);
			var channel = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsRemove, OID, index, ref version, _factory);
			SetVersion(version);
			var removedObjects = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((WorkCell) args.Item.ReferenceTypeValue);
			TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedObjects, index,
				AssociationIds.ProductionLine_WorkCells, Version, args.OldVersion,
				ProxyEndpointHelper.CurrentAccountName));
		}

		private void WorkCells_ListSwapping(object sender, ListChangeArgs args)
		{
			var version = Version;
			var channel = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.WorkCellsSwap, OID, args.Value1, args.Value2, ref version, _factory);
			SetVersion(version);
			TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.ProductionLine_WorkCells, args.Value1, args.Value2,
				Version, args.OldVersion,
				ProxyEndpointHelper.CurrentAccountName));
		}

		/// <summary>
		/// Gives the base class the same channel and factory that this class's own operations use.
		/// </summary>
		internal override Contracts.Service.IIsa95Base GetBaseChannel()
		{
			return GetChannel();
		}

		internal override ChannelFactory GetBaseFactory()
		{
			return _factory;
		}

		/// <summary>
		/// Unhooks the list events that LoadData subscribed.
		/// </summary>
		~ProductionLine()
		{
			if (null != WorkCells)
			{
				WorkCells.ListClearing -= WorkCells_ListClearing;
				WorkCells.ListMoving -= WorkCells_ListMoving;
				WorkCells.ListRemoving -= WorkCells_ListRemoving;
				WorkCells.ListSwapping -= WorkCells_ListSwapping;
			}
		}
		#endregion
	}
}

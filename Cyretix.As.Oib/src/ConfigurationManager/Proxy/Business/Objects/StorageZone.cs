/*
 * Client-side proxy for a storage zone and its ordered list of storage units, kept in step with
 * the service. LoadData syncs the local ListProxy from a data-contract copy and reuses existing
 * unit proxies where the helper supplies them. Local clear, move, remove and swap edits raise
 * events. Their handlers make the matching service call, take back the updated version by
 * reference, and then log an undo record in TransactionCache. Adding goes through
 * CreateNewStorageUnitAndAddToCollection instead. The Undo overrides replay those records in
 * reverse and restore the old version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using static Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
	[Serializable]
	[Guid("4943FFA6-D182-49F6-BBFC-785849DC4935")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IStorageZone))]
	public class StorageZone : Isa95Base, IStorageZone
	{
		#region Private Members

		private ChannelFactory<Contracts.Service.IStorageZone> _factory;
		/// <summary>
		/// LoadData creates this list, and the finalizer detaches the handlers that LoadData
		/// attaches to it.
		/// </summary>
		private ListProxy<StorageUnit> _storageUnits;

		#endregion

		#region Public Properties

		public ListProxy<StorageUnit> StorageUnits => _storageUnits;

		/// <summary>
		/// The COM interface exposes the same list object as an IVector.
		/// </summary>
		IVector IStorageZone.StorageUnits => _storageUnits;

		#endregion

		#region Constructors

		internal StorageZone(Contracts.Data.StorageZone copy)
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IStorageZone>("IStorageZone", _factory);
			LoadData(copy);
		}

		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// The service creates the unit and updates the zone version, and the old version is kept
		/// so UndoListAdded can restore it. The undo record uses Count - 1 as the index because
		/// AddInternal appends: with three units already present, the new one lands at index 3.
		/// Complete is reached only when every step has succeeded; an exception disposes the scope
		/// without it.
		/// </summary>
		public StorageUnit CreateNewStorageUnitAndAddToCollection()
		{
			using var transScope = TransactionCache.CreateNewScope();
			var version = Version;
			var oldVersion = version;
			var ch = GetChannel();
			var result = new StorageUnit(EndpointCache.DoReliableCallRefFactory(CmIdent, ch.StorageUnitsAdd, OID, ref version, _factory));
			SetVersion(version);
			_storageUnits.AddInternal(result);
			CurrentSession.ObjectCache.AddStorageUnitToObjectCache(result);
			TransactionCache.AddListUpdate(new ListAddedArgs(this,new CMVariant(result),_storageUnits.Count - 1, AssociationIds.StorageZone_StorageUnits, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
			transScope.Complete();
			return result;
		}

		IStorageUnit IStorageZone.CreateNewStorageUnitAndAddToCollection()
		{
			return CreateNewStorageUnitAndAddToCollection();
		}

		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			// Any exception while formatting is swallowed, so the result can be partial or empty.
			try
			{
				sb.AppendFormatSafe("{0}", base.ToString());
				sb.AppendFormatSafe("#StorageUnits: '{0}'", StorageUnits.LogCount());
			}
			catch { }
			return sb.ToString();
		}

		#endregion

		#region Internal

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

		internal override Contracts.Service.IIsa95Base GetBaseChannel()
		{
			return GetChannel();
		}

		internal override ChannelFactory GetBaseFactory()
		{
			return _factory;
		}

		internal void LoadData(Contracts.Data.StorageZone copy)
		{
			// On a true result, a fresh ListProxy replaces any earlier one and gets the four
			// handlers. On false, the existing list and its subscriptions stay.
			if (base.LoadData(copy))
			{
				ObjectType = Contracts.Data.ObjectType.StorageZone;
				_storageUnits = new ListProxy<StorageUnit>(this);
				_storageUnits.ListClearing += StorageUnits_ListClearing;
				_storageUnits.ListMoving += StorageUnits_ListMoving;
				_storageUnits.ListRemoving += StorageUnits_ListRemoving;
				_storageUnits.ListSwapping += StorageUnits_ListSwapping;
			}

			// This runs on every call, not only when base.LoadData returns true.
			CurrentSession.ObjectCache.AddStorageZoneToObjectCache(this);
			// The keys are positions in copy.StorageUnits, mapped to proxies the helper supplies.
			// Example: for three incoming entries with keys 0 and 2, entries 0 and 2 are refreshed
			// in place through LoadData and entry 1 is built anew. All three then go to
			// SyncInternal in the incoming order.
			var newStorageUnitIndexes = CollectionHelper.GetNewIndexesAndObjects(_storageUnits, copy.StorageUnits);
			var orderedListStorageUnits = new List<StorageUnit>(copy.StorageUnits.Count);
			for (var i = 0; i < copy.StorageUnits.Count; i++)
			{
				StorageUnit storageUnit;
				if (newStorageUnitIndexes.ContainsKey(i))
				{
					storageUnit = newStorageUnitIndexes[i];
					storageUnit.LoadData(copy.StorageUnits[i]);
				}
				else
				{
					storageUnit = new StorageUnit(copy.StorageUnits[i]);
					CurrentSession.ObjectCache.AddStorageUnitToObjectCache(storageUnit);
				}

				orderedListStorageUnits.Add(storageUnit);
			}
			// The collected proxies, in the incoming order, define the list contents.
			_storageUnits.SyncInternal(orderedListStorageUnits);
		}

		internal override void UndoListAdded(ListAddedArgs addedArgs)
		{
			// Records for other associations skip the list step but still restore the version
			// below.
			if (addedArgs.AssociationId == AssociationIds.StorageZone_StorageUnits)
			{
				_storageUnits.RemoveInternal((StorageUnit) addedArgs.Value.ReferenceTypeValue);
				CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageUnit)addedArgs.Value.ReferenceTypeValue);
			}

			SetVersionFromUndo(addedArgs.OldVersion);
		}

		internal override void UndoListClear(ListClearedArgs clearedArgs)
		{
			if (clearedArgs.AssociationId == AssociationIds.StorageZone_StorageUnits)
			{
				foreach (var item in clearedArgs.DeletedObjects)
				{
					_storageUnits.AddInternal((StorageUnit) item.ReferenceTypeValue);
					CurrentSession.ObjectCache.AddStorageUnitToObjectCache((StorageUnit)item.ReferenceTypeValue);
				}
			}

			SetVersionFromUndo(clearedArgs.OldVersion);
		}

		internal override void UndoListMoved(ListMovedArgs movedArgs)
		{
			if (movedArgs.AssociationId == AssociationIds.StorageZone_StorageUnits)
			{
				// The arguments are reversed to move the entry back: a move from 1 to 3 is undone
				// by moving from 3 to 1.
				_storageUnits.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
			}

			SetVersionFromUndo(movedArgs.OldVersion);
		}

		internal override void UndoListRemoved(ListRemovedArgs removedArgs)
		{
			if (removedArgs.AssociationId == AssociationIds.StorageZone_StorageUnits)
			{
				// The unit is reinserted at the recorded index, where it was before the removal.
				_storageUnits.InsertInternalCheckExisting(removedArgs.Index, (StorageUnit) removedArgs.Value.ReferenceTypeValue);
				CurrentSession.ObjectCache.AddStorageUnitToObjectCache((StorageUnit)removedArgs.Value.ReferenceTypeValue);
			}

			SetVersionFromUndo(removedArgs.OldVersion);
		}

		internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
		{
			if (swappedArgs.AssociationId == AssociationIds.StorageZone_StorageUnits)
			{
				// A swap is undone by swapping the same two entries back.
				_storageUnits.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
			}

			SetVersionFromUndo(swappedArgs.OldVersion);
		}

		#endregion

		#region Private
		private Contracts.Service.IStorageZone GetChannel()
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IStorageZone>("IStorageZone", _factory);
			return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
		}


		/// <summary>
		/// The service clear runs first. Only after it returns are the units removed from the
		/// object cache and the clear recorded, together with the removed cache objects and the
		/// variants read from _storageUnits.
		/// </summary>
		private void StorageUnits_ListClearing(object sender, ListChangeArgs args)
		{
			var version = Version;
			var ch = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, ch.StorageUnitsClear, OID,ref version, _factory);
			SetVersion(version);
			var clearedObjects = CurrentSession.ObjectCache.RemoveBatch(_storageUnits.GetOIDs());
			TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.StorageZone_StorageUnits, _storageUnits.ToCMVariantList(), Version, args.OldVersion, clearedObjects, ProxyEndpointHelper.CurrentAccountName));
		}

		/// <summary>
		/// Value1 and Value2 are forwarded unchanged to the service and stored in the move record
		/// that UndoListMoved reverses.
		/// </summary>
		private void StorageUnits_ListMoving(object sender, ListChangeArgs args)
		{
			var version = Version;
			var ch = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, ch.StorageUnitsMove, OID, args.Value1, args.Value2, ref version, _factory);
			SetVersion(version);
			TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.StorageZone_StorageUnits, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
		}

		/// <summary>
		/// Successor and predecessor links are cleaned up before anything else. The index is taken
		/// from the local list before the removal and sent to the service, so local and service
		/// order must match. The same index goes into the record that UndoListRemoved uses.
		/// </summary>
		private void StorageUnits_ListRemoving(object sender, ListChangeArgs args)
		{
			CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((StorageUnit)args.Item.ReferenceTypeValue);
			var version = Version;
			var index = StorageUnits.IndexOf((StorageUnit) args.Item.ReferenceTypeValue);
			var ch = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, ch.StorageUnitsRemove, OID, index, ref version, _factory);
			SetVersion(version);
			var removedObjects = CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageUnit)args.Item.ReferenceTypeValue);
			TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedObjects, index, AssociationIds.StorageZone_StorageUnits, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
		}

		/// <summary>
		/// This follows the same pattern as moving: the service swap runs first, then the version
		/// update and the swap record.
		/// </summary>
		private void StorageUnits_ListSwapping(object sender, ListChangeArgs args)
		{
			var version = Version;
			var ch = GetChannel();
			EndpointCache.DoReliableCallVoidRefFactory(CmIdent, ch.StorageUnitsSwap, OID, args.Value1, args.Value2, ref version, _factory);
			SetVersion(version);
			TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.StorageZone_StorageUnits, args.Value1, args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
		}
		
		/// <summary>
		/// This detaches the four handlers only when the list was created.
		/// </summary>
		~StorageZone()
		{
			if (_storageUnits != null)
			{
				_storageUnits.ListClearing -= StorageUnits_ListClearing;
				_storageUnits.ListMoving -= StorageUnits_ListMoving;
				_storageUnits.ListRemoving -= StorageUnits_ListRemoving;
				_storageUnits.ListSwapping -= StorageUnits_ListSwapping;
			}
		}

		#endregion

		#endregion
	}
}

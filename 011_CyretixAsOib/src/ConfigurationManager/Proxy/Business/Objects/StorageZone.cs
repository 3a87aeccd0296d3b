/*
 * Proxies a storage zone and the ordered list of storage unit proxies it owns, keeping the list in
 * step with the remote zone service. LoadData builds the list from a data contract copy, reusing
 * existing unit proxies where it can, and attaches handlers for clearing, moving, removing and
 * swapping. Each handler calls the service with the zone OID and its version by reference, stores
 * the returned version, and records the change with old and new versions in the transaction cache.
 * The Undo overrides use those records to reverse a change locally and restore the old version.
 * Adding is done through CreateNewStorageUnitAndAddToCollection rather than a list event.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [System.Serializable]
    [System.Runtime.InteropServices.Guid("4943FFA6-D182-49F6-BBFC-785849DC4935")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageZone))]
    public class StorageZone : Isa95Base, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageZone, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IIsa95Base
    {
        #region Members

        /// <summary>
        /// Unlike StorageUnit, this factory is created in the constructor, so EndpointAddress has a
        /// value as soon as the zone exists.
        /// </summary>
        private System.ServiceModel.ChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone> _factory;
        /// <summary>
        /// Created and wired in LoadData; the handlers below fire on its clear, move, remove and
        /// swap events.
        /// </summary>
        private Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListProxy<StorageUnit> _storageUnits;

        #endregion Members

        #region Constructor

        internal StorageZone(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageZone copy)
        {
            // The factory is built before LoadData so it is ready for any service call the list
            // handlers make.
            _factory = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone>("IStorageZone", _factory);
            LoadData(copy);
        }

        /// <summary>
        /// Detaches the four handlers LoadData attached, skipping this when the list was never
        /// created.
        /// </summary>
        ~StorageZone()
        {
            if (_storageUnits != null)
            {
                _storageUnits.ListClearing -= new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListClearing);
                _storageUnits.ListMoving -= new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListMoving);
                _storageUnits.ListRemoving -= new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListRemoving);
                _storageUnits.ListSwapping -= new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListSwapping);
            }
        }

        #endregion Constructor

        #region Properties

        internal override string EndpointAddress
        {
            get { return (_factory?.Endpoint?.Address != null) ? _factory.Endpoint.Address.ToString() : string.Empty; }
        }

        /// <summary>
        /// Gets the list of child Storage Unit objects
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListProxy<StorageUnit> StorageUnits
        {
            get { return _storageUnits; }
        }

        /// <summary>
        /// Explicit interface view of the same list, exposed as IVector.
        /// </summary>
        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IVector Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageZone.StorageUnits
        {
            get { return _storageUnits; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Creates a new Storage Unit and adds it to collection
        /// </summary>
        public StorageUnit CreateNewStorageUnitAndAddToCollection()
        {
            // If any step throws before Complete, disposing the scope leaves the transaction
            // uncompleted.
            using (System.Transactions.TransactionScope scope = Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.CreateNewScope())
            {
                // newVersion goes to the service by reference and comes back updated; oldVersion
                // keeps the starting value for the undo record.
                System.Int32 newVersion = Version;
                System.Int32 oldVersion = newVersion;

                Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone channel = GetChannel();
                // The service creates the unit for this zone's OID and returns its data copy,
                // which is cast to the storage unit contract type.
                Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageUnit copy = (Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageUnit)Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallRefFactory(CmIdent, channel.StorageUnitsAdd, OID, ref newVersion, _factory);

                // The StorageUnit constructor loads the copy and registers the new proxy in the
                // object cache.
                StorageUnit newStorageUnit = new StorageUnit(copy);
                // After this, Version holds the service's new version, which the ListAddedArgs
                // below records next to oldVersion.
                base.SetVersion(newVersion);

                // The unit is appended, so its index is Count - 1; e.g. a zone with 3 units
                // records index 3 for the new one.
                _storageUnits.AddInternal(newStorageUnit);
                Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageUnitToObjectCache(newStorageUnit);
                // UndoListAdded uses this record to remove the unit again and put back oldVersion.
                Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.AddListUpdate(new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListAddedArgs(this, new Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.CMVariant(newStorageUnit), (_storageUnits.Count - 1), Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits, Version, oldVersion, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.CurrentAccountName));

                scope.Complete();
                return newStorageUnit;
            }
        }

        /// <summary>
        /// Any exception while formatting is swallowed, and whatever text was appended before it is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            try
            {
                builder.AppendFormatSafe("{0}", base.ToString());
                builder.AppendFormatSafe("#StorageUnits: '{0}'", StorageUnits.LogCount());
            }
            catch
            {
            }
            return builder.ToString();
        }

        internal override Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        internal override System.ServiceModel.ChannelFactory GetBaseFactory()
        {
            return _factory;
        }

        /// <summary>
        /// Sets the data member
        /// </summary>
        /// <param name="copy"></param>
        internal void LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageZone copy)
        {
            // A new list is created and the handlers attached only when the base load succeeds;
            // otherwise the existing list is kept and only resynchronised below.
            bool baseLoaded = base.LoadData(copy);
            if (baseLoaded)
            {
                ObjectType = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.StorageZone;

                _storageUnits = new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListProxy<StorageUnit>(this, false);
                _storageUnits.ListClearing += new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListClearing);
                _storageUnits.ListMoving += new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListMoving);
                _storageUnits.ListRemoving += new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListRemoving);
                _storageUnits.ListSwapping += new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeEvent(StorageUnits_ListSwapping);
            }

            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageZoneToObjectCache(this, false);

            // Positions found in this dictionary reuse the existing proxy and reload its data;
            // other positions get a fresh StorageUnit. E.g. 3 incoming units with keys {0, 2}
            // reload units 0 and 2 and construct unit 1.
            System.Collections.Generic.Dictionary<int, StorageUnit> newObjectsKeyedByIndex = _storageUnits.GetNewIndexesAndObjects(copy.StorageUnits);
            // Capacity matches the incoming count, and items are added in the incoming order, so
            // index tracks the position in copy.StorageUnits.
            System.Collections.Generic.List<StorageUnit> updatedCollection = new System.Collections.Generic.List<StorageUnit>(copy.StorageUnits.Count);
            System.Int32 index = 0;
            foreach (Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageUnit copied in copy.StorageUnits)
            {
                StorageUnit current;
                if (newObjectsKeyedByIndex.ContainsKey(index))
                {
                    current = newObjectsKeyedByIndex[index];
                    current.LoadData(copied);
                }
                else
                {
                    current = new StorageUnit(copied);
                    Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageUnitToObjectCache(current);
                }

                updatedCollection.Add(current);
                index += 1;
            }
            // The list is brought into line with the rebuilt collection in one step, after all
            // units have been loaded.
            _storageUnits.SyncInternal(updatedCollection);
        }

        /// <summary>
        /// Only the storage unit association is undone; for any other association id only the
        /// version is restored.
        /// </summary>
        internal override void UndoListAdded(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListAddedArgs addedArgs)
        {
            bool wasRemoved = false;

            switch (addedArgs.AssociationId)
            {
                case Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits:
                    // The unit is taken out of the list and dropped from the object cache,
                    // reversing both steps of the add.
                    wasRemoved = _storageUnits.RemoveInternal((StorageUnit)addedArgs.Value.ReferenceTypeValue);
                    Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageUnit)addedArgs.Value.ReferenceTypeValue);
                    break;
            }

            // Need to undo the post change version of the object, since we're undoing the 'Add'
            SetVersionFromUndo(addedArgs.OldVersion);
        }

        internal override void UndoListClear(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListClearedArgs clearedArgs)
        {
            switch (clearedArgs.AssociationId)
            {
                case Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits:
                    // Each unit recorded when the list was cleared is appended again in recorded
                    // order and put back in the object cache.
                    foreach (Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.CMVariant entry in clearedArgs.DeletedObjects)
                    {
                        _storageUnits.AddInternal((StorageUnit)entry.ReferenceTypeValue);
                        Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageUnitToObjectCache((StorageUnit)entry.ReferenceTypeValue);
                    }
                    break;
            }

            // Need to undo the post change version of the object, since we're undoing the 'Clear'
            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        internal override void UndoListMoved(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListMovedArgs movedArgs)
        {
            switch (movedArgs.AssociationId)
            {
                case Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits:
                    // The indexes are used in reverse; e.g. a move from 1 to 4 is undone by moving
                    // the item at 4 back to 1.
                    _storageUnits.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
                    break;
            }

            // Need to undo the post change version of the object, since we're undoing the 'Move'
            SetVersionFromUndo(movedArgs.OldVersion);
        }

        internal override void UndoListRemoved(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListRemovedArgs removedArgs)
        {
            switch (removedArgs.AssociationId)
            {
                case Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits:
                    _storageUnits.InsertInternalCheckExisting(removedArgs.Index, (StorageUnit)removedArgs.Value.ReferenceTypeValue);
                    Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageUnitToObjectCache((StorageUnit)removedArgs.Value.ReferenceTypeValue);
                    break;
            }

            // Need to undo the post change version of the object, since we're undoing the 'Remove'
            SetVersionFromUndo(removedArgs.OldVersion);
        }

        internal override void UndoListSwapped(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListSwappedArgs swappedArgs)
        {

            switch (swappedArgs.AssociationId)
            {
                case Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits:
                    // Equal indexes mean the swap changed nothing, so only the version is
                    // restored.
                    if (swappedArgs.IndexFrom != swappedArgs.IndexTo)
                    {
                        _storageUnits.MoveInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
                        // Treating a move as remove then insert, the first move shifts items
                        // between the two indexes by one, hence the adjusted index. E.g. from 1,
                        // to 4 on [A,E,C,D,B]: moving 1 to 4 gives [A,C,D,B,E], then moving 3 to 1
                        // gives [A,B,C,D,E].
                        _storageUnits.MoveInternal(swappedArgs.IndexFrom < swappedArgs.IndexTo ? swappedArgs.IndexTo - 1 : swappedArgs.IndexTo + 1, swappedArgs.IndexFrom);
                    }
                    break;
            }

            // Need to undo the post change version of the object, since we're undoing the 'Swap'
            SetVersionFromUndo(swappedArgs.OldVersion);
        }

        /// <summary>
        /// Interface entry point that forwards to the public method, returning the unit as
        /// IStorageUnit.
        /// </summary>
        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageUnit Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageZone.CreateNewStorageUnitAndAddToCollection()
        {
            return this.CreateNewStorageUnitAndAddToCollection();
        }

        /// <summary>
        /// Reuses the factory built in the constructor unless the helper replaces it, and stores
        /// the result back.
        /// </summary>
        private Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone GetChannel()
        {
            _factory = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone>("IStorageZone", _factory);
            return Cyretix.As.Oib.Common.Utilities.EndpointCache.GetChannel<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone>(CmIdent, _factory, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
        }

        /// <summary>
        /// The server clear runs first; only after it returns are the version, object cache and
        /// undo record changed, so an exception from the call leaves the local state untouched.
        /// </summary>
        private void StorageUnits_ListClearing(object sender, Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            System.Int32 newVersion = Version;

            Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone channel = GetChannel();
            Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.StorageUnitsClear, OID, ref newVersion, _factory);

            base.SetVersion(newVersion);

            // Every unit OID in the list is removed from the cache in one batch; the returned
            // relationships are kept in the undo record so they can be restored.
            System.Collections.Generic.Dictionary<PersistBase, string> relationships = Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.RemoveBatch(_storageUnits.GetOIDs());
            // The list is read again here, still holding the units, to record them as the
            // DeletedObjects that UndoListClear re-adds.
            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.AddListUpdate(new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListClearedArgs(this, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits, _storageUnits.ToCMVariantList(), Version, args.OldVersion, relationships, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.CurrentAccountName));

        }

        private void StorageUnits_ListMoving(object sender, Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            System.Int32 newVersion = Version;

            Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone channel = GetChannel();
            // The two event values go to the service as the move indexes, and the same pair is
            // recorded for UndoListMoved.
            Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.StorageUnitsMove, OID, args.Value1, args.Value2, ref newVersion, _factory);

            base.SetVersion(newVersion);

            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.AddListUpdate(new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListMovedArgs(this, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits, args.Value1, args.Value2, Version, args.OldVersion, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        private void StorageUnits_ListRemoving(object sender, Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // Successor and predecessor links of the unit are cleaned up before the service call.
            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.CleanupSuccPreds((StorageUnit)args.Item.ReferenceTypeValue, false);

            System.Int32 newVersion = Version;

            // The position is taken while the unit is still in the list; it is sent to the service
            // and recorded so UndoListRemoved can reinsert at the same place.
            System.Int32 index = StorageUnits.IndexOf((StorageUnit)args.Item.ReferenceTypeValue);

            Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone channel = GetChannel();
            Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.StorageUnitsRemove, OID, index, ref newVersion, _factory);

            base.SetVersion(newVersion);

            // Removing the unit from the cache returns its relationships, which the undo record
            // keeps.
            System.Collections.Generic.Dictionary<PersistBase, string> relationships = Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((StorageUnit)args.Item.ReferenceTypeValue);

            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.AddListUpdate(new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListRemovedArgs(this, args.Item, relationships, index, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits, Version, args.OldVersion, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        private void StorageUnits_ListSwapping(object sender, Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            System.Int32 newVersion = Version;

            Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageZone channel = GetChannel();
            // Same pattern as moving: the service swaps the two indexes and the pair is recorded
            // for UndoListSwapped to reverse.
            Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallVoidRefFactory(CmIdent, channel.StorageUnitsSwap, OID, args.Value1, args.Value2, ref newVersion, _factory);

            base.SetVersion(newVersion);

            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches.TransactionCache.AddListUpdate(new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListSwappedArgs(this, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.AssociationIds.StorageZone_StorageUnits, args.Value1, args.Value2, Version, args.OldVersion, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        #endregion Methods
    }
}

/*
 * Client-side wrapper for an enterprise object and its ordered Sites list, kept in step with a
 * remote IEnterprise service. LoadData builds or refreshes the wrapper from contract data, reusing
 * existing Site wrappers, and registers objects in the session object cache. Creating a site, and
 * the clear, move, remove and swap handlers on Sites, follow one pattern. Each calls the service
 * with the object's OID and its version passed by ref, then stores the returned version. It then
 * records the change in TransactionCache with the new and old versions. The Undo methods reverse
 * those recorded changes locally and restore the old version.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Transactions;
    using Contracts = Cyretix.As.Oib.ConfigurationManager.Contracts;

    /// <summary>
    /// Serializable and COM-visible; COM clients see only Interfaces.IEnterprise, since no
    /// automatic class interface is generated.
    /// </summary>
    [Serializable, Guid("11287BB4-C245-40AC-9032-9D8E500041C3"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(Interfaces.IEnterprise))]
    public class Enterprise : Isa95Base, Interfaces.IEnterprise, Interfaces.IIsa95Base
    {
        /// <summary>
        /// Refreshed on each GetChannel call and passed to every service call; GetBaseFactory and
        /// EndpointAddress read it without refreshing it.
        /// </summary>
        private ChannelFactory<Contracts.Service.IEnterprise> _factory;

        /// <summary>
        /// Everything, including creating Sites and attaching its handlers, happens in LoadData.
        /// </summary>
        internal Enterprise(Contracts.Data.Enterprise copy)
        {
            this.LoadData(copy);
        }

        public Site CreateNewSiteAndAddToCollection()
        {
            using (TransactionScope scope = TransactionCache.CreateNewScope())
            {
                Logger.DoLog("CreateNewSiteAndAddToCollection(): Transaction has started", new object[0]);
                // The version is copied because nOIDParentVersion is overwritten through ref by
                // the service call, while oldVersion must keep the pre-add value for the recorded
                // update.
                int nOIDParentVersion = base.Version;
                int oldVersion = nOIDParentVersion;
                Contracts.Service.IEnterprise channel = this.GetChannel();
                // The server creates the site under this OID and returns its data. That data is
                // wrapped in a new Site, and the updated parent version comes back through the ref
                // argument.
                Site item = new Site(EndpointCache.DoReliableCallRefFactory<Contracts.Data.Site, Contracts.Service.IEnterprise, int, int>(CmIdent, new EndpointCache.RMDelRef<Contracts.Data.Site, int, int>(channel.SitesAdd), base.OID, ref nOIDParentVersion, this._factory));
                Logger.DoLog("CreateNewSiteAndAddToCollection(): New Site " + item.Name, new object[0]);
                base.SetVersion(nOIDParentVersion);
                // The site is appended directly. The only Sites handlers this class attaches are
                // clearing, moving, removing and swapping, and the add has already reached the
                // service.
                this.Sites.AddInternal(item);
                Logger.DoLog("CreateNewSiteAndAddToCollection(): Before adding to object cache", new object[0]);
                Session.CurrentSession.ObjectCache.AddSiteToObjectCache(item, false);
                Logger.DoLog("CreateNewSiteAndAddToCollection(): After adding to object cache", new object[0]);
                // Records the site at index Count - 1, the last position after the append. The new
                // and old versions are stored too, so UndoListAdded can remove the site and
                // restore oldVersion.
                TransactionCache.AddListUpdate(new ListAddedArgs(this, new Contracts.Data.Notifications.CMVariant((object)item), this.Sites.Count - 1, Contracts.Data.Notifications.AssociationIds.Enterise_Sites, base.Version, oldVersion, Helper.ProxyEndpointHelper.CurrentAccountName));
                Logger.DoLog("CreateNewSiteAndAddToCollection(): After adding to transaction cache", new object[0]);
                // Without Complete, disposing the scope at the end of the using block does not
                // commit the transaction, for example when any step above throws.
                scope.Complete();
                Logger.DoLog("CreateNewSiteAndAddToCollection(): Transaction completed", new object[0]);
                return item;
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Any exception is swallowed, so the result is whatever text had been appended before
            // the failure.
            try
            {
                builder.AppendFormatSafe("{0}", new object[] { base.ToString() });
                builder.AppendFormatSafe("#Sites: '{0}'", new object[] { this.Sites.LogCount() });
            }
            catch
            {
            }
            return builder.ToString();
        }

        ~Enterprise()
        {
            // Sites is only created when base.LoadData returns true, so it can be null here; the
            // four handlers attached in LoadData are detached.
            if (this.Sites != null)
            {
                this.Sites.ListClearing -= new ListChangeEvent(this.Sites_ListClearing);
                this.Sites.ListMoving -= new ListChangeEvent(this.Sites_ListMoving);
                this.Sites.ListRemoving -= new ListChangeEvent(this.Sites_ListRemoving);
                this.Sites.ListSwapping -= new ListChangeEvent(this.Sites_ListSwapping);
            }
        }

        internal override Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return this.GetChannel();
        }

        internal override ChannelFactory GetBaseFactory()
        {
            return this._factory;
        }

        /// <summary>
        /// Sites is created and its handlers attached only when base.LoadData returns true; later
        /// loads reuse the same list. The enterprise is registered in the object cache on every
        /// load.
        /// </summary>
        internal void LoadData(Contracts.Data.Enterprise copy)
        {
            if (base.LoadData(copy))
            {
                base.ObjectType = Contracts.Data.ObjectType.Enterprise;
                this.Sites = new ListProxy<Site>(this, false);
                this.Sites.ListClearing += new ListChangeEvent(this.Sites_ListClearing);
                this.Sites.ListMoving += new ListChangeEvent(this.Sites_ListMoving);
                this.Sites.ListRemoving += new ListChangeEvent(this.Sites_ListRemoving);
                this.Sites.ListSwapping += new ListChangeEvent(this.Sites_ListSwapping);
            }
            Session.CurrentSession.ObjectCache.AddEnterpriseToObjectCache(this, false);
            // The dictionary is keyed by position in copy.Sites. For three incoming sites with
            // keys 0 and 2 present, sites 0 and 2 reuse their wrappers and are reloaded, while
            // site 1 gets a new wrapper that is added to the cache.
            Dictionary<int, Site> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Site, Site>(this.Sites, copy.Sites);
            List<Site> collRefWrappers = new List<Site>(copy.Sites.Count);
            int key = 0;
            foreach (Contracts.Data.Site site in copy.Sites)
            {
                Site item;
                if (newIndexesAndObjects.ContainsKey(key))
                {
                    item = newIndexesAndObjects[key];
                    item.LoadData(site);
                }
                else
                {
                    item = new Site(site);
                    Session.CurrentSession.ObjectCache.AddSiteToObjectCache(item, false);
                }
                collRefWrappers.Add(item);
                key++;
            }
            // The rebuilt list, in the same order as copy.Sites, is handed to SyncInternal in a
            // single call after every wrapper is ready.
            this.Sites.SyncInternal(collRefWrappers);
        }

        internal void LoadDataPredecessorsSuccessors()
        {
            base.LoadDataPredecessorsSuccessors();
        }

        private Contracts.Service.IEnterprise GetChannel()
        {
            // Uses the "IEnterprise" name for the factory and CmIdent as the EndpointCache
            // identity, the same identity passed to every service call in this class.
            this._factory = Helper.ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IEnterprise>("IEnterprise", this._factory);
            return EndpointCache.GetChannel<Contracts.Service.IEnterprise>(CmIdent, this._factory, Logger.LogLevel.Warn);
        }

        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            // Only the Sites association is handled, but the version is restored for any
            // association id.
            if (addedArgs.AssociationId == Contracts.Data.Notifications.AssociationIds.Enterise_Sites)
            {
                this.Sites.RemoveInternal((Site)addedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Site)addedArgs.Value.ReferenceTypeValue);
            }
            base.SetVersionFromUndo(addedArgs.OldVersion);
        }

        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            if (clearedArgs.AssociationId == Contracts.Data.Notifications.AssociationIds.Enterise_Sites)
            {
                // Each site recorded when the list was cleared is appended back in recorded order
                // and re-cached with its subobjects, because clearing removed them from the cache.
                foreach (Contracts.Data.Notifications.CMVariant variant in clearedArgs.DeletedObjects)
                {
                    this.Sites.AddInternal((Site)variant.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddSiteAndSubobjectsToObjectCache((Site)variant.ReferenceTypeValue);
                }
            }
            base.SetVersionFromUndo(clearedArgs.OldVersion);
        }

        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            if (movedArgs.AssociationId == Contracts.Data.Notifications.AssociationIds.Enterise_Sites)
            {
                // The move is reversed by moving from the recorded destination index back to the
                // source index.
                this.Sites.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
            }
            base.SetVersionFromUndo(movedArgs.OldVersion);
        }

        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            if (removedArgs.AssociationId == Contracts.Data.Notifications.AssociationIds.Enterise_Sites)
            {
                // Reinserts the site at the index captured before removal and re-caches it with
                // its subobjects.
                this.Sites.InsertInternalCheckExisting(removedArgs.Index, (Site)removedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.AddSiteAndSubobjectsToObjectCache((Site)removedArgs.Value.ReferenceTypeValue);
            }
            base.SetVersionFromUndo(removedArgs.OldVersion);
        }

        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            if (swappedArgs.AssociationId == Contracts.Data.Notifications.AssociationIds.Enterise_Sites)
            {
                // A swap is reversed by swapping the same two entries back.
                this.Sites.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            }
            base.SetVersionFromUndo(swappedArgs.OldVersion);
        }

        private void Sites_ListClearing(object sender, ListChangeArgs args)
        {
            // The service clears the list before the cache and the transaction record are updated.
            int nOIDParentVersion = base.Version;
            Contracts.Service.IEnterprise channel = this.GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IEnterprise, int, int>(CmIdent, new EndpointCache.RMDelVoidRef<int, int>(channel.SitesClear), base.OID, ref nOIDParentVersion, this._factory);
            base.SetVersion(nOIDParentVersion);
            // GetOIDs and ToCMVariantList read the current contents of Sites. These must still be
            // the sites being cleared, so the batch removal drops them and UndoListClear can
            // restore them.
            Dictionary<PersistBase, string> removedObjects = Session.CurrentSession.ObjectCache.RemoveBatch(this.Sites.GetOIDs());
            TransactionCache.AddListUpdate(new ListClearedArgs(this, Contracts.Data.Notifications.AssociationIds.Enterise_Sites, this.Sites.ToCMVariantList(), base.Version, args.OldVersion, removedObjects, Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        private void Sites_ListMoving(object sender, ListChangeArgs args)
        {
            int nOIDParentVersion = base.Version;
            Contracts.Service.IEnterprise channel = this.GetChannel();
            // Value1 and Value2 are sent to the service and recorded in the same order, and
            // UndoListMoved relies on them to reverse the move.
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IEnterprise, int, int, int, int>(CmIdent, new EndpointCache.RMDelVoidRef<int, int, int, int>(channel.SitesMove), base.OID, args.Value1, args.Value2, ref nOIDParentVersion, this._factory);
            base.SetVersion(nOIDParentVersion);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, Contracts.Data.Notifications.AssociationIds.Enterise_Sites, args.Value1, args.Value2, base.Version, args.OldVersion, Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        private void Sites_ListRemoving(object sender, ListChangeArgs args)
        {
            // Successor and predecessor links are cleaned before anything else. The index is taken
            // while the site is still in Sites, because the service removes by position, not by
            // OID.
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((Site)args.Item.ReferenceTypeValue, false);
            int nOIDParentVersion = base.Version;
            int index = this.Sites.IndexOf((Site)args.Item.ReferenceTypeValue);
            Contracts.Service.IEnterprise channel = this.GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IEnterprise, int, int, int>(CmIdent, new EndpointCache.RMDelVoidRef<int, int, int>(channel.SitesRemove), base.OID, index, ref nOIDParentVersion, this._factory);
            base.SetVersion(nOIDParentVersion);
            // The objects removed from the cache go into the recorded update along with the index,
            // which UndoListRemoved uses to reinsert the site.
            Dictionary<PersistBase, string> removedObjects = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Site)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, removedObjects, index, Contracts.Data.Notifications.AssociationIds.Enterise_Sites, base.Version, args.OldVersion, Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        private void Sites_ListSwapping(object sender, ListChangeArgs args)
        {
            int nOIDParentVersion = base.Version;
            Contracts.Service.IEnterprise channel = this.GetChannel();
            // The service swaps the two positions given by Value1 and Value2, and the same pair is
            // recorded for UndoListSwapped.
            EndpointCache.DoReliableCallVoidRefFactory<Contracts.Service.IEnterprise, int, int, int, int>(CmIdent, new EndpointCache.RMDelVoidRef<int, int, int, int>(channel.SitesSwap), base.OID, args.Value1, args.Value2, ref nOIDParentVersion, this._factory);
            base.SetVersion(nOIDParentVersion);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, Contracts.Data.Notifications.AssociationIds.Enterise_Sites, args.Value1, args.Value2, base.Version, args.OldVersion, Helper.ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// The COM interface returns the same Site as the public method, typed as Interfaces.ISite.
        /// </summary>
        Interfaces.ISite Interfaces.IEnterprise.CreateNewSiteAndAddToCollection()
        {
            return this.CreateNewSiteAndAddToCollection();
        }

        /// <summary>
        /// Assigned only in LoadData; it stays null when base.LoadData returns false on the first
        /// load.
        /// </summary>
        public ListProxy<Site> Sites { get; private set; }

        Interfaces.IVector Interfaces.IEnterprise.Sites
        {
            get
            {
                return this.Sites;
            }
        }

        internal override string EndpointAddress
        {
            get
            {
                // Returns an empty string until GetChannel has created a factory that has an
                // address.
                if (this._factory != null && this._factory.Endpoint.Address != null)
                {
                    return this._factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }
    }
}

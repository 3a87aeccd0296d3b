/*
 * Wraps an enterprise configuration object and keeps its Sites collection in step with the remote
 * IEnterprise service. Construction goes through LoadData, which fills the base data, creates the
 * Sites list proxy with its change handlers, registers the enterprise in the session object cache
 * and merges the incoming sites into existing site proxies. Each change to Sites (add, clear,
 * move, remove, swap) is sent to the service with the current Version by reference; the returned
 * version is stored, and a list-change record holding the new and old versions is added to
 * TransactionCache. The Undo methods reverse such records locally and restore the old version.
 * GetChannel refreshes the shared _factory before every service call.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Transactions;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.IdentityModel.Tokens;

/* CM Service: */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

/* CM Proxy: */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.LocalDB;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Governance;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;

/* Common Utility: */
using Cyretix.As.Oib.Common.Utilities;

/* Common Proxy: */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Loadbalancing;
using System.ServiceModel;
#endregion

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [Serializable]
    [Guid("11287BB4-C245-40AC-9032-9D8E500041C3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise))]
    public class Enterprise : Isa95Base, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise
    {
        #region Attributes / Properties


        /// <summary>
        /// Null until the first GetChannel call. It is reassigned on every GetChannel call and
        /// handed to each EndpointCache call, GetBaseFactory and EndpointAddress.
        /// </summary>
        private ChannelFactory<IEnterprise> _factory;


        /// <summary>
        /// Basic
        /// </summary>
        internal override string EndpointAddress
        {
            get
            {
                // Before any channel has been requested _factory is null, so the address reads as
                // an empty string.
                if (_factory?.Endpoint.Address != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }
                return String.Empty;
            }
        }


        /// <summary>
        /// Assigned only in LoadData, and only when base.LoadData returns true; it stays null if
        /// that has never happened.
        /// </summary>
        public ListProxy<Site> Sites { get; private set; }


        #region Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise

        /// <summary>
        /// Returns the same ListProxy instance, typed as the interface's IVector.
        /// </summary>
        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IVector Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise.Sites
        {
            get
            {
                return Sites;
            }
        }


        #endregion


        #endregion

        #region Events, Deklarations

        #endregion




        #region Constructor


        /// <summary>
        /// Enterprise constructor
        /// </summary>
        /// <param name="copy">A contract part copy of this class. Will be loaded into
        /// this class instance.</param>
        internal Enterprise(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Enterprise copy)
        {
            // Loading also registers this instance in the session object cache, so a newly built
            // Enterprise is reachable through the cache at once.
            LoadData(copy);
        }



        #endregion

        #region Method Sites


        /// <summary>
        /// Disposes this instance
        /// </summary>
        ~Enterprise()
        {
            // Sites may still be null here, so the handlers are detached only when the list
            // exists.
            if (Sites != null)
            {
                Sites.ListClearing -= Sites_ListClearing;
                Sites.ListMoving -= Sites_ListMoving;
                Sites.ListRemoving -= Sites_ListRemoving;
                Sites.ListSwapping -= Sites_ListSwapping;
            }
        }


        public Site CreateNewSiteAndAddToCollection()
        {
            using (new Log4NetRuntimeContextScope("CreateNewSiteAndAddToCollection"))
            {
                using (TransactionScope transactionScope = TransactionCache.CreateNewScope())
                {
                    Logger.DoLog("CreateNewSiteAndAddToCollection(): Transaction has started");
                    // version is passed by reference and replaced with the version returned by the
                    // service; oldVersion keeps the value from before the call so the transaction
                    // record can restore it on undo.
                    int version = Version;
                    int oldVersion = version;

                    IEnterprise cm = GetChannel();

                    // The service creates the site under this enterprise's OID and returns its
                    // contract data, from which the local Site proxy is built.
                    Contracts.Data.Site updatedObj = EndpointCache.DoReliableCallRefFactory<Contracts.Data.Site, IEnterprise, Int32, Int32>(CmIdent, cm.SitesAdd, OID, ref version, _factory);
                    Site newSite = new Site(updatedObj);
                    Logger.DoLog("CreateNewSiteAndAddToCollection(): New Site " + newSite.Name);
                    SetVersion(version);
                    Sites.AddInternal(newSite);

                    Logger.DoLog("CreateNewSiteAndAddToCollection(): Before adding to object cache");
                    Session.CurrentSession.ObjectCache.AddSiteToObjectCache(newSite);
                    Logger.DoLog("CreateNewSiteAndAddToCollection(): After adding to object cache");


                    // Sites.Count - 1 is recorded as the index, which assumes AddInternal put the
                    // site last; with two sites before the call, the recorded index is 2.
                    TransactionCache.AddListUpdate(new ListAddedArgs(this, new CMVariant(newSite), Sites.Count - 1, AssociationIds.Enterise_Sites, Version, oldVersion, ProxyEndpointHelper.CurrentAccountName));
                    Logger.DoLog("CreateNewSiteAndAddToCollection(): After adding to transaction cache");

                    // Reached only when every step above succeeded; an exception leaves the scope
                    // without Complete, so disposing it rolls the ambient transaction back.
                    transactionScope.Complete();
                    Logger.DoLog("CreateNewSiteAndAddToCollection(): Transaction completed");

                    return newSite;
                }
            }
        }


        /// <summary>
        /// Any exception is swallowed and whatever was appended so far is returned, e.g. only the
        /// base text when Sites is null.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strB = new StringBuilder();
            try
            {
                strB.AppendFormatSafe("{0}", base.ToString());
                strB.AppendFormatSafe("#Sites: '{0}'", Sites.LogCount());
            }
            catch { }

            return strB.ToString();
        }

        #endregion


        #region Internal Methods



        /// <summary>
        /// Basic
        /// </summary>
        internal override IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        internal void LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Enterprise copy)
        {
            // Only when base.LoadData returns true is a new Sites list created and its handlers
            // attached; otherwise the existing list and handlers are kept.
            if (base.LoadData(copy))
            {
                this.ObjectType = ObjectType.Enterprise;

                // The enterprise is passed as the list's owner.
                Sites = new ListProxy<Site>(this);

                Sites.ListClearing += Sites_ListClearing;
                Sites.ListMoving += Sites_ListMoving;
                Sites.ListRemoving += Sites_ListRemoving;
                Sites.ListSwapping += Sites_ListSwapping;
            }

            // Runs on every load, whatever base.LoadData returned.
            Session.CurrentSession.ObjectCache.AddEnterpriseToObjectCache(this);

            // Add new items and refresh existing...
            Dictionary<int, Site> ndxObjects = CollectionHelper.GetNewIndexesAndObjects(Sites, copy.Sites);
            // ndxObjects is keyed by position in copy.Sites and holds existing proxies to reuse.
            // Example: three incoming sites with keys 0 and 2 present reload those two proxies,
            // while position 1 gets a new Site that is also added to the object cache.
            List<Site> updateCol = new List<Site>(copy.Sites.Count);
            int i = 0;
            foreach (Contracts.Data.Site siteCopy in copy.Sites)
            {
                Site currentSiteProxy;
                if (ndxObjects.ContainsKey(i))
                {
                    currentSiteProxy = ndxObjects[i];
                    currentSiteProxy.LoadData(siteCopy);
                }
                else
                {
                    currentSiteProxy = new Site(siteCopy);
                    Session.CurrentSession.ObjectCache.AddSiteToObjectCache(currentSiteProxy);
                }
                updateCol.Add(currentSiteProxy);
                i++;
            }
            // The list is replaced with updateCol in the incoming order, so existing site proxies
            // are reused instead of being rebuilt.
            Sites.SyncInternal(updateCol);
        }


        /// <summary>
        /// Basic
        /// </summary>
        internal void LoadDataPredecessorsSuccessors()
        {
            // Just passes through to the base implementation.
            base.LoadDataPredecessorsSuccessors();
        }


        /// <summary>
        /// Basic
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
            // Only the Sites association is undone here; for any other association id only the
            // version is rolled back.
            if (addedArgs.AssociationId == AssociationIds.Enterise_Sites)
            {
                Sites.RemoveInternal((Site)addedArgs.Value.ReferenceTypeValue);
                Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Site)addedArgs.Value.ReferenceTypeValue);
            }

            // The version goes back to the value from before the change, whatever the association
            // id.
            this.SetVersionFromUndo(addedArgs.OldVersion);
        }

        /// <summary>
        /// Basic
        /// </summary>
        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
            if (clearedArgs.AssociationId == AssociationIds.Enterise_Sites)
            {
                foreach (CMVariant deletedObject in clearedArgs.DeletedObjects)
                {
                    // Sites and their subobjects are added back to the cache because clearing took
                    // them out with RemoveBatch.
                    Sites.AddInternal((Site)deletedObject.ReferenceTypeValue);
                    Session.CurrentSession.ObjectCache.AddSiteAndSubobjectsToObjectCache((Site)deletedObject.ReferenceTypeValue);
                }
            }

            SetVersionFromUndo(clearedArgs.OldVersion);
        }

        /// <summary>
        /// Basic
        /// </summary>
        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
            if (movedArgs.AssociationId == AssociationIds.Enterise_Sites)
            {
                // From and to are swapped to reverse the move; a move from 0 to 3 is undone by
                // moving 3 back to 0.
                Sites.MoveInternal(movedArgs.IndexTo, movedArgs.IndexFrom);
            }

            this.SetVersionFromUndo(movedArgs.OldVersion);
        }

        /// <summary>
        /// Basic
        /// </summary>
        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
            if (removedArgs.AssociationId == AssociationIds.Enterise_Sites)
            {
                // The removed site is reinserted at the recorded index.
                Sites.InsertInternalCheckExisting(removedArgs.Index, (Site)removedArgs.Value.ReferenceTypeValue);
                // Subobjects are re-added as well, since the remove handler cleaned up the site's
                // successors and predecessors in the cache.
                Session.CurrentSession.ObjectCache.AddSiteAndSubobjectsToObjectCache((Site)removedArgs.Value.ReferenceTypeValue);
            }

            SetVersionFromUndo(removedArgs.OldVersion);
        }

        /// <summary>
        /// Basic
        /// </summary>
        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
            if (swappedArgs.AssociationId == AssociationIds.Enterise_Sites)
            {
                // A swap is reversed by swapping the same two entries back.
                Sites.SwapInternal(swappedArgs.IndexFrom, swappedArgs.IndexTo);
            }

            SetVersionFromUndo(swappedArgs.OldVersion);
        }


        #endregion

        #region Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise

        /// <summary>
        /// Returns the concrete Site through the interface's ISite type.
        /// </summary>
        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.ISite Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IEnterprise.CreateNewSiteAndAddToCollection()
        {
            return CreateNewSiteAndAddToCollection();
        }


        #endregion

        #region Helpers


        private IEnterprise GetChannel()
        {
            // The current factory is passed in and the result stored back, so later calls and
            // GetBaseFactory see the same factory.
            _factory = ProxyEndpointHelper.GetChannelFactory<IEnterprise>("IEnterprise", _factory);

            return EndpointCache.GetChannel<IEnterprise>(CmIdent, _factory);
        }


        /// <summary>
        /// Basic
        /// </summary>
        internal override ChannelFactory GetBaseFactory()
        {
            // May return null if no service call has been made yet.
            return _factory;
        }


        #endregion




        #region List Event Handler


        /// <summary>
        /// Sites is read after the service call to collect OIDs for cache removal and the variant
        /// list for undo, so the entries must still be present when this handler runs. If the call
        /// throws, the version, cache and transaction records stay unchanged.
        /// </summary>
        private void Sites_ListClearing(object sender, ListChangeArgs args)
        {
            int version = Version;

            IEnterprise cm = GetChannel();

            EndpointCache.DoReliableCallVoidRefFactory<IEnterprise, Int32, Int32>(CmIdent, cm.SitesClear, OID, ref version, _factory);

            SetVersion(version);

            // remove the successors of objects in that collection from cache
            var rangeToRemove = Sites.GetOIDs();
            Dictionary<PersistBase, string> listToRelease = Session.CurrentSession.ObjectCache.RemoveBatch(rangeToRemove);
            TransactionCache.AddListUpdate(new ListClearedArgs(this, AssociationIds.Enterise_Sites, Sites.ToCMVariantList(), Version, args.OldVersion, listToRelease, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Value1 and Value2 are unboxed with (Int32) casts, so they must hold boxed ints, or an
        /// InvalidCastException is thrown before the service is called.
        /// </summary>
        private void Sites_ListMoving(object sender, ListChangeArgs args)
        {
            int version = Version;

            IEnterprise cm = GetChannel();

            EndpointCache.DoReliableCallVoidRefFactory<IEnterprise, Int32, Int32, Int32, Int32>(CmIdent, cm.SitesMove, OID, (Int32)args.Value1, (Int32)args.Value2, ref version, _factory);

            SetVersion(version);
            TransactionCache.AddListUpdate(new ListMovedArgs(this, AssociationIds.Enterise_Sites, (Int32)args.Value1, (Int32)args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// The site's cache successors and predecessors are cleaned up before the service call, so
        /// a failing call leaves them already removed.
        /// </summary>
        private void Sites_ListRemoving(object sender, ListChangeArgs args)
        {
            // remove successors of the object to be removed from cache
            Session.CurrentSession.ObjectCache.CleanupSuccessorsPredecessors((Site)args.Item.ReferenceTypeValue);

            int version = Version;

            // Get index for sent oid instead for index of curent
            Int32 indexValue = Sites.IndexOf((Site)args.Item.ReferenceTypeValue);

            IEnterprise cm = GetChannel();

            EndpointCache.DoReliableCallVoidRefFactory<IEnterprise, Int32, Int32, Int32>(CmIdent, cm.SitesRemove, OID, indexValue, ref version, _factory);

            SetVersion(version);

            // The cache removal returns the objects to release, which are stored in the
            // transaction record together with the index for UndoListRemoved.
            var listToRelease = Session.CurrentSession.ObjectCache.RemoveIsa95BaseFromObjectCache((Site)args.Item.ReferenceTypeValue);
            TransactionCache.AddListUpdate(new ListRemovedArgs(this, args.Item, listToRelease, indexValue, AssociationIds.Enterise_Sites, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }
        /// <summary>
        /// Follows the same order as moving: service call, store the returned version, then record
        /// the swap with the new and old versions.
        /// </summary>
        private void Sites_ListSwapping(object sender, ListChangeArgs args)
        {
            int version = Version;

            IEnterprise cm = GetChannel();

            EndpointCache.DoReliableCallVoidRefFactory<IEnterprise, Int32, Int32, Int32, Int32>(CmIdent, cm.SitesSwap, OID, (Int32)args.Value1, (Int32)args.Value2, ref version, _factory);

            SetVersion(version);
            TransactionCache.AddListUpdate(new ListSwappedArgs(this, AssociationIds.Enterise_Sites, (Int32)args.Value1, (Int32)args.Value2, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }


        #endregion
    }
}

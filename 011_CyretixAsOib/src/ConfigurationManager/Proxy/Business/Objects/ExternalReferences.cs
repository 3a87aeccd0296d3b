/*
 * Keeps a client-side copy of a server-held set of referenced objects in step with the service.
 * LoadData rebuilds the local set from a data-contract copy. It resolves each incoming reference
 * through the session object cache and drops local members that the copy no longer holds. Changes
 * to the set raise adding, clearing and removing events. Their handlers send the change to the
 * service, store the version it returns, and record the change in the transaction cache. Undo
 * later reverses those records with the set's internal add and remove methods and restores the old
 * version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using CMProxyObjects = Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using CMProxyBusinessObjects = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    ///    ExternalReferences - Class
    /// </summary>
    [Serializable]
    public class ExternalReferences : PersistBase
    {
        /// <summary>
        ///    _factory - Channel factory of the service.
        /// </summary>
        private ChannelFactory<IExternalReferences> _factory;

        /// <summary>
        ///    ExternalReferences - Constructor
        /// </summary>
        /// <param name="copy"> copy.</param>
        internal ExternalReferences(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ExternalReferences copy)
            : base()
        {
            // The constructor goes through LoadData, so a new proxy and a refreshed one take the
            // same path, including registration in the session object cache.
            LoadData(copy);
        }

        /// <summary>
        ///    ReferencedObjects - Associated ObjectType
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.SetProxy<Isa95Base> ReferencedObjects
        {
            get { return _referencedObjects; }

            set { _referencedObjects = value; }
        }

        /// <summary>
        ///    _referencedObjects - Field
        /// </summary>
        private SetProxy<Isa95Base> _referencedObjects;

        /// <summary>
        ///    EndpointAddress - Gets the endpoint address from service client.
        /// </summary>
        internal string EndpointAddress
        {
            get
            {
                // _factory stays null until GetChannel has run once, so before the first service
                // call this property returns an empty string.
                if ((_factory != null) && (_factory.Endpoint != null) && (_factory.Endpoint.Address != null))
                {
                    return _factory.Endpoint.Address.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the object Path
        /// </summary>
        public override string Path
        {
            get { return string.Empty; }
        }

        /// <summary>
        ///    ToString - Log Output
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // The empty catch swallows any failure, for example a null ReferencedObjects. Logging
            // then returns whatever was appended before the exception instead of throwing.
            try
            {
                builder.AppendFormatSafe("{0}", base.ToString());
                builder.AppendFormatSafe("ReferencedObjects: '{0}'", ReferencedObjects.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        ///    LoadData - Copy from Data Class to Proxy
        /// </summary>
        /// <param name="copy"> copy.</param>
        internal void LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ExternalReferences copy)
        {
            // The set and its three event subscriptions are created only when base.LoadData
            // returns true. Otherwise the existing set and handlers are reused, so a reload does
            // not subscribe the same handlers a second time.
            bool initialize = base.LoadData(copy);
            if (initialize == true)
            {
                _referencedObjects = new Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.SetProxy<Isa95Base>(this);
                _referencedObjects.SetAdding += ReferencedObjectsOnSetAdding;
                _referencedObjects.SetClearing += ReferencedObjectsOnSetClearing;
                _referencedObjects.SetRemoving += ReferencedObjectsOnSetRemoving;
            }

            CMProxyObjects.Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(this);

            // tempReferences starts with every current member, and each member matched in the copy
            // is struck out. The members left over are stale and are removed at the end. Example:
            // the local set is {A, B} and the copy holds B and C, both found in the cache. B is
            // matched and C is added, so only A is left to remove, giving {B, C}.
            var tempReferences = new Dictionary<Isa95Base, Isa95Base>(_referencedObjects.Count);

            foreach (Isa95Base reference in _referencedObjects)
            {
                // The ContainsKey guard stops Dictionary.Add from throwing if the set enumerates
                // the same object twice.
                if (!tempReferences.ContainsKey(reference))
                    tempReferences.Add(reference, reference);
            }

            foreach (Contracts.Data.Isa95Base reference in copy.ReferencedObjects.Keys)
            {
                // References without an ID are skipped, as are IDs the object cache cannot
                // resolve, since the lookup may return null. A skipped reference is never added,
                // and no local member counts as matched by it.
                if (reference.ID != null)
                {
                    var localReference = (Isa95Base)CMProxyObjects.Session.CurrentSession.ObjectCache.GetPersistBaseNullable(reference.ID);
                    if (localReference != null)
                    {
                        tempReferences.Remove(localReference);
                        if (!_referencedObjects.Contains(localReference))
                        {
                            _referencedObjects.AddInternal(localReference);
                        }
                        else
                        {
                            // A reference that is already a member is taken out and put back, so
                            // membership is the same after this branch as before it.
                            _referencedObjects.RemoveInternal(localReference);
                            _referencedObjects.AddInternal(localReference);
                        }
                    }
                }
            }

            // Anything still in tempReferences was not matched by the copy, so it leaves the local
            // set.
            foreach (KeyValuePair<Isa95Base, Isa95Base> checkedObject in tempReferences)
            {
                _referencedObjects.RemoveInternal(checkedObject.Key);
            }
        }

        /// <summary>
        ///    Undo - Undos the given notification argument.
        /// </summary>
        /// <param name="args"> args.</param>
        internal override void Undo(NotificationBaseArgs args)
        {
            // Only AssociationUpdate notifications for the ExternalReferences_ReferencedObjects
            // association are handled. Any other type or association id passes through without
            // effect.
            NotificationBaseArgs.ArgsType type = args.Type;
            switch (type)
            {
                case NotificationBaseArgs.ArgsType.AssociationUpdate:
                    var argument = (AssociationUpdateArgs)args;
                    AssociationIds id = argument.AssociationId;
                    switch (id)
                    {
                        case AssociationIds.ExternalReferences_ReferencedObjects:
                            // Each cast yields null when the args are of another kind, and the
                            // first non-null one picks the inverse operation. Each branch ends by
                            // restoring OldVersion.
                            var clientRefAddArgs = argument as SetAddedArgs;
                            var clientRefClearArgs = argument as SetClearedArgs;
                            var clientRefRemoveArgs = argument as SetRemovedArgs;
                            if (clientRefAddArgs != null)
                            {
                                var addedItem = (Isa95Base)clientRefAddArgs.Object.ReferenceTypeValue;
                                // Undoing an add removes the object that was added.
                                _referencedObjects.RemoveInternal(addedItem);
                                SetVersionFromUndo(argument.OldVersion);
                            }
                            else if (clientRefClearArgs != null)
                            {
                                // Undoing a clear re-adds every object captured in DeletedObjects.
                                // The clearing handler filled that list from the set's contents
                                // when it ran.
                                foreach (CMVariant cmVar in clientRefClearArgs.DeletedObjects)
                                {
                                    var clearedItem = (Isa95Base)cmVar.ReferenceTypeValue;
                                    _referencedObjects.AddInternal(clearedItem);
                                }
                                SetVersionFromUndo(argument.OldVersion);
                            }
                            else if (clientRefRemoveArgs != null)
                            {
                                var removedItem = (Isa95Base)clientRefRemoveArgs.Object.ReferenceTypeValue;
                                // Undoing a remove puts the removed object back.
                                _referencedObjects.AddInternal(removedItem);
                                SetVersionFromUndo(argument.OldVersion);
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        ///    GetChannel - Gets the channel.
        /// </summary>
        /// <returns> IExternalReferences - interface.</returns>
        private IExternalReferences GetChannel()
        {
            // The current factory is passed back to the helper and the result is stored in
            // _factory. EndpointAddress and the reliable calls below therefore see the factory
            // that produced this channel.
            _factory = ProxyEndpointHelper.GetChannelFactory<IExternalReferences>("IExternalReferences", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory);
        }

        /// <summary>
        ///    ReferencedObjectsOnSetAdding - Adding to set.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="args"> args.</param>
        private void ReferencedObjectsOnSetAdding(object sender, SetChangeArgs args)
        {
            // The cast assumes the set only raises events carrying Isa95Base objects.
            var addedItem = (Isa95Base)args.Object;

            // newVersion starts at the current Version and goes to the service by ref. SetVersion
            // stores whatever value the call leaves in it.
            int newVersion = Version;
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, GetChannel().Isa95BaseAdd, OID, addedItem.OID, addedItem.ObjectType, ref newVersion, _factory);
            SetVersion(newVersion);

            // The update is recorded only after the service call returns. If the call throws,
            // neither the version nor the transaction cache changes.
            TransactionCache.AddListUpdate(new SetAddedArgs(new CMVariant(args.Object), this, AssociationIds.ExternalReferences_ReferencedObjects, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        ///    ReferencedObjectsOnSetClearing - Clearing of set.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="args"> args.</param>
        private void ReferencedObjectsOnSetClearing(object sender, SetChangeArgs args)
        {
            int newVersion = Version;
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, GetChannel().Isa95BaseClear, OID, ref newVersion, _factory);
            SetVersion(newVersion);

            // The snapshot of the set's contents is taken inside the clearing handler. Undo's
            // clear branch re-adds exactly these objects.
            TransactionCache.AddListUpdate(new SetClearedArgs(this, AssociationIds.ExternalReferences_ReferencedObjects, _referencedObjects.ToCMVariantArray(), this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        ///    ReferencedObjectsOnSetRemoving - Removing from set.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="args"> args.</param>
        private void ReferencedObjectsOnSetRemoving(object sender, SetChangeArgs args)
        {
            var toRemove = (Isa95Base)args.Object;

            int newVersion = Version;
            // The service receives the owner's OID together with the removed object's OID and
            // ObjectType, which identify which reference to drop.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, GetChannel().Isa95BaseRemove, OID, toRemove.OID, toRemove.ObjectType, ref newVersion, _factory);
            SetVersion(newVersion);

            TransactionCache.AddListUpdate(new SetRemovedArgs(new CMVariant(args.Object), this, AssociationIds.ExternalReferences_ReferencedObjects, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        ///    ~ExternalReferences - Destructor
        /// </summary>
        ~ExternalReferences()
        {
            // The finalizer detaches the three handlers only if LoadData created the set.
            if (_referencedObjects != null)
            {
                _referencedObjects.SetAdding -= ReferencedObjectsOnSetAdding;
                _referencedObjects.SetClearing -= ReferencedObjectsOnSetClearing;
                _referencedObjects.SetRemoving -= ReferencedObjectsOnSetRemoving;
            }
        }
    }
}

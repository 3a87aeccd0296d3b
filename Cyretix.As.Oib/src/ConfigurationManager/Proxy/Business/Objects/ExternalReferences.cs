/*
 * Keeps a client-side copy of a server object that holds a set of referenced Isa95Base objects,
 * and sends changes to that set to the remote IExternalReferences service. LoadData brings the
 * local set in line with a contract copy, finding each referenced ID through the session object
 * cache. The set's adding, clearing and removing events run handlers that make a reliable server
 * call, take back the new version and record the change in TransactionCache. Undo later reverses
 * such a recorded change locally through the set's internal add and remove. The channel factory is
 * kept in a field and reused by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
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

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [Serializable]
    public class ExternalReferences : PersistBase
    {
        /// <summary>
        /// Not serialized, so after deserialization it is null until GetChannel builds it again.
        /// </summary>
        [NonSerialized]
        private ChannelFactory<IExternalReferences> _factory;

        /// <summary>
        /// Created in LoadData only when the base load returns true; its three events are wired to
        /// the handlers below.
        /// </summary>
        private SetProxy<Isa95Base> _referencedObjects;

        internal ExternalReferences(Contracts.Data.ExternalReferences copy)
        {
            // The constructor does all its setup through LoadData, so the first load creates the
            // set and wires its events.
            LoadData(copy);
        }

        internal string EndpointAddress
        {
            get
            {
                // Gives an empty string while no channel has been built yet (factory null) or the
                // endpoint has no address.
                return _factory?.Endpoint.Address != null ? _factory.Endpoint.Address.ToString() : String.Empty;
            }
        }

        public SetProxy<Isa95Base> ReferencedObjects
        {
            get { return _referencedObjects; }
            set { _referencedObjects = value; }
        }

        public override string Path
        {
            get
            {
                return "";
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // Any exception while formatting, such as a null ReferencedObjects, is swallowed, so
            // the result holds only what was appended before the failure.
            try
            {
                result.AppendFormatSafe("{0}", base.ToString());
                result.AppendFormatSafe("ReferencedObjects: '{0}'", ReferencedObjects.Log());
            }
            catch { }
            return result.ToString();
        }

        internal void LoadData(Contracts.Data.ExternalReferences copy)
        {
            // Only when the base load returns true is a new set created and wired; otherwise the
            // existing set is kept and updated in place below.
            if (base.LoadData(copy))
            {
                _referencedObjects = new SetProxy<Isa95Base>(this);
                this._referencedObjects.SetAdding += ReferencedObjectsOnSetAdding;
                this._referencedObjects.SetClearing += ReferencedObjectsOnSetClearing;
                this._referencedObjects.SetRemoving += ReferencedObjectsOnSetRemoving;
            }
            // The object is added to the session object cache on every LoadData call, before the
            // set is reconciled.
            Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(this);

            // A snapshot of the current members. Each member still listed in the copy is taken out
            // of it, so what is left at the end is what the server no longer lists. Example: local
            // {A,B} and copy {B,C}: B is removed from the snapshot, C is added, and A is left over
            // and removed, giving {B,C}.
            Dictionary<Isa95Base, Isa95Base> _oldReferencedObjects =
                    new Dictionary<Isa95Base, Isa95Base>(_referencedObjects.Count);
            foreach (var item in _referencedObjects)
            {
                if (!_oldReferencedObjects.ContainsKey(item))
                {
                    _oldReferencedObjects.Add(item, item);
                }
            }

            
            // Only the keys of the copy's ReferencedObjects are used. Entries without an ID, or
            // whose ID is not in the object cache, are skipped and never appear locally.
            foreach (Contracts.Data.Isa95Base clientChildRef in copy.ReferencedObjects.Keys)
            {
                if (clientChildRef.ID.HasValue)
                {
                    Isa95Base parent = (Isa95Base)Session.CurrentSession.ObjectCache.GetPersistBaseNullable(clientChildRef.ID, false);
                    if (parent!=null)
                    {
                        _oldReferencedObjects.Remove(parent);

                        if (!_referencedObjects.Contains(parent))
                        {
                            _referencedObjects.AddInternal(parent);
                        }
                        else
                        {
                            // An object already in the set is removed and then added again, so
                            // both branches end with the object in the set once.
                            _referencedObjects.RemoveInternal(parent);
                            _referencedObjects.AddInternal(parent);
                        }
                    }
                }
            }

            foreach (KeyValuePair<Isa95Base,Isa95Base> itemPair in _oldReferencedObjects)
            {
                _referencedObjects.RemoveInternal(itemPair.Key);
            }
        }

        /// <summary>
        /// Only association updates for ExternalReferences_ReferencedObjects are reverted; every
        /// other kind of argument is ignored. An add is undone by removing the item, a clear by
        /// adding back each deleted object, and a remove by adding the item back. Each case then
        /// restores OldVersion.
        /// </summary>
        internal override void Undo(NotificationBaseArgs args)
        {
            if (args.Type == NotificationBaseArgs.ArgsType.AssociationUpdate)
            {
                var assArgs = (AssociationUpdateArgs)args;
                if (assArgs.AssociationId == AssociationIds.ExternalReferences_ReferencedObjects)
                {
                    var setAdd = assArgs as SetAddedArgs;
                    var setClear = assArgs as SetClearedArgs;
                    var setRemove = assArgs as SetRemovedArgs;
                    if (setAdd != null)
                    {
                        var item = (Isa95Base)setAdd.Object.ReferenceTypeValue;
                        this._referencedObjects.RemoveInternal(item);

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                    else if (setClear != null)
                    {
                        foreach (CMVariant element in setClear.DeletedObjects)
                        {
                            var item = (Isa95Base)element.ReferenceTypeValue;
                            this._referencedObjects.AddInternal(item);
                        }

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                    else if (setRemove != null)
                    {
                        var item = (Isa95Base)setRemove.Object.ReferenceTypeValue;
                        this._referencedObjects.AddInternal(item);

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                }
            }
        }

        /// <summary>
        /// Gets an existing factory or builds one through the helper and stores it, so
        /// EndpointAddress and the reliable calls use the same factory. The channel comes from
        /// EndpointCache, keyed by CmIdent.
        /// </summary>
        IExternalReferences GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<IExternalReferences>("IExternalReferences", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// The server call takes the current version by ref and gives back the updated one. That
        /// value is stored before the SetAddedArgs entry is logged with both the new and the old
        /// version, so Undo can return to the old version.
        /// </summary>
        private void ReferencedObjectsOnSetAdding(object sender, SetChangeArgs args)
        {
            Isa95Base referencedObject = (Isa95Base)args.Object;
            int currentVersion = Version;
            var client = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, client.Isa95BaseAdd, OID, referencedObject.OID,
                referencedObject.ObjectType, ref currentVersion, _factory);
            SetVersion(currentVersion);
            TransactionCache.AddListUpdate(new SetAddedArgs(new CMVariant(args.Object), this, AssociationIds.ExternalReferences_ReferencedObjects,
                Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ReferencedObjectsOnSetClearing(object sender, SetChangeArgs args)
        {
            int currentVersion = Version;
            var client = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, client.Isa95BaseClear,
                OID, ref currentVersion, _factory);
            SetVersion(currentVersion);
            // The deleted objects recorded here come from ToCMVariantArray on the set. Undo adds
            // them back, so this relies on the set still holding its members when the Clearing
            // event fires.
            TransactionCache.AddListUpdate(new SetClearedArgs(this,
                AssociationIds.ExternalReferences_ReferencedObjects, _referencedObjects.ToCMVariantArray(), Version,
                args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ReferencedObjectsOnSetRemoving(object sender, SetChangeArgs args)
        {
            // The server is sent both the OID and the ObjectType of the object being removed.
            Isa95Base referencedObject = (Isa95Base)args.Object;
            int currentVersion = Version;
            var client = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, client.Isa95BaseRemove, OID,
                referencedObject.OID, referencedObject.ObjectType, ref currentVersion, _factory);
            SetVersion(currentVersion);
            TransactionCache.AddListUpdate(new SetRemovedArgs(new CMVariant(args.Object), this,
                AssociationIds.ExternalReferences_ReferencedObjects, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Detaches the three handlers, but only if LoadData ever created the set.
        /// </summary>
        ~ExternalReferences()
        {
            if (_referencedObjects != null)
            {
                this._referencedObjects.SetAdding -= ReferencedObjectsOnSetAdding;
                this._referencedObjects.SetClearing -= ReferencedObjectsOnSetClearing;
                this._referencedObjects.SetRemoving -= ReferencedObjectsOnSetRemoving;
            }
        }
    }
}

/*
 * Keeps a client-side copy of a server object that maps client-name strings to ExternalReferences
 * objects. LoadData brings the dictionary in line with a contract copy: known entries are reloaded
 * in place, new ones are created and cached, and entries the server no longer has are removed from
 * both the dictionary and the object cache. CreateNewClientReference asks the server to create a
 * reference inside a transaction scope. Only clearing and removing events are wired; each sends
 * the change to IExternalReferencesManager with a version round trip and records it in
 * TransactionCache for Undo.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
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

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [Serializable]
    public class ExternalReferencesManager : PersistBase
    {
        /// <summary>
        /// Not serialized, so after deserialization it is null until GetChannel builds it again.
        /// </summary>
        [NonSerialized]
        private ChannelFactory<IExternalReferencesManager> _factory;

        /// <summary>
        /// Keyed by client name. It is created, and its clearing and removing events are wired,
        /// only in LoadData.
        /// </summary>
        private DictionaryProxy<string, ExternalReferences> _referencesOfClient;

        internal ExternalReferencesManager(Contracts.Data.ExternalReferencesManager copy)
        {
            // The constructor does all its setup through LoadData, which also creates the
            // dictionary on the first load.
            LoadData(copy);
        }

        internal string EndpointAddress
        {
            get
            {
                // Gives an empty string while no channel has been built yet or the endpoint has no
                // address.
                return _factory?.Endpoint.Address != null ? _factory.Endpoint.Address.ToString() : String.Empty;
            }
        }

        public DictionaryProxy<string, ExternalReferences> ReferencesOfClient
        {
            get { return _referencesOfClient; }
            set { _referencesOfClient = value; }
        }

        public override string Path
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Runs inside a scope from TransactionCache. The server creates the reference and returns
        /// its contract data, which is wrapped in a new ExternalReferences whose constructor
        /// already adds it to the object cache. The version is updated and the entry is added
        /// locally. If any step throws, Complete is never reached and the scope is disposed
        /// uncompleted.
        /// </summary>
        public ExternalReferences CreateNewClientReference(string strClientName)
        {
            using (TransactionScope scope = TransactionCache.CreateNewScope())
            {
                int currentVersion = Version;
                var client = GetChannel();
                ExternalReferences externalReferences = new ExternalReferences(EndpointCache.DoReliableCallRefFactory(CmIdent, client.ReferencesOfClientAdd,
                        OID, strClientName, ref currentVersion, _factory));
                SetVersion(currentVersion);
                _referencesOfClient.AddInternal(strClientName, externalReferences);
                Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(externalReferences);
                scope.Complete();
                return externalReferences;
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // Any exception while formatting is swallowed, so the result holds only what was
            // appended before the failure.
            try
            {
                result.AppendFormatSafe("{0}", base.ToString());
                result.AppendFormatSafe("ReferencesOfClient: '{0}'", ReferencesOfClient.Log());
            }
            catch { }
            return result.ToString();
        }

        internal void LoadData(Contracts.Data.ExternalReferencesManager copy)
        {
            // Only when the base load returns true are a new dictionary and its two handlers set
            // up; otherwise the existing dictionary is reconciled in place.
            if (base.LoadData(copy))
            {
                _referencesOfClient = new DictionaryProxy<string, ExternalReferences>(this, false);
                _referencesOfClient.DictionaryClearing += ReferencesOfClientOnDictionaryClearing;
                _referencesOfClient.DictionaryRemoving += ReferencesOfClientOnDictionaryRemoving;
            }

            // The manager is added to the session object cache on every LoadData call, before its
            // entries are reconciled.
            Session.CurrentSession.ObjectCache.AddExternalReferencesManagerToObjectCache(this, false);

            // A copy of the current entries. Keys still present on the server are taken out of it,
            // so what is left is stale. Example: local {"a","b"} and copy {"b","c"}: "b" is
            // reloaded, "c" is created and added, and "a" is removed from the dictionary and from
            // the cache.
            Dictionary<string, ExternalReferences> _oldReferencesOfClient =
                    new Dictionary<string, ExternalReferences>(_referencesOfClient);

            foreach (KeyValuePair<string, Contracts.Data.ExternalReferences> itemPair in copy.ReferencesOfClient)
            {
                //verify whether the client reference already exists in current CM client space
                ExternalReferences existingItem;
                if (_referencesOfClient.TryGetValue(itemPair.Key, out existingItem))
                {
                    _oldReferencesOfClient.Remove(itemPair.Key);
                    // Reloads the existing instance rather than replacing it, so the dictionary
                    // keeps the same ExternalReferences object for that key.
                    existingItem.LoadData(itemPair.Value);
                }
                else
                {
                    ExternalReferences newItem = new ExternalReferences(itemPair.Value);
                    _referencesOfClient.AddInternal(itemPair.Key, newItem);
                    Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(newItem);
                }
            }

            foreach (var itemPair in _oldReferencesOfClient)
            {
                _referencesOfClient.RemoveInternal(itemPair.Key);
                // Stale entries are also removed from the session object cache, not only from the
                // dictionary.
                Session.CurrentSession.ObjectCache.RemovePersistBase(itemPair.Value, false);
            }
        }

        /// <summary>
        /// Only association updates for ExternalReferencesManager_ReferencesOfClient are reverted.
        /// An add is undone by removing its key, a clear by adding back every recorded key and
        /// value pair, and a remove by adding back the recorded pair. Each case then restores
        /// OldVersion.
        /// </summary>
        internal override void Undo(NotificationBaseArgs args)
        {
            if (args.Type == NotificationBaseArgs.ArgsType.AssociationUpdate)
            {
                var assArgs = (AssociationUpdateArgs)args;
                if (assArgs.AssociationId == AssociationIds.ExternalReferencesManager_ReferencesOfClient)
                {
                    var dictAdd = assArgs as DictionaryAddedArgs;
                    var dictClear = assArgs as DictionaryClearedArgs;
                    var dictRemove = assArgs as DictionaryRemovedArgs;
                    if (dictAdd != null)
                    {
                        this._referencesOfClient.RemoveInternal(dictAdd.Key.StringValue);

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                    else if (dictClear != null)
                    {
                        foreach (KeyValuePair<CMVariant, CMVariant> element in dictClear.DeletedObjects)
                        {
                            this._referencesOfClient.AddInternal(element.Key.StringValue, (ExternalReferences)element.Value.ReferenceTypeValue);
                        }

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                    else if (dictRemove != null)
                    {
                        this._referencesOfClient.AddInternal(dictRemove.Key.StringValue, (ExternalReferences)dictRemove.Value.ReferenceTypeValue);

                        SetVersionFromUndo(assArgs.OldVersion);
                    }
                }
            }
        }

        IExternalReferencesManager GetChannel()
        {
            _factory = ProxyEndpointHelper.GetChannelFactory<IExternalReferencesManager>("IExternalReferencesManager", _factory);
            // Unlike the other proxies' GetChannel, this one adds the well-known application
            // behavior to the endpoint on every call, including when the factory is reused.
            EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        private void ReferencesOfClientOnDictionaryClearing(object sender, DictionaryChangeArgs args)
        {
            int currentVersion = Version;
            var client = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, client.ReferencesOfClientClear,
                OID, ref currentVersion, _factory);
            SetVersion(currentVersion);
            // The snapshot from ToCMVariantDict is what Undo adds back, so the dictionary must
            // still hold its entries when the Clearing event fires.
            TransactionCache.AddListUpdate(new DictionaryClearedArgs(this,
                    AssociationIds.ExternalReferencesManager_ReferencesOfClient, _referencesOfClient.ToCMVariantDict(), Version,
                    args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        private void ReferencesOfClientOnDictionaryRemoving(object sender, DictionaryChangeArgs args)
        {
            int currentVersion = Version;
            var client = GetChannel();
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, client.ReferencesOfClientRemove, OID,
                (String)args.Key, ref currentVersion, _factory);
            SetVersion(currentVersion);
            // Reads the value for the key after the server call, so this relies on the entry still
            // being in the dictionary when the Removing event fires. The logged pair is what Undo
            // adds back.
            TransactionCache.AddListUpdate(new DictionaryRemovedArgs(new CMVariant(args.Key), new CMVariant((object)_referencesOfClient[(String)args.Key]),
                this, AssociationIds.ExternalReferencesManager_ReferencesOfClient, Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        /// Detaches the two handlers, but only if LoadData ever created the dictionary.
        /// </summary>
        ~ExternalReferencesManager()
        {
            if (_referencesOfClient != null)
            {
                this._referencesOfClient.DictionaryClearing -= ReferencesOfClientOnDictionaryClearing;
                this._referencesOfClient.DictionaryRemoving -= ReferencesOfClientOnDictionaryRemoving;
            }
        }
    }
}

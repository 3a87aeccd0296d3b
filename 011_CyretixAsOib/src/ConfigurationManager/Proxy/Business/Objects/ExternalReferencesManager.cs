/*
 * Keeps a client-side proxy for a server object that maps client-name strings to
 * ExternalReferences proxies. CreateNewClientReference asks the service to create an entry inside
 * a transaction scope, then wraps the returned data in a proxy and registers it locally. LoadData
 * reconciles the dictionary with a data-contract copy: existing entries are reloaded in place, new
 * ones are created and cached, and missing ones are removed from both the dictionary and the
 * object cache. Only clearing and removing are hooked as events. Their handlers forward the change
 * to the service, and Undo reverses the recorded changes, including additions made by
 * CreateNewClientReference.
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
    ///    ExternalReferencesManager - Class
    /// </summary>
    [Serializable]
    public class ExternalReferencesManager : PersistBase
    {
        /// <summary>
        ///    _factory - Channel factory of the service.
        /// </summary>
        private ChannelFactory<IExternalReferencesManager> _factory;

        /// <summary>
        ///    ExternalReferencesManager - Constructor
        /// </summary>
        /// <param name="copy"> copy.</param>
        internal ExternalReferencesManager(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ExternalReferencesManager copy)
            : base()
        {
            // The constructor goes through LoadData, the same path a later refresh takes.
            LoadData(copy);
        }

        /// <summary>
        ///    ReferencesOfClient - Associated ObjectType
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections.DictionaryProxy<string, ExternalReferences> ReferencesOfClient
        {
            get { return _referencesOfClient; }

            set { _referencesOfClient = value; }
        }

        /// <summary>
        ///    _referencesOfClient - Field
        /// </summary>
        private DictionaryProxy<string, ExternalReferences> _referencesOfClient;

        /// <summary>
        ///    EndpointAddress - Gets the endpoint address from service client.
        /// </summary>
        internal string EndpointAddress
        {
            get
            {
                // _factory stays null until GetChannel has run once, so before the first service
                // call this returns an empty string.
                if ((_factory != null) && (_factory.Endpoint != null) && (_factory.Endpoint.Address != null))
                {
                    return _factory.Endpoint.Address.ToString();
                }

                return String.Empty;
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
        ///    CreateNewClientReference - Creates a client reference to the data container.
        /// </summary>
        /// <param name="strClientName"> strClientName.</param>
        /// <returns> ExternalReferences - object.</returns>
        public ExternalReferences CreateNewClientReference(string strClientName)
        {
            // scope.Complete is reached only if the service call and every local step succeed. An
            // exception leaves the scope uncompleted when the using block disposes it.
            using (var scope = TransactionCache.CreateNewScope())
            {
                int newVersion = Version;

                // The service creates the entry and returns its data contract, and newVersion
                // receives the manager's version after the call.
                var externalReferences = EndpointCache.DoReliableCallRefFactory(CmIdent, GetChannel().ReferencesOfClientAdd, OID, strClientName, ref newVersion, _factory);
                var clientReference = new ExternalReferences(externalReferences);

                SetVersion(newVersion);
                // The new proxy is added with AddInternal under the same client name that was sent
                // to the service.
                _referencesOfClient.AddInternal(strClientName, clientReference);
                Architecture.Objects.Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(clientReference);
                scope.Complete();
                return clientReference;
            }
        }

        /// <summary>
        ///    ToString - Log Output
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // The empty catch keeps ToString from throwing, for example when ReferencesOfClient is
            // null, and returns the partial text.
            try
            {
                builder.AppendFormatSafe("{0}", base.ToString());
                builder.AppendFormatSafe("ReferencesOfClient: '{0}'", ReferencesOfClient.Log());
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
        internal void LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ExternalReferencesManager copy)
        {
            // The dictionary and its handlers are created only when base.LoadData returns true, so
            // a reload reuses them and does not subscribe twice.
            bool initialize = base.LoadData(copy);
            if (initialize == true)
            {
                _referencesOfClient = new DictionaryProxy<string, ExternalReferences>(this, false);
                _referencesOfClient.DictionaryClearing += ReferencesOfClientOnDictionaryClearing;
                _referencesOfClient.DictionaryRemoving += ReferencesOfClientOnDictionaryRemoving;
            }

            CMProxyObjects.Session.CurrentSession.ObjectCache.AddExternalReferencesManagerToObjectCache(this);
            // tempUpdate copies every current key and proxy, and matched keys are struck out.
            // Example: local keys {"a", "b"} and copy keys {"b", "c"}. "b" is reloaded, "c" is
            // created, and "a" remains to be removed.
            var tempUpdate = new Dictionary<string, ExternalReferences>(_referencesOfClient);

            foreach (var item in copy.ReferencesOfClient)
            {
                ExternalReferences referenceFound;
                if (_referencesOfClient.TryGetValue(item.Key, out referenceFound) == true)
                {
                    tempUpdate.Remove(item.Key);
                    // Reloading the existing proxy keeps the same instance, so code holding a
                    // reference to it sees the new data.
                    referenceFound.LoadData(item.Value);
                }
                else
                {
                    referenceFound = new ExternalReferences(item.Value);
                    _referencesOfClient.AddInternal(item.Key, referenceFound);
                    // The constructor's LoadData has already registered the new proxy in the
                    // object cache before this call.
                    CMProxyObjects.Session.CurrentSession.ObjectCache.AddExternalReferencesToObjectCache(referenceFound);
                }
            }

            foreach (var item in tempUpdate)
            {
                _referencesOfClient.RemoveInternal(item.Key);
                // Stale entries leave both the dictionary and the session object cache.
                CMProxyObjects.Session.CurrentSession.ObjectCache.RemovePersistBase(item.Value);
            }
        }

        /// <summary>
        ///    Undo - Undos the given notification argument.
        /// </summary>
        /// <param name="args"> args.</param>
        internal override void Undo(NotificationBaseArgs args)
        {
            // Only AssociationUpdate notifications for
            // ExternalReferencesManager_ReferencesOfClient are handled. Each branch ends by
            // restoring OldVersion.
            NotificationBaseArgs.ArgsType type = args.Type;
            switch (type)
            {
                case NotificationBaseArgs.ArgsType.AssociationUpdate:
                    var argument = (AssociationUpdateArgs)args;
                    var id = argument.AssociationId;
                    switch (id)
                    {
                        case AssociationIds.ExternalReferencesManager_ReferencesOfClient:
                            var clientRefAddArgs = argument as DictionaryAddedArgs;
                            var clientRefClearArgs = argument as DictionaryClearedArgs;
                            var clientRefRemoveArgs = argument as DictionaryRemovedArgs;
                            if (clientRefAddArgs != null)
                            {

                                // Undoing an add removes the entry by its string key.
                                _referencesOfClient.RemoveInternal(clientRefAddArgs.Key.StringValue);
                                SetVersionFromUndo(argument.OldVersion);
                            }
                            else if (clientRefClearArgs != null)
                            {
                                foreach (KeyValuePair<CMVariant, CMVariant> cmVar in clientRefClearArgs.DeletedObjects)
                                {
                                    // Undoing a clear re-adds every key and proxy pair captured by
                                    // the clearing handler.
                                    _referencesOfClient.AddInternal(cmVar.Key.StringValue, (ExternalReferences)cmVar.Value.ReferenceTypeValue);
                                }
                                SetVersionFromUndo(argument.OldVersion);
                            }
                            else if (clientRefRemoveArgs != null)
                            {
                                // Undoing a remove restores the key together with the proxy that
                                // the removing handler captured.
                                _referencesOfClient.AddInternal(clientRefRemoveArgs.Key.StringValue, (ExternalReferences)clientRefRemoveArgs.Value.ReferenceTypeValue);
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
        /// <returns> IExternalReferencesManager - interface.</returns>
        private IExternalReferencesManager GetChannel()
        {
            // The existing factory is handed back to the helper, and the result is kept in
            // _factory for EndpointAddress and the reliable calls.
            _factory = ProxyEndpointHelper.GetChannelFactory<IExternalReferencesManager>("IExternalReferencesManager", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory);
        }

        /// <summary>
        ///    ReferencesOfClientOnDictionaryClearing - Clearing of dictionary.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="args"> args.</param>
        private void ReferencesOfClientOnDictionaryClearing(object sender, DictionaryChangeArgs args)
        {
            int newVersion = Version;
            // newVersion goes by ref, and the value the service leaves in it becomes the manager's
            // version.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, GetChannel().ReferencesOfClientClear, OID, ref newVersion, _factory);
            SetVersion(newVersion);

            // The snapshot of the dictionary is taken inside the handler. If the service call
            // above throws, no update is recorded.
            TransactionCache.AddListUpdate(new DictionaryClearedArgs(this, AssociationIds.ExternalReferencesManager_ReferencesOfClient, _referencesOfClient.ToCMVariantDict(), this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        ///    ReferencesOfClientOnDictionaryRemoving - Removing from dictionary.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="args"> args.</param>
        private void ReferencesOfClientOnDictionaryRemoving(object sender, DictionaryChangeArgs args)
        {
            int newVersion = Version;
            // args.Key is cast to String, so the dictionary's events must carry string keys.
            EndpointCache.DoReliableCallVoidRefFactory(CmIdent, GetChannel().ReferencesOfClientRemove, OID, (String)args.Key, ref newVersion, _factory);
            SetVersion(newVersion);

            // The indexer reads the proxy still stored under the key so Undo can restore it. This
            // requires the handler to run while the entry is still present; otherwise the lookup
            // fails.
            TransactionCache.AddListUpdate(new DictionaryRemovedArgs(new CMVariant(args.Key), new CMVariant((object)_referencesOfClient[(String)args.Key]), this, AssociationIds.ExternalReferencesManager_ReferencesOfClient, this.Version, args.OldVersion, ProxyEndpointHelper.CurrentAccountName));
        }

        /// <summary>
        ///    ~ExternalReferencesManager - Destructor
        /// </summary>
        ~ExternalReferencesManager()
        {
            // The finalizer detaches both handlers only if LoadData created the dictionary.
            if (_referencesOfClient != null)
            {
                _referencesOfClient.DictionaryClearing -= ReferencesOfClientOnDictionaryClearing;
                _referencesOfClient.DictionaryRemoving -= ReferencesOfClientOnDictionaryRemoving;
            }
        }
    }
}

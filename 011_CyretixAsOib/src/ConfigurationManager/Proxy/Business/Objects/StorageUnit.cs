/*
 * Wraps a storage unit record received as a service data contract in a proxy object that talks to
 * the remote storage unit service. The constructor hands the contract copy to LoadData, which
 * fills the base fields, sets the object type and registers the object in the current session's
 * object cache. The service channel is built lazily: GetChannel creates or refreshes the channel
 * factory on first use, so EndpointAddress stays empty until a channel has been asked for. The
 * list undo overrides are empty because this type keeps no child lists.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [System.Serializable]
    [System.Runtime.InteropServices.Guid("2395B0F0-1912-4803-84E4-B8C54CDD80AE")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageUnit))]
    public class StorageUnit : Isa95Base, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IStorageUnit, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces.IIsa95Base
    {
        #region Members

        /// <summary>
        /// Null until GetChannel first runs; EndpointAddress and GetBaseFactory read it as it
        /// stands, so they report nothing before a channel has been requested.
        /// </summary>
        private System.ServiceModel.ChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageUnit> _factory;

        #endregion Members

        #region Constructor

        internal StorageUnit(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageUnit copy)
        {
            LoadData(copy);
        }

        #endregion Constructor

        #region Properties

        internal override string EndpointAddress
        {
            // Returns an empty string, not null, when the factory, its endpoint or its address is
            // missing.
            get { return (_factory?.Endpoint?.Address != null) ? _factory.Endpoint.Address.ToString() : string.Empty; }
        }

        #endregion Properties

        #region Methods

        internal override Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IIsa95Base GetBaseChannel()
        {
            return GetChannel();
        }

        /// <summary>
        /// Sets the data member
        /// </summary>
        /// <param name="copy"></param>
        internal void LoadData(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.StorageUnit copy)
        {
            // The object type is stamped only when the base load reports success, but cache
            // registration below happens either way.
            bool baseLoaded = base.LoadData(copy);
            if (baseLoaded)
            {
                ObjectType = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.StorageUnit;
            }

            // Runs on every load, including reloads triggered from a parent zone's LoadData, so
            // the cache entry always points at this instance.
            Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ObjectCache.AddStorageUnitToObjectCache(this);
        }

        internal override System.ServiceModel.ChannelFactory GetBaseFactory()
        {
            return _factory;
        }

        /// <summary>
        /// A storage unit owns no list association here, so the recorded list changes this and the
        /// next undo hooks receive have nothing to reverse.
        /// </summary>
        internal override void UndoListAdded(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListAddedArgs addedArgs)
        {
        }

        internal override void UndoListClear(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListClearedArgs clearedArgs)
        {
        }

        internal override void UndoListMoved(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListMovedArgs movedArgs)
        {
        }

        internal override void UndoListRemoved(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListRemovedArgs removedArgs)
        {
        }

        internal override void UndoListSwapped(Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications.ListSwappedArgs swappedArgs)
        {
        }

        private Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageUnit GetChannel()
        {
            // The current factory is passed in and the result stored back, so later calls and
            // EndpointAddress see the same factory instead of a new one each time.
            _factory = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper.ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageUnit>("IStorageUnit", _factory);
            return Cyretix.As.Oib.Common.Utilities.EndpointCache.GetChannel<Cyretix.As.Oib.ConfigurationManager.Contracts.Service.IStorageUnit>(CmIdent, _factory, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
        }

        #endregion Methods
    }
}

/*
 * Client-side proxy for a single storage unit record. LoadData copies a data-contract object into
 * the Isa95Base state, marks it with the StorageUnit object type and registers it in the session
 * object cache. GetChannel creates the service channel on demand and stores the factory it came
 * from. EndpointAddress and GetBaseFactory read that stored factory, so they report nothing until
 * a channel has been requested. The five Undo overrides are empty.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using static Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    [Serializable]
    [Guid("2395B0F0-1912-4803-84E4-B8C54CDD80AE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IStorageUnit))]
    public class StorageUnit : Isa95Base, IStorageUnit
    {
        #region Private Members

        /// <summary>
        /// This is assigned only inside GetChannel, so it stays null until the first channel
        /// request.
        /// </summary>
        private ChannelFactory<Contracts.Service.IStorageUnit> _factory;

        #endregion

        #region Constructors

        internal StorageUnit(Contracts.Data.StorageUnit copy)
        {
            LoadData(copy);
        }

        #endregion

        #region Methods

        #region Internal

        internal override string EndpointAddress
        {
            get
            {
                // This returns an empty string both before any factory exists and when the
                // factory's endpoint has no address.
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

        /// <summary>
        /// The object type is set only when base.LoadData returns true. The cache registration runs
        /// on every call, including reloads of an existing proxy.
        /// </summary>
        internal void LoadData(Contracts.Data.StorageUnit copy)
        {
            if (base.LoadData(copy))
            {
                ObjectType = Contracts.Data.ObjectType.StorageUnit;
            }

            CurrentSession.ObjectCache.AddStorageUnitToObjectCache(this);
        }

        /// <summary>
        /// A storage unit keeps no list association of its own, so there is no list change to
        /// reverse here.
        /// </summary>
        internal override void UndoListAdded(ListAddedArgs addedArgs)
        {
        }

        internal override void UndoListClear(ListClearedArgs clearedArgs)
        {
        }

        internal override void UndoListMoved(ListMovedArgs movedArgs)
        {
        }

        internal override void UndoListRemoved(ListRemovedArgs removedArgs)
        {
        }

        internal override void UndoListSwapped(ListSwappedArgs swappedArgs)
        {
        }

        #endregion

        #region Private

        private Contracts.Service.IStorageUnit GetChannel()
        {
            // The helper receives the current factory and its result is stored back, so
            // EndpointAddress and GetBaseFactory reflect the factory the returned channel came
            // from.
            _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IStorageUnit>("IStorageUnit", _factory);
            return EndpointCache.GetChannel(CmIdent, _factory, Logger.LogLevel.Warn);
        }

        #endregion

        #endregion
    }
}

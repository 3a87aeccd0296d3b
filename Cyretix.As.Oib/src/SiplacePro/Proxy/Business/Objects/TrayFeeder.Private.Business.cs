/*
 * Adds the IFeeder-facing members and the hooks that run after the operations in the interface
 * file. Each hook runs after the service call has committed. All but the offset hook call
 * BusinessRuleReload and return the service's result unchanged, while the offset hook writes the
 * new offsets into the cached fields and asks the session to reload this object on rollback.
 * OnDeserialization reattaches a deserialized feeder to the initializing session and to its
 * parents.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Runtime.Serialization;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;


    public sealed partial class TrayFeeder
    {
        /// <summary>
        /// IFeederType maps to TrayFeederType on read and to a service call through PutFeederType
        /// on write.
        /// </summary>
        public ProxyBiz.Interfaces.IFeederType IFeederType
        {
            get
            {
                return GetFeederType();
            }
            set
            {
                PutFeederType(value);
            }
        }

        public Table TableOwner
        {
            get
            {
                // TableOwner is the object three parent levels up, cast to Table. Any missing
                // level gives null through the ?. operators, and an ancestor that is not a Table
                // throws InvalidCastException.
                return (Table)Parent?.Parent?.Parent;
            }
        }

        #region Summary of Business Rule OnBeforePropertyChanged OnAddTrayReserve
        private bool OnAddTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve, int lLevel, bool bFitReserve)
        {
            // The boolean hooks return proxyReturn unchanged, so callers get the service's own
            // result.
            BusinessRuleReload();
            return proxyReturn;
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnRemoveTrayReserve
        private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnRemoveTrayReserveFromLevelIndex
        private bool OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(bool proxyReturn, int lIndex, int lLevel)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnAssignComponent
        private bool OnAssignComponentBusinessRuleCheck(bool proxyReturn, int lLevel, TrayReserve pReserve, Component pComponent)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnSetOffset
        private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // The cached fields are set directly, with no RollbackManager entries;
            // RequiresReloadOnRollback covers the rollback case instead.
            this._fieldOffsetX = dX;
            this._fieldOffsetY = dY;
            this._fieldOffsetZ = dZ;

            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnSetAllFixed
        private void OnSetAllFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnPutFeederType
        private void OnPutFeederTypeBusinessRuleCheck(ProxyBiz.Interfaces.IFeederType pFeederType)
        {
            BusinessRuleReload();
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnCopyComponents
        private void OnCopyComponentsBusinessRuleCheck(ProxyBiz.Interfaces.IFeeder sourceFeeder)
        {
            BusinessRuleReload();
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnMoveTrayToLevel
        private bool OnMoveTrayToLevelBusinessRuleCheck(bool proxyReturn, TrayReserve trayReserve, int nToLevel)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        #endregion

        #region Summary of Business Rule OnBeforePropertyChanged OnAddTrayReserve2
        private bool OnAddTrayReserve2BusinessRuleCheck(bool proxyReturn, TrayReserveType trayReserveType, int nLevel, bool bFitReserve)
        {
            BusinessRuleReload();
            return proxyReturn;
        }
        #endregion

        public ProxyBiz.Interfaces.IFeederType GetFeederType()
        {
            return this.TrayFeederType;
        }
        #region ISerializable Implementation
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first, because the cache registration below reads _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion
    }
}

/*
 * Exposes the factory layout as a read-only property. Each Get builds a new FactoryLayoutHandler
 * and returns its structure as is, without the property stripping that the trigger command
 * applies.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout.Properties
{
    public class GetFactoryLayout : IProperty
    {
        #region Constructor(s)
        /// <summary>
        /// Construction fails if any of the resolved services is not registered.
        /// </summary>
        public GetFactoryLayout(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_OibSiplacePro = provider.GetRequiredService<IOibSiplacePro>();
            m_OibCore = provider.GetRequiredService<IOibCore>();
        }
        #endregion

        #region Non Used
        /// <summary>
        /// Always throws, whatever the value, because the layout can only be read.
        /// </summary>
        public void Set(dynamic value)
        {
            throw new Exception(Id + " doesn't support Set operation");
        }
        #endregion

        #region Public Methods
        public dynamic Get()
        {
            return new FactoryLayoutHandler(m_Provider).GetStructure();
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Constant identifier, also used in the Set error message.
        /// </summary>
        public string Id
        {
            get { return "OIB.Property.FactoryLayout"; }
        }
        #endregion

        #region Private Members

        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        IOibSiplacePro m_OibSiplacePro;
        IOibCore m_OibCore;
        #endregion
    }
}

/*
 * Gives extension code typed access to the services of an extension's dependency injection
 * container. Each property calls GetRequiredService on the provider given at construction every
 * time it is read, without caching. It therefore returns whatever that container resolves at that
 * moment and throws InvalidOperationException for an unregistered service. When the container
 * built by Extension.PrepareBaseServices creates this object, Extension resolves to the owning
 * extension and Log to its cloned logger.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions
{
    public class SharedServices
    {
        private IServiceProvider m_Provider = null;

        public IExtension Extension { get { return m_Provider.GetRequiredService<IExtension>(); } }

        public IDriverLogger Log { get { return m_Provider.GetRequiredService<IDriverLogger>(); } }

        public ICommunicationSettings CommunicationSettings { get { return m_Provider.GetRequiredService<ICommunicationSettings>(); } }

        public IDebugDumper DebugDumper { get { return m_Provider.GetRequiredService<IDebugDumper>(); } }

        public IEventDispatcher EventDispatcher { get { return m_Provider.GetRequiredService<IEventDispatcher>(); } }

        public ICommandsHandler CommandsHandler { get { return m_Provider.GetRequiredService<ICommandsHandler>(); } }

        public IPropertiesHandler PropertiesHandler { get { return m_Provider.GetRequiredService<IPropertiesHandler>(); } }

        public IRequestReplyHandler Requests { get { return m_Provider.GetRequiredService<IRequestReplyHandler>(); } }

        public IOibCore OibCore { get { return m_Provider.GetRequiredService<IOibCore>(); } }

        public IOibConfigurationManager OibConfigurationManager { get { return m_Provider.GetRequiredService<IOibConfigurationManager>(); } }

        public IOibSubscriptionManager OibSubscriptionManager { get { return m_Provider.GetRequiredService<IOibSubscriptionManager>(); } }

        public IOibSiplacePro OibSiplacePro { get { return m_Provider.GetRequiredService<IOibSiplacePro>(); } }

        public SharedServices(IServiceProvider provider)
        {
            // Nothing here replaces the provider, so an instance stays bound to the container that
            // created it.
            this.m_Provider = provider;
        }
    }
}

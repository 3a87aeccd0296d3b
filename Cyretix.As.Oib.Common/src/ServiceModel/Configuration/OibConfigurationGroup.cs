using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// A group element containing all configuration for oib.
    /// In oib there are
    /// 1. Oib.Discovery
    /// 2. Oib.ServicePool
    /// 3. Oib.SIPLACEPro
    /// 4. Oib.SIPLACEProProxy
    /// 5. Oib.Administration
    /// </summary>
    public class OibConfigurationGroup : ConfigurationSectionGroup
    {
        /// <summary>
        /// It stores the configuration for Discovery.
        /// </summary>
        [ConfigurationProperty("discovery", IsRequired = false)]
        public DiscoveryConfigurationSection Discovery
        {
            // Each property returns null when its section is not declared inside the "oib" group.
            get { return (DiscoveryConfigurationSection) Sections["discovery"]; }
        }

        /// <summary>
        /// It stores the configuration for ServicePool.
        /// </summary>
        [ConfigurationProperty("servicePool", IsRequired = false)]
        public ServicePoolConfigurationSection ServicePool
        {
            get { return (ServicePoolConfigurationSection) Sections["servicePool"]; }
        }

        /// <summary>
        /// It stores the configuration for SIPLACEPro.
        /// </summary>
        [ConfigurationProperty("siplacePro", IsRequired = false)]
        public SIPLACEProConfigurationSection SIPLACEPro
        {
            get { return (SIPLACEProConfigurationSection) Sections["siplacePro"]; }
        }

        /// <summary>
        /// It stores the configuration for SIPLACEProProxy.
        /// </summary>
        [ConfigurationProperty("siplaceProProxy", IsRequired = false)]
        public SIPLACEProProxyConfigurationSection SIPLACEProProxy
        {
            get { return (SIPLACEProProxyConfigurationSection) Sections["siplaceProProxy"]; }
        }

        /// <summary>
        /// It stores the configuration for SIPLACESetupCenter.
        /// </summary>
        [ConfigurationProperty("siplaceSetupCenter", IsRequired = false)]
        public SIPLACESetupCenterConfigurationSection SIPLACESetupCenter
        {
            get { return (SIPLACESetupCenterConfigurationSection) Sections["siplaceSetupCenter"]; }
        }

        /// <summary>
        /// It stores the configuration for Administration.
        /// </summary>
        [ConfigurationProperty("administration", IsRequired = false)]
        public AdministrationConfigurationSection Administration
        {
            get { return (AdministrationConfigurationSection) Sections["administration"]; }
        }

        /// <summary>
        /// It stores the configuration for Compression.
        /// </summary>
        [ConfigurationProperty("compression", IsRequired = false)]
        public CompressionConfigurationSection Comression
        {
            // Property name is spelled "Comression"; callers must use it as spelled.
            get { return (CompressionConfigurationSection) Sections["compression"]; }
        }

        /// <summary>
        /// It stores the configuration for Eventing.
        /// </summary>
        [ConfigurationProperty("eventing", IsRequired = false)]
        public EventingConfigurationSection Eventing
        {
            get { return (EventingConfigurationSection) Sections["eventing"]; }
        }

        /// <summary>
        /// It stores the configuration for EventingRouting.
        /// </summary>
        [ConfigurationProperty("eventingRouting", IsRequired = false)]
        public EventingRoutingConfigurationSection EventingRouting
        {
            // Used by EventingRoutingConfigurationSection.GetSection.
            get { return (EventingRoutingConfigurationSection) Sections["eventingRouting"]; }
        }
    }
}

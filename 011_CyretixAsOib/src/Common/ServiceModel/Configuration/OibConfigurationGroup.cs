/*
 * Defines the oib configuration section group and exposes each of its sections as a typed
 * property. Every property looks up the section by its registered name in Sections and casts it to
 * the section class. A name that is not declared in the group yields null, and a section declared
 * with a different type makes the cast throw.
 */
using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// DiscoveryConfigurationSection, ServicePoolConfigurationSection,
    /// SIPLACEProConfigurationSection and SIPLACEProProxyConfigurationSection reach their data by
    /// opening this group under the name oib and reading the matching property below.
    /// </summary>
    public class OibConfigurationGroup : ConfigurationSectionGroup
    {
        [ConfigurationProperty("discovery", IsRequired = false)]
        public DiscoveryConfigurationSection Discovery
        {
            get { return (DiscoveryConfigurationSection)Sections["discovery"]; }
        }

        [ConfigurationProperty("servicePool", IsRequired = false)]
        public ServicePoolConfigurationSection ServicePool
        {
            get { return (ServicePoolConfigurationSection)Sections["servicePool"]; }
        }

        [ConfigurationProperty("siplacePro", IsRequired = false)]
        public SIPLACEProConfigurationSection SIPLACEPro
        {
            get { return (SIPLACEProConfigurationSection)Sections["siplacePro"]; }
        }

        [ConfigurationProperty("siplaceProProxy", IsRequired = false)]
        public SIPLACEProProxyConfigurationSection SIPLACEProProxy
        {
            get { return (SIPLACEProProxyConfigurationSection)Sections["siplaceProProxy"]; }
        }
        [ConfigurationProperty("siplaceSetupCenter", IsRequired = false)]
        public SIPLACESetupCenterConfigurationSection SIPLACESetupCenter
        {
            get { return (SIPLACESetupCenterConfigurationSection)Sections["siplaceSetupCenter"]; }
        }

        [ConfigurationProperty("administration", IsRequired = false)]
        public AdministrationConfigurationSection Administration
        {
            get { return (AdministrationConfigurationSection)Sections["administration"]; }
        }

        [ConfigurationProperty("compression", IsRequired = false)]
        public CompressionConfigurationSection Comression
        {
            get { return (CompressionConfigurationSection)Sections["compression"]; }
        }
        [ConfigurationProperty("eventing", IsRequired = false)]
        public EventingConfigurationSection Eventing
        {
            get { return (EventingConfigurationSection)Sections["eventing"]; }
        }
    }
}

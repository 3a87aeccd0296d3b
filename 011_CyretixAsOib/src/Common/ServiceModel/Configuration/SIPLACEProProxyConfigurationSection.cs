/*
 * Read-only access to the siplaceProProxy section of the oib group: callback addresses, a binding
 * configuration string and an optional nested reliable channel element. Like the other oib section
 * classes, it caches one static Configuration chosen by the hosting environment and resolves the
 * section through OibConfigurationGroup.SIPLACEProProxy. It offers neither a forced reload nor
 * Save, so once a configuration has been opened, later calls keep returning data from that same
 * object.
 */
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class SIPLACEProProxyConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Separate from the caches of the other section classes; it is set on the first GetSection
        /// call and never replaced afterwards.
        /// </summary>
        private static System.Configuration.Configuration m_config = null;

        public static SIPLACEProProxyConfigurationSection GetSection()
        {
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        public static SIPLACEProProxyConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }

            if (m_config != null)
            {
                // Yields null when the oib group is missing or is not an OibConfigurationGroup.
                OibConfigurationGroup grp = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (grp != null)
                    return grp.SIPLACEProProxy;
            }

            return null;
        }

        private static void GetConfig()
        {
            // Under ASP.NET hosting, opens the root web.config; otherwise opens the running
            // executable's configuration file.
            if (HostingEnvironment.IsHosted)
            {
                m_config = WebConfigurationManager.OpenWebConfiguration("~");
            }
            else
            {
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
        }

        /// <summary>
        /// Required with no default value, so a siplaceProProxy element that omits this attribute
        /// is rejected when the section is loaded; the other callback attributes follow the same
        /// rule.
        /// </summary>
        [ConfigurationProperty("subscriptionServiceCallback", IsRequired = true)]
        public string SubscriptionServiceCallback
        {
            get
            {
                return (string)this["subscriptionServiceCallback"];
            }
            set
            {
                this["subscriptionServiceCallback"] = value;
            }
        }

        [ConfigurationProperty("clientUpdateServiceCallback", IsRequired = true)]
        public string ClientUpdateServiceCallback
        {
            get
            {
                return (string)this["clientUpdateServiceCallback"];
            }
            set
            {
                this["clientUpdateServiceCallback"] = value;
            }
        }


        [ConfigurationProperty("systemMonitorCallback", IsRequired = true)]
        public string SystemMonitorCallback
        {
            get
            {
                return (string)this["systemMonitorCallback"];
            }
            set
            {
                this["systemMonitorCallback"] = value;
            }
        }

        [ConfigurationProperty("transactionNotificationServiceCallback", IsRequired = true)]
        public string TransactionNotificationServiceCallback
        {
            get
            {
                return (string)this["transactionNotificationServiceCallback"];
            }
            set
            {
                this["transactionNotificationServiceCallback"] = value;
            }
        }

        [ConfigurationProperty("bindingConfiguration", IsRequired = true)]
        public string BindingConfiguration
        {
            get
            {
                return (string)this["bindingConfiguration"];
            }
            set
            {
                this["bindingConfiguration"] = value;
            }
        }

        /// <summary>
        /// Not required; the configuration system still supplies an element instance with default
        /// values when the nested element is absent from the file.
        /// </summary>
        [ConfigurationProperty("reliableChannelConfiguration", IsRequired = false)]
        public SIPLACEProReliableChannelConfigurationElement ReliableChannelConfiguration
        {
            get
            {
                return (SIPLACEProReliableChannelConfigurationElement)this["reliableChannelConfiguration"];
            }
            set
            {
                this["reliableChannelConfiguration"] = value;
            }
        }

    }
}

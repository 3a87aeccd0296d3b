/*
 * Reads the proxy settings from the siplaceProProxy section of the oib section group, opening the
 * web configuration when running under ASP.NET and the executable's configuration otherwise. The
 * opened configuration is kept in a static field on first use and reused by every later lookup, so
 * changes made to the file afterwards are not seen by this process. Both public lookups go through
 * GetSection(string), which returns null when there is no configuration, no oib group or no such
 * section.
 */
using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class SIPLACEProProxyConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Shared by every caller of this type and assigned only by GetConfig.
        /// </summary>
        private static System.Configuration.Configuration m_config;

        public static SIPLACEProProxyConfigurationSection GetSection()
        {
            if (m_config == null)
                GetConfig();

            return GetSection("oib");
        }

        /// <summary>
        /// The groupName argument is not read; the group is always oib, and a group of another type
        /// yields null through the as cast.
        /// </summary>
        public static SIPLACEProProxyConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
                GetConfig();

            // Checked again so that a configuration that failed to open gives null instead of
            // throwing on the group lookup.
            if (m_config != null)
            {
                var group = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (group != null)
                    return group.SIPLACEProProxy;
            }
            return null;
        }

        private static void GetConfig()
        {
            // IsHosted is true inside an ASP.NET application domain, where "~" opens the
            // application's root web.config.
            if (System.Web.Hosting.HostingEnvironment.IsHosted)
                m_config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            else
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        /// <summary>
        ///     Gets or sets the subscription service callback.
        /// </summary>
        [ConfigurationProperty("subscriptionServiceCallback", IsRequired = true)]
        public string SubscriptionServiceCallback
        {
            // Required and without a default, so loading a section that lacks this attribute fails
            // instead of returning an empty string.
            get { return (string)base["subscriptionServiceCallback"]; }
            set { base["subscriptionServiceCallback"] = value; }
        }

        /// <summary>
        ///     Gets or sets the client Update service callback.
        /// </summary>
        [ConfigurationProperty("clientUpdateServiceCallback", IsRequired = true)]
        public string ClientUpdateServiceCallback
        {
            get { return (string)base["clientUpdateServiceCallback"]; }
            set { base["clientUpdateServiceCallback"] = value; }
        }

        /// <summary>
        ///     Gets or sets the System monitor callback.
        /// </summary>
        [ConfigurationProperty("systemMonitorCallback", IsRequired = true)]
        public string SystemMonitorCallback
        {
            get { return (string)base["systemMonitorCallback"]; }
            set { base["systemMonitorCallback"] = value; }
        }

        /// <summary>
        ///     Gets or sets the transaction notification callback.
        /// </summary>
        [ConfigurationProperty("transactionNotificationServiceCallback", IsRequired = true)]
        public string TransactionNotificationServiceCallback
        {
            get { return (string)base["transactionNotificationServiceCallback"]; }
            set { base["transactionNotificationServiceCallback"] = value; }
        }

        /// <summary>
        ///     Gets or sets the binding configuration.
        /// </summary>
        [ConfigurationProperty("bindingConfiguration", IsRequired = true)]
        public string BindingConfiguration
        {
            get { return (string)base["bindingConfiguration"]; }
            set { base["bindingConfiguration"] = value; }
        }

        /// <summary>
        ///     Gets or sets the reliable channel configuration.
        /// </summary>
        [ConfigurationProperty("reliableChannelConfiguration", IsRequired = false)]
        public SIPLACEProReliableChannelConfigurationElement ReliableChannelConfiguration
        {
            // When the element is left out, its retries and frequency take their defaults of 30
            // and 2000, and its getters also turn zero or negative values into those numbers.
            get { return (SIPLACEProReliableChannelConfigurationElement)base["reliableChannelConfiguration"]; }
            set { base["reliableChannelConfiguration"] = value; }
        }
    }
}

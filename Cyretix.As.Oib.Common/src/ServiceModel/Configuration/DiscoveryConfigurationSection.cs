using System.ComponentModel;
using System.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    ///     Exposes properties for the discovery configuration of the client
    /// </summary>
    public class DiscoveryConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Shared by every caller in the process; the first configuration opened or handed in stays
        /// here until GetLatestSection reopens the file, so later edits to the file are not seen by
        /// GetSection.
        /// </summary>
        private static System.Configuration.Configuration s_configuration;

        /// <summary>
        /// Gets the element which contains a list of services advertised remotely
        /// </summary>
        [ConfigurationProperty("services", IsDefaultCollection = true)]
        [ConfigurationCollection(typeof(DiscoveryConfigurationCollection), AddItemName = "add",
            ClearItemsName = "clear", RemoveItemName = "remove")]
        public DiscoveryConfigurationCollection Services
        {
            // The collection is the default one, so "add", "clear" and "remove" items sit directly
            // under the discovery element rather than inside a "services" element.
            get { return (DiscoveryConfigurationCollection) base["services"]; }
        }

        /// <summary>
        ///     Gets or sets the discovery mode for this discovery instance (Probing, Eventing).
        /// </summary>
        [ConfigurationProperty("discoveryMode", DefaultValue = DiscoveryMode.Eventing, IsRequired = true)]
        public DiscoveryMode DiscoveryMode
        {
            // When the attribute is missing, the declared default Eventing is returned even though
            // the property is marked required.
            get { return (DiscoveryMode) base["discoveryMode"]; }
            set { base["discoveryMode"] = value; }
        }

        /// <summary>
        ///     Gets or sets whether the discovery is running in the debug utility mode.
        /// </summary>
        /// <remarks>
        ///     The debug utility mode provides means to debug third parties systems by acting as a SIPLACESuite Server.
        /// </remarks>
        [ConfigurationProperty("discoveryDebugUtility", DefaultValue = false, IsRequired = false)]
        public bool DiscoveryDebugUtility
        {
            get { return (bool) base["discoveryDebugUtility"]; }
            set { base["discoveryDebugUtility"] = value; }
        }

        /// <summary>
        ///     Gets or sets the address of the subscription manager
        /// </summary>
        /// <remarks>
        ///     Used by suppliers in the SIPLACE Suite
        /// </remarks>
        [ConfigurationProperty("subscriptionManagerAddress", DefaultValue = "", IsRequired = true)]
        public string SubscriptionManagerAddress
        {
            get { return (string) base["subscriptionManagerAddress"]; }
            set { base["subscriptionManagerAddress"] = value; }
        }

        /// <summary>
        ///     Gets or sets the address of the subscription manager for Renew-responses from SIPLACE Servers.
        /// </summary>
        /// <remarks>
        ///     Used by suppliers in the SIPLACE Suite.
        /// </remarks>
        [ConfigurationProperty("subscriptionManagerRenewAddress", DefaultValue = "", IsRequired = false)]
        public string SubscriptionManagerRenewAddress
        {
            get { return (string) base["subscriptionManagerRenewAddress"]; }
            set { base["subscriptionManagerRenewAddress"] = value; }
        }

        /// <summary>
        ///     Gets or sets the address of the notification manager.
        /// </summary>
        /// <remarks>
        ///     Used by suppliers in the SIPLACE Suite.
        /// </remarks>
        [ConfigurationProperty("notificationManagerAddress", DefaultValue = "V1.0", IsRequired = true)]
        public string NotificationManagerAddress
        {
            // The default is "V1.0" rather than an empty string like the other addresses, so a
            // missing attribute yields that text instead of an address.
            get { return (string) base["notificationManagerAddress"]; }
            set { base["notificationManagerAddress"] = value; }
        }

        /// <summary>
        ///     Gets or sets the address for which the client listens for notifications to be delivered.
        /// </summary>
        /// <remarks>
        ///     Used by suppliers in the SIPLACE Suite.
        /// </remarks>
        [ConfigurationProperty("discoveryListenAddress", DefaultValue = "", IsRequired = true)]
        public string DiscoveryListenAddress
        {
            get { return (string) base["discoveryListenAddress"]; }
            set { base["discoveryListenAddress"] = value; }
        }

        /// <summary>
        ///     Gets or sets the administration address for SIPLACESuite.
        /// </summary>
        /// <remarks>
        ///     Used by suppliers in the SIPLACE Suite.
        /// </remarks>
        [ConfigurationProperty("eventingAdministrationAddress", DefaultValue = "", IsRequired = true)]
        public string EventingAdministrationAddress
        {
            get { return (string) base["eventingAdministrationAddress"]; }
            set { base["eventingAdministrationAddress"] = value; }
        }

        /// <summary>
        ///     Gets or sets whether the discovery is running in the proxy mode.
        /// </summary>
        /// <remarks>
        ///     The proxy provides access for the SIPLACE Suite over WAN.
        /// </remarks>
        [ConfigurationProperty("isProxy", DefaultValue = "false", IsRequired = false)]
        public bool IsProxy
        {
            // The default is given as the string "false"; the configuration system converts it to
            // a bool before this cast.
            get { return (bool) base["isProxy"]; }
            set { base["isProxy"] = value; }
        }

        /// <summary>  
        ///     Gets configuration section from default "Oib/Discovery" section definition.
        ///     Always read latest section of the configuration file
        /// </summary>
        public static DiscoveryConfigurationSection GetLatestSection()
        {
            // Always reopens the file, replacing the shared configuration for every later
            // GetSection call as well.
            GetConfig();

            // The "oib" argument is ignored; GetSection(string) always looks up the "oib" group.
            return GetSection("oib");
        }

        /// <summary>  
        ///     Gets configuration section from default "Oib/Discovery" section definition.  
        /// </summary>
        public static DiscoveryConfigurationSection GetSection()
        {
            if (s_configuration == null)
                GetConfig();

            return GetSection("oib");
        }

        /// <summary>  
        ///     Gets configuration section from default "Oib/Discovery" section definition.  
        /// </summary>
        public static DiscoveryConfigurationSection GetSection(System.Configuration.Configuration config)
        {
            // A configuration passed in is ignored once one is already cached, so the caller may
            // get a section from a different file than the one supplied.
            if (s_configuration == null)
                s_configuration = config;

            return GetSection("oib");
        }

        /// <summary>  
        ///     Gets configuration section from default "Oib/Discovery" section definition.  
        /// </summary>
        public static DiscoveryConfigurationSection GetSection(string groupName)
        {
            // The group name argument is not used; the lookup below is fixed to "oib".
            if (s_configuration == null)
                GetConfig();

            if (s_configuration == null)
                return null;

            // Returns null when the "oib" group is absent or is declared with a type other than
            // OibConfigurationGroup.
            var group = s_configuration.GetSectionGroup("oib") as OibConfigurationGroup;
            return group != null ? group.Discovery : null;
        }

        /// <summary>  
        ///     Save changes for the current configuration file
        /// </summary>
        public static bool Save()
        {
            // Returns false when no configuration has been opened yet, without opening one.
            if (s_configuration != null)
            {
                // A copy is written before saving; Modified mode then writes only values that
                // changed from what was loaded.
                s_configuration.SaveCopy();
                s_configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            return false;
        }

        private static void GetConfig()
        {
            // Inside ASP.NET the application's root web.config is opened; otherwise the
            // executable's own configuration file.
            s_configuration = System.Web.Hosting.HostingEnvironment.IsHosted
                ? System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~")
                : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
    }
}

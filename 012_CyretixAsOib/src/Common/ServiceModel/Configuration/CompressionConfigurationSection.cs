namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    using System.Configuration;
    using System.Web.Configuration;
    using System.Web.Hosting;
    /// <summary>
    /// The compression configuration section.
    /// </summary>
    public class CompressionConfigurationSection : System.Configuration.ConfigurationSection
    {
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>The default <see cref="CompressionConfigurationSection"/>.</returns>
        public static CompressionConfigurationSection GetSection()
        {
            // Loaded once into this class's own static field, apart from the other section
            // classes, so each class opens the configuration file on its own.
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <returns>
        /// The <see cref="CompressionConfigurationSection"/>.
        /// </returns>
        public static CompressionConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }
            if (m_config != null)
            {
                // Returns null when the "oib" group is missing or of another type.
                OibConfigurationGroup oibGroup = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (oibGroup != null)
                {
                    return oibGroup.Comression;
                }
            }
            return null;
        }
        /// <summary>
        /// The get config.
        /// </summary>
        private static void GetConfig()
        {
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
        /// Gets or sets a value indicating whether the message should be compressed.
        /// </summary>
        [ConfigurationProperty("enabled", DefaultValue = "false", IsRequired = true)]
        public bool Enabled
        {
            get
            {
                // The string default "false" is converted to bool by the configuration system.
                return (bool)this["enabled"];
            }
            set
            {
                this["enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the message size in bytes at and above which a SOAP message should be compressed.
        /// </summary>
        [ConfigurationProperty("compressDataIfLargerThan", DefaultValue = "2048", IsRequired = true)]
        public int CompressDataIfLargerThan
        {
            get
            {
                // The threshold is in bytes, with a default of 2048. There is no range check, so
                // zero or negative values are stored and returned as given.
                return (int)this["compressDataIfLargerThan"];
            }
            set
            {
                this["compressDataIfLargerThan"] = value;
            }
        }

        private static System.Configuration.Configuration m_config;
    }
}

/*
 * Reads the administration settings (SMTP server, notification and sender addresses, email
 * subject) from the "oib" section group of the application's configuration file. The public
 * GetSection methods open the configuration on first use through GetConfig and keep it in a static
 * field. Later calls reuse that same loaded configuration.
 */
namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    using System.Configuration;
    using System.Web.Configuration;
    using System.Web.Hosting;
    /// <summary>
    /// The administration configuration section.
    /// </summary>
    public class AdministrationConfigurationSection : System.Configuration.ConfigurationSection
    {
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>
        /// The <see cref="AdministrationConfigurationSection"/>.
        /// </returns>
        public static AdministrationConfigurationSection GetSection()
        {
            if (m_config == null)
            {
                // Loads the configuration only when no earlier call has done so.
                GetConfig();
            }

            return GetSection("oib");
        }
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>
        /// The <see cref="AdministrationConfigurationSection"/>.
        /// </returns>
        public static AdministrationConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }
            if (m_config != null)
            {
                // Null is returned when the "oib" group is absent or is not an
                // OibConfigurationGroup.
                OibConfigurationGroup oibGroup = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (oibGroup != null)
                {
                    return oibGroup.Administration;
                }
            }
            // Reached when the configuration could not be opened or the group lookup failed, so
            // callers must check for null.
            return null;
        }
        /// <summary>
        /// The get config.
        /// </summary>
        private static void GetConfig()
        {
            // Under ASP.NET hosting, the site's root web.config ("~") is opened. Otherwise the
            // executable's own .config is opened with ConfigurationUserLevel.None, which excludes
            // per-user files.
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
        /// Gets or sets the SMTP server.
        /// </summary>
        [ConfigurationProperty("smtpServer", DefaultValue = "", IsRequired = true)]
        public string SMTPServer
        {
            get
            {
                // The attribute is marked required, so the configuration system rejects a section
                // that omits it rather than returning the empty default.
                return (string)this["smtpServer"];
            }
            set
            {
                // This changes only the in-memory section; nothing in this class writes it back to
                // the file.
                this["smtpServer"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the email notification address.
        /// </summary>
        [ConfigurationProperty("emailNotificationAddress", DefaultValue = "", IsRequired = true)]
        public string EmailNotificationAddress
        {
            get
            {
                return (string)this["emailNotificationAddress"];
            }
            set
            {
                this["emailNotificationAddress"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the OIB email address.
        /// </summary>
        [ConfigurationProperty("oibEmailAddress", DefaultValue = "", IsRequired = true)]
        public string OIBEmailAddress
        {
            get
            {
                return (string)this["oibEmailAddress"];
            }
            set
            {
                this["oibEmailAddress"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Email Subject.
        /// </summary>
        [ConfigurationProperty("emailSubject", DefaultValue = "OIB", IsRequired = false)]
        public string EmailSubject
        {
            get
            {
                // Optional attribute; "OIB" is returned when it is not set.
                return (string)this["emailSubject"];
            }
            set
            {
                this["emailSubject"] = value;
            }
        }

        /// <summary>
        /// Shared by every GetSection call and assigned only by GetConfig.
        /// </summary>
        private static System.Configuration.Configuration m_config;
    }
}

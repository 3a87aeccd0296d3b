/*
 * Gives access to the servicePool section of the oib group, which holds the worker settings and
 * the list of routers. The configuration is opened once and cached in a static field.
 * GetLatestSection reopens it to pick up changes to the file, and Save writes modified settings
 * back through that same cached object.
 */
using System.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class ServicePoolConfigurationSection : ConfigurationSection
    {
        private static System.Configuration.Configuration m_config;

        public static ServicePoolConfigurationSection GetSection()
        {
            if (m_config == null)
                GetConfig();

            return GetSection("oib");
        }


        /// <summary>  
        ///     Gets configuration section from default section definition of the configuration file.
        ///     Always read latest section of the configuration file
        /// </summary>
        public static ServicePoolConfigurationSection GetLatestSection()
        {
            // Reopens unconditionally and replaces the cached configuration, including one passed
            // in earlier, so sections fetched before this call belong to the old object and Save
            // no longer writes their changes.
            GetConfig();

            return GetSection("oib");
        }

        /// <summary>
        /// The passed configuration is used only if none is cached yet; otherwise it is ignored and
        /// the cached one is kept.
        /// </summary>
        public static ServicePoolConfigurationSection GetSection(System.Configuration.Configuration config)
        {
            if (m_config == null)
                m_config = config;

            return GetSection("oib");
        }

        public static ServicePoolConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
                GetConfig();

            // groupName is not read; the oib group is always used.
            var group = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
            return group != null ? group.ServicePool : null;
        }

        private static void GetConfig()
        {
            if (System.Web.Hosting.HostingEnvironment.IsHosted)
                m_config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            else
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        /// <summary>  
        ///     Save changes for the current configuration file
        /// </summary>
        public static bool Save()
        {
            if (m_config != null)
            {
                m_config.SaveCopy();
                // Modified writes only the settings changed since the configuration was loaded.
                m_config.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            // Nothing has been opened or passed in yet, so there is nothing to save.
            return false;
        }


        /// <summary>  
        ///     Gets the worker process health check configuration.  
        /// </summary>  
        [ConfigurationProperty("worker", IsRequired = false)]
        public ServicePoolWorkerConfigurationElement Worker
        {
            get { return (ServicePoolWorkerConfigurationElement) this["worker"]; }
            set { this["worker"] = value; }
        }

        /// <summary>  
        ///     Gets the service pool router configurations.  
        /// </summary>  
        /// <returns>It returns list of routers with name.</returns>  
        [ConfigurationProperty("routers", IsRequired = false)]
        [ConfigurationCollection(typeof(ServicePoolRouterConfigurationElementCollecction), AddItemName = "router",
            ClearItemsName = "clear", RemoveItemName = "remove")]
        public ServicePoolRouterConfigurationElementCollecction Routers
        {
            get { return (ServicePoolRouterConfigurationElementCollecction) this["routers"]; }
        }
    }
}

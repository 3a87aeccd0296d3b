using System.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class SIPLACEProConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Cached per process; GetLatestSection reopens the file.
        /// </summary>
        private static System.Configuration.Configuration m_config;

        public static SIPLACEProConfigurationSection GetSection()
        {
            if (m_config == null)
                GetConfig();

            return GetSection("oib");
        }


        /// <summary>  
        ///     Gets configuration section from default section definition of the configuration file.
        ///     Always read latest section of the configuration file
        /// </summary>
        public static SIPLACEProConfigurationSection GetLatestSection()
        {
            // Always reopens, replacing the cache for all later callers.
            GetConfig();

            return GetSection("oib");
        }

        /// <summary>  
        ///     Save changes for the current configuration file
        /// </summary>
        public static bool Save()
        {
            if (m_config != null)
            {
                m_config.SaveCopy();
                m_config.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The group name is ignored; the "oib" group is always used.
        /// </summary>
        public static SIPLACEProConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
                GetConfig();

            // Returns null if the configuration could not be opened or the group is missing.
            if (m_config != null)
            {
                var group = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (group != null)
                    return group.SIPLACEPro;
            }
            return null;
        }

        private static void GetConfig()
        {
            if (System.Web.Hosting.HostingEnvironment.IsHosted)
                m_config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            else
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        /// <summary>
        ///     Gets and Sets the version of SIPLACE system to use.
        /// </summary>
        [ConfigurationProperty("siplaceProVersion", DefaultValue = "5.1", IsRequired = false)]
        public string Version
        {
            get { return (string)base["siplaceProVersion"]; }
            set { base["siplaceProVersion"] = value; }
        }

        /// <summary>
        ///     Gets and Sets the time to wait for reply over msmq.
        /// </summary>
        [ConfigurationProperty("siplaceProMsmqWait", DefaultValue = "120", IsRequired = false)]
        public int SiplaceProMsmqWait
        {
            // Defaults to 120; the unit follows whatever the reader of this value applies.
            get { return (int)base["siplaceProMsmqWait"]; }
            set { base["siplaceProMsmqWait"] = value; }
        }

        /// <summary>
        ///     Gets and Sets the current culture in string format
        /// </summary>
        [ConfigurationProperty("currentCultureString", DefaultValue = "en-US", IsRequired = false)]
        public string CurrentCultureString
        {
            get { return (string)base["currentCultureString"]; }
            set { base["currentCultureString"] = value; }
        }
    }
}

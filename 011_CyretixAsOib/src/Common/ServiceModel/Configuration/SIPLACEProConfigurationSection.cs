/*
 * Reads and saves the siplacePro section of the oib group, which carries a version string, a
 * numeric wait setting and a culture name. It follows the same pattern as the discovery section.
 * One static Configuration is cached, opened from web.config under ASP.NET hosting or from the
 * executable's config file otherwise, and the section is reached through
 * OibConfigurationGroup.SIPLACEPro. GetLatestSection forces a reopen, and Save writes back only
 * modified values.
 */
using System;
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class SIPLACEProConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// This cache belongs to this class alone; opening or saving here does not replace the
        /// Configuration cached by the other section classes.
        /// </summary>
        private static System.Configuration.Configuration m_config = null;

        public static SIPLACEProConfigurationSection GetSection()
        {
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }

        public static SIPLACEProConfigurationSection GetLatestSection()
        {
            // Always reopens, so Save afterwards writes the newly opened object rather than the
            // earlier one.
            GetConfig();

            return GetSection("oib");
        }

        public static bool Save()
        {
            // Returns false without writing when nothing has been opened yet.
            if (m_config != null)
            {
                m_config.SaveCopy();
                m_config.Save(ConfigurationSaveMode.Modified);
                return true;
            }

            return false;
        }

        public static SIPLACEProConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }

            if (m_config != null)
            {
                // Yields null when the oib group is absent or is not an OibConfigurationGroup.
                OibConfigurationGroup grp = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (grp != null)
                    return grp.SIPLACEPro;
            }

            return null;
        }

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

        [ConfigurationProperty("siplaceProVersion", DefaultValue = "5.1", IsRequired = false)]
        public string Version
        {
            get
            {
                return (string)this["siplaceProVersion"];
            }
            set
            {
                this["siplaceProVersion"] = value;
            }
        }

        /// <summary>
        /// The string default "120" is converted to the int property type when the attribute is
        /// absent.
        /// </summary>
        [ConfigurationProperty("siplaceProMsmqWait", DefaultValue = "120", IsRequired = false)]
        public int SiplaceProMsmqWait
        {
            get
            {
                return (int)this["siplaceProMsmqWait"];
            }
            set
            {
                this["siplaceProMsmqWait"] = value;
            }
        }

        /// <summary>
        /// The default is a culture name in language-region form.
        /// </summary>
        [ConfigurationProperty("currentCultureString", DefaultValue = "en-US", IsRequired = false)]
        public string CurrentCultureString
        {
            get
            {
                return (string)this["currentCultureString"];
            }
            set
            {
                this["currentCultureString"] = value;
            }
        }

    }
}

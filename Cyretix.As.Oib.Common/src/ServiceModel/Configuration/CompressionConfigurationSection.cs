/*
 * Exposes the payload compression switch and size threshold of the oib section group, located the
 * same way as the other oib sections. The configuration is opened into a static field on first
 * use. The group's Comression section is returned, or null when the group is missing or not an
 * OibConfigurationGroup.
 */
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// Contains OIB payload compression configuration settings
  /// </summary>
  public class CompressionConfigurationSection : ConfigurationSection
  {
    private static System.Configuration.Configuration m_config;

    public static CompressionConfigurationSection GetSection()
    {
      if (m_config == null)
      {
        GetConfig();
      }
      return GetSection("oib");
    }
    public static CompressionConfigurationSection GetSection(string groupName)
    {
      if (m_config == null)
      {
        GetConfig();
      }

      if (m_config != null)
      {
        OibConfigurationGroup group = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
        if (group != null)
        {
          return group.Comression;
        }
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

    [ConfigurationProperty("enabled", DefaultValue = "false", IsRequired = true)]
    public bool Enabled
    {
      get
      {
        return (bool)this["enabled"];
      }
      set
      {
        this["enabled"] = value;
      }
    }

    /// <summary>
    /// The value is only stored and returned here, 2048 by default; no size comparison or
    /// compression takes place in this class.
    /// </summary>
    [ConfigurationProperty("compressDataIfLargerThan", DefaultValue = "2048", IsRequired = true)]
    public int CompressDataIfLargerThan
    {
      get
      {
        return (int)this["compressDataIfLargerThan"];
      }
      set
      {
        this["compressDataIfLargerThan"] = value;
      }
    }

  }
}

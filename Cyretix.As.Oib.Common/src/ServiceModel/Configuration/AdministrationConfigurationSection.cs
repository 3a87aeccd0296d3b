/*
 * Exposes the administration settings of the oib section group, such as the SMTP server,
 * notification addresses and email subject, as typed properties. The static GetSection overloads
 * open the process configuration into a static field on first use. They then fetch the group named
 * oib and return its Administration section, or null when that group is missing or is not an
 * OibConfigurationGroup. Under ASP.NET the web configuration at the application root is opened;
 * any other process uses its executable's configuration file.
 */
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// Contains OIB Administration configuration settings
  /// </summary>
  public class AdministrationConfigurationSection : ConfigurationSection
  {
    /// <summary>
    /// Shared by all callers and filled in when first found null; this class never reopens it, so
    /// later edits to the file are not picked up through it.
    /// </summary>
    private static System.Configuration.Configuration m_config;

    public static AdministrationConfigurationSection GetSection()
    {
      if (m_config == null)
      {
        GetConfig();
      }
      return GetSection("oib");
    }
    public static AdministrationConfigurationSection GetSection(string groupName)
    {
      if (m_config == null)
      {
        GetConfig();
      }

      if (m_config != null)
      {
        // The as cast yields null when the oib group is absent or declared with another type,
        // which leads to the null return below.
        OibConfigurationGroup group = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
        if (group != null)
        {
          return group.Administration;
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

    /// <summary>
    /// Required, so a missing smtpServer attribute is reported as an error when the section loads
    /// rather than falling back to the empty default.
    /// </summary>
    [ConfigurationProperty("smtpServer", DefaultValue = "", IsRequired = true)]
    public string SMTPServer
    {
      get
      {
        return (string)this["smtpServer"];
      }
      set
      {
        this["smtpServer"] = value;
      }
    }
    /// <summary>
    /// Email address of Administrator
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
    /// Email account used by OIB to send notifications to Administrator.
    /// <remark>
    /// This must be a valid email account.
    /// </remark>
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
    /// Email subject to use when sending notifications.
    /// </summary>
    [ConfigurationProperty("emailSubject", DefaultValue = "OIB", IsRequired = false)]
    public string EmailSubject
    {
      get
      {
        return (string)this["emailSubject"];
      }
      set
      {
        this["emailSubject"] = value;
      }
    }
  }
}

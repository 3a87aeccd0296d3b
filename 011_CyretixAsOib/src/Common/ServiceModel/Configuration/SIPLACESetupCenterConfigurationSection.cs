/*
 * Exposes the Setup Center settings kept in the "oib" section group, read from the web
 * application's configuration when running under ASP.NET and from the executable's configuration
 * otherwise. GetSection opens the configuration, fetches the group and stamps the section with the
 * Configuration it came from, which the FactoryLocation setter needs in order to save. The other
 * properties only read or write the loaded value, falling back to their declared default when the
 * attribute is absent. Lookup failures are traced and give null, so callers must check the result.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Hosting;
using System.Configuration;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// Provides access to the Setup Center configuration section for the process.
  /// </summary>
  public class SIPLACESetupCenterConfigurationSection : System.Configuration.ConfigurationSection
  {
    /// <summary>
    /// Must be set before FactoryLocation is given a changed value, because that setter calls Save
    /// on it; GetSection sets it before returning the section.
    /// </summary>
    internal  System.Configuration.Configuration OwningConfiguration;

    [ConfigurationProperty("factoryLocation", IsRequired = false, DefaultValue = "")]
    public string FactoryLocation
    {
      get
      {
        return (string)this["factoryLocation"];
      }
      set
      {
        // Saving happens only when the text differs, so assigning the current value writes
        // nothing; ConfigurationSaveMode.Modified writes only properties changed in memory.
        if (this["factoryLocation"].ToString() != value)
        {
          this["factoryLocation"] = value;
          OwningConfiguration.Save(ConfigurationSaveMode.Modified);
        }
      }
    }

    /// <summary>
    /// The default applies when the attribute is missing from the file; unlike FactoryLocation,
    /// this setter and the ones after it change only the loaded object and do not save.
    /// </summary>
    [ConfigurationProperty("setupCenterSCIPortOut", IsRequired = false, DefaultValue = ((UInt16)8003))]
    public UInt16 SetupCenterSCIPortOut
    {
      get
      {
        return (UInt16)this["setupCenterSCIPortOut"];
      }
      set
      {
        this["setupCenterSCIPortOut"] = value;
      }
    }

    [ConfigurationProperty("setupCenterPerformProductionEvents", IsRequired = false, DefaultValue = true)]
    public bool SetupCenterPerformProductionEvents
    {
      get
      {
        return (bool)this["setupCenterPerformProductionEvents"];
      }
      set
      {
        this["setupCenterPerformProductionEvents"] = value;
      }
    }

    [ConfigurationProperty("setupCenterPerformUnknownEvents", IsRequired = false, DefaultValue = true)]
    public bool SetupCenterPerformUnknownEvents
    {
      get
      {
        return (bool)this["setupCenterPerformUnknownEvents"];
      }
      set
      {
        this["setupCenterPerformUnknownEvents"] = value;
      }
    }

    [ConfigurationProperty("setupCenterUseProductionEventCache", IsRequired = false, DefaultValue = false)]
    public bool SetupCenterUseProductionEventCache
    {
      get
      {
        return (bool)this["setupCenterUseProductionEventCache"];
      }
      set
      {
        this["setupCenterUseProductionEventCache"] = value;
      }
    }

    [ConfigurationProperty("setupCenterUseProductionEventCacheTimeSpan", IsRequired = false, DefaultValue = 60)]
    public int SetupCenterUseProductionEventCacheTimeSpan
    {
      get
      {
        return (int)this["setupCenterUseProductionEventCacheTimeSpan"];
      }
      set
      {
        this["setupCenterUseProductionEventCacheTimeSpan"] = value;
      }
    }

    [ConfigurationProperty("setupCenterSCITimeOut", IsRequired = false, DefaultValue = 30000)]
    public int SetupCenterSCITimeOut
    {
      get
      {
        return (int)this["setupCenterSCITimeOut"];
      }
      set
      {
        this["setupCenterSCITimeOut"] = value;
      }
    }

    [ConfigurationProperty("setupCenterMSMQMessageThreshold", IsRequired = false, DefaultValue = 500)]
    public int SetupCenterMSMQMessageThreshold
    {
      get
      {
        return (int)this["setupCenterMSMQMessageThreshold"];
      }
      set
      {
        this["setupCenterMSMQMessageThreshold"] = value;
      }
    }

    [ConfigurationProperty("setupCenterMSMQWatchdogActivation", IsRequired = false, DefaultValue = true)]
    public bool SetupCenterMSMQWatchdogActivation
    {
      get
      {
        return (bool)this["setupCenterMSMQWatchdogActivation"];
      }
      set
      {
        this["setupCenterMSMQWatchdogActivation"] = value;
      }
    }

    [ConfigurationProperty("setupCenterMSMQWatchDogCheckTimeSpan", IsRequired = false, DefaultValue = 600000)]
    public int SetupCenterMSMQWatchDogCheckTimeSpan
    {
      get
      {
        return (int)this["setupCenterMSMQWatchDogCheckTimeSpan"];
      }
      set
      {
        this["setupCenterMSMQWatchDogCheckTimeSpan"] = value;
      }
    }

    [ConfigurationProperty("setupCenterDisconnectedWatchdogActivation", IsRequired = false, DefaultValue = false)]
    public bool SetupCenterDisconnectedWatchdogActivation
    {
      get
      {
        return (bool)this["setupCenterDisconnectedWatchdogActivation"];
      }
      set
      {
        this["setupCenterDisconnectedWatchdogActivation"] = value;
      }
    }

    [ConfigurationProperty("setupCenterDisconnectedWatchDogCheckTimeSpan", IsRequired = false, DefaultValue = 500000)]
    public int SetupCenterDisconnectedWatchDogCheckTimeSpan
    {
      get
      {
        return (int)this["setupCenterDisconnectedWatchDogCheckTimeSpan"];
      }
      set
      {
        this["setupCenterDisconnectedWatchDogCheckTimeSpan"] = value;
      }
    }

    /// <summary>
    /// Entry point for the "oib" group. A read-only section is still returned but traced, since the
    /// configuration system rejects assignments to a read-only element.
    /// </summary>
    public static SIPLACESetupCenterConfigurationSection GetSection()
    {
      SIPLACESetupCenterConfigurationSection ret = GetSection("oib");
      if (ret != null)
      {
        if (ret.IsReadOnly()) Trace.WriteLine("SIPLACESetupCenterConfigurationSection is read-only!");
      }
      return ret;
    }

    public static SIPLACESetupCenterConfigurationSection GetSection(string groupName)
    {
      try
      {
        System.Configuration.Configuration config = GetConfig();

        // The group is looked up by the fixed name "oib"; if it is missing or is not an
        // OibConfigurationGroup, control falls through and null is returned.
        OibConfigurationGroup group = config.GetSectionGroup("oib") as OibConfigurationGroup;
        if (group != null)
        {
          // Each call opens the configuration anew, so the returned section is tied to this
          // Configuration instance, and any save goes to the file it was opened from.
          group.SIPLACESetupCenter.OwningConfiguration = config;
          return group.SIPLACESetupCenter;
        }
      }
      catch (Exception ex)
      {
        // Any failure while opening or reading the configuration is traced and turned into a null
        // result rather than thrown.
        Trace.WriteLine("SIPLACESetupCenterConfigurationSection.GetSection(): " + ex);
      }
      return null;
    }

    private static System.Configuration.Configuration GetConfig()
    {
      System.Configuration.Configuration config;
      // IsHosted is true inside an ASP.NET application domain, where "~" opens the application
      // root's web.config; outside it, the executable's own config file is opened with no per-user
      // layer.
      if (HostingEnvironment.IsHosted)
      {
        config = WebConfigurationManager.OpenWebConfiguration("~");
      }
      else
      {
        config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
      }

      return config;
    }
  }
}

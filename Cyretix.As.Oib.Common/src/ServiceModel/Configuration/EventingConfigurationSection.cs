/*
 * Exposes the eventing settings of the oib section group: retry limits and frequencies, push
 * frequency, data quotas and notification intervals. The static GetSection overloads open the
 * process configuration into a static field on first use. They use the web configuration at the
 * application root under ASP.NET and the executable's configuration otherwise. They then return
 * the group's Eventing section, or null when the group is missing or not an OibConfigurationGroup.
 * Two properties guard their values: the first-level retry count is clamped on read, and the push
 * frequency is checked on write.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// Contains OIB Eventing configuration settings
  /// </summary>
  public class EventingConfigurationSection : ConfigurationSection
  {
    /// <summary>
    /// Cached separately from the other oib section classes, each of which opens its own
    /// configuration copy.
    /// </summary>
    private static System.Configuration.Configuration m_config;

    public static EventingConfigurationSection GetSection()
    {
      if (m_config == null)
      {
        GetConfig();
      }
      return GetSection("oib");
    }
    public static EventingConfigurationSection GetSection(string groupName)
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
          return group.Eventing;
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
    /// Serves as the upper bound for Retry1StLevelMinimumCount, whose getter reads this property
    /// each time it runs.
    /// </summary>
    [ConfigurationProperty("maxRetries", DefaultValue = "120", IsRequired = true)]
    public int MaxRetries
    {
      get
      {
        return (int)this["maxRetries"];
      }
      set
      {
        this["maxRetries"] = value;
      }
    }

    [ConfigurationProperty("retry1StLevelMinimumCount", DefaultValue = "5", IsRequired = false)]
    public int Retry1StLevelMinimumCount
    {
      get
      {
        // The value is clamped into the range 1 to MaxRetries on every read, while the stored
        // value stays unchanged. With MaxRetries 120, a stored 0 reads as 1 and a stored 200 reads
        // as 120. If MaxRetries is below 1, the second test wins, so MaxRetries 0 reads as 0.
        int value1 = (int)this["retry1StLevelMinimumCount"];
        if (value1 < 1) value1 = 1;
        if (value1 > MaxRetries) value1 = MaxRetries;
        return value1;
      }
      set
      {
        this["retry1StLevelMinimumCount"] = value;
      }
    }

    [ConfigurationProperty("retryFrequency", DefaultValue = "500", IsRequired = true)]
    public int RetryFrequency
    {
      get
      {
        return (int)this["retryFrequency"];
      }
      set
      {
        this["retryFrequency"] = value;
      }
    }

    [ConfigurationProperty("pushDataFrequency", DefaultValue = "500", IsRequired = false)]
    public int PushDataFrequency
    {
      get
      {
        return (int)this["pushDataFrequency"];
      }
      set
      {
        // Only values strictly above 100 are kept; anything else, including 100 itself, is traced
        // and replaced by 500. So setting 50 stores 500 and setting 101 stores 101. The getter
        // does no check, so a value stored without passing through this setter is returned as it
        // is.
        if (value > 100) //check for upper-bound of max of 24 hours would be ridiculous -so just need to protect against too-small check numbers
      {
          this["pushDataFrequency"] = value;
        }
        else
        {
          Trace.WriteLine("PushDataFrequency:Configuration Setting for topic [" + value.ToString() + " out of range. At least 100 ms setting required. Defaulting to 500 ms.");
          this["pushDataFrequency"] = 500;
        }
      }
    }

    /// <summary>
    /// Obsolete makes the compiler warn at each use of the property, but the attribute is still
    /// accepted in the configuration file.
    /// </summary>
    [ConfigurationProperty("sendEmailOnDeadQueue", DefaultValue = "true", IsRequired = false)]
    [Obsolete]
    public bool SendEmailOnDeadQueue
    {
      get
      {
        return (bool)this["sendEmailOnDeadQueue"];
      }
      set
      {
        this["sendEmailOnDeadQueue"] = value;
      }
    }

    [ConfigurationProperty("retry2ndFrequencyMinutes", DefaultValue = "60", IsRequired = false)]
    public int Retry2ndFrequencyMinutes
    {
      get
      {
        return (int)this["retry2ndFrequencyMinutes"];
      }
      set
      {
        this["retry2ndFrequencyMinutes"] = value;
      }
    }

    [ConfigurationProperty("pushWithAckTotalDataQuota", DefaultValue = "1000000", IsRequired = false)]
    [Obsolete("This is not used any more")]
    public int PushWithAckTotalDataQuota
    {
      get
      {
        return (int)this["pushWithAckTotalDataQuota"];
      }
      set
      {
        this["pushWithAckTotalDataQuota"] = value;
      }
    }

    [ConfigurationProperty("pushWithAckEndpointDataQuota", DefaultValue = "100000", IsRequired = false)]
    [Obsolete("This is not used any more")]
    public int PushWithAckEndpointDataQuota
    {
      get
      {
        return (int)this["pushWithAckEndpointDataQuota"];
      }
      set
      {
        this["pushWithAckEndpointDataQuota"] = value;
      }
    }

    /// <summary>
    /// Required, so the eventing element must carry this attribute even though the two
    /// with-acknowledgement quotas above are marked obsolete.
    /// </summary>
    [ConfigurationProperty("pushWithAckQuotaEmailFrequencyMinutes", DefaultValue = "10", IsRequired = true)]
    public int PushWithAckQuotaEmailFrequencyMinutes
    {
      get
      {
        return (int)this["pushWithAckQuotaEmailFrequencyMinutes"];
      }
      set
      {
        this["pushWithAckQuotaEmailFrequencyMinutes"] = value;
      }
    }

    /// <summary>
    /// This and the quota properties below are plain pass-throughs with no range check; any int the
    /// configuration holds is returned as is.
    /// </summary>
    [ConfigurationProperty("pushWithoutAckMaxEndpointDataQuota", DefaultValue = "10000", IsRequired = false)]
    public int PushWithoutAckMaxEndpointDataQuota
    {
      get
      {
        return (int)this["pushWithoutAckMaxEndpointDataQuota"];
      }
      set
      {
        this["pushWithoutAckMaxEndpointDataQuota"] = value;
      }
    }

    [ConfigurationProperty("pushWithoutAckMaxMegabytesQuota", DefaultValue = "100", IsRequired = false)]
    public int PushWithoutAckMaxMegabytesQuota
    {
      get
      {
        return (int)this["pushWithoutAckMaxMegabytesQuota"];
      }
      set
      {
        this["pushWithoutAckMaxMegabytesQuota"] = value;
      }
    }

    [ConfigurationProperty("pushWithoutAckMaxMegabytesTotalQuota", DefaultValue = "1000", IsRequired = false)]
    public int PushWithoutAckMaxMegabytesTotalQuota
    {
      get
      {
        return (int)this["pushWithoutAckMaxMegabytesTotalQuota"];
      }
      set
      {
        this["pushWithoutAckMaxMegabytesTotalQuota"] = value;
      }
    }
    [ConfigurationProperty("maxMessageSizeQuota", DefaultValue = "100", IsRequired = false)]
    public int MaxMessageSizeQuota
    {
      get
      {
        return (int)this["maxMessageSizeQuota"];
      }
      set
      {
        this["maxMessageSizeQuota"] = value;
      }
    }
  }
}

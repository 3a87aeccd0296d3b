using System.Configuration;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// Configuration element holding the retry settings of the reliable channel.
  /// Values that are zero or negative fall back to the defaults.
  /// </summary>
  public class SIPLACEProReliableChannelConfigurationElement : ConfigurationElement
  {
    [ConfigurationProperty("maxNumberOfRetryAttempts", IsRequired = true, DefaultValue = "30")]
    public int MaxNumberOfRetryAttempts
    {
      get
      {
        int ret = (int)this["maxNumberOfRetryAttempts"];
        // A configured zero or negative count reads back as 30, so callers never get a
        // non-positive retry count.
        if (ret <= 0) ret = 30;
        return ret;
      }
      set { this["maxNumberOfRetryAttempts"] = value; }
    }

    [ConfigurationProperty("retryFrequency", IsRequired = true, DefaultValue = "2000")]
    public int RetryFrequency
    {
      get
      {
        int ret = (int)this["retryFrequency"];
        // Same fallback as above: a configured -5 reads back as 2000.
        if (ret <= 0) ret = 2000;
        return ret;
      }
      set { this["retryFrequency"] = value; }
    }
  }
}

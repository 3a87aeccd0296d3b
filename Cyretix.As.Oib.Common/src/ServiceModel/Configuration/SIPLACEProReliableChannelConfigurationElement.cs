using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    public class SIPLACEProReliableChannelConfigurationElement : ConfigurationElement
    {
        /// <summary>
        ///     Gets and Sets MaxNumberOfRetryAttempts
        /// </summary>
        [ConfigurationProperty("maxNumberOfRetryAttempts", DefaultValue = "30", IsRequired = true)]
        public int MaxNumberOfRetryAttempts
        {
            get
            {
                var attempts = (int) this["maxNumberOfRetryAttempts"];
                // Zero or negative values read as 30, so a stored -5 returns 30 while the file
                // keeps -5.
                if (attempts <= 0)
                    attempts = 30; // default value. If user gives the zero.
                return attempts;
            }
            set
            {
                this["maxNumberOfRetryAttempts"] = value;
            }
        }

        /// <summary>
        ///     Gets and Sets RetryFrequncy
        /// </summary>
        [ConfigurationProperty("retryFrequency", DefaultValue = "2000", IsRequired = true)]
        public int RetryFrequency
        {
            get
            {
                //Default it to 2 sec if it is 0
                var retryFrequency = (int)this["retryFrequency"];
                // Zero or negative reads as 2000, the same as the declared default.
                if (retryFrequency <= 0)
                    retryFrequency = 2000;
                return retryFrequency;
            }
            set
            {
                this["retryFrequency"] = value;
            }
        }
    }
}

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    using System.Configuration;
    using System.Diagnostics;
    using System.Web.Configuration;
    using System.Web.Hosting;
    /// <summary>
    /// The eventing configuration section.
    /// </summary>
    public class EventingConfigurationSection : System.Configuration.ConfigurationSection
    {
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>
        /// The <see cref="EventingConfigurationSection"/>.
        /// </returns>
        public static EventingConfigurationSection GetSection()
        {
            // Cached in this class's static field on first use. Later edits to the file are not
            // re-read.
            if (m_config == null)
            {
                GetConfig();
            }

            return GetSection("oib");
        }
        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <returns>
        /// The <see cref="EventingConfigurationSection"/>.
        /// </returns>
        public static EventingConfigurationSection GetSection(string groupName)
        {
            if (m_config == null)
            {
                GetConfig();
            }
            if (m_config != null)
            {
                // Null when the "oib" group is absent or is not an OibConfigurationGroup.
                OibConfigurationGroup oibGroup = m_config.GetSectionGroup("oib") as OibConfigurationGroup;
                if (oibGroup != null)
                {
                    return oibGroup.Eventing;
                }
            }
            return null;
        }
        /// <summary>
        /// The get config.
        /// </summary>
        private static void GetConfig()
        {
            // Web hosts read the application root web.config, and other processes read the
            // executable's config file.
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
        /// Gets or sets the max retries.
        /// </summary>
        [ConfigurationProperty("maxRetries", DefaultValue = "120", IsRequired = true)]
        public int MaxRetries
        {
            get
            {
                // This is the upper bound for Retry1StLevelMinimumCount, whose getter reads it
                // again on every access.
                return (int)this["maxRetries"];
            }
            set
            {
                this["maxRetries"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of 1st level retry attempts before attempting to go to level 2 (after a default hour). 
        /// The first round of retries usually keeps the messages buffer and allows for rapid recovery if an endpoint is temporarily unavailable.
        /// </summary>
        [ConfigurationProperty("retry1StLevelMinimumCount", DefaultValue = "5", IsRequired = false)]
        public int Retry1StLevelMinimumCount
        {
            get
            {
                // I cannot move forward is either this value is too small
                int minValue = (int)this["retry1StLevelMinimumCount"];
                // Values below 1 are raised to 1, so at least one first-level attempt is reported.
                // For example, a stored 0 or -3 reads as 1.
                if (minValue < 1)
                {
                    minValue = 1;
                }

                // if the value is bigger that the back to 2nd level, then discard
                if (minValue > this.MaxRetries)
                {
                    // Values above MaxRetries are lowered to it. With the defaults 5 and 120
                    // nothing changes, while a stored 200 reads as 120. This check runs last, so a
                    // MaxRetries below 1 wins over the lower bound: MaxRetries 0 gives 0.
                    minValue = this.MaxRetries;
                }

                return minValue;
            }
            set
            {
                // The raw value is stored and clamping happens only on read. The saved file can
                // therefore hold a value outside the range the getter returns.
                this["retry1StLevelMinimumCount"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the retry frequency.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the frequency at which we are allowed to flush data off the queue.
        /// </summary>
        [ConfigurationProperty("pushDataFrequency", DefaultValue = "500", IsRequired = false)]
        public int PushDataFrequency
        {
            get
            {
                return (int)this["pushDataFrequency"];
            }
            set
            {
                // Only values above 100 are kept. A value of 100 or smaller is replaced by 500,
                // and a trace line is written. Values read from the file do not pass through this
                // setter, so the getter returns them unchecked.
                if (value > 100)
                {
                    this["pushDataFrequency"] = value;
                }
                else
                {
                    Trace.WriteLine("PushDataFrequency:Configuration Setting for topic [" + value + " out of range. At least 100 ms setting required. Defaulting to 500 ms.");
                    this["pushDataFrequency"] = 500;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether email notification are turned off.
        /// </summary>
        [ConfigurationProperty("sendEmailOnDeadQueue", DefaultValue = "true", IsRequired = false)]
        [System.Obsolete]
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

        /// <summary>
        /// Gets or sets how regularly (minutes) a queue resets itself when greater than 60% on 1st level delay level.
        /// </summary>
        [ConfigurationProperty("retry2ndFrequencyMinutes", DefaultValue = "60", IsRequired = false)]
        public int Retry2ndFrequencyMinutes
        {
            get
            {
                // In minutes. There is no range check, so zero or negative values are stored and
                // returned as given.
                return (int)this["retry2ndFrequencyMinutes"];
            }
            set
            {
                this["retry2ndFrequencyMinutes"] = value;
            }
        }

        /// <summary>
        /// Gets or sets limits the total size of a complete SOAP message that a connector can handle in bytes applied to all endpoints (eg. 250KB = 250000, 2.1MB = 2100000). Zero = Unlimited
        /// </summary>
        [ConfigurationProperty("pushWithAckTotalDataQuota", DefaultValue = "1000000", IsRequired = false)]
        [System.Obsolete("This is not used any more")]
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

        /// <summary>
        /// Gets or sets limits the total size of a complete SOAP message that a connector can handle in bytes applied to a single endpoint (eg. 250KB = 250000, 2.1MB = 2100000). The endpoint quota is always smaller than the global quota above. Zero = Unlimited
        /// </summary>
        [ConfigurationProperty("pushWithAckEndpointDataQuota", DefaultValue = "100000", IsRequired = false)]
        [System.Obsolete("This is not used any more")]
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
        /// Gets or sets how regularly (minutes) the quota is emailed. Zero = Always
        /// </summary>
        [ConfigurationProperty("pushWithAckQuotaEmailFrequencyMinutes", DefaultValue = "10", IsRequired = true)]
        public int PushWithAckQuotaEmailFrequencyMinutes
        {
            get
            {
                // Minutes between quota e-mails, where zero means every time. Negative values are
                // not rejected here.
                return (int)this["pushWithAckQuotaEmailFrequencyMinutes"];
            }
            set
            {
                this["pushWithAckQuotaEmailFrequencyMinutes"] = value;
            }
        }

        /// <summary>
        /// Gets or sets limits the number of messages that can be sent per second towards an endpoint that has not turned on the acknowledged setting.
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

        /// <summary>
        /// Gets or sets limits the number of Megabytes that can be sent per second towards an endpoint that has not turned on the acknowledged setting.
        /// </summary>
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

        /// <summary>
        /// Gets or sets limits the number of Megabytes that can be sent per second towards an endpoint that has not turned on the acknowledged setting.
        /// </summary>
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

        /// <summary>
        /// Limit the message size per GetEventItem
        /// </summary>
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

        private static System.Configuration.Configuration m_config;
    }
}

using System.Configuration;
using System.Diagnostics;
using System.Web.Hosting;
using System.Web.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
	/// <summary>
	/// Configuration section read from the "oib" section group, which maps setup-center settings
	/// onto typed properties. Only FactoryLocation writes itself back to the file; the other
	/// setters change the in-memory section until something else saves OwningConfiguration.
	/// </summary>
	public class SIPLACESetupCenterConfigurationSection : ConfigurationSection
	{
		/// <summary>
		///    <para>The configuration object that owns this element. Null if the node is not owned</para>
		/// </summary>
		internal System.Configuration.Configuration OwningConfiguration;

	    /// <summary>
        /// Gets or sets the factory location.
		/// </summary>
		/// <value>The factory location.</value>
        [ConfigurationProperty("factoryLocation", DefaultValue = "", IsRequired = false)]
		public string FactoryLocation
		{
			get
			{
                return (string)this["factoryLocation"];
			}

			set
			{
                // The write and save happen only when the value differs, so assigning the same
                // location again does not touch the configuration file.
                if (this["factoryLocation"].ToString() != value)
				{
                    this["factoryLocation"] = value;
					// OwningConfiguration is set only by GetSection(string). A section obtained
					// any other way has it null, and this line throws.
					OwningConfiguration.Save(ConfigurationSaveMode.Modified);
				}
			}
		}

        /// <summary>
        ///   Port that is reserved for the SetupCenterEvents.
        /// </summary>
        /// <value>The port.</value>
        [ConfigurationProperty("setupCenterSCIPortOut", DefaultValue = "8003", IsRequired = false)]
        public ushort SetupCenterSCIPortOut
        {
            // The default "8003" is a string that the configuration system converts to ushort, so
            // an out-of-range value in the file fails on load rather than wrapping.
            get { return (ushort)this["setupCenterSCIPortOut"]; }
            set { this["setupCenterSCIPortOut"] = value; }
        }

        /// <summary>
        ///   Port bandwidth that is reserved for the SetupCenterEvents.
        /// </summary>
        /// <value>The port bandwidth.</value>
        [ConfigurationProperty("setupCenterSCIPortBandwidth", DefaultValue = "10", IsRequired = false)]
        public ushort SetupCenterSCIPortBandwidth
        {
            get { return (ushort)this["setupCenterSCIPortBandwidth"]; }
            set { this["setupCenterSCIPortBandwidth"] = value; }
        }

        /// <summary>
        ///   Perform SetupToProd events? 
        /// </summary>
        /// <value>if set to <c>true</c> [enable]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("setupCenterPerformProductionEvents", DefaultValue = "true", IsRequired = false)]
        public bool SetupCenterPerformProductionEvents
        {
            get { return (bool)this["setupCenterPerformProductionEvents"]; }
            set { this["setupCenterPerformProductionEvents"] = value; }
        }

        /// <summary>
        ///   Perform Unknown events?
        /// </summary>
        /// <value>if set to <c>true</c> [enable]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("setupCenterPerformUnknownEvents", DefaultValue = "true", IsRequired = false)]
        public bool SetupCenterPerformUnknownEvents
        {
            get { return (bool)this["setupCenterPerformUnknownEvents"]; }
            set { this["setupCenterPerformUnknownEvents"] = value; }
        }

        /// <summary>
        ///   Use caching for SetupToProd events (default = false)
        /// </summary>
        /// <value>if set to <c>true</c> [enable]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("setupCenterUseProductionEventCache", DefaultValue = "false", IsRequired = false)]
        public bool SetupCenterUseProductionEventCache
        {
            get { return (bool)this["setupCenterUseProductionEventCache"]; }
            set { this["setupCenterUseProductionEventCache"] = value; }
        }

        /// <summary>
        ///   Cache timespan in minutes...
        /// </summary>
        /// <value>The cache timespan.</value>
        [ConfigurationProperty("setupCenterUseProductionEventCacheTimeSpan", DefaultValue = "60", IsRequired = false)]
        public int SetupCenterUseProductionEventCacheTimeSpan
        {
            // Minutes, per the property's summary. With the default of 60, cached production
            // events last one hour.
            get { return (int)this["setupCenterUseProductionEventCacheTimeSpan"]; }
            set { this["setupCenterUseProductionEventCacheTimeSpan"] = value; }
        }

        /// <summary>
        ///   Timeout Interval for SCI pinging
        /// </summary>
        /// <value>The timeout.</value>
        [ConfigurationProperty("setupCenterSCITimeOut", DefaultValue = "30000", IsRequired = false)]
        public int SetupCenterSCITimeOut
        {
            // Used as the SCI ping timeout. The default of 30000 is 30 seconds if read as
            // milliseconds.
            get { return (int)this["setupCenterSCITimeOut"]; }
            set { this["setupCenterSCITimeOut"] = value; }
        }

        /// <summary>
        ///   High load threshold to fire the high load indication event.
        /// </summary>
        /// <value>The message threshold.</value>
        [ConfigurationProperty("setupCenterMSMQMessageThreshold", DefaultValue = "500", IsRequired = false)]
        public int SetupCenterMSMQMessageThreshold
        {
            get { return (int)this["setupCenterMSMQMessageThreshold"]; }
            set { this["setupCenterMSMQMessageThreshold"] = value; }
        }

        /// <summary>
        ///   Report high load to SiplaceService? (MSMQWatchdog)
        /// </summary>
        /// <value>if set to <c>true</c> [enable]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("setupCenterMSMQWatchdogActivation", DefaultValue = "true", IsRequired = false)]
        public bool SetupCenterMSMQWatchdogActivation
        {
            get { return (bool)this["setupCenterMSMQWatchdogActivation"]; }
            set { this["setupCenterMSMQWatchdogActivation"] = value; }
        }

        /// <summary>
        ///   Message check timespan when the high load event is sent every n-th check (MSMQWatchdog)
        /// </summary>
        /// <value>The check timespan.</value>
        [ConfigurationProperty("setupCenterMSMQWatchDogCheckTimeSpan", DefaultValue = "600000", IsRequired = false)]
        public int SetupCenterMSMQWatchDogCheckTimeSpan
        {
            // The default of 600000 is ten minutes if read as milliseconds.
            get { return (int)this["setupCenterMSMQWatchDogCheckTimeSpan"]; }
            set { this["setupCenterMSMQWatchDogCheckTimeSpan"] = value; }
        }
        /// <summary>
        ///   Report connection status? (DisconnectedWatchdog)
        /// </summary>
        /// <value>if set to <c>true</c> [enable]; otherwise, <c>false</c>.</value>
        [ConfigurationProperty("setupCenterDisconnectedWatchdogActivation", DefaultValue = "false", IsRequired = false)]
        public bool SetupCenterDisconnectedWatchdogActivation
        {
            get { return (bool)this["setupCenterDisconnectedWatchdogActivation"]; }
            set { this["setupCenterDisconnectedWatchdogActivation"] = value; }
        }

        /// <summary>
        ///   Connection status check timespan (DisconnectedWatchdog)
        /// </summary>
        /// <value>The check timespan.</value>
        [ConfigurationProperty("setupCenterDisconnectedWatchDogCheckTimeSpan", DefaultValue = "500000", IsRequired = false)]
        public int SetupCenterDisconnectedWatchDogCheckTimeSpan
        {
            // The default of 500000 is about 8.3 minutes if read as milliseconds.
            get { return (int)this["setupCenterDisconnectedWatchDogCheckTimeSpan"]; }
            set { this["setupCenterDisconnectedWatchDogCheckTimeSpan"] = value; }
        }

        /// <summary>
        /// Gets the setup center section.
        /// </summary>
        /// <remarks>The current active configuration</remarks>
        /// <returns></returns>
        public static SIPLACESetupCenterConfigurationSection GetSection()
        {
            // Returns null when the group is missing or loading failed. Callers must check for
            // null before use.
            SIPLACESetupCenterConfigurationSection ret = GetSection("oib");
            // A read-only section is still returned. The trace only warns that setters will throw.
            if (ret != null && ret.IsReadOnly())
                Trace.WriteLine("SIPLACESetupCenterConfigurationSection is read-only!");
            return ret;
        }

        /// <summary>
        /// Gets the setup center section.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <returns></returns>
        public static SIPLACESetupCenterConfigurationSection GetSection(string groupName)
        {
            try
            {
                System.Configuration.Configuration configFile = GetConfig();
                // The "as" cast yields null when the group exists but is of another type, and that
                // ends in a null return.
                OibConfigurationGroup sectionGroup = configFile.GetSectionGroup(groupName) as OibConfigurationGroup;
                if (sectionGroup != null)
                {
                    // Links the section to its file so that the FactoryLocation setter can save.
                    sectionGroup.SIPLACESetupCenter.OwningConfiguration = configFile;
                    return sectionGroup.SIPLACESetupCenter;
                }
            }
            catch (System.Exception ex)
            {
                // Every configuration error is swallowed and traced, so a broken file looks the
                // same as a missing group.
                Trace.WriteLine("SIPLACESetupCenterConfigurationSection.GetSection(): " + ex);
            }
            return null;
        }

        private static System.Configuration.Configuration GetConfig()
        {
            System.Configuration.Configuration configFile;
            // Under ASP.NET hosting the site root web.config is opened, otherwise the executable's
            // own config file.
            if (HostingEnvironment.IsHosted)
            {
                configFile = WebConfigurationManager.OpenWebConfiguration("~");
            }
            else
            {
                configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            return configFile;
        }
	}
}

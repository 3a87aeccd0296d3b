using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of the already changed monitoring configuration.
    /// </summary>
    public class ConfigurationChangedEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ConfigurationChangedEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the configuration.
        /// </summary>
        /// <param name="configuration"> Configuration.</param>
        internal ConfigurationChangedEventArgs(Configuration configuration)
        {
            // The configuration is stored as given, including null, so readers must check the
            // property.
            Configuration = configuration;
        }

        /// <summary>
        /// Returns configuration containing constant values of the monitoring subsystem. Could be otherwise NULL.
        /// </summary>
        public Configuration Configuration { get; private set; }



        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no configuration the result is an empty string rather than an exception.
            if (Configuration != null)
            {
                return Configuration.ToString();
            }

            return string.Empty;
        }
    }
}

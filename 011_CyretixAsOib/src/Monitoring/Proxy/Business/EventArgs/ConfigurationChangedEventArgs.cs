using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs 
{
    /// <summary>
    /// ConfigurationChangedEventArgs event arguments class
    /// </summary>
    public class ConfigurationChangedEventArgs
    {
        #region constructor
        /// <summary>
        /// Creates the ConfigurationChangedEventArgs class
        /// </summary>
        public ConfigurationChangedEventArgs()
        {
        }
        /// <summary>
        /// Only this constructor sets Configuration. The public constructor leaves it null, and the
        /// private setter keeps it read-only outside the class.
        /// </summary>
        internal ConfigurationChangedEventArgs(Configuration configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Configuration
        /// </summary>
        public Configuration Configuration { get; private set; }
        #endregion constructor
    }
}

using System.Text;
using System.Collections.Generic;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl.Common
{
    /// <summary>
    /// Settings for this extension. Only the enable mode is loaded from the driver settings.
    /// </summary>
    public class ExtensionSettings : IExtensionSettings
    {
        private ICommunicationSettings m_CommunicationSettings;

        /// <summary>
        /// Get instance constructor (required by IExtensionSettings interface)
        /// </summary>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Setup instance (required by IExtensionSettings interface)
        /// </summary>
        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Current mode for the IoT instance
        /// </summary>
        public EnableMode EnableMode
        {
            // Default is the first enum member until Load reads "enableMode".
            get; set;
        } = default(EnableMode);

        /// <summary>
        /// Load data from the IoT driver settings
        /// </summary>
        public void Load(IDictionary<string, object> settings)
        {
            // Driver instance identifier from the communication settings
            string driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            // Enable mode for the IoT instance
            this.EnableMode = settings.GetEnum<EnableMode>("enableMode", this.EnableMode);
        }

        /// <summary>
        /// Resolve special tokens in the config file
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            // Replaces every occurrence of each token, guid first and then id.
            var resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);
            return resolved;
        }

        /// <summary>
        /// Used for debug traces
        /// </summary>
        public string Dump()
        {
            // Report IoT settings for debug
            StringBuilder sb = new StringBuilder();
            // The leading blank line starts the dump on its own line in the log, and TrimEnd
            // removes the trailing newline.
            sb.AppendLine();
            sb.AppendLine($"enableMode: '{this.EnableMode}'");
            return sb.ToString().TrimEnd();
        }
    }
}

/*
 * Keeps the nozzle-interlocking extension's driver settings. Each value gets a default at
 * construction. Load overwrites the enable mode, the callback port range and port, and the status
 * reply timeout from the settings dictionary, and Dump formats them for debug traces. The
 * communication settings come from the constructor or Setup and must be present before Load, which
 * reads the driver instance id from them. CallbackPortRange goes through a setter that swaps zero
 * or negative values for 450.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking.Common
{
    /// <summary>
    /// Each value keeps its default unless Load reads its key.
    /// </summary>
    public class ExtensionSettings : IExtensionSettings
    {
        public EnableMode EnableMode { get; set; } = EnableMode.None;

        public int CallbackPort { get; set; } = 0;
        /// <summary>
        /// The default of 60000 stays unless Load reads "statusReplyTimeout".
        /// </summary>
        public int StatusReplyTimeout { get; set; } = 60000;
        private const int DEFAULT_CALLBACK_PORT_RANGE = 450;
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Example: 0 or -10 stores 450, while 25 stores 25.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }

        private ICommunicationSettings m_CommunicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionSettings"/> class.
        /// </summary>
        /// <param name="settings">Communication settings.</param>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Set up the settings.
        /// </summary>
        /// <param name="settings">Communication settings.</param>
        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Load settings.
        /// </summary>
        /// <param name="settings">Settings map.</param>
        public void Load(IDictionary<string, object> settings)
        {
            // Reads the driver instance id, so the constructor or Setup must have supplied
            // communication settings before Load.
            string contextId = m_CommunicationSettings.DriverInstanceId;

            EnableMode = settings.GetEnum("enableMode", EnableMode);
            // Assigned through the setter, so a configured 0 still becomes 450.
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);
            StatusReplyTimeout = settings.Get("statusReplyTimeout", StatusReplyTimeout);
        }

        /// <summary>
        /// Replaces every "${guid}" first, then every "${id}". For example, "n_${id}" with id "3"
        /// gives "n_3", and any other token stays as written.
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            string p_resolved = unresolved.Replace("${guid}", guid);
            p_resolved = p_resolved.Replace("${id}", id);
            return p_resolved;
        }

        /// <summary>
        /// Dump settings.
        /// </summary>
        /// <returns>Settings as a string.</returns>
        public string Dump()
        {
            StringBuilder p_config = new StringBuilder();

            p_config.AppendLine();
            p_config.AppendLine($"enableMode: '{EnableMode}'");

            // With EnableMode None, only the mode line is output.
            if (EnableMode != EnableMode.None)
            {
                p_config.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                p_config.AppendLine($"   callbackPort: '{CallbackPort}'");
                p_config.AppendLine($"   statusReplyTimeout: '{StatusReplyTimeout}'");
            }

            // TrimEnd removes the trailing newline, while the leading empty line remains so the
            // dump starts on its own line.
            return p_config.ToString().TrimEnd();
        }
    }
}

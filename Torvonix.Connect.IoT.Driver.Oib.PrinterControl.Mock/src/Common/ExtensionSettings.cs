/*
 * Holds the PrinterControl extension settings: enable mode, callback port and port range, and
 * reply timeout, each with a default that stays until Load overrides it from a key-value
 * dictionary. The communication settings come from the constructor or Setup and must be non-null
 * before Load, which reads the driver instance id from them. Dump renders the current values as
 * indented text, showing the port and timeout details only when the extension is not disabled.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.PrinterControl.Common
{
    using System.Collections.Generic;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
    using System.Text;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

    public class ExtensionSettings : IExtensionSettings
    {
        private const int DEFAULT_CALLBACK_PORT_RANGE = 800;
        private ICommunicationSettings m_CommunicationSettings;

        public EnableMode EnableMode { get; set; } = EnableMode.None;
        public int CallbackPort { get; set; } = 0;
        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Zero or negative input falls back to 800, so a configured 0 or -5 reads back as 800
            // and the range always stays positive.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }

        /// <summary>
        /// Initialized through the constant so an instance that never calls Load still has the
        /// range of 800.
        /// </summary>
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        public int ReplyTimeout { get; set; } = 60000;

        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Load(IDictionary<string, object> settings)
        {
            // Dereferences the communication settings, so Load throws if neither the constructor
            // nor Setup supplied an instance.
            string driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            // Each absent key keeps the current value as its default, so repeated Load calls only
            // override what the dictionary supplies.
            EnableMode = settings.GetEnum("enableMode", this.EnableMode);
            // Assigned through the property setter, so a loaded range of zero or less becomes 800.
            CallbackPortRange = settings.GetValue("callbackPortRange", this.CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", this.CallbackPort);

            ReplyTimeout = settings.Get("replyTimeout", this.ReplyTimeout);
        }

        private string resolveTokens(string unresolved, string guid, string id)
        {
            string resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);

            return resolved;
        }

        public string Dump()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine($"enableMode: '{this.EnableMode}'");
            // While the mode is None, only the enable mode line is written.
            if (this.EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   callbackPortRange: '{this.CallbackPortRange}'");
                sb.AppendLine($"   callbackPort: '{this.CallbackPort}'");
                sb.AppendLine($"   replyTimeout: '{this.ReplyTimeout}'");
            }
            // TrimEnd drops the final line break, so the result starts with a newline but never
            // ends with one.
            return sb.ToString().TrimEnd();
        }
    }
}

/*
 * Holds the interceptor's driver-level settings in a singleton. Each property starts at a default.
 * Load overwrites the properties from the settings dictionary, and Dump renders them for debug
 * traces. CallbackPortRange goes through a setter that replaces zero or negative values with 1000.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Common
{
    /// <summary>
    /// Driver level optional settings for the extension.
    /// </summary>
    public class ExtensionSettings : IExtensionSettings
    {
        private const int DEFAULT_CALLBACK_PORT_RANGE = 1000;

        private ICommunicationSettings m_CommunicationSettings;

        /// <summary>
        /// Starts at 1000 directly, without going through the setter.
        /// </summary>
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        /// <summary>
        /// While this stays None, Dump prints only the mode line.
        /// </summary>
        public EnableMode EnableMode { get; set; } = EnableMode.None;

        public int CallbackPort { get; set; } = 0;

        /// <summary>
        /// Number of ports to try from the callback base port; zero or less gives the default.
        /// </summary>
        public int CallbackPortRange
        {
            get { return m_CallbackPortRange; }
            // Example: a configured range of -5 or 0 stores 1000, while 20 stores 20.
            set { m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value; }
        }

        /// <summary>
        /// Defaults to the enum's first member.
        /// </summary>
        public RegisterMode RegisterMode { get; set; } = default(RegisterMode);

        /// <summary>
        /// How long (ms) a verification request waits for the host's answer.
        /// </summary>
        public int ReplyTimeout { get; set; } = 60000;

        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Each read passes the property's present value as the fallback argument, so a second Load
        /// uses the earlier loaded values as its fallbacks.
        /// </summary>
        public void Load(IDictionary<string, object> settings)
        {
            EnableMode = settings.GetEnum("enableMode", EnableMode);
            // Assigned through the setter, so a configured 0 still becomes 1000.
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);
            RegisterMode = settings.GetEnum("registerMode", RegisterMode);
            ReplyTimeout = settings.GetValue("replyTimeout", ReplyTimeout);
        }

        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine($"enableMode: '{EnableMode}'");
            // The callback, registration and timeout values are listed only when some enable mode
            // other than None is set.
            if (EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                sb.AppendLine($"   callbackPort: '{CallbackPort}'");
                sb.AppendLine($"   registerMode: '{RegisterMode}'");
                sb.AppendLine($"   replyTimeout: '{ReplyTimeout}'");
            }
            // TrimEnd drops the final newline, while the leading empty line stays so the dump
            // starts on its own line.
            return sb.ToString().TrimEnd();
        }
    }
}

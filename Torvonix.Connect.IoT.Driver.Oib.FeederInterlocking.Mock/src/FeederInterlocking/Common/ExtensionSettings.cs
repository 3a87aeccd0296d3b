using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking.Common
{
    /// <summary>
    /// Contains the settings for this driver
    /// </summary>
    public class ExtensionSettings : ExtensionBase.Contracts.Extension.IExtensionSettings
    {
        const int DEFAULT_CALLBACK_PORT_RANGE = 400;

        private ICommunicationSettings m_CommunicationSettings;

        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        /// <summary>
        /// Loads the settings collection into the specific settings properties
        /// </summary>
        public void Load(IDictionary<string, object> settings)
        {
            // Load reads the communication settings first, so they must be non-null, either from
            // the constructor or from Setup; otherwise this throws NullReferenceException.
            string driverInstanceId = this.m_CommunicationSettings.DriverInstanceId;

            // Key, Default
            this.EnableMode = settings.GetEnum("enableMode", this.EnableMode);
            // Going through the property setter means a stored zero or negative range falls back
            // to 400.
            this.CallbackPortRange = settings.GetValue("callbackPortRange", this.CallbackPortRange);
            this.CallbackPort = settings.GetValue("callbackPort", this.CallbackPort);
            this.StatusReplyTimeout = settings.Get("statusReplyTimeout", this.StatusReplyTimeout);
        }

        /// <summary>
        /// Uses the receives settings
        /// </summary>
        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        

        /// <summary>
        /// Dumps the settings into a string
        /// </summary>
        public string Dump()
        {
            var builder = new StringBuilder();

            builder.AppendLine();
            builder.AppendLine($"enableMode: '{EnableMode}'");

            // The port and timeout lines are only written when EnableMode differs from its default
            // value.
            if (EnableMode != default(EnableMode))
            {
                builder.AppendLine($"   callbackPortRange: '{this.CallbackPortRange}'");
                builder.AppendLine($"   callbackPort: '{this.CallbackPort}'");
                builder.AppendLine($"   statusReplyTimeout: '{this.StatusReplyTimeout}'");
            }

            // TrimEnd drops the trailing line break left by the last AppendLine, while the leading
            // blank line from the first AppendLine stays.
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// Supported <see cref="EnableMode"/>
        /// </summary>
        public EnableMode EnableMode { get; set; } = default(EnableMode);

        ///// <summary>
        ///// Range used to search for free ports in .Net Server Callback communication
        ///// </summary>
        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Keeps the range always positive, for example -5 or 0 becomes 400.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }

        ///// <summary>
        ///// Port used to expose publicly the .Net Server Callback
        ///// </summary>
        public int CallbackPort { get; set; } = 0;
        /// <summary>
        /// No range check, so zero or negative values are kept as given.
        /// </summary>
        public int StatusReplyTimeout { get; set; } = 60000;
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }
    }
}

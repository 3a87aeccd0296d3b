/*
 * Holds the extension's configuration, starting from the property initializers as defaults. Load
 * reads each value from a dictionary by its camel-case key, passing the current value as the
 * default. It then builds the resolved subscription suffix by replacing ${guid} with a new GUID
 * and ${id} with the driver instance id from the communication settings. Those communication
 * settings come from the constructor and can be replaced with Setup before Load runs. Dump writes
 * the enable mode and, unless it is None, every other setting as indented lines.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Common
{
    /// <summary>
    /// Class to hold the extension settings.
    /// </summary>
    public class ExtensionSettings : IExtensionSettings
    {
        #region Constants

        /// <summary>
        /// Fallback range, used both as the initial value and whenever a zero or negative range is
        /// assigned.
        /// </summary>
        private const int DEFAULT_CALLBACK_PORT_RANGE = 100;

        #endregion

        #region Members

        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        private ICommunicationSettings m_CommunicationSettings;

        #endregion

        #region Properties
        
        public EnableMode EnableMode { get; set; } = EnableMode.None;
        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Non-positive values fall back to the default: assigning 0 or -5 gives 100, while 250
            // stays 250.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }
        public int CallbackPort { get; set; } = 0;
        /// <summary>
        /// One minute expressed in milliseconds, so the default is 60000.
        /// </summary>
        public int ReplyTimeout { get; set; } = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
        public RegisterMode RegisterMode { get; set; } = RegisterMode.JustRegister;
        public string SubscriptionNameSuffix { get; set; } = "";
        public string SubscriptionNameSuffixResolved { get; set; } = "";


        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionSettings"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        #endregion

        #region Methods

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Load(IDictionary<string, object> settings)
        {
            // Needs the constructor or Setup to have supplied non-null communication settings;
            // this id fills the ${id} token below.
            var driverId = m_CommunicationSettings.DriverInstanceId;
            this.EnableMode = settings.GetEnum("enableMode", this.EnableMode);
            this.CallbackPortRange = settings.GetValue("callbackPortRange", this.CallbackPortRange);
            this.CallbackPort = settings.GetValue("callbackPort", this.CallbackPort);
            this.ReplyTimeout = settings.GetValue("replyTimeout", this.ReplyTimeout);
            this.RegisterMode = settings.GetEnum("registerMode", this.RegisterMode);
            this.SubscriptionNameSuffix = settings.Get<string>("subscriptionNameSuffix", this.SubscriptionNameSuffix);
            
            // A fresh GUID is made on every Load, so the result changes each call: with suffix
            // "_${id}_${guid}" and driver id "7", the result is "_7_" followed by 32 hex digits.
            this.SubscriptionNameSuffixResolved = resolveTokens(this.SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), driverId);
        }

        private string resolveTokens(string unresolved, string guid, string id)
        {
            string resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);
            return resolved;
        }

        public string Dump()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine($"enableMode: '{EnableMode}'");
            // With enable mode None only the mode is shown, since the other settings are not in
            // effect.
            if (EnableMode != EnableMode.None)
            {
                builder.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                builder.AppendLine($"   callbackPort: '{CallbackPort}'");
                builder.AppendLine($"   replyTimeout: '{ReplyTimeout}'");
                builder.AppendLine($"   registerMode: '{RegisterMode}'");
                builder.AppendLine($"   subscriptionNameSuffix: '{SubscriptionNameSuffix}'");
                builder.AppendLine($"   subscriptionNameSuffixResolved: '{SubscriptionNameSuffixResolved}'");
            }

            // Only the trailing line break is trimmed, so the text still begins with the empty
            // line written first.
            return builder.ToString().TrimEnd();

        }
        #endregion
    }
}

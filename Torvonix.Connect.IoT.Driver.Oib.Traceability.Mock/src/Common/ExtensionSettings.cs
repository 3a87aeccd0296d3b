/*
 * Holds the extension's optional driver-level settings, fills them from a key/value dictionary in
 * Load and renders them as indented text in Dump. The communication settings passed to the
 * constructor or to Setup supply the driver instance id that Load puts into the subscription name
 * suffix. One of those two must therefore have stored a non-null value before Load runs. Each
 * property keeps its initializer default until Load overwrites it, and every Load call resolves
 * the suffix again with a fresh GUID.
 */
using System.Collections.Generic;
using System.Text;
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Common
{
    /// <summary>
    /// Driver level optional settings for the extension.
    /// </summary>
    public class ExtensionSettings :
        IExtensionSettings
    {
        /// <summary>
        /// Fallback used both as the initial range and whenever a zero or negative range is
        /// assigned.
        /// </summary>
        private const int DEFAULT_CALLBACK_PORT_RANGE = 600;

        /// <summary>
        /// API communication settings for the containing driver instance.
        /// </summary>
        private ICommunicationSettings m_CommunicationSettings;

        ///<inheritdoc/>

        public EnableMode EnableMode { get; set; } = EnableMode.None;

        ///<inheritdoc/>

        public int CallbackPort { get; set; } = 0;

        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        ///<inheritdoc/>

        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            set
            {
                // Non-positive values are replaced rather than rejected: assigning 0 or -5 stores
                // 600, while 1200 is stored as given.
                m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
            }
        }

        ///<inheritdoc/>

        public string SubscriptionNameSuffix { get; set; } = "";

        ///<inheritdoc/>

        public string SubscriptionNameSuffixResolved { get; set; } = "";

        ///<inheritdoc/>

        public int SubscriptionExpiration { get; set; } = 4;

        ///<inheritdoc/>

        public int EventsExpiration { get; set; } = 60;

        public OperationMode OperationMode { get; set; } = OperationMode.Subscription;

        public int ReplyTimeout { get; set; } = 60000;

        public RegisterMode RegisterMode { get; set; } = default(RegisterMode);

        /// <summary>
        /// Initializes new extension settings.
        /// </summary>
        /// <param name="settings">Communication settings from the extension assigned driver.</param>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        ///<inheritdoc/>

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        ///<inheritdoc/>

        public void Load(IDictionary<string, object> settings)
        {
            // Read first because the suffix resolution below needs it; it dereferences the stored
            // communication settings.
            string driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            // Each read passes the property's current value as the default argument. Assigning
            // through CallbackPortRange also sends the loaded range through its non-positive
            // fallback.
            EnableMode = settings.GetEnum("enableMode", EnableMode);
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);
            SubscriptionNameSuffix = settings.Get<string>("subscriptionNameSuffix", SubscriptionNameSuffix);
            // Resolved right after the raw suffix is read. A new GUID is generated on each Load,
            // so two loads of the same "${guid}" suffix give different resolved names.
            SubscriptionNameSuffixResolved = resolveTokens(SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), driverInstanceId);
            SubscriptionExpiration = settings.GetValue("subscriptionExpiration", SubscriptionExpiration);
            EventsExpiration = settings.GetValue("eventsExpiration", EventsExpiration);
            OperationMode = settings.GetEnum("operationMode", OperationMode);
            ReplyTimeout = settings.GetValue("replyTimeout", ReplyTimeout);
            RegisterMode = settings.GetEnum("registerMode", RegisterMode);
        }

        private string resolveTokens(string unresolved, string guid, string id)
        {
            // Every occurrence of each token is replaced. For example "sub-${id}-${guid}" with id
            // "drv1" becomes "sub-drv1-" followed by the 32 hex digits of the GUID, since the "N"
            // format has no hyphens.
            string resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);
            return resolved;
        }

        ///<inheritdoc/>

        public string Dump()
        {
            StringBuilder output = new StringBuilder();

            output.AppendLine();
            output.AppendLine($"enableMode: '{EnableMode}'");

            // With EnableMode None only the enableMode line is written; the other settings are
            // listed, indented three spaces, only when the extension is enabled.
            if (EnableMode != EnableMode.None)
            {
                output.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                output.AppendLine($"   callbackPort: '{CallbackPort}'");
                output.AppendLine($"   subscriptionNameSuffix: '{SubscriptionNameSuffix}'");
                output.AppendLine($"   subscriptionNameSuffixResolved: '{SubscriptionNameSuffixResolved}'");
                output.AppendLine($"   subscriptionExpiration: '{SubscriptionExpiration}'");
                output.AppendLine($"   eventsExpiration: '{EventsExpiration}'");
                output.AppendLine($"   operationMode: '{OperationMode}'");
                output.AppendLine($"   replyTimeout: '{ReplyTimeout}'");
                output.AppendLine($"   registerMode: '{RegisterMode}'");
            }

            // TrimEnd drops the final line break, but the leading empty line from the first
            // AppendLine stays, so the text begins on a new line.
            return output.ToString().TrimEnd();
        }
    }
}

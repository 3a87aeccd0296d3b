/*
 * Holds the eventing extension's settings, with defaults from the field initializers that Load
 * overwrites from a string-keyed dictionary, passing each current value as the fallback. The
 * communication settings given to the constructor or Setup must be set before Load, which reads
 * their driver instance id to resolve the subscription name suffix. Dump renders the values as
 * indented text.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.Eventing.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        /// <summary>
        /// Fallback used both at construction and whenever a non-positive range is assigned.
        /// </summary>
        private const int DEFAULT_CALLBACK_PORT_RANGE = 200;

        private ICommunicationSettings m_CommunicationSettings = null;
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        public EnableMode EnableMode { get; set; } = EnableMode.None;
        /// <summary>
        /// Keeps the range positive: assigning 0 or -5 stores 200, while 50 stays 50.
        /// </summary>
        public int CallbackPortRange { get => m_CallbackPortRange; set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value; }
        public int CallbackPort { get; set; } = 0;
        public string SubscriptionNameSuffix { get; set; } = "";
        public string SubscriptionNameSuffixResolved { get; set; } = "";
        public int SubscriptionExpiration { get; set; } = 4;
        public int EventsExpiration { get; set; } = 60;
        public SubscriptionMode SubscriptionMode { get; set; } = SubscriptionMode.Permanent;
        public bool IncludeRawEventData { get; set; } = false;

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
            // The communication settings are dereferenced here, so a null passed to the
            // constructor or Setup makes Load throw.
            string id = m_CommunicationSettings.DriverInstanceId;

            EnableMode = settings.GetEnum<EnableMode>("enableMode", EnableMode);
            // Assigned through the property so the non-positive guard applies to loaded values
            // too.
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);
            SubscriptionNameSuffix = settings.Get("subscriptionNameSuffix", SubscriptionNameSuffix);
            // A new GUID (32 hex digits, no hyphens) is drawn on every Load, so reloading changes
            // the resolved suffix whenever it contains ${guid}; "evt-${id}" with id "drv1"
            // resolves to "evt-drv1".
            SubscriptionNameSuffixResolved = resolveTokens(SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), id);
            SubscriptionExpiration = settings.GetValue("subscriptionExpiration", SubscriptionExpiration);
            EventsExpiration = settings.GetValue("eventsExpiration", EventsExpiration);
            SubscriptionMode = settings.GetEnum<SubscriptionMode>("subscriptionMode", SubscriptionMode);
            IncludeRawEventData = settings.GetValue("includeRawEventData", IncludeRawEventData);
        }

        /// <summary>
        /// Every occurrence of each token is replaced, and text with neither token comes back
        /// unchanged.
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            string resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);
            return resolved;
        }

        public string Dump()
        {
            var sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine($"enableMode: '{EnableMode}'");
            // With EnableMode.None only the mode line is written.
            if (EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                sb.AppendLine($"   callbackPort: '{CallbackPort}'");
                sb.AppendLine($"   subscriptionNameSuffix: '{SubscriptionNameSuffix}'");
                sb.AppendLine($"   subscriptionNameSuffixResolved: '{SubscriptionNameSuffixResolved}'");
                sb.AppendLine($"   subscriptionExpiration: '{SubscriptionExpiration}'");
                sb.AppendLine($"   eventsExpiration: '{EventsExpiration}'");
                sb.AppendLine($"   subscriptionMode: '{SubscriptionMode}'");
                sb.AppendLine($"   includeRawEventData: '{IncludeRawEventData}'");
            }

            // TrimEnd drops the trailing newline from the last AppendLine, while the leading blank
            // line stays.
            return sb.ToString().TrimEnd();
        }
    }
}

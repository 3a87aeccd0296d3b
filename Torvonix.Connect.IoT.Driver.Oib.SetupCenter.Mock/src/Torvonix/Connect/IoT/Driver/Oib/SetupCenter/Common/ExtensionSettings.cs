/*
 * Holds the setup center settings: enable mode, callback port and port range, a subscription name
 * suffix with its token-resolved form, and two expiration values. The communication settings come
 * in through the constructor or Setup and must be set before Load, which reads the driver instance
 * id from them. Load reads each value from the settings dictionary and falls back to the current
 * value, so missing keys keep their defaults or earlier values. Dump renders the values as text
 * and shows only the mode when it is None.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        #region Constructor

        private ICommunicationSettings m_CommunicationSettings;

        private const int DEFAULT_CALLBACK_PORT_RANGE = 500;

        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Zero or negative values fall back to 500: setting 0 or -5 gives 500, while 200 stays
            // 200.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }

        /// <summary>
        /// With the default None, the setup center commands refuse to run.
        /// </summary>
        public EnableMode EnableMode
        {
            get;
            set;
        } = EnableMode.None;

        public int CallbackPort
        {
            get;
            set;
        } = 0;

        // Can contain tokens ${guid} or ${id}
        public string SubscriptionNameSuffix
        {
            get;
            set;
        } = "";

        /// <summary>
        /// Written by Load from SubscriptionNameSuffix; assigning SubscriptionNameSuffix alone
        /// leaves this value unchanged.
        /// </summary>
        public string SubscriptionNameSuffixResolved
         {
            get;
         set;
        } = "";


        public int SubscriptionExpiration
         {
             get;
            set;
         } = 4;


        public int EventsExpiration
         {
             get;
            set;
         } = 60;

        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        #endregion

        #region IExtensionSettings Impelmentation

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Load(IDictionary<string, object> settings)
        {
            var driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            EnableMode = settings.GetEnum<EnableMode>("enableMode", EnableMode);
            // Assigned through the property setter, so a configured value of 0 or less ends up as
            // 500.
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);
            SubscriptionNameSuffix = settings.Get("subscriptionNameSuffix", SubscriptionNameSuffix);
            // A new GUID is made on every Load, so a suffix containing ${guid} resolves to a
            // different value each time Load runs.
            SubscriptionNameSuffixResolved = resolveTokens(SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), driverInstanceId);
            SubscriptionExpiration = settings.GetValue("subscriptionExpiration", SubscriptionExpiration);
            EventsExpiration= settings.GetValue("eventsExpiration", EventsExpiration);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example: "-${id}-${guid}" with id "d1" becomes "-d1-" followed by 32 hex digits, because
        /// Load formats the GUID with "N", which has no hyphens.
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            string result = unresolved.Replace("${guid}", guid);
            result = result.Replace("${id}", id);

            return result;
        }

        #endregion Private Methods
        #region IExtensionSettings Impelmentation

        public string Dump()
        {
            var str = new StringBuilder();

            str.AppendLine();
            str.AppendLine($"enableMode: '{EnableMode}'");

            if (EnableMode != EnableMode.None)
            {
                str.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                str.AppendLine($"   callbackPort: '{CallbackPort}'");
                str.AppendLine($"   subscriptionNameSuffix: '{SubscriptionNameSuffix}'");
                str.AppendLine($"   subscriptionNameSuffixResolved: '{SubscriptionNameSuffixResolved}'");
                str.AppendLine($"   subscriptionExpiration: '{SubscriptionExpiration}'");
                str.AppendLine($"   eventsExpiration: '{EventsExpiration}'");
            }

            // The first AppendLine puts a line break before the mode line, and TrimEnd removes the
            // trailing line break left by the last AppendLine.
            return str.ToString().TrimEnd();
        }

        #endregion
    }
}

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common
{
    /// <summary>
    /// The configurable extension settings that can be set to an instance of a driver in Torvonix:Connect IoT.
    /// All of the settings are optional and will revert to a default value listed in parenthesis, when not defined.
    /// The properties mirror the OIB ProcessDataService interface specification.
    /// </summary>
    public class ExtensionSettings : IExtensionSettings
    {
        /// <summary>
        /// Raw suffix as configured; may contain ${guid} and ${id} tokens that Load expands into
        /// SubscriptionNameSuffixResolved.
        /// </summary>
        public string SubscriptionNameSuffix { get; set; } = "";
        /// <summary>
        /// This is the resolved subscription name that will be sent to OIB ProcessData when subscribing.
        /// </summary>
        public string SubscriptionNameSuffixResolved { get; set; } = "";

        /// <summary>
        /// Defines the duration in seconds of how long the subscription to AOIL Events from the ProcessDataWebService will remain valid.
        /// </summary>
        public int SubscriptionExpiration { get; set; } = 4;

        /// <summary>
        /// Defines how long events that are received from ProcessDataService will remain in the event database
        /// </summary>
        public int EventsExpiration { get; set; } = 60;

        /// <summary>
        /// When True, only valid events will be processed that originated from this driver. Events that do not being with the SubscriptionNameSuffix string will be ingored.
        /// When False, all events from ProcessDataService will be processed.
        /// </summary>
        public bool OnlyValidEvents { get; set; } = false;

        /// <summary>
        ///  Defines how long the context information, for example the machine name, will remain in the context event database.
        /// </summary>
        public int ContextEventExpiration { get; set; } = 24;

        /// <summary>
        /// Initialized through the constant so an instance that never calls Load still has a
        /// positive range.
        /// </summary>
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        private const int DEFAULT_CALLBACK_PORT_RANGE = 650;
        public int CallbackPortRange
        {
            get => m_CallbackPortRange;
            // Zero or negative input falls back to 650; for example a configured 0 or -5 reads
            // back as 650.
            set => m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
        }

        private ICommunicationSettings m_CommunicationSettings;
        public EnableMode EnableMode { get; set; } = default(EnableMode);
        public int CallbackPort { get; set; } = 0;

        /// <summary>Constructor
        /// Instantiates a new instance of ExtensionSettings.
        /// </summary>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            // Must be non-null before Load runs, because Load reads DriverInstanceId from it.
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Replaces the communication settings; call before Load so the resolved suffix uses the
        /// current driver instance id.
        /// </summary>
        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }
        /// <summary>
        /// Loads the specified settings (IDictionary). These settings are a JSON/dynamic object of all the settings listed above.
        /// The keys must match the properites names of this object.
        /// </summary>
        /// <param name="settings">A JSON/dynamic object of all the settings listed above.</param>
        public void Load(IDictionary<string, object> settings)
        {
            // Read first so the id token can be expanded below; throws if the communication
            // settings were never supplied.
            var driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            // Every setting falls back to its current value when the key is absent, so repeated
            // Load calls keep earlier values.
            EnableMode = settings.GetEnum<EnableMode>("enableMode", EnableMode);
            // Assigned through the property setter, so a non-positive configured range becomes
            // 650.
            CallbackPortRange = settings.GetValue("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue("callbackPort", CallbackPort);

            SubscriptionNameSuffix = settings.Get("subscriptionNameSuffix", SubscriptionNameSuffix);
            // Resolved after the raw suffix is loaded; a fresh GUID is generated on every Load, so
            // each load yields a different name when ${guid} is used. For example
            // "drv_${id}_${guid}" with id 7 becomes "drv_7_" followed by 32 hex digits.
            SubscriptionNameSuffixResolved = resolveTokens(SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), driverInstanceId);

            SubscriptionExpiration = settings.GetValue("subscriptionExpiration", SubscriptionExpiration);
            EventsExpiration = settings.GetValue("eventsExpiration", EventsExpiration);

            OnlyValidEvents = settings.GetValue("onlyValidEvents", OnlyValidEvents);
            ContextEventExpiration = settings.GetValue("contextEventExpiration", ContextEventExpiration);
        }

        /// <summary>
        /// Applies unique identifiers to the subscription suffix to make the name unique
        /// </summary>
        /// <param name="unresolved"></param>
        /// <param name="guid"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            // Replace is case-sensitive and replaces all occurrences; a null unresolved value
            // throws. An id that is null removes the ${id} token.
            var result = unresolved.Replace("${guid}", guid);
            result = result.Replace("${id}", id);
            return result;
        }

        /// <summary>
        /// Dumps the settings (meaning it prints them out to a string).
        /// </summary>
        /// <returns>The dumped settings</returns>
        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(string.Format("enableMode: '{0}'", EnableMode));
            // Only the enable mode is printed when it equals the enum default; all other settings
            // appear only for a non-default mode.
            if (EnableMode != default(EnableMode))
            {
                sb.AppendLine(string.Format("   callbackPortRange: '{0}'", CallbackPortRange));
                sb.AppendLine(string.Format("   callbackPort: '{0}'", CallbackPort));
                sb.AppendLine("   subscriptionNameSuffix: '" + SubscriptionNameSuffix + "'");
                sb.AppendLine("   subscriptionNameSuffixResolved: '" + SubscriptionNameSuffixResolved + "'");
                sb.AppendLine(string.Format("   subscriptionExpiration: '{0}'", SubscriptionExpiration));
                sb.AppendLine(string.Format("   eventsExpiration: '{0}'", EventsExpiration));
                sb.AppendLine(string.Format("   onlyValidEvents: '{0}'", OnlyValidEvents));
                sb.AppendLine(string.Format("   contextEventExpiration: '{0}'", ContextEventExpiration));
            }

            // TrimEnd drops the final line break, so the result starts with a newline but never
            // ends with one.
            return sb.ToString().TrimEnd();
        }
    }
}

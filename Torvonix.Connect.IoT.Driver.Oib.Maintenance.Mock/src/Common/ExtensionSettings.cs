/*
 * Holds the maintenance extension's configuration with defaults and fills it from a settings
 * dictionary in Load. Load reads the driver instance id from the communication settings given to
 * the constructor or to Setup, so those must be set before it runs. Dump renders the values as
 * text, one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        private const int DEFAULT_CALLBACK_PORT_RANGE = 300;

        private ICommunicationSettings m_CommunicationSettings;

        /// <summary>
        /// None turns the extension off, and the trigger command refuses to run in that mode.
        /// </summary>
        public EnableMode EnableMode { get; set; } = EnableMode.None;
        public int CallbackPortRange
        {
            get { return m_CallbackPortRange; }
            // Zero or negative input falls back to the default, so setting 0 or -5 stores 300.
            set { m_CallbackPortRange = (value <= 0) ? DEFAULT_CALLBACK_PORT_RANGE : value; }
        }
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        public int CallbackPort { get; set; } = 0;
        public string SubscriptionNameSuffix { get; set; } = "";
        public string SubscriptionNameSuffixResolved { get; set; } = "";
        public int SubscriptionExpiration { get; set; } = 4;
        public int EventsExpiration { get; set; } = 60;
        public SubscriptionMode SubscriptionMode { get; set; } = SubscriptionMode.Permanent;
        public int BulkEventCountSize { get; set; } = 1000;


        public ExtensionSettings(ICommunicationSettings settings)
        {            
            m_CommunicationSettings = settings;            
        }   
        
        public void Setup(ICommunicationSettings settings) 
        {
            this.m_CommunicationSettings = settings;
        }
        public void Load(IDictionary<string, object> settings)
        {
            var driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            // Each read passes the property's current value as the default, so a key absent from
            // the dictionary leaves that setting unchanged.
            this.EnableMode = settings.GetEnum<EnableMode>("enableMode", EnableMode);
            this.CallbackPortRange = settings.GetValue<int>("callbackPortRange", CallbackPortRange);
            this.CallbackPort = settings.GetValue<int>("callbackPort", CallbackPort);
            this.SubscriptionNameSuffix = settings.Get<string>("subscriptionNameSuffix", SubscriptionNameSuffix);
            // The suffix is resolved right after it is read. A new GUID is created on every Load
            // call, so two loads of the same settings give different results when the suffix holds
            // ${guid}.
            this.SubscriptionNameSuffixResolved = resolveTokens(SubscriptionNameSuffix, Guid.NewGuid().ToString("N"), driverInstanceId);
            this.SubscriptionExpiration = settings.GetValue<int>("subscriptionExpiration", SubscriptionExpiration);
            this.EventsExpiration = settings.GetValue<int>("eventsExpiration", EventsExpiration);
            this.SubscriptionMode = settings.GetEnum<SubscriptionMode>("subscriptionMode", SubscriptionMode);
            this.BulkEventCountSize = settings.GetValue<int>("bulkEventCountSize", BulkEventCountSize);
          
        }

        /// <summary>
        /// Replaces every ${guid} with the GUID in "N" form, which is 32 hex digits with no
        /// hyphens, and every ${id} with the instance id. For suffix "_${id}" and id "drv7" the
        /// result is "_drv7".
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            string r = unresolved.Replace("${guid}", guid);
            r = r.Replace("${id}", id);
            return r;
        }

        public string Dump()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine(string.Format("enableMode: '{0}'", EnableMode));
            // When EnableMode is None only the enableMode line is written.
            if (EnableMode != EnableMode.None)
            {
                builder.AppendLine(string.Format("   callbackPort: '{0}'", CallbackPort));
                builder.AppendLine(string.Format("   subscriptionNameSuffix: '{0}'", SubscriptionNameSuffix));
                builder.AppendLine(string.Format("   subscriptionNameSuffixResolved: '{0}'", SubscriptionNameSuffixResolved));
                builder.AppendLine(string.Format("   subscriptionExpiration: '{0}'", SubscriptionExpiration));
                builder.AppendLine(string.Format("   eventsExpiration: '{0}'", EventsExpiration));
                builder.AppendLine(string.Format("   subscriptionMode: '{0}'", SubscriptionMode));
                builder.AppendLine(string.Format("   bulkEventCountSize: '{0}'", BulkEventCountSize));
            }
            // TrimEnd drops the newline after the last entry, while the blank line from the first
            // AppendLine stays at the start.
            return builder.ToString().TrimEnd();
        }
    }
}

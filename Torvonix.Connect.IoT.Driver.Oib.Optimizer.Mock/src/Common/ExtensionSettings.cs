/*
 * Holds the extension's enable mode and raw-event flag, fills them from a settings dictionary in
 * Load, and renders them as text in Dump. The communication settings given to the constructor or
 * Setup must be set before Load runs, because Load reads the driver instance id from them.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.Optimizer.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        public EnableMode EnableMode { get; set; } = EnableMode.None;

        public bool IncludeRawEventData { get; set; } = false;

        #region Setup and Load  
        private ICommunicationSettings m_CommunicationSettings;

        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        public void Setup(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Each key falls back to the property's current value, so a missing key keeps the default
        /// or the value from an earlier Load.
        /// </summary>
        public void Load(IDictionary<string, object> settings)
        {
            var driverInstanceId = m_CommunicationSettings.DriverInstanceId;

            //Load common settings and extension specific settings here

            EnableMode = settings.GetEnum("enableMode", EnableMode);
            IncludeRawEventData = settings.GetValue("includeRawEventData", IncludeRawEventData);
        }

        private string resolveTokens(string unresolved, string guid, string id)
        {
            // The interpolation yields the literal token "${guid}", so "a/${guid}/${id}" with guid
            // "g" and id "7" becomes "a/g/7".
            string resolved = unresolved.Replace($"${{{"guid"}}}", guid);
            resolved = resolved.Replace($"${{{"id"}}}", id);
            return resolved;
        }

        public string Dump()
        {
            var sb = new StringBuilder();

            sb.AppendLine();

            sb.AppendLine($"enableMode: '{EnableMode}'");

            //don't want to show this for Machine Profiles as they will be shahred
            if (EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   includeRawEventData: '{IncludeRawEventData}'");
            }

            // TrimEnd drops the final newline but keeps the leading blank line, so with mode None
            // the result is a newline followed by "enableMode: 'None'".
            return sb.ToString().TrimEnd();
        }
        #endregion
    }
}

/*
 * Holds a driver extension's enable mode, callback port settings and reply timeout, fills them
 * from a key/value dictionary and renders them as text. Communication settings come in through the
 * constructor or Setup and must be set before Load, which reads the driver instance id from them.
 * Load passes each property's current value as the fallback, so defaults survive keys that are
 * missing.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.PackagingUnit.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        #region Constants
        private const int DEFAULT_CALLBACK_PORT_RANGE = 700;
        #endregion

        #region Fields
        private ICommunicationSettings m_CommunicationSettings;
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;
        #endregion

        #region Properties
        public int CallbackPortRange
        {
            get { return this.m_CallbackPortRange; }
            // Zero or negative input is not stored; for example, setting -5 leaves the range at
            // 700.
            set { this.m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value; }
        }

        public EnableMode EnableMode { get; set; } = EnableMode.None;

        public int CallbackPort { get; set; } = 0;

        public int ReplyTimeout { get; set; } = 60000;

        #endregion

        #region Constructor
        public ExtensionSettings(ICommunicationSettings settings)
        {  
            this.m_CommunicationSettings = settings;
        }
        #endregion

        #region Methods
        public void Setup(ICommunicationSettings settings)
        {
            this.m_CommunicationSettings = settings;
        }

        public void Load(IDictionary<string, object> settings)
        {
            // Load dereferences the communication settings, so it needs a non-null instance from
            // the constructor or Setup.
            string driverInstanceId = this.m_CommunicationSettings.DriverInstanceId;
            this.EnableMode = settings.GetEnum<EnableMode>("enableMode", this.EnableMode);
            // This assignment goes through the property setter, so a configured value of zero or
            // below still becomes 700.
            this.CallbackPortRange = settings.GetValue("callbackPortRange", this.CallbackPortRange);
            this.CallbackPort = settings.GetValue("callbackPort", this.CallbackPort);
            this.ReplyTimeout = settings.Get<int>("replyTimeout", this.ReplyTimeout);
        }

        /// <summary>
        /// Replaces every "${guid}" occurrence first, then every "${id}" occurrence, in the given
        /// string.
        /// </summary>
        private string resolveTokens(string unresolved, string guid, string id)
        {
            var resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);
            return resolved;
        }

        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine($"enableMode: '{this.EnableMode}'");
            // Port and timeout lines are written only when the extension is not disabled, indented
            // beneath enableMode.
            if (this.EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   callbackPortRange: '{ this.CallbackPortRange }'");
                sb.AppendLine($"   callbackPort: '{ this.CallbackPort }'");
                sb.AppendLine($"   replyTimeout: '{ this.ReplyTimeout }'");
            }
            // TrimEnd removes the newline left by the last AppendLine, while the leading empty
            // line stays.
            return sb.ToString().TrimEnd();
        }
        #endregion
    }
}

/*
 * Holds the operator-assist extension's settings: enable mode, callback port, callback port range
 * and register mode. The communication settings come in through the constructor or through Setup.
 * Load reads DriverInstanceId from them, so they must be set before Load is called. Load
 * overwrites each property from a dictionary, passing the current value as the fallback for each
 * key, and Dump renders the result as text.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Common
{
    public class ExtensionSettings : IExtensionSettings
    {
        #region private fields
        /// <summary>
        /// Used both as the initial range and as the replacement for any non-positive value
        /// assigned to CallbackPortRange.
        /// </summary>
        private const int DEFAULT_CALLBACK_PORT_RANGE = 900;

        /// <summary>
        /// Communications Settings for the driver
        /// </summary>
        private ICommunicationSettings m_CommunicationSettings;
        #endregion

        #region public properties

        /// <summary>
        /// OperatorAssist EnableMode
        /// </summary>
        public EnableMode EnableMode { get; set; } = EnableMode.None;

        /// <summary>
        /// CallbackPortRange 
        /// </summary>
        public int CallbackPortRange { 
            get => m_CallbackPortRange;
            set {
                // Keeps the range positive: assigning 0 or -5 stores 900, while assigning 1200
                // stores 1200.
                m_CallbackPortRange = value <= 0 ? DEFAULT_CALLBACK_PORT_RANGE : value;
            } 
        }
        /// <summary>
        /// Backing field for CallbackPortRange, starting at 900 so the range is valid before Load.
        /// </summary>
        private int m_CallbackPortRange = DEFAULT_CALLBACK_PORT_RANGE;

        /// <summary>
        /// OperatorAssist CallbackPort
        /// </summary>
        public int CallbackPort { get; set; } = 0;

        /// <summary>
        /// OperatorAssist RegisterMode
        /// </summary>
        public RegisterMode RegisterMode { get; set; } = default(RegisterMode);
        #endregion

        #region public constructor
        /// <summary>
        /// <see cref="ExtensionSettings"/> constructor 
        /// </summary>
        /// <param name="settings"></param>
        public ExtensionSettings(ICommunicationSettings settings)
        {
            m_CommunicationSettings = settings;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Configure the settings
        /// </summary>
        /// <param name="settings"></param>
        public void Setup(ICommunicationSettings settings)
        {
            // Replaces the communication settings passed to the constructor; Load uses whichever
            // was set last.
            m_CommunicationSettings = settings;
        }

        /// <summary>
        /// Load the settings from the settings dictionary
        /// </summary>
        /// <param name="settings"></param>
        public void Load(IDictionary<string, object> settings)
        {
            var instanceId = m_CommunicationSettings.DriverInstanceId;

            EnableMode = settings.GetEnum<EnableMode>("enableMode", EnableMode);
            // Goes through the property setter, so a configured non-positive range also becomes
            // 900.
            CallbackPortRange = settings.GetValue<int>("callbackPortRange", CallbackPortRange);
            CallbackPort = settings.GetValue<int>("callbackPort", CallbackPort);
            RegisterMode = settings.GetEnum<RegisterMode>("registerMode", RegisterMode);
        }

        /// <summary>
        /// Get a string representation of the settings
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine($"enableMode: '{EnableMode}'");

            // With EnableMode None, only the enableMode line is written and the other settings are
            // left out.
            if (EnableMode != EnableMode.None)
            {
                sb.AppendLine($"   callbackPortRange: '{CallbackPortRange}'");
                sb.AppendLine($"   callbackPort: '{CallbackPort}'");
                sb.AppendLine($"   registerMode: '{RegisterMode}'");
            }

            // TrimEnd removes the last line break, but the leading empty line from the first
            // AppendLine stays.
            return sb.ToString().TrimEnd();
        }
        #endregion

        #region private methods
        private string resolveTokens(string unresolved, string guid, string id)
        {
            string resolved = unresolved.Replace("${guid}", guid);
            resolved = resolved.Replace("${id}", id);

            return resolved;
        }
        #endregion
    }

}

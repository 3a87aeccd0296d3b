using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension
{
    /// <summary>
    /// Extension settings: Setup takes the driver-wide settings, and Load takes this extension's
    /// own dictionary. Dump returns the current values as a string.
    /// </summary>
    public interface IExtensionSettings
    {
        /// <summary>
        /// Extension Enable mode.
        /// </summary>
        EnableMode EnableMode { get; }

        /// <summary>
        /// Setup the extension, with the driver settings
        /// </summary>
        /// <param name="settings"></param>
        void Setup(ICommunicationSettings settings);

        /// <summary>
        /// Load the provided settings
        /// </summary>
        /// <param name="settings"></param>
        void Load(IDictionary<string, object> settings);

        /// <summary>
        /// Dumps the current settings to a string
        /// </summary>
        /// <returns></returns>
        string Dump();
    }
}

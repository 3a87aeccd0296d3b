using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension
{
    /// <summary>
    /// Contract every extension implements. The driver starts one with Initialize, then calls
    /// Connect, or ConnectToLine once per line in PerLine mode. It calls Disconnect or
    /// DisconnectFromLine before Terminate.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Extension name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The connect modes this handler supports. If not specified it is 'connectMode = Standard'
        /// </summary>
        List<ConnectMode> SupportedConnectModes { get; }

        /// <summary>
        /// Extension Enable mode.
        /// </summary>
        EnableMode EnableMode { get; }

        /// <summary>
        /// Initialize the extension (sub-drivers)
        /// </summary>
        /// <param name="settings">Extension settings</param>
        void Initialize(IDictionary<string, object> settings);

        /// <summary>
        /// Terminate extension
        /// </summary>
        void Terminate();

        /// <summary>
        /// Connect the extension
        /// </summary>
        void Connect();


        /// <summary>
        /// Connect the extension to a line (for lines mode)
        /// </summary>
        /// <param name="lineFullPath">The line full path</param>
        void ConnectToLine(string lineFullPath);


        /// <summary>
        /// Disconnect the extension
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Disconnect from a line
        /// </summary>
        /// <param name="lineFullPath">The line full path</param>
        void DisconnectFromLine(string lineFullPath);

    }
}

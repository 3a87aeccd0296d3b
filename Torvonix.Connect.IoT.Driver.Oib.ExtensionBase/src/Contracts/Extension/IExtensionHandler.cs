using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension
{
    /// <summary>
    /// Connects or disconnects one service path. A null line means the default line, not all lines.
    /// </summary>
    public interface IExtensionHandler
    {
        /// <summary>
        /// Connect this extension to the specified line
        /// </summary>
        /// <param name="serviceIsa95Path"></param>
        /// <param name="line">The line to connect to (if null, then connect to the "default" line)</param>
        void Connect(string serviceIsa95Path, ILineData line = null);

        /// <summary>
        /// Disconnect this extension for the specified line
        /// </summary>
        /// <param name="serviceIsa95Path"></param>
        /// <param name="line">The line to disconnect (if null, then disconnects from the "default" line)</param>
        void Disconnect(string serviceIsa95Path, ILineData line = null);
    }
}

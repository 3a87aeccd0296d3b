using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
    /// <summary>
    /// The logger handed to each authentication plug-in when the plug-in manager initializes it.
    /// One instance serves all plug-ins.
    /// </summary>
    internal class PluginLogger : ILogger
    {
        private static readonly PluginLogger s_pluginLogger = new PluginLogger();

        internal static ILogger GetPluginLogger()
        {
            return s_pluginLogger;
        }
    }
}

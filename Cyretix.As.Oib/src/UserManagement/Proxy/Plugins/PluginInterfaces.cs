/*
 * Defines what an authentication plugin exposes to describe itself, including culture-keyed
 * translations. Also declares the delegates through which a plugin reports status messages, logins
 * and logoffs, each passing the plugin itself as sender.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;

    using Cyretix.As.Oib.UserManagement.Common.Extensions;

    /// <summary>
    /// The plain message is passed together with its translations, keyed by culture.
    /// </summary>
    internal delegate void DisplayStatusMessageHandler(string message, Dictionary<CultureInfo, string> translatedMessage, IAuthenticationPluginExt sender);

    public interface IAuthenticationPluginDescription
    {
        string Name { get; }

        string Description { get; }

        Icon PluginIcon { get; }
        Dictionary<CultureInfo, KeyValuePair<string, string>> TranslatedNameAndDescription { get; }

        string GetInfoString();
        string GetInfoString(CultureInfo info);
    }
    internal delegate void LoginEventHandler(string userID, IAuthenticationPluginExt sender);

    internal delegate void LogoffEventHandler(IAuthenticationPluginExt sender);
}

using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Cyretix.As.Oib.UserManagement.Extensions
{
    /// <summary>
    /// An authentication plug-in: a class in a plug-in DLL that the user management loads, gives a
    /// logger, activates with a callback for its log-in events and deactivates again.
    /// </summary>
    public interface IAuthenticationPlugin
    {
        string Name { get; }

        string Description { get; }

        Icon PluginIcon { get; }

        Dictionary<CultureInfo, KeyValuePair<string, string>> TranslatedNameAndDescription { get; }

        bool Initialize(ILogger logger);

        bool Activate(IAuthenticationPluginEvents callbackClass);

        bool Deactivate();
    }
}

/*
 * Describes an authentication plugin: its assembly identity, validity, name, description, icon and
 * per-culture texts. Initialize, Activate and Deactivate each report success as a bool. Activate
 * receives the callback object through which the plugin reports logins and status messages.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Globalization;

using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Common.Extensions
{
    public interface IAuthenticationPluginExt
    {
        AssemblyName AssemblyName { get; }

        bool IsValid { get; }

        string Name { get; }

        string Description { get; }

        Icon PluginIcon { get; }

        Dictionary<CultureInfo, System.Collections.Generic.KeyValuePair<string, string>> TranslatedNameAndDescription { get; }

        bool Activate(IAuthenticationPluginEventsExt callbackClass);

        bool Deactivate();

        bool Initialize(ILogger logger);

        string ToString();		
    }
}

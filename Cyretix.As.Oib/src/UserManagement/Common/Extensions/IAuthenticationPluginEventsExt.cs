/*
 * Defines the callback a plugin calls to report a login or a status message, passing itself as
 * sender.
 */
using System.Collections.Generic;

namespace Cyretix.As.Oib.UserManagement.Common.Extensions
{
    public interface IAuthenticationPluginEventsExt
    {
        void Login(string userId, IAuthenticationPluginExt sender);

        void DisplayStatusMessage(string message, Dictionary<System.Globalization.CultureInfo, string> translatedMessage, IAuthenticationPluginExt sender);
    }
}

using System.Collections.Generic;
using System.Globalization;

namespace Cyretix.As.Oib.UserManagement.Extensions
{
    /// <summary>
    /// What an authentication plug-in reports back: a user that logged in, or a status message.
    /// </summary>
    public interface IAuthenticationPluginEvents
    {
        void Login(string userId, IAuthenticationPlugin sender);

        void DisplayStatusMessage(string message, Dictionary<CultureInfo, string> translatedMessage, IAuthenticationPlugin sender);
    }
}

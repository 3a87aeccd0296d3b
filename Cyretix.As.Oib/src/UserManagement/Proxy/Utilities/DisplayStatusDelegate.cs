/*
 * Callback signature that passes a message, its translations keyed by CultureInfo, and the
 * IAuthenticationPluginExt that raised it.
 */
using System.Collections.Generic;
using System.Globalization;
using Cyretix.As.Oib.UserManagement.Common.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    public delegate void DisplayPluginStatusMessageDelegate(string message, Dictionary<CultureInfo, string> translatedMessage, IAuthenticationPluginExt sender);
}

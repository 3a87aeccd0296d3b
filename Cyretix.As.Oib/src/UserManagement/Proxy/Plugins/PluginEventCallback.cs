/*
 * Turns plugin callbacks into ordinary .NET events for the host. Each method raises its matching
 * event when there are subscribers, and logs any exception as a warning instead of letting it
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Common.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
    internal class PluginEventCallback : IAuthenticationPluginEventsExt
    {
        public event LoginEventHandler LoginEvent;
        public event LogoffEventHandler LogoffEvent;
        public event DisplayStatusMessageHandler DisplayStatusMessageEvent;

        public void Login(string userId, IAuthenticationPluginExt sender)
        {
            try
            {
                // A handler that throws stops the remaining subscribers of this event, and the
                // exception is logged together with the sender.
                LoginEvent?.Invoke(userId, sender);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception while forwarding Login event from plugin {0}\n{1}", sender, e);
            }
        }

        public void Logoff(IAuthenticationPluginExt sender)
        {
            try
            {
                LogoffEvent?.Invoke(sender);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception while forwarding Logoff event from plugin {0}\n{1}", sender, e);
            }
        }

        public void DisplayStatusMessage(string message, Dictionary<CultureInfo, string> translatedMessage, IAuthenticationPluginExt sender)
        {
            try
            {
                // translatedMessage is passed on unchanged; a caller going through PluginContainer
                // has already swapped null for an empty dictionary.
                DisplayStatusMessageEvent?.Invoke(message, translatedMessage, sender);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception while forwarding DisplayStatusMessageEvent event from plugin {0}\n{1}", sender, e);
            }
        }
    }
}

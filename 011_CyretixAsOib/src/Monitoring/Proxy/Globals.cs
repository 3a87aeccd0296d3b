/*
 * Shared internal statics for the proxy: a ResourceManager reading the ErrorStrings resources
 * embedded in this assembly, and three binding-name strings that are not readonly and so can be
 * reassigned at runtime.
 */
using System.Resources;
using System.Reflection;

using Cyretix.As.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy
{
    internal class Globals
    {
        internal static readonly ResourceManager Strings = new ResourceManager("Cyretix.As.Oib.Monitoring.Proxy.Properties.ErrorStrings", Assembly.GetExecutingAssembly());

        internal static string NotificationManagerBindingName = "netTcpBinding_INotificationManager";

        internal static string ObjectArchiveBindingName = "netTcpBinding__IObjectArchive";

        internal static string SubscriptionManagerBindingName = "netTcpBinding_ISubscriptionManager";

    }
}

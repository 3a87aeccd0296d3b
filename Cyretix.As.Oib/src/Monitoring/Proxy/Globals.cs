/*
 * Holds the endpoint binding configuration names and the error-string resource manager for the
 * monitoring proxy.
 */
using System.Reflection;
using System.Resources;

namespace Cyretix.As.Oib.Monitoring.Proxy
{
    class Globals
    {
        #region Configuration Binding Names
        
        internal static string NotificationManagerBindingName = "netTcpBinding_INotificationManager";

        internal static string ObjectArchiveBindingName = "netTcpBinding__IObjectArchive";

        internal static string SubscriptionManagerBindingName = "netTcpBinding_ISubscriptionManager";
        
        #endregion //Configuration Binding Names
        
        #region Resources

        /// <summary>
        /// Lookups go to the ErrorStrings resources embedded in this assembly.
        /// </summary>
        internal static readonly ResourceManager Strings = new ResourceManager("Cyretix.As.Oib.Monitoring.Proxy.Properties.ErrorStrings", Assembly.GetExecutingAssembly());

        #endregion //Resources
    }
}

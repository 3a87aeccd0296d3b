namespace Cyretix.As.Oib.Monitoring.Proxy
{
    #region Using

    using System.Resources;
    using System.Reflection;

    #endregion

    /// <summary>
    ///     This class is used for accessing application wide "global variables" and should
    ///     only contain static members.  No local class variables are allowed.
    /// </summary>
    internal class Globals
    {
        #region Internal and Private Fields

        // Global string implementations
        internal static string NotificationManagerBindingName = "netTcpBinding_INotificationManager";

        /// <summary>
        /// This name holds two underscores after netTcpBinding, unlike the other two binding names,
        /// so it has to match the configuration entry exactly.
        /// </summary>
        internal static string ObjectArchiveBindingName = "netTcpBinding__IObjectArchive";

        internal static string SubscriptionManagerBindingName = "netTcpBinding_ISubscriptionManager";

        /// <summary>
        /// Looks up error texts from the embedded ErrorStrings resource of this assembly.
        /// </summary>
        internal static readonly ResourceManager Strings = new ResourceManager(
            "Cyretix.As.Oib.Monitoring.Proxy.Properties.ErrorStrings", 
            Assembly.GetExecutingAssembly());

        #endregion
    }
}

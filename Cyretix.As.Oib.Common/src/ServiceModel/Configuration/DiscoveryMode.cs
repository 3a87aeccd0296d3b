namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// Selects how services are discovered. The declaration order fixes Eventing as 0 and the
    /// default.
    /// </summary>
    public enum DiscoveryMode
    {
        /// <summary>
        /// Eventing discovery mode
        /// </summary>
        Eventing,
        /// <summary>
        /// UDP discovery mode
        /// </summary>
        UDP,
        /// <summary>
        /// The notification manager at the configured notificationManagerAddress
        /// </summary>
        NotificationManager
    }
}

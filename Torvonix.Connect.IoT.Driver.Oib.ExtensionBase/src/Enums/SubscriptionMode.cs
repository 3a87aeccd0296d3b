namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums
{
    /// <summary>
    /// Subscription modes available
    /// </summary>
    public enum SubscriptionMode
    {
        /// <summary>
        /// Subscription will be never deleted unless user delete it
        /// </summary>
        Permanent = 1, 

        /// <summary>
        /// Subscription will be deleted after expiration unless user renew it before expiration
        /// </summary>
        NonPermanent = 2
    }
}

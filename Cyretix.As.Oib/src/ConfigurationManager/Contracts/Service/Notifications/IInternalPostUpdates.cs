namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

    /// <summary>
    /// Internal interface for posting changes.
    /// </summary>
    public interface IInternalPostUpdates
    {
        /// <summary>
        /// This is not a service contract, so it is called in process only.
        /// </summary>
        void PostServiceLocatorUpdates(NotificationUserPacket packet);
    }
}

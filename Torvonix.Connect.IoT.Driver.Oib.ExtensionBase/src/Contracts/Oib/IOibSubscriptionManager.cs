using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define OIB subscription functionality
    /// </summary>
    public interface IOibSubscriptionManager
    {
        /// <summary>
        /// Creates a Subscription
        /// </summary>
        /// <param name="description">necessary information to create a subscription</param>
        /// <returns>subscription Id</returns>
        string CreateSubscription(ISubscriptionDescription description);

        /// <summary>
        ///  Updates the expiration time of a subscription.
        /// </summary>
        /// <param name="subscriptionId">Subscription to update</param>
        void RenewSubscription(string subscriptionId);
        
        /// <summary>
        /// Resumes Subscription updates.
        /// </summary>
        /// <param name="subscriptionId">Subscription to update</param>
        void ResumeSubscription(string subscriptionId);

        /// <summary>
        ///  Pauses a subscription.
        /// </summary>
        void PauseSubscription(string subscriptionId);

        /// <summary>
        /// Deletes an existing subscription
        /// </summary>
        /// <param name="subscriptionId"></param>
        void DeleteSubscription(string subscriptionId);
    }
}

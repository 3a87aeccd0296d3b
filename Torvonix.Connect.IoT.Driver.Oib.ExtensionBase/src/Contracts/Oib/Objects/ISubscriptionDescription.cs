using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle SubscriptionDescription information
    /// </summary>
    public interface ISubscriptionDescription
    {
        /// <summary>
        /// Event that you want to subscribe.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        ///  Service endpoint that will receive the notifications.
        /// </summary>
        string ReceiverEndpoint { get; set; }

        /// <summary>
        /// Topics that you want to subscribe. 
        /// </summary>
        string Topic { get; set; }

        /// <summary>
        /// Defines if the subscription is permanent or non-permanent.
        /// </summary>
        SubscriptionMode SubscribeMode { get; set; }

        /// <summary>
        /// Expiration time of the subscription in seconds.
        /// </summary>
        int Expiration { get; set; }

        /// <summary>
        /// Filter specification for events that do not define a filter key.
        /// </summary>
        string FilterKey { get; set; }

        /// <summary>
        /// Filter value for events that do not define a filter key
        /// </summary>
        string FilterValue { get; set; }

        /// <summary>
        /// Indicates if the subscription should be created in paused mode (pending). 
        /// </summary>
        bool StartPaused { get; set; }

        /// <summary>
        /// Indicates if the current subscription should be removed.
        /// </summary>
        bool RemovePreviousIfExists { get; set; }
    }
}

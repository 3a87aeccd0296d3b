using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.Objects
{
    /// <summary>
    /// The defaults give a permanent subscription filtered on LineFullPath with an empty filter
    /// value, not paused, keeping any earlier subscription.
    /// </summary>
    public class SubscriptionDescription : ISubscriptionDescription
    {
        /// <summary>
        /// <see cref="ISubscriptionDescription.Identifier"/>
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// <see cref="ISubscriptionDescription.ReceiverEndpoint"/>
        /// </summary>
        public string ReceiverEndpoint { get; set; }

        /// <summary>
        /// <see cref="ISubscriptionDescription.Topic"/>
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// <see cref="ISubscriptionDescription.SubscribeMode"/>
        /// </summary>
        public SubscriptionMode SubscribeMode { get; set; } = SubscriptionMode.Permanent;

        /// <summary>
        /// <see cref="ISubscriptionDescription.Expiration"/>
        /// </summary>
        public int Expiration { get; set; } = 4;

        /// <summary>
        /// <see cref="ISubscriptionDescription.FilterKey"/>
        /// </summary>
        public string FilterKey { get; set; } = "LineFullPath";

        /// <summary>
        /// <see cref="ISubscriptionDescription.FilterValue"/>
        /// </summary>
        public string FilterValue { get; set; } = "";

        /// <summary>
        /// <see cref="ISubscriptionDescription.StartPaused"/>
        /// </summary>
        public bool StartPaused { get; set; } = false;

        /// <summary>
        /// <see cref="ISubscriptionDescription.RemovePreviousIfExists"/>
        /// </summary>
        public bool RemovePreviousIfExists { get; set; } = false;
    }
}

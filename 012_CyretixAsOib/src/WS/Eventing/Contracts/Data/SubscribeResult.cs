using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Defines a contract data for the ressult of a subscribe request.
    ///     Holds Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscribeResultType data.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResult
    {
        /// <summary>
        ///     Constructs an instance of <see cref="SubscribeResult" />
        /// </summary>
        public SubscribeResult()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscribeResult" /> as a copy of another instance
        /// </summary>
        /// <param name="result">Instance to copy</param>
        public SubscribeResult(SubscribeResult result)
        {
            Copy(result);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscribeResult" />
        /// </summary>
        /// <param name="manager">Value to set <see cref="SubscriptionManager" /></param>
        /// <param name="expires">Value to set <see cref="Expires" /></param>
        /// <param name="bAlreadyExists">Value to set <see cref="AlreadyExists" /></param>
        /// <param name="delivery">Value to set <see cref="Delivery" /></param>
        [Obsolete]
        public SubscribeResult(SubscriptionManager manager,
                               Expires expires,
                               bool bAlreadyExists,
                               Delivery delivery)
        {
            SubscriptionManager = manager;
            Expires = expires;
            AlreadyExists = bAlreadyExists;
            // This overload leaves Subscription null.
            Delivery = delivery;
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscribeResult" />
        /// </summary>
        /// <param name="manager">Value to set <see cref="SubscriptionManager" /></param>
        /// <param name="expires">Value to set <see cref="Expires" /></param>
        /// <param name="bAlreadyExists">Value to set <see cref="AlreadyExists" /></param>
        /// <param name="delivery">Value to set <see cref="Delivery" /></param>
        /// <param name="subscription">Value to set <see cref="Subscription" /></param>
        public SubscribeResult(SubscriptionManager manager,
                               Expires expires,
                               bool bAlreadyExists,
                               Delivery delivery,
                               Subscription subscription)
        {
            SubscriptionManager = manager;
            Expires = expires;
            AlreadyExists = bAlreadyExists;
            Delivery = delivery;
            Subscription = subscription;
        }

        /// <summary>
        ///     Gets or sets the subscription identifier, expressed as a subcription manager address of type
        ///     System.ServiceModel.W3Cendpoint. Specifies the endpoint that should be used for future management operations
        ///     against the subscription. The eventing source will determine the identifier, which must be unique. Determined by event source.
        /// </summary>
        [DataMember(Name = "SubscriptionManager")]
        public SubscriptionManager SubscriptionManager { get; set; }

        /// <summary>
        ///     Gets or sets the actual expiration of the subscription. Determined by event source.
        /// </summary>
        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }

        /// <summary>
        ///     Gets or sets the boolean value that states if the new subscription already exists.
        /// </summary>
        [DataMember(Name = "AlreadyExists")]
        public bool AlreadyExists { get; set; }

        /// <summary>
        ///     Gets/Sets how the client should consume the events the service sends. Determined by event source
        /// </summary>
        [DataMember(Name = "Delivery", Order = 1)]
        public Delivery Delivery { get; set; }

        /// <summary>
        ///     Gets or sets the Subscription
        /// </summary>
        [DataMember(Order = 2)]
        public Subscription Subscription { get; set; }

        /// <summary>
        ///     Copies the state of <see cref="SubscribeResult" />
        /// </summary>
        /// <param name="result">Instance to copy</param>
        public void Copy(SubscribeResult result)
        {
            if (result != null)
            {
                // Shallow copy; a null source leaves this instance unchanged.
                SubscriptionManager = result.SubscriptionManager;
                Expires = result.Expires;
                AlreadyExists = result.AlreadyExists;
                Delivery = result.Delivery;
                Subscription = result.Subscription;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try {
                sb.AppendFormatSafe("SubscriptionManager: {0}, ", SubscriptionManager);
                sb.AppendFormatSafe("Expires: {0}, ",             Expires);
                sb.AppendFormatSafe("AlreadyExists: {0}, ",       AlreadyExists);
                sb.AppendFormatSafe("Delivery: {0}, ",            Delivery);
                sb.AppendFormatSafe("Subscription: {0}",          Subscription);
            } catch {}

            return sb.ToString();
        }
    }
}

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    using System.ServiceModel;
    using Cyretix.As.Oib.WS.Eventing.Contracts;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

    /// <summary>
    /// The unsubscribe request.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeRequest
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Identifier Identifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the subscription topic.
        /// </summary>
        public string SubscriptionTopic
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the endpoint.
        /// </summary>
        public EndpointAddressAugust2004 Endpoint
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnsubscribeRequest"/> class.
        /// </summary>
        public UnsubscribeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnsubscribeRequest"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public UnsubscribeRequest(Identifier id)
            : this()
        {
            // Only Identifier is set here; SubscriptionTopic and Endpoint stay null until a caller
            // assigns them.
            this.Identifier = id;
        }
    }
}

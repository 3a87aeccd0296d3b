namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    using System.ServiceModel;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

    /// <summary>
    /// The message used for the Subscribe.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeRequest : EventContractBase
    {
        /// <summary>
        /// The body.
        /// </summary>
        [MessageBodyMember(Name = "Subscribe", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Subscribe Subscribe { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeRequest"/> class.
        /// </summary>
        public SubscribeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeRequest"/> class.
        /// </summary>
        /// <param name="subscribe">The subscribe.</param>
        public SubscribeRequest(Subscribe subscribe)
            : this()
        {
            // The reference is stored as given, with no copy, and null is accepted, so later
            // changes to the passed Subscribe object show up in this request's body.
            this.Subscribe = subscribe;
        }
    }
}

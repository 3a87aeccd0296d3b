/*
 * Message contract for a secondary unsubscribe request in the WS-Eventing August 2004 namespace,
 * built either through the base request's constructors or by copying an existing request.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeSecondaryRequest : UnsubscribeRequest
    {
        public UnsubscribeSecondaryRequest() { }

        public UnsubscribeSecondaryRequest(Identifier id)
            : base(id) { }

        public UnsubscribeSecondaryRequest(Identifier id, Unsubscribe unsubscribe)
            : base(id, unsubscribe) { }

        public UnsubscribeSecondaryRequest(
            Identifier id,
            string subscriptionTopic,
            EndpointAddressAugust2004 endpoint)
            :base(id, subscriptionTopic, endpoint) { }

        /// <summary>
        /// The base's parameterless constructor runs first, then the identifier, body, topic and
        /// endpoint are taken from the given request. A null argument throws at the first property
        /// read.
        /// </summary>
        public UnsubscribeSecondaryRequest(UnsubscribeRequest unsubscribeRequest)
        {
            Identifier = unsubscribeRequest.Identifier;
            Body = unsubscribeRequest.Body;
            SubscriptionTopic = unsubscribeRequest.SubscriptionTopic;
            Endpoint = unsubscribeRequest.Endpoint;
        }
    }
}

/*
 * A separate message contract type with the same headers and body as UnsubscribeRequest. Its
 * constructors mirror the base ones, plus one that copies an existing request.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeSecondaryRequest : UnsubscribeRequest
    {
        public UnsubscribeSecondaryRequest()
        {
        }

        public UnsubscribeSecondaryRequest(Identifier id)
            : base(id)
        {
        }

        public UnsubscribeSecondaryRequest(Identifier id, Unsubscribe unsubscribe)
            : base(id, unsubscribe)
        {
        }

        public UnsubscribeSecondaryRequest(Identifier id, string subscriptionTopic, EndpointAddressAugust2004 endpoint)
            : base(id, subscriptionTopic, endpoint)
        {
        }

        /// <summary>
        /// Copies the identifier, body, topic and endpoint from an existing request. The argument
        /// must not be null, or a NullReferenceException is thrown on the first member access.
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

/*
 * Same body as UnsubscribeResponse, the SubscriptionFoundAndDeleted flag, under its own message
 * contract type.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeSecondaryResponse : UnsubscribeResponse
    {
    }
}

/*
 * An empty data contract: the request for notification endpoints carries no parameters.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetNotificationEndpointsRequest
    {
       
    }
}

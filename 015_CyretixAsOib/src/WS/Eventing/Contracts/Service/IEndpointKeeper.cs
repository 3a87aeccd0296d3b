/*
 * WCF contract for keeping event sources and notification endpoints. It adds, lists, updates and
 * removes event sources, lists and removes notification endpoints, and asks for the least used
 * endpoint. Each operation takes one request object and returns one response object. Each also
 * declares OIBWSFault, so a failure on the service side can reach clients as a typed fault they
 * can catch by that type rather than as a generic one.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IEndpointKeeper
    {
        [OperationContract, FaultContract(typeof(OIBWSFault))]
        AddEventSourceResponse AddEventSource(AddEventSourceRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        GetEventSourcesResponse GetEventSources(GetEventSourcesRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        GetNotificationEndpointsResponse GetNotificationEndpoints(GetNotificationEndpointsRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        GetLeastUsedEndpointResponse GetLeastUsedEndpoint(GetLeastUsedEndpointRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        RemoveEventSourceResponse RemoveEventSource(RemoveEventSourceRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        RemoveNotificationEndpointResponse RemoveNotificationEndpoint(RemoveNotificationEndpointRequest request);

        [OperationContract, FaultContract(typeof(OIBWSFault))]
        UpdateEventSourceResponse UpdateEventSource(UpdateEventSourceRequest request);
    }
}

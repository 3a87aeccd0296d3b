/*
 * Declares a WCF contract for keeping event sources and notification endpoints: adding, listing,
 * updating and removing event sources, listing and removing notification endpoints, and asking for
 * the least used endpoint. Each operation takes one request message and returns one response
 * message. Each one also declares OIBWSFault, so the service can send a typed fault that clients
 * can catch.
 */
using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    /// <summary>
    /// No operation sets an Action, so WCF builds each action from this namespace, the contract
    /// name and the operation name; renaming any of them changes what clients must send.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IEndpointKeeper
    {
        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        AddEventSourceResponse AddEventSource(AddEventSourceRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        GetEventSourcesResponse GetEventSources(GetEventSourcesRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        GetNotificationEndpointsResponse GetNotificationEndpoints(GetNotificationEndpointsRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        GetLeastUsedEndpointResponse GetLeastUsedEndpoint(GetLeastUsedEndpointRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        RemoveEventSourceResponse RemoveEventSource(RemoveEventSourceRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        RemoveNotificationEndpointResponse RemoveNotificationEndpoint(RemoveNotificationEndpointRequest request);

        [OperationContract]
        [FaultContractAttribute(typeof(OIBWSFault))]
        UpdateEventSourceResponse UpdateEventSource(UpdateEventSourceRequest request);
    }
}

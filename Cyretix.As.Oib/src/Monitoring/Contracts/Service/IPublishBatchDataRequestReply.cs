using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.Monitoring.Contracts.Service
{
    /// <summary>
    /// Service contract for sending a request with batch monitoring data and 
    /// to receive a reply.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IPublishBatchDataRequestReply 
    {
        /// <summary>
        /// Publishes the batch monitoring data sent in the request.
        /// </summary>
        /// <param name="request">request with monitoring data</param>
        [OperationContract]
        [FaultContract(typeof(MonitoringFault))]
        void Publish(BatchSendRequest request);
    }
}

using System;
using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Faults;
using Cyretix.As.Oib.Monitoring.Contracts.Message;

namespace Cyretix.As.Oib.Monitoring.Contracts.Service
{
    /// <summary>
    /// Service contract for sending a request with monitoring data via a message 
    /// and to receive a reply.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IPublishDataRequestReply
    {
        /// <summary>
        /// Publish the monitoring data sent in the request.
        /// </summary>
        /// <param name="request">request with monitoring data</param>
        [OperationContract(Action = Constants.NamespaceUriService + "\\" + "Publish", IsOneWay = false)]
        [FaultContract(typeof(MonitoringFault))]
        void Publish(MonitoringDataMessageRequest request);
    }
}

using System;
using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Message;

namespace Cyretix.As.Oib.Monitoring.Contracts.Service
{
    /// <summary>
    /// Service contract for sending monitoring data via a message.
    /// </summary>    
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IPublishDataOneWay
    {
        /// <summary>
        /// Publish the monitoring data sent in the request.
        /// </summary>
        /// <param name="request">request with monitoring data</param>
        [OperationContract(Action = Constants.NamespaceUriService + "\\" + "Publish", IsOneWay = true)]
        void Publish(MonitoringDataMessageRequest request);
    }
}

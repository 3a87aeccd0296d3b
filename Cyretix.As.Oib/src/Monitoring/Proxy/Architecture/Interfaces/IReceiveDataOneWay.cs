using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Message;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Interfaces
{
    /// <summary>
    /// Service contract for sending monitoring data via a message.
    /// </summary>    
    [ServiceContract]
    internal interface IReceiveDataOneWay
    {
        /// <summary>
        /// Receives the monitoring data sent in the request.
        /// </summary>
        /// <param name="request">request with monitoring data</param>
        [OperationContract(Action = Contracts.Constants.NamespaceUriService + "\\" + "ReceiveDataOneWay", IsOneWay = true)]
        void Publish(MonitoringDataMessageRequest request);
    }
}

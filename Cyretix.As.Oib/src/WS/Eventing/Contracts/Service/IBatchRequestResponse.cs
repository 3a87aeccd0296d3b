using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    // Defines a batch request-response service contract
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IBatchRequestResponse
    {
        /// <summary>
        /// Create and send a batch of event messages
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The response of this operation</returns>
        [OperationContract(IsOneWay = false)]
        BatchSendResponse RequestResponse(BatchSendRequest message);
    }
}

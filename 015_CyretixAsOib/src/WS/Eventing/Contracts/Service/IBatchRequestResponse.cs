/*
 * WCF contract with one two-way operation that takes a BatchSendRequest and returns a
 * BatchSendResponse; since IsOneWay is false, callers wait for the reply.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IBatchRequestResponse
    {
        [OperationContract(IsOneWay = false)]
        BatchSendResponse RequestResponse(BatchSendRequest message);
    }
}

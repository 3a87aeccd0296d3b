/*
 * Contract that extends IRequestSessionChannel with a two-way RequestResponse taking a raw
 * Message; its void return still makes the caller wait for a reply.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.WS.Common.Faults;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface IRequestResponse : IRequestSessionChannel
    {
        [OperationContract(IsOneWay = false)]
        void RequestResponse(Message message);
    }
}

/*
 * Contract that extends IOutputChannel with one one-way OneWay operation, which sends a raw
 * Message and expects no reply.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IOneWay : IOutputChannel
    {
        [OperationContract(IsOneWay = true)]
        void OneWay(Message message);
    }
}

/*
 * Two-way catch-all: Action "*" accepts any incoming message, and because IsOneWay is false,
 * callers wait for the empty reply.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface INotificationManagerSynchronous
    {
        [OperationContract(IsOneWay = false, Action = "*", ReplyAction = "*")]
        void FireSubscription(Message message);
    }
}

/*
 * Declares three contracts in the WS-Eventing namespace: one-way cancellation plus catch-all
 * delivery, a synchronous catch-all delivery, and a one-way send on an output channel.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface INotificationManager
    {
        // This method is implemented in the notification manager of the publisher
        // The subscriber can kill a subscription using this oneway method 
        [OperationContract(Action = "CancelSubscription", IsOneWay = true)]
        void CancelSubscription(Uri code, String reason, String culturename);

        /// <summary>
        /// Action "*" makes this operation receive every message whose action matches no other
        /// operation in the contract.
        /// </summary>
        [OperationContract(Action = "*", IsOneWay = true)]
        void FireSubscription(Message message);
    }

    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface INotificationManagerSynchronous
    {
        /// <summary>
        /// Not one-way, so the caller waits for a reply; ReplyAction "*" keeps WCF from adding a
        /// reply action.
        /// </summary>
        [OperationContract(Action = "*", IsOneWay = false, ReplyAction = "*")]
        void FireSubscription(Message message);
    }

    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IOneWay : IOutputChannel
    {
        [OperationContract(IsOneWay = true)]
        void OneWay(Message message);
    }
}

/*
 * One-way receiver contract in the WS-Eventing namespace, with a named cancel operation and a
 * catch-all for every other incoming message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface INotificationManager
    {
        [OperationContract(IsOneWay = true, Action = "CancelSubscription")]
        void CancelSubscription(Uri code, string reason, string culturename);

        /// <summary>
        /// Action "*" routes any message whose action matches no other operation here, and it is
        /// handed over as a raw Message.
        /// </summary>
        [OperationContract(IsOneWay = true, Action = "*")]
        void FireSubscription(Message message);
    }
}

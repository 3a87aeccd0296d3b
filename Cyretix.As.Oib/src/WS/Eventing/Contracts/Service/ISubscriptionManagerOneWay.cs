using System.ServiceModel;

using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    // Interface for oneway subscriptions.
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
    public interface ISubscriptionManagerOneWay
    {
        //new subscription, with no response (e.g. UDP source)
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe",
            IsOneWay = true)]
        void Subscribe(SubscribeOneWayRequest request);

        // pause a subscription, no confirmation
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Pause",
            IsOneWay = true)]
        void Pause(PauseOneWayRequest request);

        // renew a subscription, no confirmation
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew",
            IsOneWay = true)]
        void Renew(RenewOneWayRequest request);

        // resume a subscription, no confirmation
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume",
            IsOneWay = true)]
        void Resume(ResumeOneWayRequest request);

        // unsubscribe, no confirmation
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe",
            IsOneWay = true)]
        void Unsubscribe(UnsubscribeOneWayRequest request);

        /// <summary>
        /// One-way with no fault contract, so the caller cannot learn whether the topic was
        /// created.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void CreateSubscriptionTopic(string strTopic);
    }
}

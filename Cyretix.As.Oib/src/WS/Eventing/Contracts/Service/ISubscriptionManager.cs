/*
 * Declares the publisher's subscription contract in the WS-Eventing namespace. The core operations
 * for service time, status, pause, renew, resume, subscribe and unsubscribe have fixed Action and
 * ReplyAction URIs. UpdateSubscription, topic creation and listing, subscription search, and
 * reading and updating settings use actions that WCF derives from their names. Every operation
 * except CreateSubscriptionTopic, GetAvailableSubscriptionTopics and GetSubscriptions allows
 * transaction flow and declares OIBWSFault.
 */
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    // Interface with calls from the subscriber and responses from the publisher
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface ISubscriptionManager
    {
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/UtcTime",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        UtcTimeResponse GetServiceUtcTime(UtcTimeRequest request);

        /// <summary>
        /// Because the Action and ReplyAction strings are fixed, renaming the method does not
        /// change the wire names, but editing those strings breaks clients that send the old ones.
        /// </summary>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatus",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatusResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        GetStatusResponse GetStatus(GetStatusRequest request);

        /// <summary>
        /// TransactionFlowOption.Allowed lets a client transaction flow to the service when the
        /// binding supports it; without a client transaction the call still runs.
        /// </summary>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Pause",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/PauseResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        PauseResponse Pause(PauseRequest request);

        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/RenewResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        RenewResponse Renew(RenewRequest request);

        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        ResumeResponse Resume(ResumeRequest request);

        /// <summary>
        /// Besides OIBWSFault, Subscribe can return faults whose details are SupportedDeliveryMode
        /// or SupportedDialect, and the Name values set the detail element names that clients match
        /// on.
        /// </summary>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/SubscribeResponse")]
        [FaultContractAttribute(typeof(SupportedDeliveryMode), Name="SupportedDeliveryMode")]
        [FaultContractAttribute(typeof(SupportedDialect), Name="SupportedDialect")]
        [FaultContractAttribute(typeof(OIBWSFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SubscribeResponse Subscribe(SubscribeRequest request);

        [OperationContractAttribute(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe",
            ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/UnsubscribeResponse")]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        UnsubscribeResponse Unsubscribe(UnsubscribeRequest request);

        /// <summary>
        /// With no explicit Action, the action comes from this contract's namespace, its name and
        /// the operation name.
        /// </summary>
        [OperationContractAttribute]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request);

        /// <summary>
        /// This operation and the next two declare neither transaction flow nor a fault contract.
        /// </summary>
        [OperationContract]
        void CreateSubscriptionTopic(string strTopic);

        [OperationContract]
        List<string> GetAvailableSubscriptionTopics();

        /// <summary>
        /// The SubscriptionDescriptor argument is the search criteria that selects which
        /// subscriptions are returned.
        /// </summary>
        [OperationContract]
        List<Subscription> GetSubscriptions(SubscriptionDescriptor searchCriteria);

        /// <summary>
        /// The result type is the same one that UpdateSubscriptionSettings accepts, so a caller can
        /// read the settings, change them and send them back.
        /// </summary>
        [OperationContractAttribute]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        SubscriptionSettingsRequestResult ReadSubscriptionSettings();

        [OperationContractAttribute]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContractAttribute(typeof(OIBWSFault))]
        bool UpdateSubscriptionSettings(SubscriptionSettingsRequestResult subscriptionSettings);
    }
}

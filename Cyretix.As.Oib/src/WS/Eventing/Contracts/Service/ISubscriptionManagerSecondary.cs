/*
 * Declares the subscription operations run on a secondary node, in a namespace of their own:
 * pause, renew, resume, unsubscribe, subscribe, subscription and settings updates, topic creation
 * and queue restart. No operation sets an Action, so each action comes from this namespace, the
 * contract name and the operation name. Most operations use request and result types different
 * from ISubscriptionManager's.
 */
using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    // Interface with calls from the subscriber and responses from the publisher
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManagerSecondary")]
    public interface ISubscriptionManagerSecondary
    {
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        PauseResult Pause(Pause request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        RenewSecondaryResponse Renew(RenewSecondaryRequest request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        ResumeResult Resume(Resume request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        UnsubscribeSecondaryResponse Unsubscribe(UnsubscribeSecondaryRequest request);

        /// <summary>
        /// The only operation here without a declared fault contract.
        /// </summary>
        [OperationContractAttribute]
        void CreateSubscriptionTopic(string strTopic);

        /// <summary>
        /// Returns the Subscription itself instead of a response wrapper.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        Subscription UpdateSubscription(UpdateSubscriptionSecondaryRequest request);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        bool UpdateSubscriptionSettings(SubscriptionSettingsSecondary subscriptionSettings);

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        [FaultContractAttribute(typeof(SupportedDeliveryMode), Name = "SupportedDeliveryMode")]
        [FaultContractAttribute(typeof(SupportedDialect), Name = "SupportedDialect")]
        SubscribeSecondaryResponse SubscribeOnSecondary(SubscribeSecondaryRequest request);

        /// <summary>
        /// Although it returns void, the call is not one-way, so the caller waits until it finishes
        /// and can receive an OIBWSFault.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        void RestartQueue(ReceiverQueue queue);
    }
}

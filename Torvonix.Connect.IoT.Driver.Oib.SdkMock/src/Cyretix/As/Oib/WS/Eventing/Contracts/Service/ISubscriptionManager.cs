namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;


    /// <summary>
    /// Defines the operationss for managing the messaging system.
    /// </summary>  
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface ISubscriptionManager
    {
        /// <summary>
        /// Request a existing list subscriptions.
        /// </summary>
        /// <param name="searchCriteria">Contains the details of the subscription to be found</param>
        /// <returns>resulting list of all out subscripions which matches the search criteria.</returns>
        [OperationContract]
        List<Subscription> GetSubscriptions(SubscriptionDescriptor searchCriteria);

        /// <summary>
        /// The Unsubscribe request is used to terminate an active subscription early.  
        /// </summary>
        /// <param name="request">The UnsubscribeRequest is empty, as the subscription is identified by the Identifier in the header.</param>
        /// <returns>The UnsubscribeResponse is empty.</returns>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe",
                           ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/UnsubscribeResponse")]
        UnsubscribeResponse Unsubscribe(UnsubscribeRequest request);

        /// <summary>
        /// Updates the subscription.
        /// </summary>
        /// <param name="request">the subscrtioion which should be updated.</param>
        [OperationContract()]
        UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request);

        #region WS-Eventing Implementation

        /// <summary>
        /// Defines the entry point for a service provider to make an event source available to clients.
        /// </summary>  
        /// <param name="request">The message that initiates a subscription, including the object that defines all criteria for the subscription.</param>
        /// <returns>A response to a subscription request, in the form of a subscription response object.</returns>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe",
                           ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/SubscribeResponse")]
        SubscribeResponse Subscribe(SubscribeRequest request);
        

        /// <summary>
        /// Renew operation is used to extend the lifetime of the specified subscription.  
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>response</returns>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew",
                           ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/RenewResponse")]
        RenewResponse Renew(RenewRequest request);

        /// <summary>
        /// The Resume request is used to resume an idle subscription
        /// </summary>
        /// <param name="request">The ResumeRequest is empty, as the subscription is identified by the Identifier in the header.</param>
        /// <returns>The ResumeResponse is empty</returns>
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume",
                           ReplyAction = "http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        ResumeResponse Resume(ResumeRequest request);
        

        #endregion
    }

}

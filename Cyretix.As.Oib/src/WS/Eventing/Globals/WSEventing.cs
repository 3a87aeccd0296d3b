using System;

namespace Cyretix.As.Oib.WS.Eventing.Globals
{
    /// <summary>
    /// Global definitions of the WS Eventing standard.
    /// </summary>
    public sealed class WSEventing
    {
        /// <summary>
        /// The namespace of the WS Eventing defined elements.
        /// </summary>
        public const string NamespaceUri = "http://schemas.xmlsoap.org/ws/2004/08/eventing";

        #region WS-Eventing Actions
        /// <summary>
        /// Defines the Subscribe action.
        /// </summary>
        public const string SubscribeAction =
            NamespaceUri + "/Subscribe";
        
        /// <summary>
        /// Defines the SubscribeOnSecondary action.
        /// </summary>
        public const string SubscribeOnSecondaryAction =
            NamespaceUri + "/SubscribeOnSecondary";
        
        /// <summary>
        /// Defines the SubscribeResponse action.
        /// </summary>
        public const string SubscribeResponseAction =
            NamespaceUri + "/SubscribeResponse";

        /// <summary>
        /// Define the Unsubscribe action.
        /// </summary>
        public const string UnsubscribeAction =
            NamespaceUri + "/Unsubscribe";

        /// <summary>
        /// Defines the UnsubscribeResponse action.
        /// </summary>
        public const string UnsubscribeResponseAction =
            NamespaceUri + "/UnsubscribeResponse";

        /// <summary>
        /// Defines the Renew action.
        /// </summary>
        public const string RenewAction =
            NamespaceUri + "/Renew";

        /// <summary>
        /// Defines the RenewResponse action.
        /// </summary>
        public const string RenewResponseAction =
            NamespaceUri + "/RenewResponse";

        /// <summary>
        /// Defines the GetStatus action.
        /// </summary>
        public const string GetStatusAction =
            NamespaceUri + "/GetStatus";

        /// <summary>
        /// Defines the GetStatusResponse action.
        /// </summary>
        public const string GetStatusResponseAction =
            NamespaceUri + "/GetStatusResponse";

        /// <summary>
        /// Defines the SubscriptionEnd action.
        /// </summary>
        public const string SubscriptionEndAction =
            NamespaceUri + "/SubscriptionEnd";
        #endregion

        #region Elements names definitions

        /// <summary>
        /// Defines all known elements names.
        /// </summary>
        public sealed class ElementNames
        {
            /// <summary>
            /// Element local names; renaming any of these changes the wire contract.
            /// </summary>
            public const string Code = "Code";
            public const string Delivery = "Delivery";
            public const string Dialect = "Dialect";
            public const string EndTo = "EndTo";
            public const string Eventing = "Eventing";
            public const string EventSource = "EventSource";
            public const string Expires = "Expires";
            public const string Filter = "Filter";
            public const string GetStatus = "GetStatus";
            public const string GetStatusBody = "GetStatusBody";
            public const string GetStatusResponse = "GetStatusResponse";
            public const string Identifier = "Identifier";
            public const string Mode = "Mode";
            public const string NotifyTo = "NotifyTo";
            public const string Reason = "Reason";
            public const string Renew = "Renew";
            public const string RenewResponse = "RenewResponse";
            public const string Status = "Status";
            public const string Subscribe = "Subscribe";
            public const string SubscribeOnSecondary = "SubscribeOnSecondary";
            public const string SubscriptionEnd = "SubscriptionEnd";
            public const string SubscriptionManager = "SubscriptionManager";
            public const string SubscribeResponse = "SubscribeResponse";
            public const string Unsubscribe = "Unsubscribe";
            public const string UnsubscribeBody = "UnsubscribeBody";
            public const string UnsubscribeResponse = "UnsubscribeResponse";
            
            public const string SupportedDeliveryMode = "SupportedDeliveryMode";
            public const string SupportedDialect = "SupportedDialect";
            
            public const string Subscription = "Subscription";
            public const string EventTopic = "EventTopic";

            #region Commands

            /// <summary>
            /// Commands outside the standard eventing set.
            /// </summary>
            public const string PauseResponse = "PauseResponse";
            public const string ResumeResponse = "ResumeResponse";
            public const string UtcTimeResponse = "UtcTimeResponse";
            public const string UtcTimeResult = "UtcTimeResult";
            
            #endregion

            public const string Resume = "Resume";
            public const string Pause = "Pause";
            public const string UtcTime = "UtcTime";

            public const string BatchSend = "BatchSend";
            public const string BatchDataBody = "BatchDataBody";

            public const string SynchronizeSubscriptions = "SynchronizeSubscriptions";
            public const string SynchronizeResult = "SynchronizeResult";

        }
        #endregion

        #region Subscription Delivery Modes

        /// <summary>
        /// The push delivery mode
        /// </summary>
        public const string PushDeliveryMode =
            NamespaceUri + "/DeliveryModes/Push";

        /// <summary>
        /// The push with Ack delivery mode
        /// </summary>
        public const string PushWithAckDeliveryMode = 
            NamespaceUri + "/DeliveryModes/PushWithAck";

        /// <summary>
        /// The push with ack batch delivery mode.
        /// </summary>
        public const string PushWithAckBatchDeliveryMode = NamespaceUri + "/DeliveryModes/PushWithAckBatch";

        /// <summary>
        /// The push with ack batch unreliable delivery mode.
        /// </summary>
        public const string PushWithAckBatchUnreliableDeliveryMode = NamespaceUri + "/DeliveryModes/PushWithAckBatchUnreliable";

        /// <summary>
        /// The push with ack unreliable delivery mode
        /// </summary>
        public const string PushWithAckUnreliableDeliveryMode =
            NamespaceUri + "/DeliveryModes/PushWithAckUnreliable";
        
        /// <summary>
        /// The unreliable wrapped delivery mode
        /// </summary>
        [Obsolete]
        public const string WrappedDeliveryMode = 
            NamespaceUri + "/DeliveryModes/Wrap";

        /// <summary>
        /// Joins NamespaceUri and the path at compile time, like the other delivery modes.
        /// </summary>
        public const string PushReliableDeliveryMode = NamespaceUri + "/DeliveryModes/PushReliable";
        #endregion

        #region Subscription Filter Dialect
        /// <summary>
        /// The filter dialect used to filter event subscriptions
        /// </summary>
        public const string XPathDialect =
            "http://www.w3.org/TR/1999/REC-xpath-19991116";
        #endregion

        #region Unsubscribe status codes

        /// <summary>
        /// The event sink was unable to successfully deliver the event. The event sink took no other action.
        /// </summary>
        public const string DeliveryFailure =
            NamespaceUri + "/DeliveryFailure";

        /// <summary>
        /// The event source is shutting down and is unable to send any further notifications to the event sink (subscriber).
        /// </summary>
        public const string SourceShuttingDown =
            NamespaceUri + "/SourceShuttingDown";

        /// <summary>
        /// The event source cancels the subscription.
        /// </summary>
        public const string SourceCanceling =
            NamespaceUri + "/SourceCanceling";

        #endregion

        #region Specific Actions

        /// <summary>
        /// Pause action
        /// </summary>
        public const string PauseAction = NamespaceUri + "/Pause";

        /// <summary>
        /// Pause response action
        /// </summary>
        public const string PauseResponseAction = NamespaceUri + "/PauseResponse";

        /// <summary>
        /// Resume action
        /// </summary>
        public const string ResumeAction = NamespaceUri + "/Resume";
        /// <summary>
        /// UtcTime action
        /// </summary>
        public const string UtcTimeAction = NamespaceUri + "/UtcTime";

        /// <summary>
        /// Resume response action
        /// </summary>
        public const string ResumeResponseAction = NamespaceUri + "/ResumeResponse";

        /// <summary>
        /// UtcTime response action
        /// </summary>
        public const string UtcTimeResponseAction = NamespaceUri + "/UtcTimeResponse";

        #endregion

        #region Extension definitions

        /// <summary>
        /// The <see cref="WSEventing"/> implemented extensions
        /// </summary>
        public sealed class Extension
        {
            /// <summary>
            /// The SubscriptionTopic header
            /// </summary>
            public const string SubscriptionTopic = "SubscriptionTopic";

            /// <summary>
            /// The wire name is "MsgId", not "MessageId".
            /// </summary>
            public const string MessageId = "MsgId";

            /// <summary>
            /// Changing these URIs breaks compatibility with peers that use the current names.
            /// </summary>
            public const string NamespaceUriData = "http://www.placement.example/OIB/2008/05/WS/Eventing/Contracts/Data";
            public const string NamespaceUriMessage = "http://www.placement.example/OIB/2008/05/WS/Eventing/Contracts/Message";
            public const string NamespaceUriService = "http://www.placement.example/OIB/2008/05/WS/Eventing/Contracts/Service";
        }

        #endregion
    }
}

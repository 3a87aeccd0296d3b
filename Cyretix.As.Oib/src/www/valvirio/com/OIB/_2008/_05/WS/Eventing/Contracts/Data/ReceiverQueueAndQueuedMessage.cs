namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReceiverQueue", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class ReceiverQueue : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.ServiceModel.EndpointAddressAugust2004 EndpointField;
        
        private www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.QueueOfQueuedMessagefDZL9Gpu MessagesField;
        
        private QueueStatus StatusField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] SubscriptionsField;
        
        private bool HasQueueField;
        
        private int MessageCountField;
        
        private System.DateTime LastSuccessfulSendField;
        
        private System.DateTime LastReceivedMessageField;
        
        private string LastResultField;
        
        private bool PausedField;
        
        private int ErrorCountField;
        
        private int IncomingMessageCountField;
        
        private int MaxMessageCountForAllSubscriptionsQuotaField;
        
        private int MaxMessageCountForSubscriptionQuotaField;
        
        private int MaxMessageSizeQuotaField;
        
        private int OutgoingMessageCountField;
        
        private int ExceptionReasonField;
        
        private bool IsOibInternalQueueField;
        
        private System.DateTime LastUnsuccessfulSentMessageField;
        
        private int MaxMegabytesForAllPushSubcriptionsQuotaField;
        
        private int MaxMegabytesForPushSubcriptionQuotaField;
        
        private int MaxMessageCountForPushSubscriptionQuotaField;
        
        private bool ReliableBindingField;
        
        private System.DateTime ServiceStartTimeField;
        
        private long MaxRemainingDataQuotaField;
        
        private int MessagesThrownAwaySinceLastRestartField;
        
        private long TotalStoredMessageCountField;
        
        private string DatabaseInstanceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint {
            get {
                return this.EndpointField;
            }
            set {
                this.EndpointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service.QueueOfQueuedMessagefDZL9Gpu Messages {
            get {
                return this.MessagesField;
            }
            set {
                this.MessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QueueStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscription[] Subscriptions {
            get {
                return this.SubscriptionsField;
            }
            set {
                this.SubscriptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool HasQueue {
            get {
                return this.HasQueueField;
            }
            set {
                this.HasQueueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int MessageCount {
            get {
                return this.MessageCountField;
            }
            set {
                this.MessageCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime LastSuccessfulSend {
            get {
                return this.LastSuccessfulSendField;
            }
            set {
                this.LastSuccessfulSendField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.DateTime LastReceivedMessage {
            get {
                return this.LastReceivedMessageField;
            }
            set {
                this.LastReceivedMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string LastResult {
            get {
                return this.LastResultField;
            }
            set {
                this.LastResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool Paused {
            get {
                return this.PausedField;
            }
            set {
                this.PausedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int ErrorCount {
            get {
                return this.ErrorCountField;
            }
            set {
                this.ErrorCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int IncomingMessageCount {
            get {
                return this.IncomingMessageCountField;
            }
            set {
                this.IncomingMessageCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public int MaxMessageCountForAllSubscriptionsQuota {
            get {
                return this.MaxMessageCountForAllSubscriptionsQuotaField;
            }
            set {
                this.MaxMessageCountForAllSubscriptionsQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public int MaxMessageCountForSubscriptionQuota {
            get {
                return this.MaxMessageCountForSubscriptionQuotaField;
            }
            set {
                this.MaxMessageCountForSubscriptionQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public int MaxMessageSizeQuota {
            get {
                return this.MaxMessageSizeQuotaField;
            }
            set {
                this.MaxMessageSizeQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int OutgoingMessageCount {
            get {
                return this.OutgoingMessageCountField;
            }
            set {
                this.OutgoingMessageCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ExceptionReason {
            get {
                return this.ExceptionReasonField;
            }
            set {
                this.ExceptionReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public bool IsOibInternalQueue {
            get {
                return this.IsOibInternalQueueField;
            }
            set {
                this.IsOibInternalQueueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.DateTime LastUnsuccessfulSentMessage {
            get {
                return this.LastUnsuccessfulSentMessageField;
            }
            set {
                this.LastUnsuccessfulSentMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int MaxMegabytesForAllPushSubcriptionsQuota {
            get {
                return this.MaxMegabytesForAllPushSubcriptionsQuotaField;
            }
            set {
                this.MaxMegabytesForAllPushSubcriptionsQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int MaxMegabytesForPushSubcriptionQuota {
            get {
                return this.MaxMegabytesForPushSubcriptionQuotaField;
            }
            set {
                this.MaxMegabytesForPushSubcriptionQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public int MaxMessageCountForPushSubscriptionQuota {
            get {
                return this.MaxMessageCountForPushSubscriptionQuotaField;
            }
            set {
                this.MaxMessageCountForPushSubscriptionQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool ReliableBinding {
            get {
                return this.ReliableBindingField;
            }
            set {
                this.ReliableBindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public System.DateTime ServiceStartTime {
            get {
                return this.ServiceStartTimeField;
            }
            set {
                this.ServiceStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public long MaxRemainingDataQuota {
            get {
                return this.MaxRemainingDataQuotaField;
            }
            set {
                this.MaxRemainingDataQuotaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public int MessagesThrownAwaySinceLastRestart {
            get {
                return this.MessagesThrownAwaySinceLastRestartField;
            }
            set {
                this.MessagesThrownAwaySinceLastRestartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long TotalStoredMessageCount {
            get {
                return this.TotalStoredMessageCountField;
            }
            set {
                this.TotalStoredMessageCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string DatabaseInstance {
            get {
                return this.DatabaseInstanceField;
            }
            set {
                this.DatabaseInstanceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueuedMessage", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class QueuedMessage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.ServiceModel.EndpointAddressAugust2004 EndpointField;
        
        private int IdField;
        
        private bool IsCompressedField;
        
        private string MessageTextField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier SubscriptionIdField;
        
        private System.DateTime TimeStampField;
        
        private string DebugMessageIdField;
        
        private long Stamp2Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint {
            get {
                return this.EndpointField;
            }
            set {
                this.EndpointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompressed {
            get {
                return this.IsCompressedField;
            }
            set {
                this.IsCompressedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageText {
            get {
                return this.MessageTextField;
            }
            set {
                this.MessageTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Identifier SubscriptionId {
            get {
                return this.SubscriptionIdField;
            }
            set {
                this.SubscriptionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                this.TimeStampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string DebugMessageId {
            get {
                return this.DebugMessageIdField;
            }
            set {
                this.DebugMessageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public long Stamp2 {
            get {
                return this.Stamp2Field;
            }
            set {
                this.Stamp2Field = value;
            }
        }
    }
}

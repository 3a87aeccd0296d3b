namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscribeResult", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AlreadyExistsField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Expires ExpiresField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionManager SubscriptionManagerField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Delivery DeliveryField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Subscription SubscriptionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlreadyExists {
            get {
                return this.AlreadyExistsField;
            }
            set {
                this.AlreadyExistsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Expires Expires {
            get {
                return this.ExpiresField;
            }
            set {
                this.ExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionManager SubscriptionManager {
            get {
                return this.SubscriptionManagerField;
            }
            set {
                this.SubscriptionManagerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Delivery Delivery {
            get {
                return this.DeliveryField;
            }
            set {
                this.DeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Subscription Subscription {
            get {
                return this.SubscriptionField;
            }
            set {
                this.SubscriptionField = value;
            }
        }
    }
}

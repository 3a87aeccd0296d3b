namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubscribeResult", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AlreadyExistsField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires ExpiresField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionManager SubscriptionManagerField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery DeliveryField;
        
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
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires Expires {
            get {
                return this.ExpiresField;
            }
            set {
                this.ExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionManager SubscriptionManager {
            get {
                return this.SubscriptionManagerField;
            }
            set {
                this.SubscriptionManagerField = value;
            }
        }
                
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery Delivery {
            get {
                return this.DeliveryField;
            }
            set {
                this.DeliveryField = value;
            }
        }
    }
}

namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Subscription", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.Delivery DeliveryField;
        
        private System.ServiceModel.EndpointAddressAugust2004 EndToField;
        
        private System.DateTime ExpiresField;
        
        private System.ServiceModel.Dispatcher.XPathMessageFilter FilterField;
        
        private bool IsReadOnlyField;
        
        private schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionManager ManagerField;
        
        private string TopicField;
        
        private bool PausedField;
        
        private bool DeadField;
        
        private string ClientAppNameField;
        
        private string ClientProcessInfoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Delivery Delivery {
            get {
                return this.DeliveryField;
            }
            set {
                this.DeliveryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.EndpointAddressAugust2004 EndTo {
            get {
                return this.EndToField;
            }
            set {
                this.EndToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime Expires {
            get {
                return this.ExpiresField;
            }
            set {
                this.ExpiresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.ServiceModel.Dispatcher.XPathMessageFilter Filter {
            get {
                return this.FilterField;
            }
            set {
                this.FilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadOnly {
            get {
                return this.IsReadOnlyField;
            }
            set {
                this.IsReadOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public schemas.xmlsoap.org.ws._2004._08.eventing.SubscriptionManager Manager {
            get {
                return this.ManagerField;
            }
            set {
                this.ManagerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Topic {
            get {
                return this.TopicField;
            }
            set {
                this.TopicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool Paused {
            get {
                return this.PausedField;
            }
            set {
                this.PausedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool Dead {
            get {
                return this.DeadField;
            }
            set {
                this.DeadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string ClientAppName {
            get {
                return this.ClientAppNameField;
            }
            set {
                this.ClientAppNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string ClientProcessInfo {
            get {
                return this.ClientProcessInfoField;
            }
            set {
                this.ClientProcessInfoField = value;
            }
        }
    }
}

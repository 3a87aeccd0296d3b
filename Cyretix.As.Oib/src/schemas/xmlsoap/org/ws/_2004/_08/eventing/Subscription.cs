namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Subscription", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscription : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery DeliveryField;

        private System.ServiceModel.EndpointAddressAugust2004 EndToField;

        private System.DateTime ExpiresField;
        
        private System.ServiceModel.Dispatcher.XPathMessageFilter FilterField;
        
        private bool IsReadOnlyField;

        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionManager ManagerField;
        
        private string TopicField;
        
        private bool PausedField;
        
        private bool DeadField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery Delivery {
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
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionManager Manager {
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
    }
}

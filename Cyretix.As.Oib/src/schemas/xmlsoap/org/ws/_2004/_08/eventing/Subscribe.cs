namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Subscribe", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscribe : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery DeliveryField;
        
        private System.ServiceModel.EndpointAddressAugust2004 EndToField;
        
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires ExpiresField;
        
        private System.ServiceModel.Dispatcher.XPathMessageFilter FilterField;
        
        private string FilterDialectField;
        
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
        public Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires Expires {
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
        public string FilterDialect {
            get {
                return this.FilterDialectField;
            }
            set {
                this.FilterDialectField = value;
            }
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ObjectDeletedReceiverClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeletedReceiver>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeletedReceiver {
        public ObjectDeletedReceiverClient() {
        }
        
        public ObjectDeletedReceiverClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ObjectDeletedReceiverClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectDeletedReceiverClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectDeletedReceiverClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportResponse www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeletedReceiver.ObjectDeletedReport(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest request) {
            return base.Channel.ObjectDeletedReport(request);
        }
        
        public void ObjectDeletedReport(string SubscriptionTopic, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectDeletedReport ObjectDeletedReport1) {
            www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest inValue = new www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.ObjectDeletedReport = ObjectDeletedReport1;
            ((www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeletedReceiver)(this)).ObjectDeletedReport(inValue);
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ObjectCreatedReceiverClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreatedReceiver>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreatedReceiver {
        public ObjectCreatedReceiverClient() {
        }
        
        public ObjectCreatedReceiverClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ObjectCreatedReceiverClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectCreatedReceiverClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectCreatedReceiverClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportResponse www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreatedReceiver.ObjectCreatedReport(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest request) {
            return base.Channel.ObjectCreatedReport(request);
        }
        
        public void ObjectCreatedReport(string SubscriptionTopic, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectCreatedReport ObjectCreatedReport1) {
            www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest inValue = new www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.ObjectCreatedReport = ObjectCreatedReport1;
            ((www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreatedReceiver)(this)).ObjectCreatedReport(inValue);
        }
    }
}

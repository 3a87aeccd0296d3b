namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ObjectCreatedClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreated>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreated {
        public ObjectCreatedClient() {
        }
        
        public ObjectCreatedClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ObjectCreatedClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectCreatedClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectCreatedClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreated.ObjectCreatedReport(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest request) {
            base.Channel.ObjectCreatedReport(request);
        }
        
        public void ObjectCreatedReport(string SubscriptionTopic, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectCreatedReport ObjectCreatedReport1) {
            www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest inValue = new www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectCreatedReportRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.ObjectCreatedReport = ObjectCreatedReport1;
            ((www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectCreated)(this)).ObjectCreatedReport(inValue);
        }
    }
}

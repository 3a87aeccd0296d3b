namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ObjectDeletedClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeleted>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeleted {
        public ObjectDeletedClient() {
        }
        
        public ObjectDeletedClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ObjectDeletedClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectDeletedClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ObjectDeletedClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeleted.ObjectDeletedReport(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest request) {
            base.Channel.ObjectDeletedReport(request);
        }
        
        public void ObjectDeletedReport(string SubscriptionTopic, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectDeletedReport ObjectDeletedReport1) {
            www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest inValue = new www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ObjectDeletedReportRequest();
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.ObjectDeletedReport = ObjectDeletedReport1;
            ((www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IObjectDeleted)(this)).ObjectDeletedReport(inValue);
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObjectCreatedReportRequest", WrapperNamespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Message", IsWrapped=true)]
    public class ObjectCreatedReportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Message", Order=0)]
        public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectCreatedReport ObjectCreatedReport;
        
        public ObjectCreatedReportRequest() {
        }
        
        public ObjectCreatedReportRequest(string SubscriptionTopic, Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectCreatedReport ObjectCreatedReport) {
            this.SubscriptionTopic = SubscriptionTopic;
            this.ObjectCreatedReport = ObjectCreatedReport;
        }
    }
}

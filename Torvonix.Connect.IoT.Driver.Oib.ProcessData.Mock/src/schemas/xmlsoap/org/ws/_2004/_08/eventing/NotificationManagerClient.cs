namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NotificationManagerClient : System.ServiceModel.ClientBase<schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager>, schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager {
        
        public NotificationManagerClient() {
        }
        
        public NotificationManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NotificationManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NotificationManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NotificationManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CancelSubscription(System.Uri code, string reason, string culturename) {
            base.Channel.CancelSubscription(code, reason, culturename);
        }
    }
}

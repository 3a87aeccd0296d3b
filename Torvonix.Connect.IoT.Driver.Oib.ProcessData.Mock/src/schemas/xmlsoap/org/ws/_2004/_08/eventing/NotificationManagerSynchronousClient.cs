namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NotificationManagerSynchronousClient : System.ServiceModel.ClientBase<schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManagerSynchronous>, schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManagerSynchronous {
        
        public NotificationManagerSynchronousClient() {
        }
        
        public NotificationManagerSynchronousClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NotificationManagerSynchronousClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NotificationManagerSynchronousClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NotificationManagerSynchronousClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}

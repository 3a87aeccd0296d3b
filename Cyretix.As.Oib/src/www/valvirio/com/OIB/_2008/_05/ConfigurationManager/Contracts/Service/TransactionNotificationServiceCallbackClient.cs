namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TransactionNotificationServiceCallbackClient : System.ServiceModel.ClientBase<ITransactionNotificationServiceCallback>, ITransactionNotificationServiceCallback {
        
        public TransactionNotificationServiceCallbackClient() {
        }
        
        public TransactionNotificationServiceCallbackClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransactionNotificationServiceCallbackClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionNotificationServiceCallbackClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionNotificationServiceCallbackClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void TransactionComplete(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.NotificationUserPacket packet) {
            base.Channel.TransactionComplete(packet);
        }
    }
}

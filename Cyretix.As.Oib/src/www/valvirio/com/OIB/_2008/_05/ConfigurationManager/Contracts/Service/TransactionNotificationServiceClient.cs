namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TransactionNotificationServiceClient : System.ServiceModel.ClientBase<ITransactionNotificationService>, ITransactionNotificationService {
        
        public TransactionNotificationServiceClient() {
        }
        
        public TransactionNotificationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransactionNotificationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionNotificationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionNotificationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ITransactionNotificationService.CheckAlive(CheckAlive request) {
            base.Channel.CheckAlive(request);
        }
        
        public void CheckAlive() {
            CheckAlive inValue = new CheckAlive();
            ((ITransactionNotificationService)(this)).CheckAlive(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckAlive2Response ITransactionNotificationService.CheckAlive2(CheckAlive2Request request) {
            return base.Channel.CheckAlive2(request);
        }
        
        public int CheckAlive2() {
            CheckAlive2Request inValue = new CheckAlive2Request();
            CheckAlive2Response retVal = ((ITransactionNotificationService)(this)).CheckAlive2(inValue);
            return retVal.CheckAlive2Result;
        }
        
        public void Start(string strEndpointAddress, string strBinding) {
            base.Channel.Start(strEndpointAddress, strBinding);
        }
        
        public void Stop() {
            base.Channel.Stop();
        }
    }
}

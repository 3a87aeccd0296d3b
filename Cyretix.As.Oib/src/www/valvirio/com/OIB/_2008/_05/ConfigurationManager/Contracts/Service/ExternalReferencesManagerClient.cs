namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ExternalReferencesManagerClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternalReferencesManager>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternalReferencesManager {
        public ExternalReferencesManagerClient() {
        }
        
        public ExternalReferencesManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExternalReferencesManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExternalReferencesManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExternalReferencesManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ExternalReferences ReferencesOfClientAdd(int nOid, string key, ref int nVersion) {
            return base.Channel.ReferencesOfClientAdd(nOid, key, ref nVersion);
        }
        
        public void ReferencesOfClientRemove(int nOid, string key1, ref int nVersion) {
            base.Channel.ReferencesOfClientRemove(nOid, key1, ref nVersion);
        }
        
        public void ReferencesOfClientClear(int nOid, ref int nVersion) {
            base.Channel.ReferencesOfClientClear(nOid, ref nVersion);
        }
    }
}

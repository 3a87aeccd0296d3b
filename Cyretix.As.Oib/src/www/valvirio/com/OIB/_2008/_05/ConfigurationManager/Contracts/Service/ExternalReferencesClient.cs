namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ExternalReferencesClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternalReferences>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IExternalReferences {
        public ExternalReferencesClient() {
        }
        
        public ExternalReferencesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExternalReferencesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExternalReferencesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExternalReferencesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Isa95BaseAdd(int nOid, int nIsa95BaseOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.Isa95BaseAdd(nOid, nIsa95BaseOid, type, ref nVersion);
        }
        
        public void Isa95BaseRemove(int nOid, int nRemoveOID, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.Isa95BaseRemove(nOid, nRemoveOID, type, ref nVersion);
        }
        
        public void Isa95BaseClear(int nOid, ref int nVersion) {
            base.Channel.Isa95BaseClear(nOid, ref nVersion);
        }
    }
}

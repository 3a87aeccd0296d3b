namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationManagerClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IConfigurationManager>, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.IConfigurationManager {
        public ConfigurationManagerClient() {
        }
        
        public ConfigurationManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ConfigurationManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConfigurationManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager Load() {
            return base.Channel.Load();
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager LoadNi() {
            return base.Channel.LoadNi();
        }
        
        public bool Save(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ConfigurationManager configurationManager) {
            return base.Channel.Save(configurationManager);
        }
        
        public string GetObjectName(int nOID, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT) {
            return base.Channel.GetObjectName(nOID, nOT);
        }
        
        public int GetObjectId(string strObjectName, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT) {
            return base.Channel.GetObjectId(strObjectName, nOT);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base GetObject(int nOID) {
            return base.Channel.GetObject(nOID);
        }
        
        public int GetObjectIdByPath(string strObjectPath, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType nOT) {
            return base.Channel.GetObjectIdByPath(strObjectPath, nOT);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base GetParent(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Isa95Base configurationObject) {
            return base.Channel.GetParent(configurationObject);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ExternalReferencesManager LoadExternalReferences() {
            return base.Channel.LoadExternalReferences();
        }
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationManager", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ConfigurationManager : PersistBase {
        
        private Enterprise EnterpriseField;
        
        private ExternalReferencesManager ExternalReferencesManagerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Enterprise Enterprise {
            get {
                return this.EnterpriseField;
            }
            set {
                this.EnterpriseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ExternalReferencesManager ExternalReferencesManager {
            get {
                return this.ExternalReferencesManagerField;
            }
            set {
                this.ExternalReferencesManagerField = value;
            }
        }
    }
}

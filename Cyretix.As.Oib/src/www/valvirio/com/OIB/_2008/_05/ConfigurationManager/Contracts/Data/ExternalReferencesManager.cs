using System.Collections.Generic;
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalReferencesManager", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ExternalReferencesManager : PersistBase {
        
        private System.Collections.Generic.Dictionary<string, ExternalReferences> ReferencesOfClientField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, ExternalReferences> ReferencesOfClient {
            get {
                return this.ReferencesOfClientField;
            }
            set {
                this.ReferencesOfClientField = value;
            }
        }
    }
}

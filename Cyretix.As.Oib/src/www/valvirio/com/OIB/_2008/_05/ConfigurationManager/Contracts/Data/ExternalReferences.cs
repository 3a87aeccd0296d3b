using System.Collections.Generic;
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalReferences", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ExternalReferences : PersistBase {
        
        private System.Collections.Generic.Dictionary<Isa95Base, Isa95Base> ReferencedObjectsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Isa95Base, Isa95Base> ReferencedObjects {
            get {
                return this.ReferencedObjectsField;
            }
            set {
                this.ReferencedObjectsField = value;
            }
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PersistBase", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExternalReferences))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExternalReferencesManager))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConfigurationManager))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Isa95Base))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductionLine))]
    public class PersistBase : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<int> IDField;
        
        private System.Nullable<int> VersionField;
        
        private PersistBase ParentField;
        
        private int ParentOIDField;
        
        private ObjectType ObjectTypeBaseField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public PersistBase Parent {
            get {
                return this.ParentField;
            }
            set {
                this.ParentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int ParentOID {
            get {
                return this.ParentOIDField;
            }
            set {
                this.ParentOIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public ObjectType ObjectTypeBase {
            get {
                return this.ObjectTypeBaseField;
            }
            set {
                this.ObjectTypeBaseField = value;
            }
        }
    }
}

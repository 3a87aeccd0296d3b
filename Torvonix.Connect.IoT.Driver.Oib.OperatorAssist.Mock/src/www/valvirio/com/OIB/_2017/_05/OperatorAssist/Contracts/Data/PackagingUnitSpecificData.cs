namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PackagingUnitSpecificData", Namespace="http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Data")]
    public partial class PackagingUnitSpecificData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MaterialIdField;
        
        private int MsdLevelField;

        private string ComponentStorageLocationField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialId {
            get {
                return this.MaterialIdField;
            }
            set {
                this.MaterialIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MsdLevel {
            get {
                return this.MsdLevelField;
            }
            set {
                this.MsdLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string ComponentStorageLocation {
            get {
                return this.ComponentStorageLocationField;
            }
            set {
                this.ComponentStorageLocationField = value;
            }
        }
    }
}

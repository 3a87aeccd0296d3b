namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StorageZone", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class StorageZone : Isa95Base {
        
        private StorageUnitCollection StorageUnitsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public StorageUnitCollection StorageUnits {
            get {
                return this.StorageUnitsField;
            }
            set {
                this.StorageUnitsField = value;
            }
        }
    }
}

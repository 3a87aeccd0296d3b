namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductionLine", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ProductionLine : Isa95Base {
        
        private WorkCellCollection WorkCellsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkCellCollection WorkCells {
            get {
                return this.WorkCellsField;
            }
            set {
                this.WorkCellsField = value;
            }
        }
    }
}

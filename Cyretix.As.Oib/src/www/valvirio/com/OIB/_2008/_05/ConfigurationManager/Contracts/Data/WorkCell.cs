namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkCell", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class WorkCell : Isa95Base {
        
        private WorkCellCollection SubWorkCellsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkCellCollection SubWorkCells {
            get {
                return this.SubWorkCellsField;
            }
            set {
                this.SubWorkCellsField = value;
            }
        }
    }
}

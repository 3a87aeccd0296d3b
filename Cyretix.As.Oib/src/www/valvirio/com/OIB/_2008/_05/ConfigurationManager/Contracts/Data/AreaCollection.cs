namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="AreaCollection", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data", ItemName="Area")]
    public class AreaCollection : System.Collections.Generic.List<Area> {
    }
}

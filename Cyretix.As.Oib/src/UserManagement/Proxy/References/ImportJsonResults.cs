namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ImportJsonResults", Namespace="http://www.placement.example/OIB/2009/12/UserManager/Contracts/Data", ItemName="ImportJsonResult")]
    internal class ImportJsonResults : System.Collections.Generic.List<ImportJsonResult> {
    }
}

namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ObjectDeletedReportResponse {
        
        public ObjectDeletedReportResponse() {
        }
    }
}

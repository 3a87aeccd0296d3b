namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ImportDataResponse {
        
        public ImportDataResponse() {
        }
    }
}

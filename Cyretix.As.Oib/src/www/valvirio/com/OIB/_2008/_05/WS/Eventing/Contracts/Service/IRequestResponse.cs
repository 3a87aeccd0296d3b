namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service", ConfigurationName="IRequestResponse")]
    public interface IRequestResponse {
        
        [System.ServiceModel.OperationContractAttribute()]
        void RequestResponse(System.ServiceModel.Channels.Message request);
    }
}

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.ITraceabilit" +
        "yDataOneWay")]
    public interface ITraceabilityDataOneWay {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewTraceabilityD" +
            "ata")]
        void NewTraceabilityData(TraceabilityDataRequest request);
    }
}

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.ITraceabilit" +
        "yDataDuplex")]
    public interface ITraceabilityDataDuplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewTraceabilityD" +
            "ata", ReplyAction="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/ITraceabilityDat" +
            "aDuplex/NewTraceabilityDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TraceabilityFault), Action="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/ITraceabilityDat" +
            "aDuplex/NewTraceabilityDataTraceabilityFaultFault", Name="TraceabilityFault")]
        NewTraceabilityDataResponse NewTraceabilityData(TraceabilityDataRequest request);
    }
}

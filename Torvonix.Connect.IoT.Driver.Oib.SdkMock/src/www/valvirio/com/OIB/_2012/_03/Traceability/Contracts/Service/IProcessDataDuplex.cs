namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.IProcessDataD" +
        "uplex")]
    public interface IProcessDataDuplex {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewProcessData" +
            "", ReplyAction="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/IProcessDataDupl" +
            "ex/NewProcessDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TraceabilityFault), Action="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/IProcessDataDupl" +
            "ex/NewProcessDataTraceabilityFaultFault", Name="TraceabilityFault")]
        NewProcessDataResponse NewProcessData(ProcessDataRequest request);
    }
}

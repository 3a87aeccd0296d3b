namespace www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService", ConfigurationName="www.siplace.com.OIB._2016._05.Traceability.Contracts.CallbackService.ITraceabilityD" +
        "ataCallback")]
    public interface ITraceabilityDataCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/BoardCheckin", ReplyAction="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/BoardCheckinResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service.TraceabilityFault), Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCall" +
            "back/BoardCheckinTraceabilityFaultFault", Name="TraceabilityFault", Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
        www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardCheckInResponse BoardCheckin(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardCheckInRequest boardRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/BoardProduced", ReplyAction="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/BoardProducedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service.TraceabilityFault), Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCall" +
            "back/BoardProducedTraceabilityFaultFault", Name="TraceabilityFault", Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
        www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedResponse BoardProduced(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedRequest boardRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/Ping", ReplyAction="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityD" +
            "ataCallback/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service.TraceabilityFault), Action="http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCall" +
            "back/PingTraceabilityFaultFault", Name="TraceabilityFault", Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
        www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.PingResponse Ping(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.PingRequest request);
    }
}

using System.CodeDom.Compiler;
using System.ServiceModel;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;

namespace www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService
{
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService", ConfigurationName = "www.siplace.com.OIB._2016._05.Traceability.Contracts.CallbackService.ITraceabilityDataCallback")]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public interface ITraceabilityDataCallback
  {
    [OperationContract(Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardCheckin", ReplyAction = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardCheckinResponse")]
    [FaultContract(typeof (TraceabilityFault), Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardCheckinTraceabilityFaultFault", Name = "TraceabilityFault", Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
    BoardCheckInResponse BoardCheckin(BoardCheckInRequest boardRequest);

    [OperationContract(Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardProduced", ReplyAction = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardProducedResponse")]
    [FaultContract(typeof (TraceabilityFault), Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/BoardProducedTraceabilityFaultFault", Name = "TraceabilityFault", Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
    BoardProducedResponse BoardProduced(BoardProducedRequest boardRequest);

    [FaultContract(typeof (TraceabilityFault), Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/PingTraceabilityFaultFault", Name = "TraceabilityFault", Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service")]
    [OperationContract(Action = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/Ping", ReplyAction = "http://www.siplace.com/OIB/2016/05/Traceability/Contracts/CallbackService/ITraceabilityDataCallback/PingResponse")]
    PingResponse Ping(PingRequest request);
  }
}

using System.CodeDom.Compiler;
using System.ServiceModel;

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service
{
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.IProcessDataDuplex")]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public interface IProcessDataDuplex
  {
    [FaultContract(typeof (TraceabilityFault), Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/IProcessDataDuplex/NewProcessDataTraceabilityFaultFault", Name = "TraceabilityFault")]
    [OperationContract(Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewProcessData", ReplyAction = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/IProcessDataDuplex/NewProcessDataResponse")]
    NewProcessDataResponse NewProcessData(ProcessDataRequest request);
  }

  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.IProcessDataOneWay")]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public interface IProcessDataOneWay
  {
    [OperationContract(IsOneWay = true, Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewProcessData")]
    void NewProcessData(ProcessDataRequest request);
  }

  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.ITraceabilityDataDuplex")]
  public interface ITraceabilityDataDuplex
  {
    [FaultContract(typeof (TraceabilityFault), Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/ITraceabilityDataDuplex/NewTraceabilityDataTraceabilityFaultFault", Name = "TraceabilityFault")]
    [OperationContract(Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewTraceabilityData", ReplyAction = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service/ITraceabilityDataDuplex/NewTraceabilityDataResponse")]
    NewTraceabilityDataResponse NewTraceabilityData(TraceabilityDataRequest request);
  }

  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2012._03.Traceability.Contracts.Service.ITraceabilityDataOneWay")]
  public interface ITraceabilityDataOneWay
  {
    [OperationContract(IsOneWay = true, Action = "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/ServiceNewTraceabilityData")]
    void NewTraceabilityData(TraceabilityDataRequest request);
  }
}

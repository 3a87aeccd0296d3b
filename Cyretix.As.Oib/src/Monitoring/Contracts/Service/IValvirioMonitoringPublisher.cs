using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Contracts.Faults;

//disable the warnings "use generics instead of out parameters" and "parameters should not be out" of ms code analysis
#pragma warning disable 6115

namespace Cyretix.As.Oib.Monitoring.Contracts.Service
{
  /// <summary>
  /// Service to publish events to the OIB monitoring service for distribution
  /// to the subscribers.
  /// </summary>
  [ServiceContract(Namespace = Constants.NamespaceUriService)]
  public interface IValvirioMonitoringPublisher
  {

    /// <summary>
    /// Method to publish event in other namespaces as the
    /// OIB monitoring service.
    /// </summary>
    [OperationContract(Action = "*", IsOneWay = true)]
    void PublishData(System.ServiceModel.Channels.Message message);

    /// <summary>
    /// A method to publish message as submit operation.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(MonitoringFault))]
    void PublishMonitoringData(string strTopic, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data);
  }
}

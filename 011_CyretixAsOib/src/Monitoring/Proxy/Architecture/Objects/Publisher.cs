/*
 * Sends monitoring data to a publishing service through a WCF channel factory for
 * ISiplaceMonitoringPublisher. Each constructor sets up that factory in its own way: a helper
 * builds it from configuration under the name "Publisher", it comes from a named endpoint
 * configuration, or it is built directly from an address and binding. Publishing unwraps
 * business-layer monitoring objects to their data contracts and forwards them through the proxy
 * that the base class hands out.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{

   public class Publisher : ProxyObjectBase<ISiplaceMonitoringPublisher>
   {
      
      public Publisher()
      {
         Logger.DoLog("Starting SiplaceMonitoringPublisher() constructor");
         // The parameterless constructor passes "*" as the endpoint configuration name, and it is
         // the only constructor that logs.
         Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", "*");
      }

      public Publisher(string endpointConfigurationName)
      {
         Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", endpointConfigurationName);
      }

      public Publisher(EndpointAddress endpointAddress, Binding binding)
      {
         // The factory is built directly from the given binding and address, so the helper's
         // configuration lookup is not used.
         Factory = new ChannelFactory<ISiplaceMonitoringPublisher>(binding, endpointAddress);
      }
      
      public void PublishData(Message message)
      {
         // The raw WCF message is forwarded unchanged.
         GetProxy().PublishData(message);
      }

      public void PublishMonitoringData(string strTopic, MonitoringData monitoringData)
      {
         // The runtime type is tested against each business class in turn. The first match has its
         // DataContract sent, and then the method returns. A null value, or an object of any type
         // not tested here, fails every check, so nothing is sent and no exception is thrown.
         var boardProcessedDataObject = monitoringData as BoardProcessedData;
         if (boardProcessedDataObject != null)
         {
            GetProxy().PublishMonitoringData(strTopic, boardProcessedDataObject.DataContract);
            return;
         }

         if (monitoringData is DownloadRecipe)
         {
            GetProxy().PublishMonitoringData(strTopic, ((DownloadRecipe)monitoringData).DataContract);
            return;
         }

         if (monitoringData is Line)
         {
            GetProxy().PublishMonitoringData(strTopic, ((Line)monitoringData).DataContract);
            return;
         }

         if (monitoringData is PassmodeCollection)
         {
            GetProxy().PublishMonitoringData(strTopic, ((PassmodeCollection)monitoringData).DataContract);
            return;
         }

         if (monitoringData is PickupObservationData)
         {
            GetProxy().PublishMonitoringData(strTopic, ((PickupObservationData)monitoringData).DataContract);
            return;
         }

         if (monitoringData is RecipeChange)
         {
            GetProxy().PublishMonitoringData(strTopic, ((RecipeChange)monitoringData).DataContract);
            return;
         }

         if (monitoringData is RecipeCollection)
         {
            GetProxy().PublishMonitoringData(strTopic, ((RecipeCollection)monitoringData).DataContract);
            return;
         }

         if (monitoringData is SetupCollection)
         {
            GetProxy().PublishMonitoringData(strTopic, ((SetupCollection)monitoringData).DataContract);
            return;
         }

         if (monitoringData is StationEventComposite)
         {
            GetProxy().PublishMonitoringData(strTopic, ((StationEventComposite)monitoringData).DataContract);
            return;
         }

         if (monitoringData is SpliceEventData)
         {
            GetProxy().PublishMonitoringData(strTopic, ((SpliceEventData)monitoringData).DataContract);
            return;
         }
      }
   }
}

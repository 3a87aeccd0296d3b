/*
 * Sends monitoring data to a publishing service through a WCF channel. Each constructor only sets
 * the inherited Factory, either from endpoint configuration looked up by ProxyEndpointHelper or
 * from an explicit address and binding. The publish methods then get a channel through the
 * inherited GetProxy and forward a single call. PublishMonitoringData first unwraps a business
 * object into its DataContract by testing its runtime type against ten classes in a fixed order.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// The attribute carries only a message, so code that uses this class compiles with a warning
    /// rather than an error.
    /// </summary>
    [System.Obsolete("This class is not working and must not be used.")]
    public class Publisher : ProxyObjectBase<ISiplaceMonitoringPublisher>
    {
        public Publisher()
        {
            // Only this constructor logs; the other two set the factory without logging.
            Logger.DoLog("Starting SiplaceMonitoringPublisher() constructor");
            // Looks up the channel factory under "Publisher", passing "*" as the endpoint
            // configuration name instead of a caller-chosen one.
            Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", "*");
        }

        public Publisher(string endpointConfigurationName)
        {
            // Same lookup as the parameterless constructor, but the caller picks which configured
            // endpoint is used.
            Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", endpointConfigurationName);
        }

        [SuppressMessage(
            "Microsoft.Reliability", 
            "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "The created Endpoint/Binding is cached by EndpointFactory")]
        public Publisher(EndpointAddress endpointAddress, Binding binding)
        {
            // Builds the factory directly, so no configuration lookup happens; the ChannelFactory
            // constructor takes the binding first, then the address.
            Factory = new ChannelFactory<ISiplaceMonitoringPublisher>(binding, endpointAddress);
        }

        public void PublishData(System.ServiceModel.Channels.Message message)
        {
            // The raw WCF message is forwarded unchanged, with no unwrapping.
            GetProxy().PublishData(message);
        }

        /// <summary>
        /// The as-casts run in the order below, and the first match sends and returns, so an object
        /// matching two of the types is published by the earlier branch. A null monitoringData
        /// fails every cast and returns without any call or exception.
        /// </summary>
        public void PublishMonitoringData(string strTopic, MonitoringData monitoringData)
        {
            // Each branch keeps its own typed variable so DataContract is read from that concrete
            // class.
            BoardProcessedData monitoringDataBoardProcessed = monitoringData as BoardProcessedData;
            if (monitoringDataBoardProcessed != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataBoardProcessed.DataContract);
                return;
            }

            DownloadRecipe monitoringDataDownloadRecipe = monitoringData as DownloadRecipe;
            if (monitoringDataDownloadRecipe != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataDownloadRecipe.DataContract);
                return;
            }

            Line monitoringDataLine = monitoringData as Line;
            if (monitoringDataLine != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataLine.DataContract);
                return;
            }

            PassmodeCollection monitoringDataPassmodeCollection = monitoringData as PassmodeCollection;
            if (monitoringDataPassmodeCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataPassmodeCollection.DataContract);
                return;
            }

            PickupObservationData monitoringDataPickupObservationData = monitoringData as PickupObservationData;
            if (monitoringDataPickupObservationData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataPickupObservationData.DataContract);
                return;
            }

            RecipeChange monitoringDataRecipeChange = monitoringData as RecipeChange;
            if (monitoringDataRecipeChange != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataRecipeChange.DataContract);
                return;
            }

            RecipeCollection monitoringDataRecipeCollection = monitoringData as RecipeCollection;
            if (monitoringDataRecipeCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataRecipeCollection.DataContract);
                return;
            }

            SetupCollection monitoringDataSetupCollection = monitoringData as SetupCollection;
            if (monitoringDataSetupCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataSetupCollection.DataContract);
                return;
            }

            StationEventComposite monitoringDataStationEventComposite = monitoringData as StationEventComposite;
            if (monitoringDataStationEventComposite != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataStationEventComposite.DataContract);
                return;
            }

            // This is the last test: an object of any other type leaves the method unpublished and
            // without an error.
            SpliceEventData monitoringDataSpliceEventData = monitoringData as SpliceEventData;
            if (monitoringDataSpliceEventData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, monitoringDataSpliceEventData.DataContract);
                return;
            }
        }
    }
}

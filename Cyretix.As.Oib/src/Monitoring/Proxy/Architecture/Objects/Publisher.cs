/*
 * Wraps a WCF channel factory for the monitoring publisher service contract and forwards publish
 * calls through it. The constructors differ only in how they fill the inherited Factory: two go
 * through ProxyEndpointHelper with a "Publisher" key and a configuration name, and one takes an
 * explicit binding and address. Each publish method then asks the base class for a proxy and makes
 * a single service call. PublishMonitoringData first turns a business monitoring object into its
 * data contract by testing it against a fixed list of types in turn.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    [ObsoleteAttribute("This class is not working and must not be used.")]
    public class Publisher : ProxyObjectBase<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoringPublisher>
    {
        #region Constructor/Destructor

        /// <summary>
        /// Passes "*" as the endpoint configuration name to the helper, while the next overload
        /// passes the caller's name instead.
        /// </summary>
        public Publisher()
        {
            Logger.DoLog("Starting SiplaceMonitoringPublisher() constructor");
            this.Factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoringPublisher>("Publisher", "*");
        }

        public Publisher(string endpointConfigurationName)
        {
            Logger.DoLog("Starting SiplaceMonitoringPublisher(" + endpointConfigurationName + ") constructor");
            this.Factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoringPublisher>("Publisher", endpointConfigurationName);
        }

        /// <summary>
        /// Builds the factory directly from the given binding and address, without the helper or
        /// configuration lookup, and without logging.
        /// </summary>
        public Publisher(EndpointAddress endpointAddress, Binding binding)
        {
            this.Factory = new ChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoringPublisher>(binding, endpointAddress);
        }

        ~Publisher()
        {
            ((IDisposable)this).Dispose();
        }

        #endregion 

        #region Public methods

        /// <summary>
        /// Sends an already built WCF Message unchanged to the service through the proxy from
        /// GetProxy.
        /// </summary>
        public void PublishData(Message message)
        {
            GetProxy().PublishData(message);
        }

        /// <summary>
        /// Each branch sends its object's DataContract and returns, so each call makes at most one
        /// service call. For a Line, the BoardProcessedData and DownloadRecipe casts yield null,
        /// the Line cast succeeds, and line.DataContract is sent. If monitoringData is null or of a
        /// type not listed here, every cast yields null, nothing is sent, and no error is raised.
        /// </summary>
        public void PublishMonitoringData(string strTopic, MonitoringData monitoringData)
        {
            var boardProcessedData = monitoringData as BoardProcessedData;
            if (boardProcessedData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, boardProcessedData.DataContract);
                return;
            }

            var downloadRecipe = monitoringData as DownloadRecipe;
            if (downloadRecipe != null)
            {
                GetProxy().PublishMonitoringData(strTopic, downloadRecipe.DataContract);
                return;
            }

            var line = monitoringData as Line;
            if (line != null)
            {
                GetProxy().PublishMonitoringData(strTopic, line.DataContract);
                return;
            }

            var passmodeCollection = monitoringData as PassmodeCollection;
            if (passmodeCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, passmodeCollection.DataContract);
                return;
            }

            var pickupObservationData = monitoringData as PickupObservationData;
            if (pickupObservationData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, pickupObservationData.DataContract);
                return;
            }

            var recipeChange = monitoringData as RecipeChange;
            if (recipeChange != null)
            {
                GetProxy().PublishMonitoringData(strTopic, recipeChange.DataContract);
                return;
            }

            var recipeCollection = monitoringData as RecipeCollection;
            if (recipeCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, recipeCollection.DataContract);
                return;
            }

            var setupCollection = monitoringData as SetupCollection;
            if (setupCollection != null)
            {
                GetProxy().PublishMonitoringData(strTopic, setupCollection.DataContract);
                return;
            }

            var stationEventComposite = monitoringData as StationEventComposite;
            if (stationEventComposite != null)
            {
                GetProxy().PublishMonitoringData(strTopic, stationEventComposite.DataContract);
                return;
            }

            var spliceEventData = monitoringData as SpliceEventData;
            if (spliceEventData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, spliceEventData.DataContract);
                return;
            }
                     
            // This is the last type tested, so an object that does not match here reaches the end
            // of the method without being published.
            var boardTrackingEventData = monitoringData as BoardTrackingEventData;
            if (boardTrackingEventData != null)
            {
                GetProxy().PublishMonitoringData(strTopic, boardTrackingEventData.DataContract);
                return;
            }
        }

        #endregion
    }
}

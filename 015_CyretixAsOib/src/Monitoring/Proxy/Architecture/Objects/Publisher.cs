/*
 * Wraps a channel factory for the monitoring publisher service contract and forwards publish calls
 * through the proxy that GetProxy returns. The constructors differ only in how the factory is
 * built: from the "Publisher" configuration with a wildcard or caller-given endpoint name, or
 * directly from an address and binding. PublishMonitoringData maps a business-layer monitoring
 * object to its DataContract by runtime type before sending it with a topic. Each publish call
 * runs inside a named logging context scope.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// <summary>
	/// This class is not working and must not be used.
	/// </summary>
    [Obsolete("This class is not working and must not be used.")]
	public class Publisher : ProxyObjectBase<ISiplaceMonitoringPublisher>
	{
		#region CONSTRUCTORS...

		public Publisher()
		{
			Logger.DoLog("Starting SiplaceMonitoringPublisher() constructor");

			// The "*" endpoint name stands in for a caller-chosen one; the resulting factory is
			// kept in Factory for later proxy creation.
			Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", "*");
		}


		public Publisher(string endpointConfigurationName)
		{
			Logger.DoLog("Starting SiplaceMonitoringPublisher(" + endpointConfigurationName + ") constructor");

			Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoringPublisher>("Publisher", endpointConfigurationName);
		}


		public Publisher(EndpointAddress endpointAddress, Binding binding)
		{
			// Unlike the other constructors, this one skips configuration lookup and logging and
			// builds the factory straight from the given binding and address.
			Factory = new ChannelFactory<ISiplaceMonitoringPublisher>(binding, endpointAddress);
		}

		#endregion


		/// <summary>
		/// Calls the explicit IDisposable implementation, so disposal still runs when the caller
		/// never disposed the object.
		/// </summary>
		~Publisher()
		{
			((IDisposable)this).Dispose();
		}



		public void PublishData(Message message)
		{
			// The scope is disposed when the using block ends, even if the service call throws.
			using (new Log4NetRuntimeContextScope("PublishData"))
			{
				// The raw message is passed through without conversion.
				GetProxy().PublishData(message);
			}
		}


		public void PublishMonitoringData(string strTopic, MonitoringData monitoringData)
		{
			using (new Log4NetRuntimeContextScope("PublishMonitoringData"))
			{
				// The first matching type check wins, so a RecipeChange sends
				// RecipeChange.DataContract. A null object or an unlisted type matches no branch,
				// and nothing is sent with no error raised.
				if (monitoringData is BoardProcessedData)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as BoardProcessedData).DataContract);
				}
				else if (monitoringData is DownloadRecipe)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as DownloadRecipe).DataContract);
				}
				else if (monitoringData is Line)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as Line).DataContract);
				}
				else if (monitoringData is PassmodeCollection)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as PassmodeCollection).DataContract);
				}
				else if (monitoringData is PickupObservationData)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as PickupObservationData).DataContract);
				}
				else if (monitoringData is RecipeChange)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as RecipeChange).DataContract);
				}
				else if (monitoringData is RecipeCollection)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as RecipeCollection).DataContract);
				}
				else if (monitoringData is SetupCollection)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as SetupCollection).DataContract);
				}
				else if (monitoringData is StationEventComposite)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as StationEventComposite).DataContract);
				}
				else if (monitoringData is SpliceEventData)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as SpliceEventData).DataContract);
				}
				else if (monitoringData is BoardTrackingEventData)
				{
					GetProxy().PublishMonitoringData(strTopic, (monitoringData as BoardTrackingEventData).DataContract);
				}
			}
		}

	}
}

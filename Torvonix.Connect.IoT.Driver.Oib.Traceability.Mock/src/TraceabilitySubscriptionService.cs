/*
 * Receives traceability data pushed by the data subscription and, unlike the interlocking service,
 * never waits for a reply. It dumps the request, resolves the line and station names, drops
 * messages whose completion time is too far from now, and for handled lines converts the data and
 * dispatches one TraceabilityData event. Every path returns the same empty response, so the sender
 * gets no sign of whether the data was used.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Common;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;
using Microsoft.Extensions.DependencyInjection;
using System.ServiceModel;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability
{
	/// <summary>
	/// Siemens implementation to receive data pushed through Data Subscription
	/// </summary>
	[ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class TraceabilitySubscriptionService : ITraceabilityDataDuplex
	{
		/// <summary>
		/// These are set only in the constructor and are shared by concurrent calls on the single
		/// service instance.
		/// </summary>
		private IServiceProvider m_Provider;
		private IDriverLogger m_Log;
		private ExtensionSettings m_ExtensionSettings;
		private SharedServices m_SharedServices;
		private ILineHandlers<TraceabilityHandler> m_LineData;

		/// <summary>
		/// Constructor
		/// </summary>
		public TraceabilitySubscriptionService(IServiceProvider provider)
		{
			m_Provider = provider;
			m_Log = provider.GetRequiredService<IDriverLogger>();
			m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
			m_SharedServices = provider.GetRequiredService<SharedServices>();
			m_LineData = provider.GetRequiredService<ILineHandlers<TraceabilityHandler>>();
		}

		/// <summary>
		/// Method to receive Traceability Data pushed from Data Subscription
		/// </summary>
		public NewTraceabilityDataResponse NewTraceabilityData(TraceabilityDataRequest data)
		{
			NewTraceabilityDataResponse res = new NewTraceabilityDataResponse();

			m_SharedServices.DebugDumper.Dump(data, "Traceability", "TraceabilityData");

			//resolve line name and station name
			string lineNameFull = data.TraceabilityData.Line;
			string lineName = m_SharedServices.OibCore.ResolveLineName(lineNameFull);
			// The station string is resolved as received, without the extraction step that
			// BoardProduced applies.
			string stationName = m_SharedServices.OibCore.ResolveStationName(data.TraceabilityData.Station);


			// Age is the absolute distance in seconds between now and the completion time, so
			// future timestamps count as well. For example, with EventsExpiration 60, a message
			// completed 90 s ago or 90 s ahead is dropped, while one completed 30 s ago is kept.
			double age = Math.Abs((DateTime.UtcNow - data.TraceabilityData.DateComplete.ToUniversalTime()).TotalSeconds);

			if (age > m_ExtensionSettings.EventsExpiration)
			{
				m_SharedServices.Log.Warning($"Ignored TraceabilityData line='{lineName}', station='{stationName}', barcode='{data.TraceabilityData.BoardID}' because it occurred '{age:0.00}' seconds ago");
			}

			//validate interlocking is enabled for the line
			else if (m_SharedServices.OibCore.IsToHandleLine(lineName))
			{
				//convert data to interlocking objects
				TraceabilityComplexData TraceabilityData = new TraceabilityComplexData();
				// The properties returned by the load are used directly as the event's properties.
				var eventProperties = TraceabilityData.LoadTraceabilityComplexData(data.TraceabilityData, lineName, stationName);

				//create event for traceability complex data to be sent to torvonix
				EventOccurrence traceabilityComplexEvent = new EventOccurrence("Traceability.Event.TraceabilityData", eventProperties);
				//send event
				m_SharedServices.EventDispatcher.TriggerEvent(traceabilityComplexEvent);
			}
			else
			{
				m_SharedServices.Log.Warning($"for line '{lineName}', station '{stationName}' is not active. No further action is expected.");
			}

			return res;
		}
	}
}

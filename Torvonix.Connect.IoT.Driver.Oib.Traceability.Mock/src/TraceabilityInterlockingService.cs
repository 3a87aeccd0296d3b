/*
 * Answers interlocking callbacks from the line. Ping only logs and raises an event, while
 * BoardProduced and BoardCheckin resolve the line name, check that the line is handled, queue an
 * interlocking event through the shared request queue and block the calling thread until the wait
 * is signalled or ReplyTimeout milliseconds pass. For each request the order is QueueRequest, then
 * WaitOne, then either RequestTimeout on timeout or GetReply followed by SetReply(true). The
 * service runs as one instance serving concurrent calls, so every call shares its fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.BaseProxy;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Common;
using Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;
using Microsoft.Extensions.DependencyInjection;
using System.ServiceModel;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability
{
	/// <summary>
	/// Service that allows Interlocking to receive
	/// </summary>
	[ServiceBehavior( IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single , ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class TraceabilityInterlockingService : ITraceabilityDataCallback
	{
		/// <summary>
		/// These references are set only in the constructor and are read concurrently by all calls
		/// on the single instance.
		/// </summary>
		private IServiceProvider m_Provider;
		private IDriverLogger m_Log;
		private ExtensionSettings m_ExtensionSettings;
		private SharedServices m_SharedServices;
		private ILineHandlers<TraceabilityHandler> m_LineData;
		private IEventDispatcher m_EventDispatcher;

		/// <summary>
		/// Constructor
		/// </summary>
		public TraceabilityInterlockingService(IServiceProvider provider)
		{
			m_Provider = provider;
			// GetRequiredService throws InvalidOperationException when a service is not
			// registered, so construction fails rather than leaving a null field.
			m_Log = provider.GetRequiredService<IDriverLogger>();
			m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
			m_SharedServices = provider.GetRequiredService<SharedServices>();
			m_LineData = provider.GetRequiredService<ILineHandlers<TraceabilityHandler>>();
			m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
		}

		/// <summary>
		/// Method that will be used to test if connection is properly built
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public PingResponse Ping(PingRequest request)
		{
			try
			{
				m_SharedServices.Log.Debug("<< Traceability request Ping received");
				m_EventDispatcher.TriggerEvent("Traceability.Event.Ping", null);
			}
			catch (Exception ex)
			{
				// Any failure while logging or dispatching is returned to the caller as a
				// FaultException carrying a TraceabilityFault, with the exception message as the
				// fault reason.
				throw new FaultException<TraceabilityFault>(new TraceabilityFault(){ExtendedMessage = "Ping Method threw exception"}, ex.Message);
			}
			return new PingResponse();
		}

		/// <summary>
		/// Method used to request interlocking validation on Product Board
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public BoardProducedResponse BoardProduced(BoardProducedRequest data)
		{
			m_SharedServices.DebugDumper.Dump(data, "Traceability", "BoardProducedRequest");

			//resolve line name and station name
			string lineNameFull = data.TraceabilityData.Line;
			string lineName = m_SharedServices.OibCore.ResolveLineName(lineNameFull);
			// The station string is first cut down using the unresolved full line name and only
			// then resolved, so lineNameFull rather than lineName is needed here.
			string stationName = m_SharedServices.OibCore.ResolveStationName(data.TraceabilityData.Station.ExtractStationName(lineNameFull));

			//validate interlocking is enabled for the line
			if (m_SharedServices.OibCore.IsToHandleLine(lineName) && (data.BoardLockState == 1))
			{
				//convert data to interlocking objects
				TraceabilityComplexData TraceabilityData = new TraceabilityComplexData();
				// This branch runs only when the line is handled and BoardLockState is exactly 1;
				// any other value, for example 0, goes to the warning and the ignored response.
				TraceabilityData.LoadTraceabilityComplexData(data.TraceabilityData, lineName, stationName);

				//create event properties from reduced message
				Dictionary<string, object> eventPropertiesDict = new Dictionary<string, object>(TraceabilityData.eventPropertiesSimpleData);
				// The dictionary starts as a copy of the simple properties, so Add throws
				// ArgumentException if either of these keys is already present there.
				eventPropertiesDict.Add("Traceability.Property.BoardLockState", data.BoardLockState);
				// The indexer throws KeyNotFoundException if loading the complex data did not
				// produce an ErrorLabel entry.
				eventPropertiesDict.Add("Traceability.Property.ErrorLabel", TraceabilityData.eventPropertiesComplexData["Traceability.Property.ErrorLabel"]);
				//create event for the interlocking
				EventOccurrence interlockingEvent = new EventOccurrence("Traceability.Event.BoardProducedRequest", eventPropertiesDict);
				// create event for traceability complex data to be sent to torvonix
				EventOccurrence traceabilityComplexEvent = new EventOccurrence("Traceability.Event.TraceabilityData", TraceabilityData.eventPropertiesComplexData);
				//send event
				m_SharedServices.EventDispatcher.TriggerEvent(traceabilityComplexEvent);

				//wait for an answer
				m_SharedServices.Log.Debug($"Interlocking for line '{lineName}', station '{stationName}' is active. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");
				// The complex data event has already been dispatched above, so it is sent even
				// when this request later times out.
				var mre = m_SharedServices.Requests.QueueRequest(interlockingEvent);
				// WaitOne returns false once ReplyTimeout milliseconds pass without a signal; for
				// example, with ReplyTimeout 5000 the thread blocks for at most five seconds.
				if (!mre.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
				{
					// After the request is marked as timed out by its MessageId, control falls
					// through to the final return, so the caller gets result 2 with the reason
					// "Validation Ignored".
					m_SharedServices.Requests.RequestTimeout(interlockingEvent.MessageId);
					m_SharedServices.Log.Error($"BoardProducedRequest with id '{interlockingEvent.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Rejecting board '{data.TraceabilityData.BoardID}'");
				}
				else
				{
					var reply = m_SharedServices.Requests.GetReply(interlockingEvent.MessageId);
					// A signalled wait can still yield no stored reply; in that case the result is
					// 2 with a null reason instead of the ignored response.
					if (reply is not null)
					{
						reply.SetReply(true);
						// The result arrives as an enum name, and the name of Error is used when
						// the parameter is missing. If the text matches no member, TryParse leaves
						// the default 0. For example, "Error" parses to
						// BoardProducedResultValues.Error, and its int value becomes the result.
						Enum.TryParse(reply.Parameters.Get("BoardValidationResult", Enum.GetName(typeof(BoardProducedResultValues), BoardProducedResultValues.Error)), out BoardProducedResultValues boardValidationResult);
						BoardProducedResponse boardProducedResponse = new BoardProducedResponse();
						boardProducedResponse.BoardValidationResult= (int)boardValidationResult;
						boardProducedResponse.BoardValidationReason = reply.Parameters.Get<string>("BoardValidationReason");
						return boardProducedResponse;
					}
					else
					{
						BoardProducedResponse boardProducedResponse = new BoardProducedResponse();
						boardProducedResponse.BoardValidationResult = 2;
						boardProducedResponse.BoardValidationReason = null;
						return boardProducedResponse;
					}
				}
			}
			else
			{
				// This warning is logged when either condition fails: the line is not handled, or
				// BoardLockState is not 1.
				m_SharedServices.Log.Warning($"Traceability for line: '{lineName}', station: '{stationName}' is not active for the correct mode or BoardLockState: {data.BoardLockState} is not expected 1.");
			}

			return new BoardProducedResponse() { BoardValidationResult = 2, BoardValidationReason = "Validation Ignored" };
		}

		/// <summary>
		/// Method used to request interlocking validation on Board Check-In
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public BoardCheckInResponse BoardCheckin(BoardCheckInRequest data)
		{
			m_SharedServices.DebugDumper.Dump(data, "Traceability", "BoardCheckin");

			//resolve line name and station name
			string lineNameFull = data.LineName;
			// Check-in resolves only the line name; it has no station and no lock-state condition.
			string lineName = m_SharedServices.OibCore.ResolveLineName(lineNameFull);

			//validate interlocking is enabled for the line
			if (m_SharedServices.OibCore.IsToHandleLine(lineName))
			{
				//create event properties from reduced message
				Dictionary<string, object> eventPropertiesDict = new Dictionary<string, object>() 
				{ 
					{"Traceability.Property.BoardId", data.BoardId},
					{"Traceability.Property.CheckInErrorCode", data.CheckInErrorCode},
					{"Traceability.Property.Line.Name", lineName},
					{"Traceability.Property.MostCriticalMSDExpireDate", data.MostCriticalMSDExpireDate},
					{"Traceability.Property.Recipe.Name", data.RecipeName},
					{"Traceability.Property.ScanTime", data.ScanTime}
				};
				//create event for the interlocking
				EventOccurrence interlockingEvent = new EventOccurrence("Traceability.Event.BoardCheckInRequest", eventPropertiesDict);

				//wait for an answer
				m_SharedServices.Log.Debug($"Interlocking for line '{lineName}' is active. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");
				// Check-in dispatches no separate traceability event; it only queues and awaits
				// the interlocking request, under the same timeout rules as BoardProduced.
				var mre = m_SharedServices.Requests.QueueRequest(interlockingEvent);
				if (!mre.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
				{
					m_SharedServices.Requests.RequestTimeout(interlockingEvent.MessageId);
					m_SharedServices.Log.Error($"BoardCheckIn with id '{interlockingEvent.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Rejecting board '{data.BoardId}'");
				}
				else
				{
					var reply = m_SharedServices.Requests.GetReply(interlockingEvent.MessageId);
					if (reply is not null)
					{
						reply.SetReply(true);
						BoardCheckInResponse boardCheckInResponse = new BoardCheckInResponse();
						// Here the result is read directly as an int and defaults to 1 when the
						// reply lacks BoardValidationResult.
						boardCheckInResponse.BoardValidationResult = reply.Parameters.Get<int>("BoardValidationResult", 1);
						boardCheckInResponse.BoardValidationReason = reply.Parameters.Get<string>("BoardValidationReason");
						return boardCheckInResponse;
					}
					else
					{
						// The wait was signalled but no reply was stored, so the result is 2 with
						// a null reason.
						BoardCheckInResponse boardCheckInResponse = new BoardCheckInResponse();
						boardCheckInResponse.BoardValidationResult = 2;
						boardCheckInResponse.BoardValidationReason = null;
						return boardCheckInResponse;
					}
				}
			}
			else
			{
				m_SharedServices.Log.Warning($"Interlocking for line '{lineName}' is not active. No further action is expected.");
			}

			// This response is reached both when the line is not handled and after a timeout.
			return new BoardCheckInResponse() { BoardValidationResult = 2, BoardValidationReason = "Validation Ignored" };
		}
	}
}

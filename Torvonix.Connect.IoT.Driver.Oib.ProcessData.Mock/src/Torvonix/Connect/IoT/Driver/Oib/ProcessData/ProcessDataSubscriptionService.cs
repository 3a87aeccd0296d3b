/*
 * Receives process-data requests over a WCF duplex contract and turns each accepted one into an
 * internal "ProcessData.Event.ProcessData" event for the driver. Requests are grouped by ContextId
 * into per-context dictionaries held in m_ActiveEvents. Properties gathered from a
 * production-started event therefore carry over to the later board-measured, progress, ended or
 * aborted events of the same context. NewProcessData does its bookkeeping under a lock on that
 * dictionary: it prunes expired contexts, checks each event's age and whether its line is handled,
 * merges the payload into the context, and drops the context when production ends or aborts. A
 * copy of the context is then dispatched outside the lock.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
    using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;
    using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects;
    using Microsoft.Extensions.DependencyInjection;
    using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
    using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;

    #endregion Using Directives

    /// <summary>
    /// ProcessDataSubscriptionService class
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ProcessDataSubscriptionService : IProcessDataDuplex
    {
        #region Fields

        /// <summary>
        /// The provider
        /// </summary>
        private IServiceProvider m_Provider;

        /// <summary>
        /// The log
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// The extension settings
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// The shared services
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// The line data
        /// </summary>
        private ILineHandlers<ProcessDataHandler> m_LineData;

        /// <summary>
        /// The active events
        /// </summary>
        private Dictionary<string, Dictionary<string, dynamic>> m_ActiveEvents = new Dictionary<string, Dictionary<string, dynamic>>();

        /// <summary>
        /// The time keeper
        /// </summary>
        private const string c_TimeKeeper = "__TimeKeeper__";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessDataSubscriptionService"/> class.
        /// </summary>
        /// <param name="provider">The provider.</param>
        public ProcessDataSubscriptionService(IServiceProvider provider)
        {
            // Dependencies are resolved once here; GetRequiredService throws when a registration
            // is missing, so a missing service fails construction rather than a later request.
            m_Provider = provider;
            m_Log = m_Provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = m_Provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = m_Provider.GetRequiredService<SharedServices>();
            m_LineData = m_Provider.GetRequiredService<ILineHandlers<ProcessDataHandler>>();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// News the process data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The handling instruction</returns>
        public NewProcessDataResponse NewProcessData(ProcessDataRequest data)
        {
            // The raw request is handed to the dumper before any check, so requests that are later
            // rejected or ignored are passed to it too.
            m_SharedServices.DebugDumper.Dump(data, "ProcessData", "ProcessDataData");

            // Declared outside the lock so the copy built inside it can still be dispatched after
            // the lock is released.
            Dictionary<string, dynamic> eventContext;
            // The service runs as a single instance with concurrent calls allowed, so every read
            // and write of m_ActiveEvents, pruning included, happens inside this lock.
            lock (m_ActiveEvents)
            {

            // Remove stale contexts
            RemoveStaleContext();

            dynamic eventData;
            string linePath = data.LinePath;
            // The resolved names, not the raw paths, are stored in the context and shown in the
            // validation logs.
            string lineName = m_SharedServices.OibCore.ResolveLineName(linePath);
            string stationName = m_SharedServices.OibCore.ResolveStationName(data.StationPath);
            // Read per request, so the current setting applies to each call.
            bool onlyValidEvents = m_ExtensionSettings.OnlyValidEvents;

            // Reuses the context of an earlier event with the same ContextId, or registers an
            // empty one; an empty one added for a request that is then rejected by the
            // HasValidContext check has no time keeper and is dropped by the next
            // RemoveStaleContext.
            m_ActiveEvents[data.ContextId] = m_ActiveEvents.ContainsKey(data.ContextId) ? m_ActiveEvents[data.ContextId] : new Dictionary<string, dynamic>();
            Dictionary<string, dynamic> context = m_ActiveEvents[data.ContextId];

            // Because && binds tighter than ||, the event counts as a beginning if it carries
            // ProductionStartedData itself or if the stored sequence already contains
            // "ProductionStartedData"; e.g. an ended event following a started one of the same
            // ContextId passes straight through.
            bool isBeginEvent = data.ProductionStartedData != null || context.ContainsKey("ProcessData.Property.EventSequence") && (context["ProcessData.Property.EventSequence"] as List<string>).Contains("ProductionStartedData");

            // Check if there are no valid previous events in the context that this event may relate to
            if (!isBeginEvent)
            {
                // Only reached when neither condition above holds, so here HasValidContext returns
                // true only when OnlyValidEvents is off.
                if (!HasValidContext(onlyValidEvents, context))
                {
                    m_SharedServices.Log.Warning("Process Data - Invalid event received without previous ProductionStartedData event received");
                    return new NewProcessDataResponse();
                }
                else
                {
                    m_SharedServices.Log.Debug("Process Data - Will Process Event received without previous ProductionStartedData event received");
                }
            }

            // Written before the payload type is checked, so even a request that ends up in the
            // final else keeps its context with a refreshed time keeper.
            context["ProcessData.Property.ContextId"] = data.ContextId;
            context["ProcessData.Property.LinePath"] = lineName;
            context["ProcessData.Property.StationPath"] = stationName;
            // Refreshed on each request that gets this far; RemoveStaleContext measures a
            // context's age from this value.
            context[c_TimeKeeper] = System.DateTime.UtcNow;

            // Branches are tried in order and the first payload that is non-null and passes
            // ValidateIfEventIsToProcess wins; a started payload that fails the age or line check
            // falls through to the next branch.
            if (data.ProductionStartedData != null && ValidateIfEventIsToProcess(data.ProductionStartedData.StartedData.StationTime, data.ProductionStartedData.StartedData.Pcb.Barcode, lineName, stationName))
            {
                eventData = data.ProductionStartedData.StartedData;
                context["ProcessData.Property.Event"] = "ProductionStartedData";
                // A started event replaces the sequence with a new one-item list, so the ContextId
                // begins a fresh sequence; other keys left by earlier events of the same context
                // stay in the dictionary.
                context["ProcessData.Property.EventSequence"] = new List<string>() { "ProductionStartedData" };
                context["ProcessData.Property.ConveyorLanePosition"] = eventData.ConveyorLanePosition;
                context["ProcessData.Property.ConveyorStopperPosition"] = eventData.ConveyorStopperPosition;
                // Wire objects are wrapped in the driver's own data types before being stored.
                context["ProcessData.Property.Pcb"] = new PCBData(eventData.Pcb);
                context["ProcessData.Property.ProcessingAreaPosition"] = eventData.ProcessingAreaPosition;
                context["ProcessData.Property.SetupPath"] = eventData.SetupPath;
                context["ProcessData.Property.StationTime"] = eventData.StationTime;
                context["ProcessData.Property.TimeStampSinceStationStarted"] = eventData.TimeStampSinceStationStarted;
                // The entry refers to the same dictionary, so later events with this ContextId
                // continue from it.
                m_ActiveEvents[data.ContextId] = context;
            }
            else if (data.BoardMeasuredData != null && ValidateIfEventIsToProcess(null, null, lineName, stationName))
            {
                // Measured and progress payloads carry no station time or barcode, so only the
                // line check applies and the age check is skipped with a debug message.
                context["ProcessData.Property.Event"] = "BoardMeasuredData";
                // Appends to the existing sequence: ["ProductionStartedData"] becomes
                // ["ProductionStartedData", "BoardMeasuredData"].
                context = ResetOrAddContextValue(context, "ProcessData.Property.EventSequence", "BoardMeasuredData");
                eventData = data.BoardMeasuredData.BoardPositions;
                context["ProcessData.Property.ActualPosition"] = new Position3DData(eventData.ActualPosition);
                List<FiducialRecognitionResultData> listFiducialRecognitionResultData = new List<FiducialRecognitionResultData>();
                // Each fiducial is converted one to one, keeping the order of FiducialPositions.
                data.BoardMeasuredData.BoardPositions.FiducialPositions.ToList().ForEach(fiducial => listFiducialRecognitionResultData.Add(new FiducialRecognitionResultData(fiducial)));
                context["ProcessData.Property.FiducialPositions"] = listFiducialRecognitionResultData;
                context["ProcessData.Property.NominalPosition"] = new Position3DData(eventData.NominalPosition);
                m_ActiveEvents[data.ContextId] = context;
            }
            else if (data.ProductionProgressData != null && ValidateIfEventIsToProcess(null, null, lineName, stationName))
            {
                context["ProcessData.Property.Event"] = "ProductionProgressData";
                context = ResetOrAddContextValue(context, "ProcessData.Property.EventSequence", "ProductionProgressData");
                eventData = data.ProductionProgressData.ProgressData;
                List<BoardPanelData> listBoardPanelData = new List<BoardPanelData>();
                // Each of the four progress collections is converted element by element into its
                // driver type and stored as a list under its own key.
                data.ProductionProgressData.ProgressData.BoardContext.BoardPanels.ToList().ForEach(boardPanel => listBoardPanelData.Add(new BoardPanelData(boardPanel)));
                context["ProcessData.Property.BoardContext"] = listBoardPanelData;
                List<ComponentIndividualData> listComponentIndividualData = new List<ComponentIndividualData>();
                data.ProductionProgressData.ProgressData.ComponentIndividuals.ToList().ForEach(componentIndividual => listComponentIndividualData.Add(new ComponentIndividualData(componentIndividual)));
                context["ProcessData.Property.ComponentIndividuals"] = listComponentIndividualData;
                List<HeadSegmentData> listHeadSegmentData = new List<HeadSegmentData>();
                data.ProductionProgressData.ProgressData.HeadContext.HeadSegments.ToList().ForEach(headSegment => listHeadSegmentData.Add(new HeadSegmentData(headSegment)));
                context["ProcessData.Property.HeadContext"] = listHeadSegmentData;
                List<PickUpLocationData> listPickUpLocationData = new List<PickUpLocationData>();
                data.ProductionProgressData.ProgressData.SetupContext.PickupLocations.ToList().ForEach(pickUpLocation => listPickUpLocationData.Add(new PickUpLocationData(pickUpLocation)));
                context["ProcessData.Property.SetupContext"] = listPickUpLocationData;
                m_ActiveEvents[data.ContextId] = context;
            }
            else if (data.ProductionEndedData != null && ValidateIfEventIsToProcess(data.ProductionEndedData.EndedData.StationTime, data.ProductionEndedData.EndedData.Pcb.Barcode, lineName, stationName))
            {
                context["ProcessData.Property.Event"] = "ProductionEndedData";
                context = ResetOrAddContextValue(context, "ProcessData.Property.EventSequence", "ProductionEndedData");
                eventData = data.ProductionEndedData.EndedData;
                context["ProcessData.Property.Pcb"] = new PCBData(eventData.Pcb);
                context["ProcessData.Property.StationTime"] = eventData.StationTime;
                context["ProcessData.Property.TimeStampSinceStationStarted"] = eventData.TimeStampSinceStationStarted;
                // The context leaves m_ActiveEvents, so a later request with this ContextId starts
                // from an empty dictionary; the local reference is still copied and dispatched
                // below.
                m_ActiveEvents.Remove(data.ContextId);
            }
            else if (data.ProductionAbortedData != null && ValidateIfEventIsToProcess(data.ProductionAbortedData.AbortedData.StationTime, data.ProductionAbortedData.AbortedData.Pcb.Barcode, lineName, stationName))
            {
                context["ProcessData.Property.Event"] = "ProductionAbortedData";
                context = ResetOrAddContextValue(context, "ProcessData.Property.EventSequence", "ProductionAbortedData");
                eventData = data.ProductionAbortedData.AbortedData;
                context["ProcessData.Property.Pcb"] = new PCBData(eventData.Pcb);
                // Only the aborted branch stores a Reason.
                context["ProcessData.Property.Reason"] = eventData.Reason;
                context["ProcessData.Property.StationTime"] = eventData.StationTime;
                context["ProcessData.Property.TimeStampSinceStationStarted"] = eventData.TimeStampSinceStationStarted;
                m_ActiveEvents.Remove(data.ContextId);
            }
            else
            {
                // Reached when no payload is set or every set payload failed validation; nothing
                // is dispatched.
                m_SharedServices.Log.Warning("Process Data - Invalid Event will be Ignored");
                return new NewProcessDataResponse();
            }

            // A shallow copy: list values such as the event sequence are still the objects held in
            // the stored context, which later requests may extend.
            eventContext = new Dictionary<string, dynamic>(context);
            // The time keeper is internal bookkeeping and is kept out of the dispatched event.
            eventContext.Remove(c_TimeKeeper);
            }

            // Trigger the internal event into the Driver and forget                    
            EventOccurrence eventOccurrence = new EventOccurrence("ProcessData.Event.ProcessData", eventContext);
            // Triggered after the lock is released, so dispatch does not hold up other incoming
            // requests.
            m_SharedServices.EventDispatcher.TriggerEvent(eventOccurrence);

            // Note that no response is required to be sent back to the IoT driver in reaction to incoming data
            return new NewProcessDataResponse();
        }

        /// <summary>
        /// Determines whether [has valid context] [the specified only valid events].
        /// </summary>
        /// <param name="onlyValidEvents">if set to <c>true</c> [only valid events].</param>
        /// <param name="context">The context.</param>
        /// <returns>
        ///   <c>true</c> if [has valid context] [the specified only valid events]; otherwise, <c>false</c>.
        /// </returns>
        private bool HasValidContext(bool onlyValidEvents, Dictionary<string, dynamic> context)
        {
            // True when OnlyValidEvents is off, or when the context holds an event sequence that
            // includes "ProductionStartedData"; with the setting on, a null context or one without
            // a sequence yields false.
            if (!onlyValidEvents || (context != null && context.ContainsKey("ProcessData.Property.EventSequence") && (context["ProcessData.Property.EventSequence"] as List<string>).Contains("ProductionStartedData")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resets the or add context value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private Dictionary<string, dynamic> ResetOrAddContextValue(Dictionary<string, dynamic> context, string name, string value)
        {
            // Mutates the passed dictionary in place and returns the same instance; an existing
            // value is treated as a List<string>, as written by the started branch or by this
            // method.
            if (context.ContainsKey(name))
            {
                (context[name] as List<string>).Add(value);
            }
            else
            {
                context.Add(name, new List<string>() { value });
            }
            return context;
        }

        /// <summary>
        /// Removes the stale context.
        /// </summary>
        private void RemoveStaleContext()
        {
            // ToList takes a snapshot so entries can be removed while iterating; the caller
            // already holds the lock.
            foreach (var evt in m_ActiveEvents.ToList())
            {
                // ContextEventExpiration is in hours: with 2, a context last touched at 10:00 UTC
                // is removed by a request arriving at 12:01 UTC, while entries that are null or
                // lack the time keeper are removed at once.
                if (evt.Value == null || !evt.Value.ContainsKey(c_TimeKeeper) || System.DateTime.UtcNow.AddHours(-m_ExtensionSettings.ContextEventExpiration) > (evt.Value[c_TimeKeeper] as System.DateTime?))
                {
                    // expired service contexts
                    m_ActiveEvents.Remove(evt.Key);
                }
            }
        }

        /// <summary>
        /// Validates if event is to process.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="barcode">The barcode.</param>
        /// <param name="lineName">Name of the line.</param>
        /// <param name="stationName">Name of the station.</param>
        /// <returns>
        ///   <c>true</c> if the event is to be processed; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateIfEventIsToProcess(System.DateTime? eventTime, string barcode, string lineName, string stationName)
        {
            // A null time means the payload has no timestamp; those callers also pass a null
            // barcode, so it logs as empty.
            if (eventTime != null)
            {
                // The absolute value makes timestamps in the future count too: with
                // EventsExpiration 30, an event 45 seconds old or 45 seconds ahead is rejected,
                // while one 10 seconds old passes; ToUniversalTime leaves a Utc value unchanged.
                var eventAge = System.Math.Abs((System.DateTime.UtcNow - eventTime.Value.ToUniversalTime()).TotalSeconds);
                if (eventAge > m_ExtensionSettings.EventsExpiration)
                {
                    m_SharedServices.Log.Warning($"ProcessData - Ignored ProcessData line='{lineName}', station='{stationName}', " +
                        $"barcode='{barcode}' because it occurred '{eventAge:0.00}' seconds ago");
                    return false;
                }
            }
            else
            {
                m_SharedServices.Log.Debug($"ProcessData - Cannot ascertain if event is stale as event does not provide timestamp, will proceed line='{lineName}', station='{stationName}', barcode='{barcode}'");
            }

            // Even a fresh event is dropped when the core reports its line as not handled.
            if (!m_SharedServices.OibCore.IsToHandleLine(lineName))
            {
                m_SharedServices.Log.Warning($"ProcessData - for line '{lineName}', station '{stationName}' is not active. No further action is expected.");
                return false;
            }

            // Passing means the event is recent enough, or has no time to check, and its line is
            // handled.
            return true;
        }

        #endregion Methods
    }
}

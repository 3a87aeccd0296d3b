/*
 * Receives monitoring messages from a net.tcp callback receiver and republishes them as named
 * EventOccurrence objects through an event dispatcher. Connect builds one shared ReliableReceiver
 * on first use, wires its five callbacks, and registers a subscription on a fixed topic that
 * points at that receiver, optionally filtered to one line. Disconnect stops and releases the
 * receiver. Each callback computes the message's age from its send time and drops it when the age
 * exceeds EventsExpiration. Except for heartbeats, it also drops the message when
 * OibCore.IsToHandleLine rejects the resolved line name. Messages that survive are flattened into
 * dictionaries keyed by "Monitoring.Property.*" names.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Eventing.Common;
using Torvonix.Connect.IoT.Driver.Oib.Monitoring.Objects;
using Microsoft.Extensions.DependencyInjection;
using JsonExtensions = Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions.JsonExtensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Eventing
{
    /// <summary>
    /// Connect must run before any callback can fire, because the callbacks are attached only when
    /// the receiver is created there.
    /// </summary>
    public class EventingHandler : IExtensionHandler
    {
        #region Variables

        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Single receiver shared by every Connect call. It is null before the first Connect and
        /// after a Disconnect whose StopListener succeeded.
        /// </summary>
        private ReliableReceiver m_Receiver;
        /// <summary>
        /// Full endpoint URI built on the first Connect. Subscriptions are registered with the
        /// receiver's CallbackEndpointString, not with this value.
        /// </summary>
        private string m_ReceiverEndpoint;
        /// <summary>
        /// Readonly, but extended in the constructor with the resolved subscription suffix, so the
        /// suffix is appended once per handler and becomes the first path segment of the endpoint.
        /// </summary>
        private readonly string c_ClientServiceName = "EventingReceiver.ConnectIoT.Service";

        /// <summary>
        /// Topic used for every subscription this handler creates, whether or not a line filter is
        /// given.
        /// </summary>
        private readonly string c_Topic = "Siemens_Siplace_OIB_Monitoring_New";
        #endregion

        private ConcurrentDictionary<string, DateTime> _LastKnownStationErrorsSet = new ConcurrentDictionary<string, DateTime>(StringComparer.InvariantCultureIgnoreCase);
        
        /// <summary>
        /// Every dependency is resolved eagerly with GetRequiredService, so construction throws if
        /// the logger, settings, shared services or dispatcher are not registered.
        /// </summary>
        public EventingHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
            // With a resolved suffix of "_A", endpoint paths start with
            // "EventingReceiver.ConnectIoT.Service_A/".
            c_ClientServiceName = c_ClientServiceName + m_ExtensionSettings.SubscriptionNameSuffixResolved;           
        }

        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // The instance id is the service name plus either "Line/" and the line's OID, or the
            // ISA-95 path with every ':' turned into '/'. For example, "Site:Area:L1" gives
            // "<name>/Site/Area/L1", which becomes the URI path.
            string serviceInstanceId = $@"{c_ClientServiceName}/{(line != null ? $@"Line/{line.OID.ToString()}" : serviceIsa95Path.Replace(":", "/"))}";
            // Only one receiver is built until Disconnect, however often Connect is called. Later calls
            // only add subscriptions pointing at the first receiver's endpoint, so the
            // serviceInstanceId from later calls is not used.
            if (m_Receiver == null)
            {
                m_Log.Info($@"Starting the EventingService host for '{serviceIsa95Path}' with '{m_ExtensionSettings.SubscriptionNameSuffixResolved}' subscription suffix.");

                // The host is the OibCore machine name. The port comes from OibCore.TcpPort, given
                // the configured callback port and the sum CallbackBasePort + CallbackPortRange;
                // for example, base 9000 plus range 50 passes 9050.
                m_ReceiverEndpoint = $@"net.tcp://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{serviceInstanceId}";

                // The explicit cast throws InvalidCastException if the helper returns any binding
                // other than NetTcpBinding.
                var netTcpBinding = (System.ServiceModel.NetTcpBinding)EndpointHelper.CreateBindingFromEndpointString(m_ReceiverEndpoint);
                // With port sharing off, WCF listens on the port directly instead of through the
                // Net.TCP Port Sharing Service, so no other process may hold the chosen port.
                netTcpBinding.PortSharingEnabled = false;

                m_Receiver = new ReliableReceiver(new System.ServiceModel.EndpointAddress(m_ReceiverEndpoint), netTcpBinding, false);

                // Handlers are attached only here, once per receiver. Because Disconnect drops the
                // receiver and a new one is built afterwards, handlers are never attached twice to
                // the same instance.
                m_Receiver.HeartBeatEventReceived += OnHeartBeatEventReceived;
                m_Receiver.BoardProcessedEventReceived += OnBoardProcessedEventReceived;
                m_Receiver.RecipeDownloadEventReceived += OnRecipeDownloadEventReceived;
                m_Receiver.StationEventReceived += OnStationEventReceived;
                m_Receiver.StationAvailablilityEventReceived += OnStationAvailabilityEventReceived;
            }

            // Runs on every Connect, including repeated ones, with RemovePreviousIfExists false,
            // so each call requests another subscription aimed at the same receiver. FilterValue
            // is the line's FullPath under the LineFullPath key, or null when no line is passed.
            m_SharedServices.OibSubscriptionManager.CreateSubscription(new SubscriptionDescription()
            {
                Identifier = m_SharedServices.Extension.Name,
                Expiration = m_ExtensionSettings.SubscriptionExpiration,
                ReceiverEndpoint = m_Receiver.CallbackEndpointString,
                SubscribeMode = m_ExtensionSettings.SubscriptionMode,
                Topic = c_Topic,
                FilterKey = "LineFullPath",
                FilterValue = (line != null) ? line.FullPath : null,
                RemovePreviousIfExists = false,
                StartPaused = false
            });
        }

        /// <summary>
        /// This stops the listener and drops the receiver reference, so a later Connect builds a
        /// new receiver rather than reusing the stopped one.
        /// </summary>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // The log label is the line's full path when a line is given, otherwise the ISA-95
            // path. It is computed outside both try blocks.
            string connectionString = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            try
            {
                m_Log.Info($@"Disconnecting from Eventing for '{connectionString}'");

                try
                {
                    // If StopListener throws, the assignment below is skipped and m_Receiver keeps
                    // the old instance. The next Connect then reuses it and does not attach
                    // handlers again.
                    m_Receiver?.StopListener();
                    m_Receiver = null;
                }
                catch (Exception e)
                {
                    m_Log.Error($@"Failed to disconnect receiver server: {e.Message} for '{connectionString}'");
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the listener stop, such as one from the first log call.
                // Neither catch rethrows.
                m_Log.Error($@"Failed to disconnect from Eventing: {e.Message} for '{connectionString}'");
            }
        }

        private void OnBoardProcessedEventReceived(object sender, BoardProcessedEventArgs args)
        {
            // The raw arguments are dumped before any filtering, so stale and unhandled messages
            // are dumped too.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", "OnBoardProcessedEventReceived");

            // Station is read with ?., so a missing station yields null names and paths instead of
            // an exception, and ResolveLineName then receives null.
            var eventLineName = m_SharedServices.OibCore.ResolveLineName(args.BoardProcessedData.Station?.LineFullPath);
            var eventLineFullPath = args.BoardProcessedData.Station?.LineFullPath;
            var eventStationName = m_SharedServices.OibCore.ResolveStationName(args.BoardProcessedData.Station?.FullPath);
            var eventStationFullPath = args.BoardProcessedData.Station?.FullPath;
            // Only the first board's barcode is taken here, and only for the stale-message
            // warning. Per-board barcodes come from the parsed boards below.
            var firstProcessedBoard = args.BoardProcessedData.ProcessedBoards.FirstOrDefault();
            var eventPCBBarcode = firstProcessedBoard?.Barcode;
            var eventStationMachineId = args.BoardProcessedData.Station?.MachineId;
            // The raw JSON is built before the age check, so it is produced even for messages that
            // are then dropped. MonitoringInstance is named in the list passed to the serializer.
            var eventRawData = JsonExtensions.SerializeObject(args.BoardProcessedData, new List<string>() { "MonitoringInstance" });
            // Age is the absolute difference in seconds between now and the send time, both in
            // UTC, and ToUniversalTime treats an Unspecified kind as local. Math.Abs makes
            // future-dated messages count too. With EventsExpiration 60, a message sent 90 s ago
            // is dropped, one sent 30 s in the future is kept, and an age of exactly 60 passes the
            // strict comparison.
            var eventExpiration = Math.Abs((DateTime.UtcNow - args.BoardProcessedData.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (eventExpiration > m_ExtensionSettings.EventsExpiration)
            {
                m_Log.Warning($@"[EventingMonitoring] Ignored BoardProcessedEvent line='{eventLineName}', station='{eventStationName}', barcode='{eventPCBBarcode}' because it occurred '{eventExpiration:0.00}' seconds ago");
                return;
            }

            // Line filtering uses the resolved name, not the full path. A rejected line only
            // produces a warning.
            if (m_SharedServices.OibCore.IsToHandleLine(eventLineName))
            {
                #region general Dimension

                // Every timestamp comes from the message send time, not from the time of receipt.
                var eventTimeOfChange = args.BoardProcessedData.MessageSendTime.ToUnixTimestamp();
                var eventRecipeName = args.BoardProcessedData.Recipe?.RecipeName;
                var eventRecipeFullPath = args.BoardProcessedData.Recipe?.RecipeFullPath;
                var eventSetupName = args.BoardProcessedData.Recipe?.SetupName;
                var eventSetupFullPath = args.BoardProcessedData.Recipe?.SetupFullPath;

                var eventDetails = BoardProcessedDetails.ParseCollection(args.BoardProcessedData.UsedDetails);
                List<BoardProcessedStationEvent> eventStationEvents = BoardProcessedStationEvent.ParseCollection(args.BoardProcessedData.StationEvents);
                List<BoardProcessedPickupError> eventPickupErrors = BoardProcessedPickupError.ParseCollection(args.BoardProcessedData.PickupErrors); ;
                // The monitoring instance is passed with its machineErrorStrings property removed.
                // The same stripped object goes into every per-board event and into the aggregate.
                var eventMonitoringInstance = args.BoardProcessedData.MonitoringInstance.StripObjectProperties(new[] { "machineErrorStrings" });
                #endregion
                // One BoardProcessedEvent is dispatched per parsed board, then a single
                // BoardsProcessedEvent covers them all. If the parsed collection is empty, only
                // the aggregate fires, with an empty board array.
                var boards = BoardProcessedInfo.ParseCollection(args.BoardProcessedData.ProcessedBoards);

                foreach (var board in boards)
                {
                    // Per-board events carry StationEvents and PickupErrors as the parsed objects,
                    // while the aggregate carries them as ToJson arrays. RawEvent is the
                    // serialized message as an ExpandoObject when IncludeRawEventData is set;
                    // otherwise it is an ExpandoObject parsed from "{}", which has no members.
                    EventOccurrence boardProcessedEvent = new EventOccurrence(@"Monitoring.Event.BoardProcessedEvent", new Dictionary<string, object>
                {
                    {@"Monitoring.Property.TimeOfChange", eventTimeOfChange},
                    {@"Monitoring.Property.Line.Name", eventLineName},
                    {@"Monitoring.Property.Line.FullPath", eventLineFullPath},
                    {@"Monitoring.Property.Station.Name", eventStationName},
                    {@"Monitoring.Property.Station.FullPath", eventStationFullPath},
                    {@"Monitoring.Property.Recipe.Name", eventRecipeName},
                    {@"Monitoring.Property.Recipe.FullPath", eventRecipeFullPath},
                    {@"Monitoring.Property.Setup.Name", eventSetupName},
                    {@"Monitoring.Property.Setup.FullPath", eventSetupFullPath},
                    {@"Monitoring.Property.Conveyor", board.ConveyorType},
                    {@"Monitoring.Property.SubConveyor", board.SubConveyorType},
                    {@"Monitoring.Property.Board.Barcode", board.Barcode},
                    {@"Monitoring.Property.Board.Side", board.BoardSide},
                    {@"Monitoring.Property.Board.BuildTime", board.BuildTime},
                    {@"Monitoring.Property.Board.BuildTimePa1", board.BuildTimePa1},
                    {@"Monitoring.Property.Board.BuildTimePa2", board.BuildTimePa2},
                    {@"Monitoring.Property.Board.PanelCount", board.PanelCount},
                    {@"Monitoring.Property.Board.Status", board.Status},
                    {@"Monitoring.Property.Board.Name", board.Name},
                    {@"Monitoring.Property.Board.FullPath", board.FullPath},
                    {@"Monitoring.Property.Board.Number", board.Number},
                    {@"Monitoring.Property.Board.PCBGuid", board.PCBGuid},
                    {@"Monitoring.Property.Board.ProducedPanels", board.ProducedPanels},
                    {@"Monitoring.Property.ProcessedDataDetails", eventDetails.Select(d => d.ToJson()).ToArray()},
                    {@"Monitoring.Property.StationEvents", eventStationEvents},
                    {@"Monitoring.Property.PickupErrors", eventPickupErrors},
                    {@"Monitoring.Property.MonitoringInstance", eventMonitoringInstance},
                    {@"Monitoring.Property.RawEvent", JsonExtensions.Deserialize<ExpandoObject>(m_ExtensionSettings.IncludeRawEventData ? eventRawData : "{}")},
                    {@"Monitoring.Property.Station.MachineId", eventStationMachineId}
                    
                });
                    m_SharedServices.EventDispatcher.TriggerEvent(boardProcessedEvent);
                }
                // Sent after all per-board events, so a consumer sees the individual boards before
                // the summary.
                EventOccurrence boardsProcessedEvent = new EventOccurrence(@"Monitoring.Event.BoardsProcessedEvent", new Dictionary<string, object>
                {
                    {@"Monitoring.Property.TimeOfChange", eventTimeOfChange},
                    {@"Monitoring.Property.Line.Name", eventLineName},
                    {@"Monitoring.Property.Line.FullPath", eventLineFullPath},
                    {@"Monitoring.Property.Station.Name", eventStationName},
                    {@"Monitoring.Property.Station.FullPath", eventStationFullPath},
                    {@"Monitoring.Property.Recipe.Name", eventRecipeName},
                    {@"Monitoring.Property.Recipe.FullPath", eventRecipeFullPath},
                    {@"Monitoring.Property.Setup.Name", eventSetupName},
                    {@"Monitoring.Property.Setup.FullPath", eventSetupFullPath},
                    {@"Monitoring.Property.ProcessedBoards", boards.Select(b => b.ToJson()).ToArray()},
                    {@"Monitoring.Property.ProcessedDataDetails", eventDetails.Select(d => d.ToJson()).ToArray()},
                    {@"Monitoring.Property.StationEvents", eventStationEvents.Select(e => e.ToJson()).ToArray()},
                    {@"Monitoring.Property.PickupErrors", eventPickupErrors.Select(b => b.ToJson()).ToArray()},
                    {@"Monitoring.Property.MonitoringInstance", eventMonitoringInstance},
                    {@"Monitoring.Property.RawEvent", JsonExtensions.Deserialize<ExpandoObject>(m_ExtensionSettings.IncludeRawEventData ? eventRawData : "{}")},
                    {@"Monitoring.Property.Station.MachineId", eventStationMachineId}
                    
                });
                m_SharedServices.EventDispatcher.TriggerEvent(boardsProcessedEvent);
            }
            else
            {
                m_Log.Warning($@"[EventingMonitoring] Received BoardProcessedEvent but Line '{args.BoardProcessedData.Station?.LineFullPath}' (Name:'{eventLineName}') is *NOT* supported by this instance.");
            }
        }

        private void OnRecipeDownloadEventReceived(object sender, DownloadRecipeEventArgs args)
        {
            // Unlike the board handler, this one dereferences Recipe without ?., so a message with
            // no recipe throws here before the age check.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", "OnRecipeDownloadEventReceived");

            var eventLineName = m_SharedServices.OibCore.ResolveLineName(args.DownloadRecipe.Recipe.LineFullPath);
            var eventStationName = m_SharedServices.OibCore.ResolveStationName(args.DownloadRecipe.Recipe.StationFullPath);
            var eventRecipeFullPath = args.DownloadRecipe.Recipe.RecipeFullPath;
            // Uses the same age rule as the board handler: the absolute UTC difference in seconds,
            // compared strictly against EventsExpiration.
            var eventExpiration = Math.Abs((DateTime.UtcNow - args.DownloadRecipe.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (eventExpiration > m_ExtensionSettings.EventsExpiration)
            {
                m_Log.Warning($@"[EventingMonitoring] Ignored RecipeDownloadEvent line='{eventLineName}', station='{eventStationName}', recipeFullPath='{eventRecipeFullPath}' because it occurred '{eventExpiration:0.00}' seconds ago");
                return;
            }

            if (m_SharedServices.OibCore.IsToHandleLine(eventLineName))
            {
                var eventLineFullPath = args.DownloadRecipe.Recipe.LineFullPath;
                var eventStationFullPath = args.DownloadRecipe.Recipe.StationFullPath;

                var eventRecipeName = args.DownloadRecipe.Recipe.RecipeName;
                
                var eventSetupName = args.DownloadRecipe.Recipe.SetupName;
                var eventSetupFullPath = args.DownloadRecipe.Recipe.SetupFullPath;
                
                var eventBoardName = args.DownloadRecipe.Recipe.BoardName;
                var eventBoardFullPath = args.DownloadRecipe.Recipe.BoardFullPath;

                // Conveyor is passed as its ToString text, while ConveyorMode is passed unchanged.
                var eventConveyor = args.DownloadRecipe.Recipe.Conveyor.ToString();
                var eventConveyorMode = args.DownloadRecipe.Recipe.ConveyorMode;
                // DownloadTime and MessageSendTime both become Unix timestamps. The send time is
                // used as TimeOfChange, as in the other events.
                var eventDownloadTime = args.DownloadRecipe.DownloadTime.ToUnixTimestamp();
                var eventTimeOfChange = args.DownloadRecipe.MessageSendTime.ToUnixTimestamp();
                // Cycle times become millisecond doubles; for example, a 12.5 s cycle time gives
                // 12500.
                var eventCT = args.DownloadRecipe.Recipe.CycleTime.TotalMilliseconds;
                var eventSCT = args.DownloadRecipe.Recipe.StationCycleTime.TotalMilliseconds;
                EventOccurrence recipeDownloadEvent = new EventOccurrence(@"Monitoring.Event.RecipeDownload", new Dictionary<string, object>
                {
                    {@"Monitoring.Property.TimeOfChange", eventTimeOfChange},
                    {@"Monitoring.Property.DownloadTime", eventDownloadTime},
                    {@"Monitoring.Property.Line.Name", eventLineName},
                    {@"Monitoring.Property.Line.FullPath", eventLineFullPath},
                    {@"Monitoring.Property.Station.Name", eventStationName},
                    {@"Monitoring.Property.Station.FullPath", eventStationFullPath},
                    {@"Monitoring.Property.Recipe.Name", eventRecipeName},
                    {@"Monitoring.Property.Recipe.FullPath", eventRecipeFullPath},
                    {@"Monitoring.Property.Setup.Name", eventSetupName},
                    {@"Monitoring.Property.Setup.FullPath", eventSetupFullPath},
                    {@"Monitoring.Property.Board.Name", eventBoardName},
                    {@"Monitoring.Property.Board.FullPath", eventBoardFullPath},
                    {@"Monitoring.Property.ConveyorMode", eventConveyorMode},
                    {@"Monitoring.Property.Conveyor", eventConveyor},
                    {@"Monitoring.Property.CycleTime", eventCT},
                    {@"Monitoring.Property.StationCycleTime", eventSCT}
                });
                m_SharedServices.EventDispatcher.TriggerEvent(recipeDownloadEvent);
            }
            else
            {
                m_Log.Warning($@"[EventingMonitoring] Received RecipeDownloadEvent but Line '{args.DownloadRecipe.Recipe.LineFullPath}' (Name:'{eventLineName}') is *NOT* supported by this instance.");
            }
        }

        private void OnHeartBeatEventReceived(object sender, HeartBeatEventArgs args)
        {
            // Heartbeats are neither dumped nor filtered by line; only the age check applies.
            var eventExpiration = Math.Abs((DateTime.UtcNow - args.HeartBeatEventData.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (eventExpiration > m_ExtensionSettings.EventsExpiration)
            {
                // Stale pings are logged at Debug, whereas the other handlers log stale messages
                // at Warning.
                m_Log.Debug($@"[EventingMonitoring] Ignored ping because it occurred '{eventExpiration:0.00}' seconds ago");
                return;
            }

            m_Log.Debug($@"<< Monitoring Ping received");
            // Uses the dispatcher resolved in the constructor and passes null as the event data.
            // The other handlers dispatch EventOccurrence objects through
            // SharedServices.EventDispatcher.
            m_EventDispatcher.TriggerEvent($"Monitoring.Event.Ping", null);
        }

        private void OnStationEventReceived(object sender, StationEventArgs args)
        {
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", "OnStationEventReceived");

            // The station check comes first because name resolution and the log messages below
            // dereference Station directly.
            if (args.StationEventComposite.Station != null)
            {
                var eventLineName = m_SharedServices.OibCore.ResolveLineName(args.StationEventComposite.Station.LineFullPath);
                var eventStationName = m_SharedServices.OibCore.ResolveStationName(args.StationEventComposite.Station.FullPath);
                var eventStationMachineId = args.StationEventComposite.Station.MachineId;

                // Conveyor, SubConveyor and StationEventType become strings through ToString,
                // while ProcessingArea is passed unchanged.
                var eventLane = args.StationEventComposite.Conveyor.ToString();
                var eventSubConveyor = args.StationEventComposite.SubConveyor.ToString();
                var eventSpecificArea = args.StationEventComposite.ProcessingArea;
                var eventState = args.StationEventComposite.StationEventType.ToString();
                // The age is checked only after a station is confirmed, with the same absolute,
                // strict rule as the other handlers.
                var eventExpiration = Math.Abs((DateTime.UtcNow - args.StationEventComposite.MessageSendTime.ToUniversalTime()).TotalSeconds);

                if (eventExpiration > m_ExtensionSettings.EventsExpiration)
                {
                    m_Log.Warning($@"[EventingMonitoring] Ignored StationEvent line='{eventLineName}', station='{eventStationName}', lane='{eventLane}', state='{eventState}' because it occurred '{eventExpiration:0.00}' seconds ago");
                    return;
                }

                if (m_SharedServices.OibCore.IsToHandleLine(eventLineName))
                {
                    // State and EventType both carry the same StationEventType text.
                    EventOccurrence stationEvent = new EventOccurrence(@"Monitoring.Event.StationEvent", new Dictionary<string, object>()
                    {
                       {@"Monitoring.Property.TimeOfChange", args.StationEventComposite.MessageSendTime.ToUnixTimestamp()},
                       {@"Monitoring.Property.Line.Name", eventLineName},
                       {@"Monitoring.Property.Station.Name", eventStationName},
                       {@"Monitoring.Property.Position.Lane", eventLane},
                       {@"Monitoring.Property.Position.ProcessingArea", eventSpecificArea},
                       {@"Monitoring.Property.Position.SubConveyor", eventSubConveyor},
                       {@"Monitoring.Property.State", eventState},
                       {@"Monitoring.Property.EventType", eventState},
                       {@"Monitoring.Property.Station.MachineId", eventStationMachineId}
                       
                    });
                    m_SharedServices.EventDispatcher.TriggerEvent(stationEvent);
                }
                else
                {
                    m_Log.Warning($@"[EventingMonitoring] Received StationEvent but Line '{args.StationEventComposite.Station.LineFullPath}' (Name:'{eventLineName}') is *NOT* supported by this instance.");
                }
            }
            else
            {
                m_Log.Warning($@"[EventingMonitoring] Received StationEvent without 'station' information. Ignoring event.");
            }
        }

        private void OnStationAvailabilityEventReceived(object sender, StationAvailabilityEventArgs args)
        {
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", "OnStationAvailabilityEventReceived");

            // Events without a station are logged and dropped, since line filtering depends on the
            // station's line path.
            if (args.StationAvailabilityCollection.Station != null)
            {
                var eventLineName = m_SharedServices.OibCore.ResolveLineName(args.StationAvailabilityCollection.Station.LineFullPath);
                var eventStationName = m_SharedServices.OibCore.ResolveStationName(args.StationAvailabilityCollection.Station.FullPath);
                var eventStationMachineId = args.StationAvailabilityCollection.Station.MachineId;
                var eventExpiration = Math.Abs((DateTime.UtcNow - args.StationAvailabilityCollection.MessageSendTime.ToUniversalTime()).TotalSeconds);

                if (eventExpiration > m_ExtensionSettings.EventsExpiration)
                {
                    m_Log.Warning($@"[EventingMonitoring] Ignored StationAvailabilityEvent line='{eventLineName}', station='{eventStationName}' because it occurred '{eventExpiration:0.00}' seconds ago");
                    return;
                }

                if (m_SharedServices.OibCore.IsToHandleLine(eventLineName))
                {
                    // The whole collection is serialized to a JSON string, with MonitoringInstance
                    // and MessageOID named in the serializer's list. It is passed as that string
                    // rather than as an object.
                    var collectionChanges = JsonExtensions.SerializeObject(args.StationAvailabilityCollection, new List<string> { "MonitoringInstance", "MessageOID" });
                    
                    EventOccurrence stationAvailabilityEvent = new EventOccurrence(@"Monitoring.Event.StationAvailabilityEvent", new Dictionary<string, object>()
                    {
                        {@"Monitoring.Property.TimeOfChange", args.StationAvailabilityCollection.MessageSendTime.ToUnixTimestamp()},
                        {@"Monitoring.Property.Line.Name", eventLineName},
                        {@"Monitoring.Property.Line.FullPath", args.StationAvailabilityCollection.Station.LineFullPath},
                        {@"Monitoring.Property.Station.Name", eventStationName},
                        {@"Monitoring.Property.Station.FullPath", args.StationAvailabilityCollection.Station.FullPath},
                        {@"Monitoring.Property.StationAvailabilityCollection", collectionChanges},
                        {@"Monitoring.Property.Station.MachineId", eventStationMachineId}
                    });
                    m_SharedServices.EventDispatcher.TriggerEvent(stationAvailabilityEvent);
                }
                else
                {
                    m_Log.Warning($@"[EventingMonitoring] Received StationAvailabilityEvent but Line '{args.StationAvailabilityCollection.Station.LineFullPath}' (Name:'{eventLineName}') is *NOT* supported by this instance.");
                }
            }
            else
            {
                m_Log.Warning($@"[EventingMonitoring] Received StationAvailabilityEvent without 'station' information. Ignoring event.");
            }
        }
    }
}

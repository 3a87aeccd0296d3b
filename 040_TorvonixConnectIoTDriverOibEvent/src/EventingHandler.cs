/*
 * Receives production-monitoring callbacks over a WCF net.tcp receiver and republishes them as
 * driver events. Connect builds one shared ReliableReceiver on its first call, wires the six event
 * handlers, and registers a subscription on every call; Disconnect stops and drops that receiver.
 * Each handler dumps its arguments, drops messages older than EventsExpiration seconds, drops
 * lines that OibCore.IsToHandleLine rejects, and dispatches an EventOccurrence keyed by
 * "Monitoring.Property.*" names. The station-availability handler also keeps a per-location map of
 * error start times across calls, which pairs each MachineErrorSet event with a later
 * MachineErrorClear event. Connect must run before any callback arrives.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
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
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Torvonix.Connect.IoT.Driver.Oib.Eventing
{
    public class EventingHandler : IExtensionHandler
    {
        /// <summary>
        /// Base service name for the receiver path. It is readonly, but the constructor may still
        /// append to it, and it does so once with the resolved subscription suffix, so instances
        /// with different suffixes listen on different paths.
        /// </summary>
        private readonly String c_ClientServiceName = "EventingReceiver.ConnectIoT.Service";
        /// <summary>
        /// Topic sent with every subscription this handler creates, whether or not a line filter is
        /// given.
        /// </summary>
        private readonly String c_Topic = "Siemens_Siplace_OIB_Monitoring_New";

        /// <summary>
        /// Holds OibCore, the subscription manager, the debug dumper, communication settings and
        /// the event dispatcher that most handlers use.
        /// </summary>
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// Kept after construction; every service this class needs is resolved eagerly in the
        /// constructor.
        /// </summary>
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        /// <summary>
        /// Dispatcher resolved straight from the provider; only the heartbeat handler uses it,
        /// while the other handlers go through SharedServices.EventDispatcher.
        /// </summary>
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Single receiver shared by all Connect calls: the first call creates it and later calls
        /// reuse it; Disconnect sets it back to null after a successful stop.
        /// </summary>
        private ReliableReceiver m_Receiver;
        /// <summary>
        /// Set only when the receiver is created, so it carries the path of the first Connect call.
        /// Later calls for other lines add subscriptions but do not change this endpoint.
        /// </summary>
        private String m_ReceiverEndpoint;

        // <Key(AreaName|LineFullPath|StationFullPath|StationId|ProcessArea|Conveyor), Error Start Time>
        private ConcurrentDictionary<String, DateTime> _LastKnownStationErrorsSet = new ConcurrentDictionary<String, DateTime>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Resolves every dependency up front; GetRequiredService throws if one is not registered,
        /// so a missing service fails construction, not a later callback.
        /// </summary>
        public EventingHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = m_Provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
            // Runs after m_ExtensionSettings is assigned, which it depends on. Example: with
            // suffix "_A", the name becomes "EventingReceiver.ConnectIoT.Service_A".
            c_ClientServiceName += m_ExtensionSettings.SubscriptionNameSuffixResolved;
        }

        /// <summary>
        /// Opens the callback receiver when none is open; later calls reuse it and just add
        /// another subscription. With a line, the path segment is "Line/&lt;OID&gt;". Without a
        /// line, the ISA-95 path is used with ":" turned into "/", and the subscription filter
        /// value is null.
        /// </summary>
        public void Connect(String serviceIsa95Path, ILineData line = null)
        {
            // Example: a line with OID 42 gives "<service name>/Line/42"; with no line, an ISA-95
            // path "Site:Area:Line1" gives "<service name>/Site/Area/Line1". Only the first call's
            // path reaches the endpoint, because later calls skip the block below.
            String path = this.c_ClientServiceName + "/" + (line != null ? "Line/" + line.OID.ToString() : serviceIsa95Path.Replace(":", "/"));

            // Only the first call, or the first call after a successful Disconnect, builds a
            // receiver and attaches handlers, so handlers are never attached twice to one
            // receiver.
            if (this.m_Receiver == null)
            {
                this.m_Log.Info($"Starting the EventingService host for '{serviceIsa95Path}' with '{this.m_ExtensionSettings.SubscriptionNameSuffixResolved}' subscription suffix.");
                this.m_ReceiverEndpoint = String.Format("net.tcp://{0}:{1}/{2}", this.m_SharedServices.OibCore.MachineName(), this.m_SharedServices.OibCore.TcpPort(this.m_ExtensionSettings.CallbackPort, this.m_SharedServices.CommunicationSettings.CallbackBasePort + this.m_ExtensionSettings.CallbackPortRange), path);
                // The cast to NetTcpBinding throws InvalidCastException if the helper returns any
                // other binding type for this net.tcp endpoint string.
                NetTcpBinding binding = (NetTcpBinding)EndpointHelper.CreateBindingFromEndpointString(this.m_ReceiverEndpoint);
                // With port sharing off, WCF binds the port directly and does not use the Net.TCP
                // Port Sharing Service, so the port must be free on this machine.
                binding.PortSharingEnabled = false;
                this.m_Receiver = new ReliableReceiver(new EndpointAddress(this.m_ReceiverEndpoint), binding, new bool?(false));
                // All six callbacks are attached here, once per receiver. Each handler runs when
                // the receiver raises its event, so handlers may run on receiver threads.
                this.m_Receiver.HeartBeatEventReceived += new HeartBeatEvent(this.OnHeartBeatEventReceived);
                this.m_Receiver.BoardProcessedEventReceived += new BoardProcessedEvent(this.OnBoardProcessedEventReceived);
                this.m_Receiver.RecipeDownloadEventReceived += new RecipeDownloadEvent(this.OnRecipeDownloadEventReceived);
                this.m_Receiver.StationEventReceived += new Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs.StationEvent(this.OnStationEventReceived);
                this.m_Receiver.BoardTrackingEventReceived += new BoardTrackingEvent(this.OnBoardTrackingEventReceived);
                this.m_Receiver.StationAvailablilityEventReceived += new StationAvailablilityEvent(this.OnStationAvailabilityEventReceived);
            }

            // Runs on every Connect, including repeats, and points the subscription at the shared
            // receiver's callback endpoint. With a line, the filter on "LineFullPath" is the
            // line's FullPath; without one, the filter value is null. Because
            // RemovePreviousIfExists is false, existing subscriptions are left in place.
            this.m_SharedServices.OibSubscriptionManager.CreateSubscription(new ExtensionBase.Classes.Oib.Objects.SubscriptionDescription()
            {
                Identifier = this.m_SharedServices.Extension.Name,
                Expiration = this.m_ExtensionSettings.SubscriptionExpiration,
                ReceiverEndpoint = this.m_Receiver.CallbackEndpointString,
                SubscribeMode = this.m_ExtensionSettings.SubscriptionMode,
                Topic = this.c_Topic,
                FilterKey = "LineFullPath",
                FilterValue = line != null ? line.FullPath : null,
                RemovePreviousIfExists = false,
                StartPaused = false
            });
        }

        /// <summary>
        /// Stops the single shared receiver even when called for one line, which ends delivery for
        /// all subscriptions using it, and drops it, so a later Connect builds a new receiver.
        /// Failures are logged and never rethrown.
        /// </summary>
        public void Disconnect(String serviceIsa95Path, ILineData line = null)
        {
            // The name is used only in log messages; no subscription is removed here.
            String name = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            // The outer try also covers the log call, so an exception from logging is caught and
            // logged instead of reaching the caller.
            try
            {
                this.m_Log.Info($"Disconnecting from Eventing for '{name}'");

                try
                {
                    // The null-conditional makes Disconnect a no-op when no receiver exists, for
                    // example when called twice or before Connect.
                    this.m_Receiver?.StopListener();
                    // Reached only if StopListener returns normally. If it throws, m_Receiver
                    // keeps the old instance and the next Connect reuses it without building a new
                    // one.
                    this.m_Receiver = null;
                }
                catch (Exception ex)
                {
                    this.m_Log.Error("Failed to disconnect receiver server: " + ex.Message + $" for '{name}'");
                }
            }
            catch (Exception ex)
            {
                this.m_Log.Error("Failed to disconnect from Eventing: " + ex.Message + $" for '{name}'");
            }
        }

        private void OnBoardProcessedEventReceived(object sender, BoardProcessedEventArgs args)
        {
            // Dumps the raw arguments before any filtering, so stale or rejected events still
            // appear in the debug dump.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", nameof(OnBoardProcessedEventReceived));

            // Station may be null, in which case null is passed to ResolveLineName and the
            // station-derived values below are null.
            String lineName = m_SharedServices.OibCore.ResolveLineName(args.BoardProcessedData.Station?.LineFullPath);
            String lineFullPath = args.BoardProcessedData.Station?.LineFullPath;
            String stationName = m_SharedServices.OibCore.ResolveStationName(args.BoardProcessedData.Station?.FullPath);
            String stationFullPath = args.BoardProcessedData.Station?.FullPath;
            // Barcode of the first processed board, or null when the list is empty; it is used
            // only in the staleness warning.
            String barcode = args.BoardProcessedData.ProcessedBoards.FirstOrDefault()?.Barcode;
            String machineId = args.BoardProcessedData.Station?.MachineId;
            // Serialized without MonitoringInstance, which is sent separately in stripped form;
            // the string is parsed back into RawEvent only when IncludeRawEventData is set.
            String rawData = args.BoardProcessedData.SerializeObject(new List<string> { "MonitoringInstance" });
            // Age in seconds against UTC now. Example: sent 10:00:00 UTC and received 10:00:45
            // gives 45. Math.Abs makes a timestamp 45 s in the future also count as 45. The check
            // uses strict greater-than, so an age equal to EventsExpiration is still handled.
            Double messageAge = Math.Abs((DateTime.UtcNow - args.BoardProcessedData.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (messageAge > m_ExtensionSettings.EventsExpiration)
            {
                m_Log.Warning($"[EventingMonitoring] Ignored BoardProcessedEvent line='{lineName}', station='{stationName}', barcode='{barcode}' because it occurred '{messageAge:0.00}' seconds ago");
            }
            else
            {
                // Line filter applied only to fresh messages. Lines this instance does not handle
                // are logged and not dispatched.
                if (m_SharedServices.OibCore.IsToHandleLine(lineName))
                {
                    String recipeName = args.BoardProcessedData.Recipe?.RecipeName;
                    String recipeFullPath = args.BoardProcessedData.Recipe?.RecipeFullPath;
                    String setupName = args.BoardProcessedData.Recipe?.SetupName;
                    String setupFullPath = args.BoardProcessedData.Recipe?.SetupFullPath;
                    // One Unix timestamp of the send time is shared by every per-board event and
                    // by the aggregate event.
                    Int64 timeOfChange = args.BoardProcessedData.MessageSendTime.ToUnixTimestamp();
                    List<BoardProcessedDetails> processedUsedDetails = BoardProcessedDetails.ParseCollection(args.BoardProcessedData.UsedDetails);
                    List<BoardProcessedStationEvent> processedStationEvents = BoardProcessedStationEvent.ParseCollection(args.BoardProcessedData.StationEvents);
                    List<BoardProcessedPickupError> processedPickupErrors = BoardProcessedPickupError.ParseCollection(args.BoardProcessedData.PickupErrors);
                    // The monitoring instance is passed with the "machineErrorStrings" property
                    // stripped; the true argument goes to StripObjectProperties as given.
                    var monitoringInstance = args.BoardProcessedData.MonitoringInstance.StripObjectProperties(new List<String> { "machineErrorStrings" }, true);
                    List<BoardProcessedInfo> processedBoards = BoardProcessedInfo.ParseCollection(args.BoardProcessedData.ProcessedBoards);

                    // Emits one BoardProcessedEvent per board, then one BoardsProcessedEvent. With
                    // an empty board list only the aggregate event is sent, with an empty
                    // ProcessedBoards array.
                    foreach (var aProcessedBoard in processedBoards)
                    {
                        // The per-board event passes StationEvents and PickupErrors as the parsed
                        // object lists, while the aggregate event below passes them as JSON string
                        // arrays. Consumers of the two events see different shapes for the same
                        // keys.
                        var e = new EventOccurrence("Monitoring.Event.BoardProcessedEvent", new Dictionary<String, Object>()
                        {
                            {"Monitoring.Property.TimeOfChange",         timeOfChange},
                            {"Monitoring.Property.Line.Name",            lineName},
                            {"Monitoring.Property.Line.FullPath",        lineFullPath},
                            {"Monitoring.Property.Station.Name",         stationName},
                            {"Monitoring.Property.Station.FullPath",     stationFullPath},
                            {"Monitoring.Property.Recipe.Name",          recipeName },
                            {"Monitoring.Property.Recipe.FullPath",      recipeFullPath},
                            {"Monitoring.Property.Setup.Name",           setupName},
                            {"Monitoring.Property.Setup.FullPath",       setupFullPath},
                            {"Monitoring.Property.Conveyor",             aProcessedBoard.ConveyorType},
                            {"Monitoring.Property.SubConveyor",          aProcessedBoard.SubConveyorType},
                            {"Monitoring.Property.Board.Barcode",        aProcessedBoard.Barcode},
                            {"Monitoring.Property.Board.Side",           aProcessedBoard.BoardSide},
                            {"Monitoring.Property.Board.BuildTime",      aProcessedBoard.BuildTime},
                            {"Monitoring.Property.Board.BuildTimePa1",   aProcessedBoard.BuildTimePa1},
                            {"Monitoring.Property.Board.BuildTimePa2",   aProcessedBoard.BuildTimePa2},
                            {"Monitoring.Property.Board.PanelCount",     aProcessedBoard.PanelCount},
                            {"Monitoring.Property.Board.Status",         aProcessedBoard.Status},
                            {"Monitoring.Property.Board.Name",           aProcessedBoard.Name},
                            {"Monitoring.Property.Board.FullPath",       aProcessedBoard.FullPath},
                            {"Monitoring.Property.Board.Number",         aProcessedBoard.Number},
                            {"Monitoring.Property.Board.PCBGuid",        aProcessedBoard.PCBGuid},
                            {"Monitoring.Property.Board.ProducedPanels", aProcessedBoard.ProducedPanels},
                            {"Monitoring.Property.ProcessedDataDetails", processedUsedDetails.Select(d => d.ToJson()).ToArray()},
                            {"Monitoring.Property.StationEvents",        processedStationEvents},
                            {"Monitoring.Property.PickupErrors",         processedPickupErrors},
                            {"Monitoring.Property.MonitoringInstance",   monitoringInstance},
                            {"Monitoring.Property.RawEvent",             m_ExtensionSettings.IncludeRawEventData ? rawData.Deserialize<System.Dynamic.ExpandoObject>() : "{}".Deserialize<System.Dynamic.ExpandoObject>()},
                            {"Monitoring.Property.Station.MachineId",    machineId}
                        });

                        m_SharedServices.EventDispatcher.TriggerEvent(e);
                    }

                    // Aggregate event carrying every board as a JSON string, without the per-board
                    // conveyor, barcode or status keys.
                    var be = new EventOccurrence("Monitoring.Event.BoardsProcessedEvent", new Dictionary<String, Object>()
                    {
                        {"Monitoring.Property.TimeOfChange",    timeOfChange},
                        {"Monitoring.Property.Line.Name",       lineName},
                        {"Monitoring.Property.Line.FullPath",   lineFullPath},
                        {"Monitoring.Property.Station.Name",    stationName},
                        {"Monitoring.Property.Station.FullPath",stationFullPath},
                        {"Monitoring.Property.Recipe.Name",     recipeName },
                        {"Monitoring.Property.Recipe.FullPath", recipeFullPath},
                        {"Monitoring.Property.Setup.Name",      setupName},
                        {"Monitoring.Property.Setup.FullPath",  setupFullPath },
                        {"Monitoring.Property.ProcessedBoards", processedBoards.Select(b => b.ToJson()).ToArray()},
                        {"Monitoring.Property.ProcessedDataDetails", processedUsedDetails.Select(d => d.ToJson()).ToArray()},
                        {"Monitoring.Property.StationEvents",        processedStationEvents.Select(e => e.ToJson()).ToArray()},
                        {"Monitoring.Property.PickupErrors",         processedPickupErrors.Select(b => b.ToJson()).ToArray()},
                        {"Monitoring.Property.MonitoringInstance",   monitoringInstance},
                        {"Monitoring.Property.RawEvent",             m_ExtensionSettings.IncludeRawEventData ? rawData.Deserialize<System.Dynamic.ExpandoObject>() : "{}".Deserialize<System.Dynamic.ExpandoObject>()},
                        {"Monitoring.Property.Station.MachineId",    machineId}
                    });

                    // Sent after all per-board events, so consumers receive the individual boards
                    // before the summary.
                    m_SharedServices.EventDispatcher.TriggerEvent(be);
                }
                else
                {
                    // Uses the raw LineFullPath from the message, which may be null when Station
                    // is null.
                    m_Log.Warning("[EventingMonitoring] Received BoardProcessedEvent but Line '" + args.BoardProcessedData.Station?.LineFullPath + "' (Name:'" + lineName + "') is *NOT* supported by this instance.");
                }
            }
        }

        private void OnRecipeDownloadEventReceived(object sender, DownloadRecipeEventArgs args)
        {
            // Dump happens before the age and line checks, matching the other handlers.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", nameof(OnRecipeDownloadEventReceived));

            // Recipe is dereferenced directly, unlike Station in the board-processed handler,
            // which uses null-conditionals.
            String lineName = m_SharedServices.OibCore.ResolveLineName(args.DownloadRecipe.Recipe.LineFullPath);
            String stationName = m_SharedServices.OibCore.ResolveStationName(args.DownloadRecipe.Recipe.StationFullPath);
            String recipeFullPath = args.DownloadRecipe.Recipe.RecipeFullPath;
            // Same age rule as the other handlers: absolute seconds compared strictly against
            // EventsExpiration.
            Double messageAge = Math.Abs((DateTime.UtcNow - args.DownloadRecipe.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (messageAge > m_ExtensionSettings.EventsExpiration)
            {
                m_Log.Warning($"[EventingMonitoring] Ignored RecipeDownloadEvent line='{lineName}', station='{stationName}', recipeFullPath='{recipeFullPath}' because it occurred '{messageAge:0.00}' seconds ago");
            }
            else
            {
                if (m_SharedServices.OibCore.IsToHandleLine(lineName))
                {
                    String lineFullPath = args.DownloadRecipe.Recipe.LineFullPath;
                    String stationFullPath = args.DownloadRecipe.Recipe.StationFullPath;
                    String recipeName = args.DownloadRecipe.Recipe.RecipeName;
                    String setupName = args.DownloadRecipe.Recipe.SetupName;
                    String setupFullPath = args.DownloadRecipe.Recipe.SetupFullPath;
                    String boardName = args.DownloadRecipe.Recipe.BoardName;
                    String boardFullPath = args.DownloadRecipe.Recipe.BoardFullPath;
                    // Conveyor is sent as its ToString text, while ConveyorMode stays an integer.
                    String conveyor = args.DownloadRecipe.Recipe.Conveyor.ToString();
                    Int32 conveyorMode = args.DownloadRecipe.Recipe.ConveyorMode;
                    // DownloadTime and the message send time are converted separately, so the
                    // event carries when the download happened and when it was reported.
                    Int64 downloadTime = args.DownloadRecipe.DownloadTime.ToUnixTimestamp();
                    Int64 timeOfChange = args.DownloadRecipe.MessageSendTime.ToUnixTimestamp();
                    // TimeSpans are sent as milliseconds; for example, a cycle time of 1.5 s
                    // becomes 1500.0.
                    Double cycleTime = args.DownloadRecipe.Recipe.CycleTime.TotalMilliseconds;
                    Double stationCycleTime = args.DownloadRecipe.Recipe.StationCycleTime.TotalMilliseconds;

                    var e = new ExtensionBase.Classes.Driver.EventOccurrence("Monitoring.Event.RecipeDownload", new Dictionary<String, Object>()
                    {
                        {"Monitoring.Property.TimeOfChange",    timeOfChange},
                        {"Monitoring.Property.DownloadTime",    downloadTime},
                        {"Monitoring.Property.Line.Name",       lineName},
                        {"Monitoring.Property.Line.FullPath",   lineFullPath},
                        {"Monitoring.Property.Station.Name",    stationName},
                        {"Monitoring.Property.Station.FullPath",stationFullPath},
                        {"Monitoring.Property.Recipe.Name",     recipeName},
                        {"Monitoring.Property.Recipe.FullPath", recipeFullPath},
                        {"Monitoring.Property.Setup.Name",      setupName},
                        {"Monitoring.Property.Setup.FullPath",  setupFullPath},
                        {"Monitoring.Property.Board.Name",      boardName},
                        {"Monitoring.Property.Board.FullPath",  boardFullPath},
                        {"Monitoring.Property.ConveyorMode",    conveyorMode},
                        {"Monitoring.Property.Conveyor",        conveyor},
                        {"Monitoring.Property.CycleTime",       cycleTime},
                        {"Monitoring.Property.StationCycleTime",stationCycleTime}
                    });

                    m_SharedServices.EventDispatcher.TriggerEvent(e);
                }
                else
                {
                    m_Log.Warning("[EventingMonitoring] Received RecipeDownloadEvent but Line '" + args.DownloadRecipe.Recipe.LineFullPath + "' (Name:'" + lineName + "') is *NOT* supported by this instance.");
                }
            }
        }

        private void OnHeartBeatEventReceived(object sender, HeartBeatEventArgs args)
        {
            // Heartbeats go through the same age check, but stale ones are logged at Debug level,
            // not Warning, since they arrive often.
            Double messageAge = Math.Abs((DateTime.UtcNow - args.HeartBeatEventData.MessageSendTime.ToUniversalTime()).TotalSeconds);

            if (messageAge > m_ExtensionSettings.EventsExpiration)
            {
                this.m_Log.Debug($"[EventingMonitoring] Ignored ping because it occurred '{messageAge:0.00}' seconds ago");
            }
            else
            {
                this.m_Log.Debug("<< Monitoring Ping received");
                // Raised with no properties and no line filtering; every fresh heartbeat becomes a
                // ping event.
                this.m_EventDispatcher.TriggerEvent("Monitoring.Event.Ping", null);
            }
        }

        private void OnStationEventReceived(object sender, StationEventArgs args)
        {
            // Dumped before the station check, so events without a station are still dumped.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", nameof(OnStationEventReceived));

            // A missing station skips everything, including the age check, because line and
            // station names come from it.
            if (args.StationEventComposite.Station != null)
            {
                String lineName = m_SharedServices.OibCore.ResolveLineName(args.StationEventComposite.Station.LineFullPath);
                String stationName = m_SharedServices.OibCore.ResolveStationName(args.StationEventComposite.Station.FullPath);
                // Conveyor and sub-conveyor enums are sent as their ToString names.
                String lane = args.StationEventComposite.Conveyor.ToString();
                String subConveyor = args.StationEventComposite.SubConveyor.ToString();
                String machineId = args.StationEventComposite.Station.MachineId;
                Int32 procArea = args.StationEventComposite.ProcessingArea;
                String eventType = args.StationEventComposite.StationEventType.ToString();
                // Age is computed only after the station check; the same absolute-seconds rule
                // applies.
                Double messageAge = Math.Abs((DateTime.UtcNow - args.StationEventComposite.MessageSendTime.ToUniversalTime()).TotalSeconds);

                if (messageAge > m_ExtensionSettings.EventsExpiration)
                {
                    this.m_Log.Warning($"[EventingMonitoring] Ignored StationEvent line='{lineName}', station='{stationName}', lane='{lane}', state='{eventType}' because it occurred '{messageAge:0.00}' seconds ago");
                }
                else if (m_SharedServices.OibCore.IsToHandleLine(lineName))
                {
                    // The same event-type text is sent under both State and EventType. Unlike the
                    // other station-based events, there is no Line.FullPath or Station.FullPath
                    // key.
                    var e = new ExtensionBase.Classes.Driver.EventOccurrence("Monitoring.Event.StationEvent", new Dictionary<String, Object>()
                    {
                        {"Monitoring.Property.TimeOfChange", args.StationEventComposite.MessageSendTime.ToUnixTimestamp()},
                        {"Monitoring.Property.Line.Name", lineName},
                        {"Monitoring.Property.Station.Name", stationName},
                        {"Monitoring.Property.Position.Lane", lane},
                        {"Monitoring.Property.Position.ProcessingArea", procArea},
                        {"Monitoring.Property.Position.SubConveyor", subConveyor},
                        {"Monitoring.Property.State", eventType},
                        {"Monitoring.Property.EventType", eventType},
                        {"Monitoring.Property.Station.MachineId", machineId}
                    });

                    m_SharedServices.EventDispatcher.TriggerEvent(e);
                }
                else
                {
                    this.m_Log.Warning("[EventingMonitoring] Received StationEvent but Line '" + args.StationEventComposite.Station.FullPath + "' (Name:'" + lineName + "') is *NOT* supported by this instance.");
                }
            }
            else
            {
                this.m_Log.Warning("[EventingMonitoring] Received StationEvent without 'station' information. Ignoring event.");
            }
        }

        private void OnBoardTrackingEventReceived(object sender, BoardTrackingEventArgs args)
        {
            // Dumped under a literal name rather than nameof, so its dump label differs from the
            // method name.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", "BoardTrackingEventReceived");

            // Without a station, the event is logged and dropped before any name resolution or age
            // check.
            if (args.BoardTrackingEventData.Station == null)
            {
                this.m_Log.Warning("[EventingMonitoring] Received BoardTrackingEventData but no Station was provided is *NOT* supported by this instance.");
            }
            else
            {
                String lineName = m_SharedServices.OibCore.ResolveLineName(args.BoardTrackingEventData.Station.LineFullPath);
                String stationName = m_SharedServices.OibCore.ResolveStationName(args.BoardTrackingEventData.Station.FullPath);
                String machineId = args.BoardTrackingEventData.Station.MachineId;
                Double messageAge = Math.Abs((DateTime.UtcNow - args.BoardTrackingEventData.MessageSendTime.ToUniversalTime()).TotalSeconds);

                if (messageAge > m_ExtensionSettings.EventsExpiration)
                {
                    this.m_Log.Warning($"[EventingMonitoring] Ignored OnBoardTrackingEvent line='{lineName}', station='{stationName}' because it occurred '{messageAge:0.00}' seconds ago");
                }
                else
                {
                    if (m_SharedServices.OibCore.IsToHandleLine(lineName))
                    {
                        // The whole message, minus MonitoringInstance and MessageOID, is sent as
                        // one serialized string, not as separate properties.
                        String boardEventData = args.BoardTrackingEventData.SerializeObject(new List<String> { "MonitoringInstance", "MessageOID" });

                        var e = new ExtensionBase.Classes.Driver.EventOccurrence("Monitoring.Event.BoardTrackingEvent", new Dictionary<String, Object>()
                        {
                            {"Monitoring.Property.TimeOfChange",          args.BoardTrackingEventData.MessageSendTime.ToUnixTimestamp()},
                            {"Monitoring.Property.Line.Name",             lineName},
                            {"Monitoring.Property.Line.FullPath",         args.BoardTrackingEventData.Station.LineFullPath},
                            {"Monitoring.Property.Station.Name",          stationName},
                            {"Monitoring.Property.Station.FullPath",      args.BoardTrackingEventData.Station.FullPath},
                            {"Monitoring.Property.BoardTrackingEventData",boardEventData},
                            {"Monitoring.Property.Station.MachineId",     machineId}
                        });

                        m_SharedServices.EventDispatcher.TriggerEvent(e);
                    }
                    else
                    {
                        this.m_Log.Warning("[EventingMonitoring] Received OnBoardTrackingEvent but Line '" + args.BoardTrackingEventData.Station.LineFullPath + "' (Name:'" + lineName + "') is *NOT* supported by this instance.");
                    }
                }
            }
        }

        private void OnStationAvailabilityEventReceived(object sender, StationAvailabilityEventArgs args)
        {
            // Dumped before any checks, like the other handlers.
            m_SharedServices.DebugDumper.Dump(args, "EventingMonitoring", nameof(OnStationAvailabilityEventReceived));

            // A missing station drops the event with a warning, since both name resolution and the
            // line lookup below need it.
            if (args.StationAvailabilityCollection.Station != null)
            {
                String lineName = m_SharedServices.OibCore.ResolveLineName(args.StationAvailabilityCollection.Station.LineFullPath);
                String stationName = m_SharedServices.OibCore.ResolveStationName(args.StationAvailabilityCollection.Station.FullPath);
                String machineId = args.StationAvailabilityCollection.Station.MachineId;
                Double messageAge = Math.Abs((DateTime.UtcNow - args.StationAvailabilityCollection.MessageSendTime.ToUniversalTime()).TotalSeconds);

                if (messageAge > m_ExtensionSettings.EventsExpiration)
                {
                    this.m_Log.Warning($"[EventingMonitoring] Ignored StationAvailabilityEvent line='{lineName}', station='{stationName}' because it occurred '{messageAge:0.00}' seconds ago");
                }
                else
                {
                    if (m_SharedServices.OibCore.IsToHandleLine(lineName))
                    {
                        // Serialized without MonitoringInstance and MessageOID and sent as a
                        // single string property.
                        String eventData = args.StationAvailabilityCollection.SerializeObject(new List<String> { "MonitoringInstance", "MessageOID" });
                        long timeOfChange = args.StationAvailabilityCollection.MessageSendTime.ToUnixTimestamp();

                        var e = new ExtensionBase.Classes.Driver.EventOccurrence("Monitoring.Event.StationAvailabilityEvent", new Dictionary<String, Object>()
                        {
                            {"Monitoring.Property.TimeOfChange", timeOfChange},
                            {"Monitoring.Property.Line.Name", lineName},
                            {"Monitoring.Property.Line.FullPath", args.StationAvailabilityCollection.Station.LineFullPath},
                            {"Monitoring.Property.Station.Name", stationName},
                            {"Monitoring.Property.Station.FullPath",args.StationAvailabilityCollection.Station.FullPath},
                            {"Monitoring.Property.StationAvailabilityCollection",eventData},
                            {"Monitoring.Property.Station.MachineId", machineId}
                        });

                        // The general availability event is always sent first; the per-location
                        // error set and clear events follow for the same message.
                        m_SharedServices.EventDispatcher.TriggerEvent(e);

                        // Looks up the line by the raw LineFullPath from the message to get its
                        // Area and FullPath for the error key.
                        var lineData = m_SharedServices.OibCore.Lines[args.StationAvailabilityCollection.Station.LineFullPath];

                        // A line without an Area uses "<UnknownArea>" in both the key and the Area
                        // property.
                        String currentAreaName = lineData.Area ?? "<UnknownArea>";
                        String currentLineFullPath = lineData.FullPath;
                        String currentStationFullPath = args.StationAvailabilityCollection.Station.FullPath;
                        // A fixed placeholder, so every key has the same station-id segment; keys
                        // differ only by area, line, station, processing area and conveyor.
                        String currentStationId = "<UnknownStationId>";

                        List<ProcessingLocationAvailabilityState> stationStatuses = args.StationAvailabilityCollection.ProcessingLocationAvailabilityStates;

                        // Each processing location is handled on its own and may produce a set
                        // event, a clear event, or neither.
                        foreach (var pla in stationStatuses)
                        {
                            Int32 currentProcessLocation = pla.ProcessingLocationId.ProcessingArea;
                            Int32 currentConveyor = pla.ProcessingLocationId.Conveyor;
                            // Key into _LastKnownStationErrorsSet, compared case-insensitively.
                            // Example: area "A1", line "L/1", station "L/1/S2", area 1, conveyor 2
                            // gives "A1|L/1|L/1/S2|<UnknownStationId>|1|2".
                            String currentKey = $"{currentAreaName}|{currentLineFullPath}|{currentStationFullPath}|{currentStationId}|{currentProcessLocation}|{currentConveyor}";

                            this.m_Log.Debug($"Key: {currentKey}");

                            DateTime continualStateBegin = pla.CurrentStateBegin;
                            String currentStateCodeMes = pla.CurrentStateCodeMes;
                            String previousStateCodeMes = pla.PreviousStateCodeMes;

                            // Any current state code starting with "5" is handled as an error. The
                            // clear check below is a separate if, not an else, so both are
                            // evaluated.
                            if (currentStateCodeMes.StartsWith("5"))
                            {
                                // Error Set
                                this.m_Log.Debug($"[EventingMonitoring] Error Set: from {previousStateCodeMes} to {currentStateCodeMes}");

                                // Takes the ErrorNo of the first reason of the first trigger,
                                // falling back to "<UnknownError>" when any step is null, then
                                // passes it through Left with "_" and then with ".".
                                String errorID = (pla.StateChangeTriggers.FirstOrDefault()?.StateChangeReasons?.FirstOrDefault()?.ErrorNo ?? "<UnknownError>").Left("_").Left(".");
                                // With no reason or no translations, an empty dictionary is used,
                                // so the message lookup below falls through to its default.
                                var errorDescTranslationDict = pla.StateChangeTriggers.FirstOrDefault()?.StateChangeReasons?.FirstOrDefault()?.DescriptionTranslations ?? new Dictionary<String, String>();

                                // Tries the "en" entry first; if that yields null, it tries
                                // "en-en" with "<NoEnglishTranslation>" as the default value.
                                String errorMessage = errorDescTranslationDict.GetValue("en") ?? errorDescTranslationDict.GetValue("en-en", "<NoEnglishTranslation>");

                                // Reports when this location has no stored error, or when the code
                                // differs from the previous code. A repeated report of the same
                                // code for a location already stored is logged and not sent again.
                                if (!this._LastKnownStationErrorsSet.HasKey(currentKey) || currentStateCodeMes != previousStateCodeMes)
                                {
                                    // Stores or overwrites the error start time; the clear branch
                                    // later reads it as ErrorStartTime.
                                    this._LastKnownStationErrorsSet.AddOrUpdate(currentKey, continualStateBegin);

                                    m_SharedServices.EventDispatcher.TriggerEvent("Monitoring.Event.MachineErrorSet", new Dictionary<String, Object>()
                                    {
                                        {"Monitoring.Property.TimeOfChange",  args.StationAvailabilityCollection.MessageSendTime.ToUnixTimestamp()},
                                        {"Monitoring.Property.Area",          currentAreaName},
                                        {"Monitoring.Property.Line.Name",     lineName},
                                        {"Monitoring.Property.Line.FullPath", args.StationAvailabilityCollection.Station.LineFullPath},
                                        {"Monitoring.Property.Station.Name",      stationName},
                                        {"Monitoring.Property.Station.FullPath",  args.StationAvailabilityCollection.Station.FullPath},
                                        {"Monitoring.Property.Station.SerialNumber",  currentStationId},
                                        {"Monitoring.Property.ErrorStartTime",    continualStateBegin.ToUnixTimestamp()},
                                        {"Monitoring.Property.CurrentState",      pla.CurrentStateCodeMes},
                                        {"Monitoring.Property.ProcessLocation",   currentProcessLocation},
                                        {"Monitoring.Property.Conveyor",          currentConveyor},
                                        {"Monitoring.Property.Error.Id",      errorID},
                                        {"Monitoring.Property.Error.Message", errorMessage}
                                    });
                                }
                                else
                                {
                                    // Logged at Info level; no event is raised, and the stored
                                    // start time is left unchanged.
                                    this.m_Log.Info($"Received state change '{pla.CurrentStateCodeMes}' for the station '{currentStationFullPath}' but the state didn't changed. Not reporting this occurrence.");
                                }
                            }

                            // A clear is an error-to-non-error transition. Example: previous "51"
                            // and current "20" clears; previous "20" and current "51" only sets.
                            // It runs whether or not a set was reported for this key.
                            if (previousStateCodeMes.StartsWith("5") && !currentStateCodeMes.StartsWith("5"))
                            {
                                // Error Clear
                                this.m_Log.Debug($"[EventingMonitoring] Error Clear: from {previousStateCodeMes} to {currentStateCodeMes}");

                                // Stays 0 when no start time is stored for the key, so consumers
                                // can get an ErrorStartTime of 0.
                                Int64 lastKnownStartTimestamp = 0;

                                // Removing the entry means the next error on this location has no
                                // stored key and is reported as a new set.
                                if (_LastKnownStationErrorsSet.TryRemove(currentKey, out DateTime lastKnownStartTime))
                                {
                                    lastKnownStartTimestamp = lastKnownStartTime.ToUnixTimestamp();
                                }

                                // ErrorEndTime is the start of the new non-error state, and
                                // ErrorStartTime comes from the stored set, not from this message.
                                m_SharedServices.EventDispatcher.TriggerEvent("Monitoring.Event.MachineErrorClear", new Dictionary<String, Object>()
                                {
                                    {"Monitoring.Property.TimeOfChange",  args.StationAvailabilityCollection.MessageSendTime.ToUnixTimestamp()},
                                    {"Monitoring.Property.Area",          currentAreaName},
                                    {"Monitoring.Property.Line.Name",     lineName},
                                    {"Monitoring.Property.Line.FullPath", args.StationAvailabilityCollection.Station.LineFullPath},
                                    {"Monitoring.Property.Station.Name",      stationName},
                                    {"Monitoring.Property.Station.FullPath",  args.StationAvailabilityCollection.Station.FullPath},
                                    {"Monitoring.Property.Station.SerialNumber",  currentStationId},
                                    {"Monitoring.Property.ErrorStartTime",    lastKnownStartTimestamp},
                                    {"Monitoring.Property.ErrorEndTime" ,     continualStateBegin.ToUnixTimestamp()},
                                    {"Monitoring.Property.PreviousStateCode", previousStateCodeMes},
                                    {"Monitoring.Property.CurrentState",      pla.CurrentStateCodeMes},
                                    {"Monitoring.Property.ProcessLocation",   currentProcessLocation},
                                    {"Monitoring.Property.Conveyor",          currentConveyor}
                                });
                            }
                        }
                    }
                    else
                    {
                        // Unhandled lines skip both the availability event and all error tracking,
                        // so their keys are never stored.
                        this.m_Log.Warning("[EventingMonitoring] Received StationAvailabilityEvent but Line '" + args.StationAvailabilityCollection.Station.LineFullPath + "' (Name:'" + lineName + "') is *NOT* supported by this instance.");
                    }
                }
            }
            else
            {
                // No event is raised, and no stored error entry is added or removed for this
                // message.
                this.m_Log.Warning("[EventingMonitoring] Received StationAvailabilityEvent without 'station' information. Ignoring event.");
            }
        }
    }
}

/*
 * Connects the driver to an OIB SetupCenter service for one docking station and turns its reports
 * into IoT events. Connect first removes an earlier subscription whose notify address ends with
 * this station's subject. It then builds a proxy for the endpoint with "/mex" removed, forces its
 * callback onto a local net.tcp address, attaches the feeder and material handlers, and
 * subscribes; a separate EventReceiver, subscribed on a path ending in the subject, delivers
 * NewRecipeActive. Each handler dumps the raw report, drops reports older than
 * SetupCenterEventsExpiration seconds and raises EventOccurrence objects through the event
 * dispatcher, with feeder reports grouped per docking station first. Disconnect disposes the proxy
 * and the receiver, and GetConfiguration is a static query that needs no connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver;
using Microsoft.Extensions.DependencyInjection;

using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations
{
    /// <summary>
    /// Wrapper for IoT management of the OIB SetupCenter Service
    /// It provide features for creating and deleting event subscriptions
    /// And receiving SetupCenter events and converting them in IoT events
    /// </summary>
    public class OibSetupCenterDockingstation
    {

        private IServiceProvider m_Provider;
        /// <summary>
        /// Services resolved once in the constructor; GetRequiredService throws if any of them is
        /// not registered, so construction fails rather than leaving a null field.
        /// </summary>
        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;
        private IOibConfigurationManager m_OibConfigurationManager;
        private IOibCore m_OibCore;
        private IDebugDumper m_DebugDumper;
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Null until Connect creates it, and set back to null by Disconnect, which uses that null
        /// to skip disposing when nothing is connected.
        /// </summary>
        private SiplaceSetupCenter m_SiplaceSetupCenterProxy = null;
        /// <summary>
        /// Readonly, yet the constructor appends a suffix to it, which the language allows there;
        /// the suffixed name forms the last segment of the callback endpoint built in Connect.
        /// </summary>
        private readonly string c_ClientServiceName = "SetupCenterReceiver.ConnectIoT.Service";
        private readonly string c_OibClientServiceName = "SIPLACE.SetupCenter.MaterialControl";
        /// <summary>
        /// Created with the object and shared by every Connect call; it carries only
        /// NewRecipeActive, while the proxy carries the feeder and material events.
        /// </summary>
        private EventReceiver m_setupCenterEventReceiver = new EventReceiver();


        public OibSetupCenterDockingstation(IServiceProvider provider)
        {
            m_Provider = provider;
            // GetRequiredService throws when a service is missing, so every field below is
            // non-null once the constructor returns.
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_CommunicationSettings = provider.GetRequiredService<ICommunicationSettings>();
            m_OibConfigurationManager = provider.GetRequiredService<IOibConfigurationManager>();
            m_OibCore = provider.GetRequiredService<IOibCore>();
            m_DebugDumper = provider.GetRequiredService<IDebugDumper>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();

            // The as cast requires the registered settings to be the concrete
            // CommunicationSettings; any other implementation gives null here and the member
            // access throws NullReferenceException. The same cast recurs throughout the class.
            c_ClientServiceName += (m_CommunicationSettings as CommunicationSettings).SetupCenterSubscriptionNameSuffixResolved;
        }

        /// <summary>
        /// Connect and subscribe to SetupCenter machine
        /// </summary>
        public void Connect(DockingStationData dockingStation, List<Subscription> subscriptions = null)
        {
            //** Unsubscribe from any previous subscription
            string subject = "ConnectIoT/" + m_CommunicationSettings.DriverInstanceId + "/SetupCenter/DockingStation/" + dockingStation.DockingStationId;
            // When the caller passes no list, the currently known subscriptions are read from the
            // configuration manager by the receiver's subscription topic; a null result skips the
            // unsubscribe step entirely.
            if (subscriptions == null) subscriptions = (m_OibConfigurationManager as OibConfigurationManager).GetSubscriptionsByTopic(EventReceiverSubscriptionDescription.SubscriptionTopic);
            if (subscriptions != null)
            {
                // Matches by suffix, ignoring case: with subject
                // "ConnectIoT/D1/SetupCenter/DockingStation/DS7", a NotifyTo ending in
                // ".../SetupCenterReceiver.ConnectIoT.Service/connectiot/d1/setupcenter/dockingstation/ds7"
                // matches. Only the first match is removed, so any further duplicates stay
                // subscribed.
                var subscription = subscriptions.FirstOrDefault(s => s.Delivery.NotifyTo.ToString().EndsWith("/" + subject, StringComparison.InvariantCultureIgnoreCase));
                if (subscription != null)
                {
                    // The subscription is located through its Delivery address, but it is
                    // cancelled through the Manager identifier that the subscription manager
                    // expects.
                    m_Log.Info($"Unsubscribing for Docking Station '{dockingStation.DockingStationId}' the subscription '{subscription.Manager.Identifier.Value}'");
                    (m_OibConfigurationManager as OibConfigurationManager).GetSubscriptionManager().Unsubscribe(new UnsubscribeRequest { Identifier = subscription.Manager.Identifier });
                }
            }

            //** Strip the metadata suffix from the endpoint address
            var endpoint = dockingStation.EndPoint;
            string endpointAddress = endpoint.ToString().Replace("/mex", "");
            m_Log.Debug("Using SetupCenter Proxy to access endpoint '" + endpointAddress + "' ...");

            //** Build the callback endpoint for the Proxy
            string receiverEndpoint = $"net.tcp://{m_OibCore.MachineName()}:{m_OibCore.TcpPort((m_CommunicationSettings as CommunicationSettings).SetupCenterCallbackPort, m_CommunicationSettings.CallbackBasePort + 500)}/{c_ClientServiceName}";
            // The port comes from TcpPort, given SetupCenterCallbackPort and CallbackBasePort +
            // 500 (8500 for a base of 8000). The subscribe call below repeats this same TcpPort
            // call, so both places must keep the same arguments or events go to a port nobody
            // listens on.
            m_Log.Debug("m_ReceiverEndpoint is:'" + receiverEndpoint + "'");

            // The binding is derived from the stripped address string, so its scheme decides which
            // transport is used.
            m_SiplaceSetupCenterProxy = new SiplaceSetupCenter(new EndpointAddress(endpointAddress), EndpointHelper.CreateBindingFromEndpointString(endpointAddress));
            //** Force the callback endpoint on the proxy
            m_SiplaceSetupCenterProxy.GetType().SetValue(m_SiplaceSetupCenterProxy, "_callbackUri", receiverEndpoint, BindingFlags.Instance | BindingFlags.NonPublic);

            // These handlers go on the proxy just created, so each Connect wires a fresh set
            // without needing to detach anything.
            m_SiplaceSetupCenterProxy.FeederPlaced += OnFeederPlaced;
            m_SiplaceSetupCenterProxy.InstantFeederPlaced += OnInstantFeederPlaced;
            m_SiplaceSetupCenterProxy.InstantFeederRemoved += OnInstantFeederRemoved;
            m_SiplaceSetupCenterProxy.MaterialMoved += OnMaterialMoved;
            m_SiplaceSetupCenterProxy.MaterialReordered += OnMaterialReorder;
            // The receiver outlives each Connect, so removing the handler before adding it keeps
            // exactly one NewRecipeActive subscription however many times Connect runs.
            m_setupCenterEventReceiver.NewRecipeActive -= OnNewRecipeActive;
            m_setupCenterEventReceiver.NewRecipeActive += OnNewRecipeActive;

            //** Subscribe to events
            m_SiplaceSetupCenterProxy.SubscribeToCoreEventsExtended(m_CommunicationSettings.ConfigurationManagerAddress, m_CommunicationSettings.ConfigurationManagerPort, true, subject, m_OibCore.TcpPort((m_CommunicationSettings as CommunicationSettings).SetupCenterCallbackPort, m_CommunicationSettings.CallbackBasePort + 500), true);
            // SubscriptionId is read after SubscribeToCoreEventsExtended, which received the same
            // subject and callback port; the receiver subscription that follows appends the
            // URI-escaped subject to the receiver endpoint, the same subject that the unsubscribe
            // step above matches against.
            m_Log.Info("SetupCenter Subscription '{0}' created (via Proxy)", m_SiplaceSetupCenterProxy.SubscriptionId.Value);
            // NewRecipeActive has its own receiver, on a callback path that ends with the subject.
            m_setupCenterEventReceiver.SubscribeToCoreEvents(new EventReceiverSubscriptionDescription
            {
                CoreComputerName = m_CommunicationSettings.ConfigurationManagerAddress,
                CorePortNumber = m_CommunicationSettings.ConfigurationManagerPort,
                EventReceiverCallbackServiceAddress = receiverEndpoint + "/" + Uri.EscapeUriString(subject)
            });
        }

        /// <summary>
        /// Disconnect and Unsubscribe to OIB SetupCenter service
        /// </summary>
        public void Disconnect(DockingStationData dockingStation = null)
        {
            // Label used only in log lines, so Disconnect works without a station argument.
            var dockingStationInfo = dockingStation != null ? dockingStation.DockingStationId : "UnknownDockingStationId";

            // Every failure is logged and swallowed, so a caller never sees an exception from
            // Disconnect.
            try
            {
                //** Manage a custom Proxy
                if (m_SiplaceSetupCenterProxy != null)
                {
                    m_Log.Info($"Disconnecting from Docking Station SetupCenter for '{dockingStationInfo}'");
                    // Nulling right after Dispose means a second Disconnect skips the proxy
                    // branch.
                    m_SiplaceSetupCenterProxy.Dispose();
                    m_SiplaceSetupCenterProxy = null;
                }
                // Disposed whether or not a proxy existed; if the proxy's Dispose throws, this
                // line is skipped and only the error is logged.
                m_setupCenterEventReceiver.Dispose();
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to disconnect from Docking Station SetupCenter : " + ex.Message + " for '" + dockingStationInfo + "'");
            }
        }

        //** Get Configuration from SetupCenter
        public static Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Configuration GetConfiguration(EndpointAddress endpointAddress)
        {
            // Builds its own proxy from the given address, using no instance state, so it can be
            // called before or without Connect.
            SiplaceSetupCenter proxy = new SiplaceSetupCenter(endpointAddress, EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString()));

            return proxy.GetConfiguration();
        }

        /// <summary>
        /// Handle the SetupCenter tracking action
        /// </summary>
        /// <param name="action"></param>
        /// <param name="feederDateTime"></param>
        /// <param name="feederLocations"></param>
        private void FeederTrackingEvent(string action, DateTime feederDateTime, List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederLocation> feederLocations)
        {
            // Two dictionaries keyed by docking station id are filled together: one holds the
            // station object, the other its feeders, which produces one outgoing event per
            // station.
            Dictionary<string, DockingStationData> dockings = new Dictionary<string, DockingStationData>();
            Dictionary<string, List<FeederLocationData>> dockingsFeeders = new Dictionary<string, List<FeederLocationData>>();

            //** First collect all feeders per Docking and create corresponding DockingStationData objects
            foreach (Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.FeederLocation feederLocation in feederLocations)
            {
                // Division number and cycle count are copied into driver-side objects; the same
                // list is attached to the feeder built below.
                List<FeederDivision> divisions = new List<FeederDivision>();
                foreach (Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Division division in feederLocation.Divisions)
                {
                    var feederDivision = new FeederDivision
                    {
                        DivisionNumber = division.DivisionNumber,
                        CycleCount = division.CycleCount,
                    };
                    divisions.Add(feederDivision);
                }

                string feederId = feederLocation.FeederId;
                int track = feederLocation.Track;

                // Feeders located on a machine are skipped; only feeders sitting in a docking
                // station are reported here.
                if (feederLocation.Machine is object && feederLocation.Machine.MachineId is object)
                {
                    continue;
                }
                else
                {
                    string dockingStationId = "";
                    if (feederLocation.DockingStation is object && feederLocation.DockingStation.DockingStationId is object)
                    {
                        dockingStationId = feederLocation.DockingStation.DockingStationId;

                        // With EnableDockingStations set to None, docking feeders are logged as
                        // warnings and nothing is added, so no event is fired.
                        if ((m_CommunicationSettings as CommunicationSettings).EnableDockingStations != ExtensionBase.Enums.EnableMode.None)
                        {
                            //** Add a new docking creation if not found
                            if (!dockings.ContainsKey(dockingStationId))
                            {
                                // Both dictionaries always receive the key together, which is why
                                // the lookup dockings[docking.Key] in the firing loop always
                                // succeeds.
                                dockings.Add(dockingStationId, new DockingStationData() { DockingStationId = dockingStationId });
                                dockingsFeeders.Add(dockingStationId, new List<FeederLocationData>());
                            }

                            //** Add feeders to this specific docking
                            dockingsFeeders[dockingStationId].Add(new FeederLocationData
                            {
                                FeederId = feederId,
                                FeederType = feederLocation.FeederType,
                                Location = feederLocation.Location,
                                Track = track,
                                TableId = feederLocation.TableId,
                                TimeStamp = feederDateTime.ToUnixTimestamp(true),
                                FeederDivision = divisions
                            });
                        }
                        else
                        {
                            m_Log.Warning("Ignoring event on feeder '" + feederId + "', DockingStation '" + dockingStationId + "' because EnableDockingStations support is disabled.");
                        }
                    }
                    else
                    {
                        // A feeder with neither a machine nor a docking station dumps the entire
                        // report list, once for each such feeder, and is then left out.
                        m_DebugDumper.Dump(feederLocations, "SetupCenter", "ErrorOnFeederLocations");
                        m_Log.Error("Received a FeederLocation whithout Machine or Docking for FeederId:'"+ feederLocation.FeederId+"'");
                    }
                }
            }


            //** Now fire an event for each docking
            foreach (KeyValuePair<string, List<FeederLocationData>> docking in dockingsFeeders)
            {
                var dockingObject = dockings[docking.Key];
                // Math.Abs counts future timestamps as late too: with an expiration of 60, an
                // event 90 seconds old or 90 seconds ahead is skipped. All stations share
                // feederDateTime, so either every station's event is dropped or none is.
                double secondsSpent = Math.Abs((DateTime.UtcNow - feederDateTime.ToUniversalTime()).TotalSeconds);
                if (secondsSpent > (m_CommunicationSettings as CommunicationSettings).SetupCenterEventsExpiration)
                {
                    m_Log.Warning($"[SetupCenter] Ignored Feeder '{action}' event on docking='{dockingObject}' because it occurred '{secondsSpent:0.00}' seconds ago");
                    continue;
                }

                // The action is appended after "Offline": "FeedersPlaced" yields
                // "SetupCenter.Event.OfflineFeedersPlaced".
                var eventName = "SetupCenter.Event.Offline" + action;
                // The Feeders property holds a deferred LINQ Select, so the JSON strings are
                // produced only when a consumer enumerates it.
                var eventOccurrence = new EventOccurrence(eventName, new Dictionary<string, object> {
                      { "SetupCenter.Property.DockingStation", dockingObject.ToJson() },
                      { "SetupCenter.Property.TimeStamp", feederDateTime.ToUnixTimestamp(true) },
                      { "SetupCenter.Property.Feeders", docking.Value.Select(f => f.ToJson()) }
                });
                m_EventDispatcher.TriggerEvent(eventOccurrence);
            }
        }

        /// <summary>
        /// Handle the InstantFeederRemoved event from OIB
        /// </summary>
        private void OnInstantFeederRemoved(FeederRemovedReportRequest request)
        {
            // The report is dumped before any check, so null or empty reports still show up in the
            // debug dump.
            m_DebugDumper.Dump(request, "SetupCenter", "InstantFeedersRemoved");
            // A null request, a missing resource, or an empty or null feeder list produces no
            // event.
            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                // Raises "SetupCenter.Event.OfflineFeedersRemoved".
                FeederTrackingEvent("FeedersRemoved", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Handle the InstantFeederPlaced event from OIB
        /// </summary>
        private void OnInstantFeederPlaced(FeederPlacedReportRequest request)
        {
            m_DebugDumper.Dump(request, "SetupCenter", "InstantFeedersPlaced");
            // The same guard as the other feeder handlers; the expiration check happens later,
            // inside FeederTrackingEvent.
            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                // This action gives "SetupCenter.Event.OfflineInstantFeedersPlaced", a distinct
                // name from the regular placement event even though both use the same request
                // type.
                FeederTrackingEvent("InstantFeedersPlaced", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Handle the FeederPlaced event from OIB
        /// </summary>
        private void OnFeederPlaced(FeederPlacedReportRequest request)
        {
            m_DebugDumper.Dump(request, "SetupCenter", "FeedersPlaced");
            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                // Raises "SetupCenter.Event.OfflineFeedersPlaced".
                FeederTrackingEvent("FeedersPlaced", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Handle the MaterialMoved event from OIB
        /// </summary>
        private void OnMaterialMoved(MaterialMovedReportRequest request)
        {
            m_DebugDumper.Dump(request, "SetupCenter", "MaterialMoved");

            // The factory location and report timestamp apply to every movement entry in this
            // report.
            string factory = request.Resource.FactoryLocation;
            DateTime timeStamp = request.Resource.TimeStamp;

            // Expiration is judged once, from the report timestamp, while each emitted event
            // carries its entry's own TimeStamp; an old report drops all of its entries.
            double secondsSpent = Math.Abs((DateTime.UtcNow - timeStamp.ToUniversalTime()).TotalSeconds);
            if (secondsSpent > (m_CommunicationSettings as CommunicationSettings).SetupCenterEventsExpiration)
            {
                m_Log.Warning($"[SetupCenter] Ignored MaterialMoved event on '{factory}' because it occurred '{secondsSpent:0.00}' seconds ago");
                return;
            }

            foreach (MaterialMoveData materialMovedData in request.Resource.MaterialMovementData)
            {
                // The numeric codes are cast to the local enums and stored in the payload as enum
                // values, not strings; a code with no matching member logs as its number.
                MaterialMovementActionValues action = (MaterialMovementActionValues)materialMovedData.Action;
                MaterialMovementSourceValues source = (MaterialMovementSourceValues)materialMovedData.Source;
                // Null Line and Setup become empty strings, so the log line and payload never hold
                // null for them.
                string line = materialMovedData.Line ?? "";
                string setup = materialMovedData.Setup ?? "";
                m_Log.Info($"[SetupCenter] Received a MaterialMoved event on '{factory}' with action '{action}' and source '{source}'. Line:'{line}', Setup:'{setup}'");

                var ev = new EventOccurrence("SetupCenter.Event.MaterialMoved",
                    new Dictionary<string, object> {
                        { "SetupCenter.Property.FactoryLocation"
                                   , factory },
                        { "SetupCenter.Property.Action" , action },
                        { "SetupCenter.Property.Source" , source },
                        { "SetupCenter.Property.Line" , line },
                        { "SetupCenter.Property.Setup" , setup },
                        { "SetupCenter.Property.TimeStamp" , materialMovedData.TimeStamp.ToUnixTimestamp(true) },
                        { "SetupCenter.Property.PackagingUnitLocation" , materialMovedData.PackagingUnitLocation }
                    }
                    );
                // One event per movement entry; an empty MaterialMovementData list raises nothing.
                m_EventDispatcher.TriggerEvent(ev);
            }
        }

        /// <summary>
        /// Handle the MaterialReorder event from OIB
        /// </summary>
        private void OnMaterialReorder(MaterialReorderReportRequest request)
        {
            m_DebugDumper.Dump(request, "SetupCenter", "MaterialReordered");

            //** Extract Common informations
            string factory = request.Resource.FactoryLocation;
            DateTime timeStamp = request.Resource.TimeStamp;

            // The same expiration rule as MaterialMoved: one check on the report timestamp decides
            // for all reorders in it.
            double secondsSpent = Math.Abs((DateTime.UtcNow - timeStamp.ToUniversalTime()).TotalSeconds);
            if (secondsSpent > (m_CommunicationSettings as CommunicationSettings).SetupCenterEventsExpiration)
            {
                m_Log.Warning($"[SetupCenter] Ignored MaterialReordered event on '{factory}' because it occurred '{secondsSpent:0.00}' seconds ago");
                return;
            }

            //** Fire an event for each reorder
            foreach (MaterialReorderData materialData in request.Resource.Reorders)
            {
                string line = materialData.Line ?? "";
                string component = materialData.Component ?? "";
                // When Location is null the null-conditional chain gives null, so every location
                // text becomes "" and the numeric fields below become 0.
                string division = materialData.Location?.Division.ToString() ?? "";
                string level = materialData.Location?.Level.ToString() ?? "";
                string tower = materialData.Location?.Tower.ToString() ?? "";
                string track = materialData.Location?.Track.ToString() ?? "";
                string stationTrack = materialData.Location?.StationTrack.ToString() ?? "";
                // Machine and DockingStation are checked separately, so a location without them
                // still reports its other fields.
                string machineId = materialData.Location?.Machine?.MachineId ?? "";
                // A missing location gives 0, which cannot be told apart from a real location 0;
                // the same holds for CassetteLevel and FeederType.
                int location = materialData.Location?.Location ?? 0;
                int cassetteLevel = materialData.Location?.CassetteLevel ?? 0;
                string dockingStationId = materialData.Location?.DockingStation?.DockingStationId ?? "";
                string tableId = materialData.Location?.TableId ?? "";
                string feederId = materialData.Location?.FeederId ?? "";
                int feederType = materialData.Location?.FeederType ?? 0;
                string cartridgeId = materialData.Location?.CartridgeId ?? "";
                string cassetteId = materialData.Location?.CassetteId ?? "";
                m_Log.Info($"[SetupCenter] Received a MaterialReordered event on '{factory}', line:'{line}' for component:'{component}'");

                // One event per reorder entry, with the entry's own timestamp converted to Unix
                // time.
                var ev = new EventOccurrence("SetupCenter.Event.MaterialReordered", new Dictionary<string, object> {
                    {
                        "SetupCenter.Property.FactoryLocation"
                        , factory },
                        { "SetupCenter.Property.Line" , line },
                        { "SetupCenter.Property.Component" , component },
                        { "SetupCenter.Property.TimeStamp" , materialData.TimeStamp.ToUnixTimestamp(true) },
                        { "SetupCenter.Property.Component.Location.Division" , division },
                        { "SetupCenter.Property.Component.Location.Level" , level },
                        { "SetupCenter.Property.Component.Location.Tower" , tower },
                        { "SetupCenter.Property.Component.Location.Track" , track },
                        { "SetupCenter.Property.Component.Location.StationTrack" , stationTrack },
                        { "SetupCenter.Property.Component.Location.Machine.MachineId" , machineId },
                        { "SetupCenter.Property.Component.Location.Location" , location },
                        { "SetupCenter.Property.Component.Location.CassetteLevel" , cassetteLevel },
                        { "SetupCenter.Property.Component.Location.DockingStation.DockingStationId" , dockingStationId },
                        { "SetupCenter.Property.Component.Location.TableId" , tableId },
                        { "SetupCenter.Property.Component.Location.FeederId" , feederId },
                        { "SetupCenter.Property.Component.Location.FeederType" , feederType },
                        { "SetupCenter.Property.Component.Location.CartridgeId" , cartridgeId },
                        { "SetupCenter.Property.Component.Location.CassetteId" , cassetteId }
                });
                m_EventDispatcher.TriggerEvent(ev);
            }
        }

        /// <summary>
        /// Handle the NewRecipeActive event from OIB
        /// </summary>
        private void OnNewRecipeActive(NewRecipeActiveReport args)
        {
            // Dumped before the check, so a report lacking recipe or setup is still recorded for
            // debugging.
            m_DebugDumper.Dump(args, "SetupCenter", "NewRecipeActive");

            // Both ActiveRecipe and ActiveSetup must be present; otherwise nothing is logged or
            // raised.
            if (args.ActiveRecipe != null && args.ActiveSetup != null)
            {
                string line = args.ActiveSetup.LinePath;
                string station = args.ActiveSetup.StationPath;
                string setup = args.ActiveSetup.SetupPath;
                string recipe = args.ActiveRecipe.RecipePath;
                m_Log.Info($"[SetupCenter] Received a NewRecipeActive event on station '{station}', line:'{line}' for recipe:'{recipe}'");

                //** Log event in IoT
                var ev = new EventOccurrence("SetupCenter.Event.NewRecipeActive", new Dictionary<string, object> {
                    { "SetupCenter.Property.Line" , line },
                    { "SetupCenter.Property.Station" , station },
                    { "SetupCenter.Property.Setup" , setup },
                    { "SetupCenter.Property.Recipe", recipe },
                    { "SetupCenter.Property.ProcessingAreaPosition", args.ActiveRecipe.ProcessingAreaPosition },
                    { "SetupCenter.Property.ConveyorLanePosition", args.ActiveRecipe.ConveyorLanePosition },
                    { "SetupCenter.Property.ConveyorStopperPosition", args.ActiveRecipe.ConveyorStopperPosition },
                    { "SetupCenter.Property.ProcessingMode", args.ActiveRecipe.ProcessingMode },
                    { "SetupCenter.Property.PcbBarcode", args.ActiveRecipe.PcbBarcode },
                    { "SetupCenter.Property.BarcodeReaderPosition", args.ActiveRecipe.BarcodeReaderPosition },
                    { "SetupCenter.Property.PcbPath", args.ActiveRecipe.PcbPath },
                    { "SetupCenter.Property.PcbIndividualId", args.ActiveRecipe.PcbIndividualId },
                    { "SetupCenter.Property.PcbSide", args.ActiveRecipe.PcbSide }
                });
                // One event per report, carrying the setup paths and the recipe fields as
                // received, without null substitution.
                m_EventDispatcher.TriggerEvent(ev);
            }
        }
    }
}

/*
 * Bridges a SetupCenter event feed into the driver's event dispatcher. Connect attaches handlers
 * to the injected event receiver, subscribes it with a callback address built from the shared
 * communication settings, and then looks up the SetupCenter service endpoint to build a proxy.
 * Each handler dumps the incoming report through the debug dumper, checks it, flattens it into a
 * dictionary keyed by "SetupCenter.Property.*" names and fires an EventOccurrence named
 * "SetupCenter.Event.*". Feeder reports pass through FeederTrackingEvent, which groups feeders by
 * machine so that each station gets its own event. The feeder, MaterialMoved and MaterialReordered
 * paths drop reports older than EventsExpiration seconds; GetActualSetups and getConfiguration
 * query the service through proxies built per call, and Disconnect disposes the receiver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects;
using Cyretix.As.Oib.Common.Utilities;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter
{
    /// <summary>
    /// Lifetime runs constructor, then Connect, then report callbacks from the receiver, then
    /// Disconnect; GetActualSetups resolves its own endpoint and proxy, so it does not rely on
    /// Connect having run.
    /// </summary>
    public class SetupCenterHandler : IExtensionHandler
    {
        #region Private Fields
        /// <summary>
        /// Base name of the callback service. The constructor appends
        /// SubscriptionNameSuffixResolved, and the result becomes the last path segment of the
        /// net.tcp callback address in Connect; a suffix "_L1" would give
        /// "SetupCenterReceiver.ConnectIoT.Service_L1".
        /// </summary>
        private readonly string c_ClientServiceName = "SetupCenterReceiver.ConnectIoT.Service";
        /// <summary>
        /// Service name passed to FindServiceEndpoint in Connect; GetActualSetups passes the same
        /// text as a literal, so renaming the service means changing both places.
        /// </summary>
        private readonly string c_OibClientServiceName = "SIPLACE.SetupCenter.MaterialControl";
        /// <summary>
        /// Source of the logger, event dispatcher, debug dumper, configuration manager, core
        /// helpers and communication settings used by every handler below.
        /// </summary>
        private SharedServices m_SharedServices;
        /// <summary>
        /// Supplies the callback port, subscription suffix, subscription lifetime in hours and the
        /// event age limit in seconds.
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        /// <summary>
        /// Resolved in the constructor and set to null by Disconnect; a later Connect on the same
        /// instance would then dereference null and throw NullReferenceException, so reconnecting
        /// needs a new handler.
        /// </summary>
        private SiplaceSetupCenterEventReceiver.EventReceiver m_setupCenterEventReceiver;
        /// <summary>
        /// Assigned only as the last step of Connect, so it stays null if Connect throws before
        /// that point.
        /// </summary>
        private Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter m_SiplaceSetupCenterProxy;
        #endregion

        #region Construction
        /// <summary>
        /// Every dependency is resolved here; GetRequiredService throws when a service is not
        /// registered, so a missing registration fails construction rather than the first report.
        /// </summary>
        public SetupCenterHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            // Registers the GetActualSetupsCommand taken from the container with the shared
            // command handler, once per handler instance.
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<GetActualSetupsCommand>());

            // Allowed on a readonly field because it runs in the constructor; appending here means
            // every callback address built in Connect already carries the suffix.
            c_ClientServiceName += m_ExtensionSettings.SubscriptionNameSuffixResolved;

            // The receiver comes from the container; whether it is shared with other handlers
            // depends on how it was registered.
            m_setupCenterEventReceiver = provider.GetRequiredService<SiplaceSetupCenterEventReceiver.EventReceiver>();
        }
        #endregion

        #region IExtensionHandler
        /// <summary>
        /// Register with SetupCenter
        /// </summary>
        /// <param name="serviceIsa95Path">ISA95 path to the service hosting the SetupCenter (ex.: "Enterprise/Line1/AOI04/AOI1"</param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // The line's FullPath when a line is given, otherwise the service path itself; it
            // feeds the subscription filter and the log text.
            string relatedObjectKey = (line != null) ? line.FullPath.ToString() : serviceIsa95Path;

            // Handlers are attached before SubscribeToCoreEvents so that reports arriving right
            // after the subscription is requested already have a target. Each += adds another
            // delegate, so calling Connect twice on one receiver makes every report run its
            // handler twice.
            m_setupCenterEventReceiver.InstantFeederRemoved += new SiplaceSetupCenterEventReceiver.InstantFeederRemovedEvent(OnInstantFeederRemoved);
            m_setupCenterEventReceiver.InstantFeederPlaced += new SiplaceSetupCenterEventReceiver.InstantFeederPlacedEvent(OnInstantFeederPlaced);
            m_setupCenterEventReceiver.FeederPlaced += new SiplaceSetupCenterEventReceiver.FeederPlacedEvent(OnFeederPlaced);
            m_setupCenterEventReceiver.MaterialMoved += new SiplaceSetupCenterEventReceiver.MaterialMovedEvent(OnMaterialMoved);
            m_setupCenterEventReceiver.MaterialReordered += new SiplaceSetupCenterEventReceiver.MaterialReorderedEvent(OnMaterialReorder);
            m_setupCenterEventReceiver.PrinterConsumablesUpdated += new SiplaceSetupCenterEventReceiver.PrinterConsumablesUpdatedEvent(OnPrinterConsumablesUpdate);
            m_setupCenterEventReceiver.PrinterMaterialVerified += new SiplaceSetupCenterEventReceiver.PrinterMaterialVerifiedEvent(OnPrinterMaterialVerify);
            m_setupCenterEventReceiver.PrinterToolVerified += new SiplaceSetupCenterEventReceiver.PrinterToolVerifiedEvent(OnPrinterToolVerify);
            m_setupCenterEventReceiver.NewRecipeActive += new SiplaceSetupCenterEventReceiver.NewRecipeActiveEvent(OnNewRecipeActive);
            m_setupCenterEventReceiver.NewSetupActive += new SiplaceSetupCenterEventReceiver.NewSetupActiveEvent(OnNewSetupActive);

            // The packaging and splice reports arrive through the same receiver and are handled by
            // the methods at the end of the class.
            m_setupCenterEventReceiver.PackagingUnitCreated += new SiplaceSetupCenterEventReceiver.PackagingUnitCreatedEvent(OnPackagingUnitCreated);
            m_setupCenterEventReceiver.PackagingQuantityChanged += new SiplaceSetupCenterEventReceiver.PackagingQuantityChangedEvent(OnPackagingQuantityChanged);
            m_setupCenterEventReceiver.PackagingUnitConsumed += new SiplaceSetupCenterEventReceiver.PackagingUnitConsumedEvent(OnPackagingUnitConsumed);
            m_setupCenterEventReceiver.SpliceChainSplit += new SiplaceSetupCenterEventReceiver.SpliceChainSplitEvent(OnSpliceChainSplit);

            // Describes the subscription sent to the core: where the core is reached, where it
            // should call back, which object to filter on and how long the subscription lives.
            SiplaceSetupCenterEventReceiver.EventReceiverSubscriptionDescription event_receiver_subscription_description = new SiplaceSetupCenterEventReceiver.EventReceiverSubscriptionDescription();
            // The core is addressed by the configuration manager's address and TCP port from the
            // shared communication settings.
            event_receiver_subscription_description.CoreComputerName = m_SharedServices.CommunicationSettings.ConfigurationManagerAddress;
            event_receiver_subscription_description.UseCoreTcpPort = true;
            event_receiver_subscription_description.CorePortNumber = m_SharedServices.CommunicationSettings.ConfigurationManagerPort;
            event_receiver_subscription_description.EventReceiverCallbackServiceAddress = string.Format("net.tcp://{0}:{1}/{2}",
                                                                                                         m_SharedServices.OibCore.MachineName(),
                                                                                                         m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange),
                                                                                                         c_ClientServiceName);
            // With a line the filter type is LinePath and the filter string is the line's
            // FullPath; without one the type is None while FilterStrings still holds the service
            // path.
            event_receiver_subscription_description.FilterDataType = (line!=null) ? SiplaceSetupCenterEventReceiver.FilterDataType.LinePath : SiplaceSetupCenterEventReceiver.FilterDataType.None;
            event_receiver_subscription_description.FilterIsCaseInvariant = false;
            event_receiver_subscription_description.FilterStrings = new List<string> { relatedObjectKey };
            event_receiver_subscription_description.NonPermanentSubscription = true;
            // SubscriptionExpiration fills the hours argument of TimeSpan, so a setting of 24
            // yields a 24-hour timeout; AutorenewSubscription below requests renewal.
            event_receiver_subscription_description.SubscriptionTimeout = new TimeSpan(m_ExtensionSettings.SubscriptionExpiration, 0, 0);
            event_receiver_subscription_description.AutorenewSubscription = true;
            m_setupCenterEventReceiver.SubscribeToCoreEvents(event_receiver_subscription_description);
            m_SharedServices.Log.Info("SetupCenter Subscription '{0}' created", event_receiver_subscription_description.SubscriptionIdString);

            // Find SetupCenter Service endpoint
            Uri setupCenterServiceUri = m_SharedServices.OibConfigurationManager.FindServiceEndpoint(c_OibClientServiceName,
                                                                                                     "net.tcp",
                                                                                                     "",
                                                                                                     serviceIsa95Path,
                                                                                                     true);
            // SubscribeToCoreEvents has already been called when this throws, so the handlers and
            // subscription request remain in place while the proxy stays null; the exception
            // reaches the caller.
            if (setupCenterServiceUri == null)
            {
                // Logged before throwing so the failing tree path is recorded even if the caller
                // discards the exception text.
                m_Log.Error("Unable to identify endpoint for SetupCenter. Tree element:'" + serviceIsa95Path + "'!");
                throw new Exception("Unable to identify endpoint for SetupCenter. Tree element:'" + serviceIsa95Path + "'!");
            }

            m_SharedServices.Log.Info(string.Format("Creating SetupCenter connection to '{0}'. Line:'{1}'",
                                            setupCenterServiceUri,
                                            relatedObjectKey));
            // The binding is derived from the endpoint URI text through EndpointHelper, so the
            // scheme of the URI found above decides the binding type.
            m_SiplaceSetupCenterProxy = new Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter(new EndpointAddress(setupCenterServiceUri.ToString()), EndpointHelper.CreateBindingFromEndpointString(setupCenterServiceUri.ToString()));
        }

        /// <summary>
        /// Unregisters from SetupCenter
        /// </summary>
        /// <param name="serviceIsa95Path">ISA95 path to the service hosting the SetupCenter (ex.: "Enterprise/Line1/AOI04/AOI1"</param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // In this method the key is used only in the log messages.
            string relatedObjectKey = (line != null) ? line.FullPath.ToString() : serviceIsa95Path;

            try
            {
                // The null check turns a repeated Disconnect into a no-op: the first call disposes
                // and clears the receiver, later calls find null.
                if (m_setupCenterEventReceiver != null)
                {
                    m_SharedServices.Log.Info("Disconnecting from SetupCenter for '" + relatedObjectKey + "'");
                    // Disposing the receiver is the only teardown step; serviceIsa95Path and line
                    // only shape the log text.
                    m_setupCenterEventReceiver.Dispose();
                    m_setupCenterEventReceiver = null;
                }
            }
            catch(Exception ex)
            {
                // Errors from Dispose are logged and swallowed, so Disconnect never throws; if
                // Dispose throws, the null assignment is skipped and the field keeps the receiver.
                m_SharedServices.Log.Error("Failed to disconnect from SetupCenter: " + ex.Message  + " for '" + relatedObjectKey + "'");
            }
        }

        #endregion IExtensionHandler

        #region SetupCenter Methods

        /// <summary>
        /// Returns SetupCenter configuration e.g. SetupShuttle status
        /// </summary>
        /// <param name="endpointAddress">Endpoint address of the SetupCenter service</param>
        public static Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Configuration getConfiguration(EndpointAddress endpointAddress)
        {
            // Static, so it needs no handler instance or Connect; it builds a fresh proxy for
            // every call, with the binding derived from the address text.
            Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter setupCenterProxy = new Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter(endpointAddress, EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString()));
            return setupCenterProxy.GetConfiguration();
        }

        #endregion SetupCenter Methods

        /// <summary>
        /// Turns a feeder report into one "SetupCenter.Event.&lt;action&gt;" per machine: feeders
        /// are grouped by Machine.MachineId, each group carries the line and station built from its
        /// first feeder, and stale groups are dropped. Example: three feeders, two on machine A and
        /// one on B, yield two events, A's with two feeder entries and B's with one.
        /// </summary>
        void FeederTrackingEvent(string action, DateTime feederDateTime, List<FeederLocation> feederLocations)
        {
            // The three dictionaries share the MachineId key and receive their entries together,
            // so every key in feedersByStation has matching station and line entries for the
            // lookups in the second loop.
            Dictionary<string, IStationData> stationObjects = new Dictionary<string, IStationData>();
            Dictionary<string, ILineData> lineObjects = new Dictionary<string, ILineData>();
            Dictionary<string, List<FeederLocationData>> feedersByStation = new Dictionary<string, List<FeederLocationData>>();

            // Iterate the trackings
            foreach (FeederLocation feeder in feederLocations)
            {
                // Divisions are copied into the driver's FeederDivision type, keeping only number
                // and cycle count; an empty Divisions list gives an empty list in the payload.
                List<FeederDivision> feederDivisions = new List<FeederDivision>();
                foreach (Division division in feeder.Divisions)
                {
                    FeederDivision newDivision = new FeederDivision()
                    {
                        DivisionNumber = division.DivisionNumber,
                        CycleCount = division.CycleCount
                    };
                    feederDivisions.Add(newDivision);
                }

                string machineId = "";
                string feederId = feeder.FeederId;
                int track = feeder.Track;
                // Feeders with no Machine or no MachineId are skipped and appear in no event; a
                // report made only of such feeders fires nothing.
                if (feeder.Machine != null && feeder.Machine.MachineId!=null)
                {
                    machineId = feeder.Machine.MachineId;

                    // Station and line data come from the first feeder seen for a machine; later
                    // feeders with the same MachineId reuse them even if their line path or
                    // machine name differ.
                    if (!stationObjects.ContainsKey(machineId))
                    {
                        // SiplaceProOID is not assigned here, so the payload below carries
                        // whatever value the new StationData object holds for it.
                        stationObjects.Add(machineId, new Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.StationData
                        {
                            SerialNumber = machineId,
                            FullPath = feeder.Machine.MachineName,
                            FriendlyName = m_SharedServices.OibCore.ResolveStationName(feeder.Machine.MachineName),
                            Model = feeder.Machine.MachineType
                        });
                        lineObjects.Add(machineId, new Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.LineData
                        {
                            FullPath = feeder.Machine.LinePath,
                            FriendlyName = m_SharedServices.OibCore.ResolveLineName(feeder.Machine.LinePath)
                        });
                        // The feeder list starts empty here and is filled by the Add just below,
                        // so every station in the dictionary has at least one feeder.
                        feedersByStation.Add(machineId, new List<FeederLocationData>());
                    }

                    // Each feeder's TimeStamp is the report-level time converted to Unix time, not
                    // a per-feeder time.
                    feedersByStation[machineId].Add(new FeederLocationData
                    {
                        FeederId = feederId,
                        FeederType = feeder.FeederType,
                        Location = feeder.Machine.Location,
                        Track = track,
                        TableId = feeder.Machine.TableId,
                        TimeStamp = feederDateTime.ToUnixTimestamp(),
                        FeederDivision = feederDivisions
                    });
                }
            }

            foreach (KeyValuePair<string, List<FeederLocationData>> entry in feedersByStation)
            {
                ILineData lineData = lineObjects[entry.Key];
                IStationData stationData = stationObjects[entry.Key];
                // Age is the absolute difference between now and the report time in UTC, so a time
                // too far in the future is also dropped. Example: EventsExpiration 60 and a report
                // 75.5 s old give a warning showing "75.50" and no event; all groups share the
                // report time, so they pass or fail together.
                double nSecondsOld = System.Math.Abs((DateTime.UtcNow - feederDateTime.ToUniversalTime()).TotalSeconds);
                if (nSecondsOld > m_ExtensionSettings.EventsExpiration)
                {
                    m_SharedServices.Log.Warning(string.Format("[SetupCenter] Ignored Feeder '{0}' event on line='{1}', station='{2}' because it occurred '{3:0.00}' seconds ago",
                                                action,
                                                lineData?.FullPath,
                                                stationData?.FullPath,
                                                nSecondsOld));
                    continue;
                }

                // The action argument completes the name, e.g. "FeedersPlaced" gives
                // "SetupCenter.Event.FeedersPlaced".
                var eventName = "SetupCenter.Event." + action;
                Dictionary<string, dynamic> eventPayload = new Dictionary<string, dynamic>();
                eventPayload.Add("SetupCenter.Property.Line", lineData.ToJson());
                eventPayload.Add("SetupCenter.Property.Station", stationData.ToJson());
                eventPayload.Add("SetupCenter.Property.TimeStamp", feederDateTime.ToUnixTimestamp());
                // Select is deferred, so each feeder's JSON is produced when the payload value is
                // enumerated rather than here.
                eventPayload.Add("SetupCenter.Property.Feeders", entry.Value.Select(f => f.ToJson()));
                eventPayload.Add("SetupCenter.Property.Station.SiplaceProOID", stationData.SiplaceProOID);
                EventOccurrence eventOccurrence = new EventOccurrence(eventName, eventPayload);

                m_SharedServices.EventDispatcher.TriggerEvent(eventOccurrence);
            }
        }

        /// <summary>
        /// The dump comes first, so even null or empty reports are recorded; only a report with at
        /// least one feeder location reaches FeederTrackingEvent, under the action
        /// "FeedersRemoved".
        /// </summary>
        void OnInstantFeederRemoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "InstantFeedersRemoved");

            if (request != null && request.Resource != null && request.Resource.FeederLocations != null && request.Resource.FeederLocations.Count > 0)
            {
                FeederTrackingEvent("FeedersRemoved",
                                    request.Resource.TimeStamp,
                                    request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Same pattern as the removal handler with the action "InstantFeedersPlaced", which keeps
        /// these events apart from the "FeedersPlaced" ones fired below.
        /// </summary>
        void OnInstantFeederPlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "InstantFeedersPlaced");

            if (request != null && request.Resource != null && request.Resource.FeederLocations != null && request.Resource.FeederLocations.Count > 0)
            {
                FeederTrackingEvent("InstantFeedersPlaced",
                                    request.Resource.TimeStamp,
                                    request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Takes the same report type as OnInstantFeederPlaced but fires under "FeedersPlaced", so
        /// subscribers can tell which receiver event produced it.
        /// </summary>
        void OnFeederPlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "FeedersPlaced");

            if (request != null && request.Resource != null && request.Resource.FeederLocations != null && request.Resource.FeederLocations.Count > 0)
            {
                FeederTrackingEvent("FeedersPlaced",
                                    request.Resource.TimeStamp,
                                    request.Resource.FeederLocations);
            }
        }

        /// <summary>
        /// Fires one "SetupCenter.Event.MaterialMoved" per entry and then a single
        /// "SetupCenter.Event.MaterialsMoved" holding all entries; request and Resource are
        /// expected to be non-null.
        /// </summary>
        void OnMaterialMoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialMovedReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "MaterialMoved");

            var factoryLocation = request.Resource.FactoryLocation;
            DateTime eventDateTime = request.Resource.TimeStamp;
            // The age check uses the report-level TimeStamp once for the whole report; a stale
            // report fires neither the per-entry events nor the summary.
            double nSecondsOld = System.Math.Abs((System.DateTime.UtcNow - eventDateTime.ToUniversalTime()).TotalSeconds);
            if (nSecondsOld > m_ExtensionSettings.EventsExpiration)
            {
                m_SharedServices.Log.Warning(string.Format("[SetupCenter] Ignored MaterialMoved event on '{0}' because it occurred '{1:0.00}' seconds ago",
                                            factoryLocation,
                                            nSecondsOld));
                return;
            }

            foreach (MaterialMoveData materialMoveData in request.Resource.MaterialMovementData)
            {
                // The numeric action and source are cast to the driver's own enums so the log and
                // payload show member names; a value with no matching member still casts and
                // prints as its number.
                var action = (Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums.MaterialMovementActionValues)materialMoveData.Action;
                var source = (Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums.MaterialMovementSourceValues)materialMoveData.Source;
                // A missing line or setup becomes an empty string so these payload values are
                // never null.
                var line = materialMoveData.Line ?? "";
                var setup = materialMoveData.Setup ?? "";

                m_SharedServices.Log.Info(string.Format("[SetupCenter] Received a MaterialMoved event on '{0}' with action '{1}' and source '{2}'. Line:'{3}', Setup:'{4}'", factoryLocation, action, source, line, setup));

                // The payload takes each entry's own TimeStamp, not the report time used for the
                // age check.
                EventOccurrence payload = new EventOccurrence("SetupCenter.Event.MaterialMoved", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.Action", action },
                    {"SetupCenter.Property.Source", source },
                    {"SetupCenter.Property.Line", line },
                    {"SetupCenter.Property.Setup", setup },
                    {"SetupCenter.Property.TimeStamp", materialMoveData.TimeStamp.ToUnixTimestamp()},
                    {"SetupCenter.Property.PackagingUnitLocation", materialMoveData.PackagingUnitLocation}
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }

            // ToArray runs the projection immediately, so the summary holds a fixed array of
            // anonymous objects with lowercase property names; an empty MaterialMovementData list
            // still fires this event with an empty array.
            var eventInfo = new EventOccurrence("SetupCenter.Event.MaterialsMoved", new Dictionary<string, dynamic>
            {
                { "SetupCenter.Property.FactoryLocation", factoryLocation },
                { "SetupCenter.Property.MaterialsMoved", request.Resource.MaterialMovementData.Select(materialMoveData => new {
                    action = (Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums.MaterialMovementActionValues)materialMoveData.Action,
                    source = (Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums.MaterialMovementSourceValues)materialMoveData.Source,
                    line = materialMoveData.Line ?? string.Empty,
                    setup = materialMoveData.Setup ?? string.Empty,
                    timeStamp = materialMoveData.TimeStamp.ToUnixTimestamp(),
                    packagingUnitLocation = materialMoveData.PackagingUnitLocation
                }).ToArray()}
            });

            m_SharedServices.EventDispatcher.TriggerEvent(eventInfo);
        }

        /// <summary>
        /// Fires one "SetupCenter.Event.MaterialReordered" per reorder entry after the same
        /// report-level age check as OnMaterialMoved; request and Resource are expected to be
        /// non-null.
        /// </summary>
        void OnMaterialReorder(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialReorderReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "MaterialReordered");

            string factoryLocation = request.Resource.FactoryLocation;
            DateTime eventDateTime = request.Resource.TimeStamp;
            double nSecondsOld = System.Math.Abs((System.DateTime.UtcNow - eventDateTime.ToUniversalTime()).TotalSeconds);
            if (nSecondsOld > m_ExtensionSettings.EventsExpiration)
            {
                m_SharedServices.Log.Warning(string.Format("[SetupCenter] Ignored MaterialReordered event on '{0}' because it occurred '{1:0.00}' seconds ago",
                                            factoryLocation,
                                            nSecondsOld));
                return;
            }

            foreach (MaterialReorderData reorderData in request.Resource.Reorders)
            {
                var line = reorderData.Line ?? "";
                var component = reorderData.Component ?? "";
                // When Location is null the ?. chain yields null and the text fields fall back to
                // an empty string, so Division becomes "" rather than "0".
                var division = reorderData.Location?.Division.ToString() ?? "";
                var level = reorderData.Location?.Level.ToString() ?? "";
                var tower = reorderData.Location?.Tower.ToString() ?? "";
                var track = reorderData.Location?.Track.ToString() ?? "";
                var stationTrack = reorderData.Location?.StationTrack.ToString() ?? "";
                var machineId = reorderData.Location?.Machine?.MachineId ?? "";
                // Numeric fields fall back to 0 instead, so a missing Location and a real value of
                // 0 look the same in the payload.
                var location = reorderData.Location?.Location ?? 0;
                var cassetteLevel = reorderData.Location?.CassetteLevel ?? 0;
                var dockingStationId = reorderData.Location?.DockingStation?.DockingStationId ?? "";
                var tableId = reorderData.Location?.TableId ?? "";
                var feederId = reorderData.Location?.FeederId ?? "";
                var feederType = reorderData.Location?.FeederType ?? 0;
                var cartridgeId = reorderData.Location?.CartridgeId ?? "";
                var cassetteId = reorderData.Location?.CassetteId ?? "";
                m_SharedServices.Log.Info("[SetupCenter] Received a MaterialReordered event on '" + factoryLocation + "', line:'" + line  + "' for component:'" + component + "'");

                EventOccurrence payload = new EventOccurrence("SetupCenter.Event.MaterialReordered", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.Line", line },
                    {"SetupCenter.Property.Component", component },
                    {"SetupCenter.Property.TimeStamp", reorderData.TimeStamp.ToUnixTimestamp()},
                    {"SetupCenter.Property.Component.Location.Division", division},
                    {"SetupCenter.Property.Component.Location.Level", level},
                    {"SetupCenter.Property.Component.Location.Tower", tower},
                    {"SetupCenter.Property.Component.Location.Track", track},
                    {"SetupCenter.Property.Component.Location.StationTrack", stationTrack},
                    {"SetupCenter.Property.Component.Location.Machine.MachineId", machineId},
                    {"SetupCenter.Property.Component.Location.Location", location},
                    {"SetupCenter.Property.Component.Location.CassetteLevel", cassetteLevel},
                    {"SetupCenter.Property.Component.Location.DockingStation.DockingStationId", dockingStationId},
                    {"SetupCenter.Property.Component.Location.TableId", tableId},
                    {"SetupCenter.Property.Component.Location.FeederId", feederId},
                    {"SetupCenter.Property.Component.Location.FeederType", feederType},
                    {"SetupCenter.Property.Component.Location.CartridgeId", cartridgeId},
                    {"SetupCenter.Property.Component.Location.CassetteId", cassetteId}
       
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }

        /// <summary>
        /// Forwards the report's PrinterConsumableData as a single payload value without
        /// conversion, null check or age check.
        /// </summary>
        void OnPrinterConsumablesUpdate(PrinterConsumablesUpdatedReport request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterConsumablesUpdated");

            EventOccurrence payload = new EventOccurrence("SetupCenter.Event.PrinterConsumablesUpdated", new Dictionary<string, object>
            {
                {"SetupCenter.Property.PrinterConsumableData", request.PrinterConsumableData }
            });
            m_SharedServices.EventDispatcher.TriggerEvent(payload);
        }

        /// <summary>
        /// Same pass-through pattern, carrying the report's PrinterMaterial.
        /// </summary>
        void OnPrinterMaterialVerify(PrinterMaterialVerifiedReport request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterMaterialVerified");

            EventOccurrence payload = new EventOccurrence("SetupCenter.Event.PrinterMaterialVerified", new Dictionary<string, object>
            {
                {"SetupCenter.Property.PrinterMaterial", request.PrinterMaterial }
            });
            m_SharedServices.EventDispatcher.TriggerEvent(payload);
        }

        /// <summary>
        /// Same pass-through pattern, carrying the report's PrinterTool.
        /// </summary>
        void OnPrinterToolVerify(PrinterToolVerifiedReport request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterToolVerified");

            EventOccurrence payload = new EventOccurrence("SetupCenter.Event.PrinterToolVerified", new Dictionary<string, object>
            {
                {"SetupCenter.Property.PrinterTool", request.PrinterTool }
            });
            m_SharedServices.EventDispatcher.TriggerEvent(payload);
        }

        /// <summary>
        /// Get Actual Setups
        /// </summary>
        public Dictionary<string,MachineSetup> GetActualSetups(ILineData line,List<string> machineIds)
        {
            // Find SetupCenter Service endpoint
            Uri setupCenterServiceUri = m_SharedServices.OibConfigurationManager.FindServiceEndpoint("SIPLACE.SetupCenter.MaterialControl", "net.tcp", "", line != null ? line.Isa95Path : null, true);

            // With no line, the endpoint search gets a null path and the error text names
            // "Enterprise"; with a line, the search uses Isa95Path while the message shows
            // FullPath.
            string setupCenterEndpoint = line != null ? line.FullPath.ToString() : "Enterprise";
            if (setupCenterServiceUri == null)
            {
                m_SharedServices.Log.Error("Unable to identify endpoint for SetupCenter. Line:'" + setupCenterEndpoint + "'!");
                throw new Exception("Unable to identify endpoint for SetupCenter. Line:'" + setupCenterEndpoint + "'!");
            }
            // Builds a new proxy for every call instead of using the one from Connect, so this
            // works before Connect and for any line.
            EndpointAddress endpointAddress = new EndpointAddress(setupCenterServiceUri, new System.ServiceModel.Channels.AddressHeader[] { });
            Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter SetupCenterProxy = new Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter(endpointAddress, EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString()));

            // machineIds is passed straight to the service; the dictionary is dumped and returned
            // as the service produced it.
            Dictionary<string, MachineSetup> dict = SetupCenterProxy.GetActualSetups(machineIds);

            m_SharedServices.DebugDumper.Dump(dict, "SetupCenter", "GetActualSetups");

            return dict;
        }

        /// <summary>
        /// Needs both ActiveRecipe and ActiveSetup; if either is missing only the dump happens.
        /// args itself is not null-checked, and the event has no timestamp and skips the age check.
        /// </summary>
        void OnNewRecipeActive(NewRecipeActiveReport args)
        {
            m_SharedServices.DebugDumper.Dump(args, "SetupCenter", "NewRecipeActive");
            if (args.ActiveRecipe != null && args.ActiveSetup != null)
            {
                string lineName = args.ActiveSetup.LinePath;
                string stationName = args.ActiveSetup.StationPath;
                string setupName = args.ActiveSetup.SetupPath;
                string recipeName = args.ActiveRecipe.RecipePath;

                m_SharedServices.Log.Info("[SetupCenter] Received a NewRecipeActive event on station '" + stationName + "', line:'" + lineName + "' for recipe:'" + recipeName +"'");

                EventOccurrence payload = new EventOccurrence("SetupCenter.Event.NewRecipeActive", new Dictionary<string, object>
                {
                    {"SetupCenter.Property.Line", lineName },
                    {"SetupCenter.Property.Station", stationName },
                    {"SetupCenter.Property.Setup", setupName },
                    {"SetupCenter.Property.Recipe", recipeName},
                    {"SetupCenter.Property.ProcessingAreaPosition", args.ActiveRecipe.ProcessingAreaPosition},
                    {"SetupCenter.Property.ConveyorLanePosition", args.ActiveRecipe.ConveyorLanePosition},
                    {"SetupCenter.Property.ConveyorStopperPosition", args.ActiveRecipe.ConveyorStopperPosition},
                    {"SetupCenter.Property.ProcessingMode", args.ActiveRecipe.ProcessingMode},
                    {"SetupCenter.Property.PcbBarcode", args.ActiveRecipe.PcbBarcode},
                    {"SetupCenter.Property.BarcodeReaderPosition", args.ActiveRecipe.BarcodeReaderPosition},
                    {"SetupCenter.Property.PcbPath", args.ActiveRecipe.PcbPath},
                    {"SetupCenter.Property.PcbIndividualId", args.ActiveRecipe.PcbIndividualId},
                    {"SetupCenter.Property.PcbSide", args.ActiveRecipe.PcbSide}
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }

        /// <summary>
        /// Line and machine id come from Resource.Machine, station and setup names from Resource
        /// itself; the timestamp uses ToUnixTimestamp(false), where the other handlers use the
        /// default argument.
        /// </summary>
        void OnNewSetupActive(NewSetupActiveReportRequest request)
        {
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "NewSetupActive");
            // A report without Machine is dumped but fires no event.
            if (request != null && request.Resource != null && request.Resource.Machine != null)
            {
                string lineName = request.Resource.Machine.LinePath;
                string stationName = request.Resource.StationName;
                string stationMachineId = request.Resource.Machine.MachineId;
                string setupName = request.Resource.SetupName;

                m_SharedServices.Log.Info("[SetupCenter] Received a NewSetupActive event on station '" + stationName + "', line:'" + lineName + "' for setup:'" + setupName + "'");

                EventOccurrence payload = new EventOccurrence("SetupCenter.Event.NewSetupActive", new Dictionary<string, object>
                {
                    {"SetupCenter.Property.Line", lineName },
                    {"SetupCenter.Property.Station", stationName },
                    {"SetupCenter.Property.StationId", stationMachineId },
                    {"SetupCenter.Property.Setup", setupName },
                    {"SetupCenter.Property.TimeStamp", request.Resource.TimeStamp.ToUnixTimestamp(false) },

                    {"SetupCenter.Property.MachineType", request.Resource.Machine.MachineType },
                    {"SetupCenter.Property.FactoryLocation", request.Resource.FactoryLocation },

                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }

        /// <summary>
        /// The packaging and splice handlers share a pattern: dump, warn and stop when the list is
        /// missing or empty, otherwise map each item to a driver object and fire
        /// "SetupCenter.Event.&lt;name&gt;" with factory location, Unix time and the mapped list;
        /// none applies the age check.
        /// </summary>
        void OnPackagingUnitCreated(PackagingUnitCreatedReportRequest request)
        {
            const string eventName = "PackagingUnitCreated";
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // A null request, Resource or list takes this branch; an existing but empty list falls
            // through to the next one.
            if (!(request != null && request.Resource != null) || request.Resource.PackagingUnitManagementDataList == null)
            {
                m_SharedServices.Log.Warning("[SetupCenter] Received a '" + eventName + "' event without a valid request");
            }
            else if (request.Resource.PackagingUnitManagementDataList == null || !(request.Resource.PackagingUnitManagementDataList.Count > 0))
            {
                m_SharedServices.Log.Warning("[SetupCenter] Received a '" + eventName + "' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                DateTime eventDateTime = request.Resource.TimeStamp;

                // ToList runs the mapping now, keeping only PackagingUnit and Source from each
                // entry.
                var packagingUnits = request.Resource.PackagingUnitManagementDataList.Select(data => new PackagingUnitData
                {
                    PackagingUnit = data.PackagingUnit,
                    Source = data.Source,
                }).ToList();

                EventOccurrence payload = new EventOccurrence($"SetupCenter.Event.{eventName}", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.TimeStamp", eventDateTime.ToUnixTimestamp() },
                    {"SetupCenter.Property.PackagingUnits", packagingUnits }
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }
        void OnPackagingQuantityChanged(PackagingQuantityChangedReportRequest request)
        {
            const string eventName = "PackagingQuantityChanged";
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // One ?. chain covers a null request, Resource or list; an empty list leads to the
            // same warning.
            if (request?.Resource?.PackagingUnitQuantities == null || !(request.Resource.PackagingUnitQuantities.Count > 0))
            {
                m_SharedServices.Log.Warning("[SetupCenter] Received a '" + eventName + "' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                DateTime eventDateTime = request.Resource.TimeStamp;

                // Keeps the packaging unit, source, quantity correction and change reason of each
                // entry.
                var packagingUnits = request.Resource.PackagingUnitQuantities.Select(data => new PackagingUnitQuantity
                {
                    PackagingUnit = data.PackagingUnit,
                    Source = data.Source,
                    QuantityCorrection = data.QuanityCorrection,
                    StationQuantityChangeReason = data.StationQuantityChangeReason
                }).ToList();

                EventOccurrence payload = new EventOccurrence($"SetupCenter.Event.{eventName}", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.TimeStamp", eventDateTime.ToUnixTimestamp() },
                    {"SetupCenter.Property.PackagingUnitQuantities", packagingUnits }
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }

        void OnPackagingUnitConsumed(PackagingUnitConsumedReportRequest request)
        {
            const string eventName = "PackagingUnitConsumed";
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // Same single check as OnPackagingQuantityChanged, here on PackagingUnitLocations.
            if (request?.Resource?.PackagingUnitLocations == null || !(request.Resource.PackagingUnitLocations.Count > 0))
            {
                m_SharedServices.Log.Warning("[SetupCenter] Received a '" + eventName + "' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                DateTime eventDateTime = request.Resource.TimeStamp;

                // The Objects. prefix names the driver's PackagingUnitLocation type explicitly;
                // each entry keeps its unit, setup path and component location.
                var packagingUnits = request.Resource.PackagingUnitLocations.Select(data => new Objects.PackagingUnitLocation
                {
                    PackagingUnit = data.PackagingUnit,
                    SetupPath = data.SetupPath,
                    ComponentLocation = data.ComponentLocation
                }).ToList();

                EventOccurrence payload = new EventOccurrence($"SetupCenter.Event.{eventName}", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.TimeStamp", eventDateTime.ToUnixTimestamp() },
                    {"SetupCenter.Property.PackagingUnitLocations", packagingUnits }
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }

        /// <summary>
        /// Same pattern for splice chain splits, keeping Split and Remaining for each entry in the
        /// list.
        /// </summary>
        void OnSpliceChainSplit(SpliceChainSplitReportRequest request)
        {
            const string eventName = "SpliceChainSplit";
            m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            if (request?.Resource?.SpliceChainSplitList == null || !(request.Resource.SpliceChainSplitList.Count > 0))
            {
                m_SharedServices.Log.Warning("[SetupCenter] Received a '" + eventName + "' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                DateTime eventDateTime = request.Resource.TimeStamp;

                var spliceChainSplitList = request.Resource.SpliceChainSplitList.Select(data => new Objects.SpliceChainSplit
                {
                    Split = data.Split,
                    Remaining = data.Remaining
                }).ToList();

                EventOccurrence payload = new EventOccurrence($"SetupCenter.Event.{eventName}", new Dictionary<string, dynamic>
                {
                    {"SetupCenter.Property.FactoryLocation", factoryLocation },
                    {"SetupCenter.Property.TimeStamp", eventDateTime.ToUnixTimestamp() },
                    {"SetupCenter.Property.SpliceChainSplitList", spliceChainSplitList }
                });
                m_SharedServices.EventDispatcher.TriggerEvent(payload);
            }
        }
    }
}

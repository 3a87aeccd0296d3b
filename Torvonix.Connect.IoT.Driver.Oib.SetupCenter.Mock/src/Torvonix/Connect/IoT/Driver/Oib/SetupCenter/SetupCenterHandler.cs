/*
 * Connects the driver to a SetupCenter service found through OIB, in two directions. Incoming
 * SetupCenter push events arrive over a net.tcp subscription and are republished as
 * EventOccurrence objects named "SetupCenter.Event.<name>" through the shared EventDispatcher.
 * Outgoing driver requests (readiness checks, changeover table moves, packaging unit
 * create/update/delete/lock/unlock, actual setups) are sent to the service through a proxy. The
 * constructor wires dependencies and registers the driver commands; Connect must run next, because
 * it attaches the handlers, opens the subscription and creates the proxy that most request methods
 * require. Disconnect disposes the event receiver. Feeder, MaterialMoved and MaterialReordered
 * events are dropped when their timestamp lies further than EventsExpiration seconds from the
 * current UTC time.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
    using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects;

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

    using Microsoft.Extensions.DependencyInjection;

    using SiplaceSetupCenterEventReceiver;

    /// <summary>
    /// Setup Center Handler definition.
    /// </summary>
    public class SetupCenterHandler : IExtensionHandler
    {
        /// <summary>
        /// Bundle of shared services that every method here relies on: the log, the command
        /// registry, the OIB configuration manager, the OIB core helpers, the communication
        /// settings, the debug dumper and the event dispatcher.
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// Settings read by the constructor (subscription name suffix) and by the event code
        /// (callback port, subscription expiration in hours, event age limit in seconds).
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        private IServiceProvider m_Provider;

        /// <summary>
        /// Driver logger, used only for the endpoint-not-found error in Connect; all other logging
        /// goes through m_SharedServices.Log.
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// Event receiver taken from the provider in the constructor. Connect attaches handlers to
        /// it and subscribes through it. Disconnect disposes it and sets it to null, so Connect
        /// cannot be used on this instance afterwards because it dereferences this field.
        /// </summary>
        private EventReceiver m_setupCenterEventReceiver;

        /// <summary>
        /// Proxy created at the end of a successful Connect and null until then. Every request
        /// method except GetActualSetups and getConfiguration throws while it is null. Disconnect
        /// does not reset it.
        /// </summary>
        private SiplaceSetupCenter m_SiplaceSetupCenterProxy;

        /// <summary>
        /// Base name of the local callback service. Being readonly still lets the constructor
        /// append the subscription suffix. The resulting value becomes the last path segment of the
        /// callback address that Connect builds.
        /// </summary>
        private readonly string c_ClientServiceName = "SetupCenterReceiver.ConnectIoT.Service";

        /// <summary>
        /// Service name passed to the configuration manager in Connect to find the SetupCenter
        /// endpoint. GetActualSetups repeats the same literal rather than reading this field.
        /// </summary>
        private readonly string c_OibClientServiceName = "SIPLACE.SetupCenter.MaterialControl";

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupCenterHandler"/> class.
        /// </summary>
        /// <param name="provider">The service provider.</param>
        public SetupCenterHandler(IServiceProvider provider)
        {
            // Each dependency is resolved with GetRequiredService. Construction therefore throws
            // if the provider lacks the logger, the settings, the shared services, any of the ten
            // commands or the event receiver.
            this.m_Provider = provider;
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            this.m_SharedServices = provider.GetRequiredService<SharedServices>();

            // Registers the ten command objects with the shared command handler when the handler
            // is built. The commands are known before Connect has run, even though most of them
            // need the proxy that Connect creates.
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<GetActualSetupsCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<IsMachineReadyForMoveInChangeoverTablesCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<IsMachineReadyForMoveOutChangeoverTablesCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<MoveChangeoverTableIntoStationLocationCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<MoveChangeoverTableOutOfStationLocationCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<PackagingUnitsCreateCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<PackagingUnitsDeleteCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<PackagingUnitsLockCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<PackagingUnitsUnlockCommand>());
            this.m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<PackagingUnitsUpdateCommand>());

            // Appends the configured suffix to the callback service name. For example, a suffix of
            // "_2" yields "SetupCenterReceiver.ConnectIoT.Service_2", which then appears at the
            // end of the callback address.
            this.c_ClientServiceName += this.m_ExtensionSettings.SubscriptionNameSuffixResolved;

            // The receiver is only obtained here; no handler is attached and nothing is subscribed
            // until Connect runs.
            this.m_setupCenterEventReceiver = provider.GetRequiredService<EventReceiver>();
        }

        /// <summary>
        /// Connects to the SetupCenter on the specific line.
        /// </summary>
        /// <param name="serviceIsa95Path">ISA95 path for a specific driver (can be specified if line is not provided).</param>
        /// <param name="line">Line object for connection.</param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // The line's full path, when a line is given, replaces serviceIsa95Path in log text
            // and in the event filter. The SetupCenter endpoint lookup further down always uses
            // serviceIsa95Path, with or without a line.
            var lineReference = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            // Handlers are attached before SubscribeToCoreEvents, so events delivered right after
            // the subscription already have a handler. Each Connect call attaches all fourteen
            // again, so a second call on the same instance would run every handler twice per
            // event.
            this.m_setupCenterEventReceiver.InstantFeederRemoved += this.OnInstantFeederRemoved;
            this.m_setupCenterEventReceiver.InstantFeederPlaced += this.OnInstantFeederPlaced;
            this.m_setupCenterEventReceiver.FeederPlaced += this.OnFeederPlaced;
            this.m_setupCenterEventReceiver.MaterialMoved += this.OnMaterialMoved;
            this.m_setupCenterEventReceiver.MaterialReordered += this.OnMaterialReorder;
            this.m_setupCenterEventReceiver.PrinterConsumablesUpdated += this.OnPrinterConsumablesUpdate;
            this.m_setupCenterEventReceiver.PrinterMaterialVerified += this.OnPrinterMaterialVerify;
            this.m_setupCenterEventReceiver.PrinterToolVerified += this.OnPrinterToolVerify;
            this.m_setupCenterEventReceiver.NewRecipeActive += this.OnNewRecipeActive;
            this.m_setupCenterEventReceiver.NewSetupActive += this.OnNewSetupActive;
            this.m_setupCenterEventReceiver.PackagingUnitCreated += this.OnPackagingUnitCreated;
            this.m_setupCenterEventReceiver.PackagingQuantityChanged += this.OnPackagingQuantityChanged;
            this.m_setupCenterEventReceiver.PackagingUnitConsumed += this.OnPackagingUnitConsumed;
            this.m_setupCenterEventReceiver.SpliceChainSplit += this.OnSpliceChainSplit;

            // The subscription manager is the WS-Eventing endpoint of the Eventing service that the
            // configuration manager names; without one, the configuration manager's own address
            // is used.
            var subscriptionManager = this.m_SharedServices.OibConfigurationManager.FindServiceEndpoint("Eventing", "net.tcp", "Eventing.Services/SubscriptionManager", null, false);
            // The lookup result is kept only when its path ends with the subscription manager
            // path. A null lookup result also fails this test, because the null-conditional yields
            // null, which is not equal to true. In both cases the description below falls back to
            // the configuration manager's address and port.
            if (subscriptionManager?.AbsolutePath.EndsWith("Eventing.Services/SubscriptionManager") != true) subscriptionManager = null;

            var subscriptionDescription = new EventReceiverSubscriptionDescription
            {
                CoreComputerName = subscriptionManager?.Host ?? this.m_SharedServices.CommunicationSettings.ConfigurationManagerAddress,
                UseCoreTcpPort = true,
                CorePortNumber = subscriptionManager?.Port ?? this.m_SharedServices.CommunicationSettings.ConfigurationManagerPort,

                EventReceiverCallbackServiceAddress = $"net.tcp://{this.m_SharedServices.OibCore.MachineName()}:{this.m_SharedServices.OibCore.TcpPort(this.m_ExtensionSettings.CallbackPort, this.m_SharedServices.CommunicationSettings.CallbackBasePort + this.m_ExtensionSettings.CallbackPortRange)}/{this.c_ClientServiceName}",

                FilterDataType = line == null ? FilterDataType.None : FilterDataType.LinePath,
                FilterIsCaseInvariant = false,
                FilterStrings = new List<string> { lineReference },

                NonPermanentSubscription = true,
                SubscriptionTimeout = new TimeSpan(this.m_ExtensionSettings.SubscriptionExpiration, 0, 0),
                AutorenewSubscription = true
            };

            // Subscribes before the proxy exists. If the endpoint lookup below fails, the
            // subscription and the attached handlers stay active while m_SiplaceSetupCenterProxy
            // stays null, so events still flow but requests are refused.
            this.m_setupCenterEventReceiver.SubscribeToCoreEvents(subscriptionDescription);
            this.m_SharedServices.Log.Info("SetupCenter Subscription '{0}' created", subscriptionDescription.SubscriptionIdString);

            // Find the endpoint for the SetupCenter service on the line and create a new proxy
            var endpointAddress = this.m_SharedServices.OibConfigurationManager.FindServiceEndpoint(this.c_OibClientServiceName, "net.tcp", string.Empty, serviceIsa95Path);

            // Verify an endpoint was found
            if (endpointAddress == null)
            {
                // The failure is logged through the driver logger and thrown as a plain Exception,
                // so the caller of Connect sees it, and the proxy field is left unset.
                this.m_Log.Error("Unable to identify endpoint for SetupCenter. Tree element:'" + serviceIsa95Path + "'!");
                throw new Exception("Unable to identify endpoint for SetupCenter. Tree element:'" + serviceIsa95Path + "'!");
            }

            this.m_SharedServices.Log.Info($"Creating SetupCenter connection to '{endpointAddress}'. Line:'{lineReference}'");
            // The binding is built from the endpoint string, so its transport follows the address
            // the configuration manager returned. The proxy created here is the one shared by all
            // instance request methods except GetActualSetups.
            this.m_SiplaceSetupCenterProxy = new SiplaceSetupCenter(new EndpointAddress(endpointAddress.ToString()), EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString()));
        }

        /// <summary>
        /// Disconnects from the SetupCenter  on the specific line.
        /// </summary>
        /// <param name="serviceIsa95Path">ISA95 path for a specific driver (can be specified if line is not provided).</param>
        /// <param name="line">Line object for connection.</param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // Only the event receiver is released; the proxy field keeps its value, so request
            // methods keep working after Disconnect. Any exception from Dispose is logged with the
            // line reference and swallowed, so Disconnect itself does not throw.
            var lineReference = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            try
            {
                if (this.m_setupCenterEventReceiver != null)
                {
                    this.m_SharedServices.Log.Info("Disconnecting from SetupCenter for '" + lineReference + "'");
                    this.m_setupCenterEventReceiver.Dispose();
                    // Clearing the field makes a second Disconnect call a no-op apart from
                    // computing lineReference.
                    this.m_setupCenterEventReceiver = null;
                }
            }
            catch (Exception ex)
            {
                this.m_SharedServices.Log.Error("Failed to disconnect from SetupCenter: " + ex.Message + " for '" + lineReference + "'");
            }
        }

        /// <summary>
        /// Retrieves the SetupCenter Configuration.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <returns>The configuration.</returns>
        public static Configuration getConfiguration(EndpointAddress endpointAddress)
        {
            // Static and independent of Connect. Each call builds a new proxy for the given
            // address, with a binding derived from the address string, and returns the service
            // configuration as received. Exceptions from the call reach the caller.
            SiplaceSetupCenter setupCenterProxy = new SiplaceSetupCenter(endpointAddress, EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString()));

            return setupCenterProxy.GetConfiguration();
        }

        /// <summary>
        /// Tells the Setupcenter to check if a machine is ready for MoveIn changeover tables.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <param name="line">The line.</param>
        /// <returns>The IsMachineReadyForMoveInChangeoverTables response.</returns>
        public IsMachineReadyForMoveInChangeoverTablesResponse IsMachineReadyForMoveInChangeoverTables(IStationData station, ILineData line = null)
        {
            // The same guard starts every proxy-based request method: a null proxy means Connect
            // did not complete, and the method fails before anything is sent.
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // station?.FullPath tolerates null, but station.SerialNumber is dereferenced both here
            // and in the request, so station must not be null. The line parameter appears only in
            // this log text.
            this.m_SharedServices.Log.Info("Checking IsMachineReadyForMoveInChangeoverTables for station '" + station?.FullPath + "', SN '" + station.SerialNumber + "' in line '" + line?.FullPath + "'");
            // The service identifies the machine only by the station's serial number.
            var request = new IsMachineReadyForMoveInChangeoverTablesRequest()
            {
                MachineId = station.SerialNumber
            };

            var response = this.m_SiplaceSetupCenterProxy.IsMachineReadyForMoveInChangeoverTables(request);
            // The raw response is recorded under the "SetupCenter" category and this method's
            // name, then returned unchanged; a service fault propagates without being caught.
            this.m_SharedServices.DebugDumper.Dump(response, "SetupCenter", nameof(this.IsMachineReadyForMoveInChangeoverTables));

            return response;
        }

        /// <summary>
        /// Tells the Setupcenter to check if a machine is ready for MoveOut changeover tables.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <param name="line">The line.</param>
        /// <returns>The IsMachineReadyForMoveOutChangeoverTables response.</returns>
        public IsMachineReadyForMoveOutChangeoverTablesResponse IsMachineReadyForMoveOutChangeoverTables(IStationData station, ILineData line = null)
        {
            // Same flow as the move-in readiness check, using the MoveOut request and response
            // types.
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            this.m_SharedServices.Log.Info("Checking IsMachineReadyForMoveOutChangeoverTables for station '" + station?.FullPath + "', SN '" + station.SerialNumber + "' in line '" + line?.FullPath + "'");

            var request = new IsMachineReadyForMoveOutChangeoverTablesRequest()
            {
                MachineId = station.SerialNumber
            };

            var response = this.m_SiplaceSetupCenterProxy.IsMachineReadyForMoveOutChangeoverTables(request);
            this.m_SharedServices.DebugDumper.Dump(response, "SetupCenter", nameof(this.IsMachineReadyForMoveOutChangeoverTables));

            return response;
        }

        /// <summary>
        /// Tells the Setupcenter to move changeover table into a station location.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <param name="location">The location key.</param>
        /// <param name="line">The line.</param>
        /// <returns>The MoveChangeoverTableIntoStationLocation response.</returns>
        public MoveChangeoverTableIntoStationLocationResponse MoveChangeoverTableIntoStationLocation(IStationData station, int location, ILineData line = null)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // The device number comes from the station's Locations, keyed by the location number
            // as a string, and falls back to 1 when the station, its Locations or the entry yields
            // null. Example: location 3 whose "3" entry has DeviceNumber 2 gives device 2; with no
            // "3" entry the device is 1.
            var device = station?.Locations?.GetValue(location.ToString(), null)?.DeviceNumber ?? 1;

            this.m_SharedServices.Log.Info($"Requesting MoveChangeoverTableIntoStationLocation for station '{station?.FullPath}', SN '{station.SerialNumber}', location '{location}', device='{device}', in line '{line?.FullPath}'");

            // The request carries the resolved device, the location number as passed and the
            // serial number. Here station must be non-null even though the lookup above tolerates
            // null.
            var request = new MoveChangeoverTableIntoStationLocationRequest()
            {
                DeviceNumber = device,
                LocationNumber = location,
                MachineId = station.SerialNumber
            };

            // Proxy faults reach the caller directly; the response is dumped and returned as is.
            var response = this.m_SiplaceSetupCenterProxy.MoveChangeoverTableIntoStationLocation(request);
            this.m_SharedServices.DebugDumper.Dump(response, "SetupCenter", nameof(this.MoveChangeoverTableIntoStationLocation));

            return response;
        }

        /// <summary>
        /// Tells the Setupcenter to move changeover table out of a station location.
        /// </summary>
        /// <param name="station">The station.</param>
        /// <param name="location">The location key.</param>
        /// <param name="line">The line.</param>
        /// <returns>The MoveChangeoverTableOutOfStationLocation response.</returns>
        public MoveChangeoverTableOutOfStationLocationResponse MoveChangeoverTableOutOfStationLocation(IStationData station, int location, ILineData line = null)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // Same device resolution as the move-in method, so both directions address the same
            // device for a given location key.
            var device = station?.Locations?.GetValue(location.ToString(), null)?.DeviceNumber ?? 1;
            this.m_SharedServices.Log.Info($"Requesting MoveChangeoverTableOutOfStationLocation for station '{station?.FullPath}', SN '{station.SerialNumber}', location '{location}', device='{device}', in line '{line?.FullPath}'");

            var request = new MoveChangeoverTableOutOfStationLocationRequest()
            {
                DeviceNumber = device,
                LocationNumber = location,
                MachineId = station.SerialNumber
            };

            var response = this.m_SiplaceSetupCenterProxy.MoveChangeoverTableOutOfStationLocation(request);
            this.m_SharedServices.DebugDumper.Dump(response, "SetupCenter", nameof(this.MoveChangeoverTableOutOfStationLocation));

            return response;
        }

        /// <summary>
        /// Invokes the create method.
        /// </summary>
        /// <param name="packagingUnits">The list of material units to create in OIB SetupCenter.</param>
        /// <returns>Create result.</returns>
        public List<PackagingUnitResult> Create(List<PackagingUnit> packagingUnits)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // One log line is added per packaging unit UID after a header. An empty list logs only
            // the header and still calls the service; a null list throws in this loop before any
            // call is made.
            var logMessage = "Invoking 'ISiplaceSetupCenter.Create' for Material(s):";
            foreach (var pu in packagingUnits)
            {
                logMessage += "\n\t" + pu.UID;
            }

            this.m_SharedServices.Log.Info(logMessage);

            // The list is copied into an array for the proxy call, so later changes to the
            // caller's list do not affect the request.
            var results = this.m_SiplaceSetupCenterProxy.Create(packagingUnits.ToArray());
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", nameof(this.Create));

            // A null service result is returned as null, not as an empty list, so callers must
            // check for null. Otherwise the results are copied into a new list in the order the
            // service returned them.
            List<PackagingUnitResult> listResults = null;
            if (results != null)
            {
                listResults = new List<PackagingUnitResult>();
                listResults.AddRange(results.ToList());
            }

            return listResults;
        }

        /// <summary>
        /// Invokes the update method.
        /// </summary>
        /// <param name="packagingUnits">The list of material units to update in OIB SetupCenter.</param>
        /// <returns>Update result.</returns>
        public List<PackagingUnitResult> Update(List<PackagingUnit> packagingUnits)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // Same logging, null handling and result copy as Create, applied to the Update call.
            var logMessage = "Invoking 'ISiplaceSetupCenter.Update' for Material(s):";
            foreach (var pu in packagingUnits)
            {
                logMessage += "\n\t" + pu.UID;
            }

            this.m_SharedServices.Log.Info(logMessage);

            var results = this.m_SiplaceSetupCenterProxy.Update(packagingUnits.ToArray());
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", nameof(this.Update));

            List<PackagingUnitResult> listResults = null;
            if (results != null)
            {
                listResults = new List<PackagingUnitResult>();
                listResults.AddRange(results.ToList());
            }

            return listResults;
        }

        /// <summary>
        /// Invokes the delete method.
        /// </summary>
        /// <param name="packagingUnits">The list of material units to delete in OIB SetupCenter.</param>
        /// <returns>Delete result.</returns>
        public List<PackagingUnitResult> Delete(List<PackagingUnit> packagingUnits)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            // Same pattern again for Delete, so a null result also comes back as null here.
            var logMessage = "Invoking 'ISiplaceSetupCenter.Delete' for Material(s):";
            foreach (var pu in packagingUnits)
            {
                logMessage += "\n\t" + pu.UID;
            }

            this.m_SharedServices.Log.Info(logMessage);

            var results = this.m_SiplaceSetupCenterProxy.Delete(packagingUnits.ToArray());
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", nameof(this.Delete));

            List<PackagingUnitResult> listResults = null;
            if (results != null)
            {
                listResults = new List<PackagingUnitResult>();
                listResults.AddRange(results.ToList());
            }

            return listResults;
        }

        /// <summary>
        /// Invokes the lock method.
        /// </summary>
        /// <param name="packagingUnits">The list of material units to lock in OIB SetupCenter.</param>
        /// <param name="reason">Reason for lock.</param>
        /// <returns>Lock result.</returns>
        public List<PackagingUnitResult> Lock(List<PackagingUnit> packagingUnits, string reason)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            var logMessage = "Invoking 'ISiplaceSetupCenter.LockPackagingUnits' for Material(s):";
            foreach (var pu in packagingUnits)
            {
                logMessage += "\n\t" + pu.UID;
            }

            this.m_SharedServices.Log.Info(logMessage);

            // Unlike Create, Update and Delete, the list is passed as is together with the reason,
            // and the response wraps the results. Its Results list is returned directly, and a
            // null response yields null. The dump is labelled with the service operation name
            // rather than this method's name.
            var results = this.m_SiplaceSetupCenterProxy.LockPackagingUnits(packagingUnits, reason);
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", "LockPackagingUnits");

            return results?.Results;
        }

        /// <summary>
        /// Invokes the unlock method.
        /// </summary>
        /// <param name="packagingUnits">The list of material units to unlock in OIB SetupCenter.</param>
        /// <returns>Unlock result.</returns>
        public List<PackagingUnitResult> Unlock(List<PackagingUnit> packagingUnits)
        {
            if (this.m_SiplaceSetupCenterProxy == null)
            {
                throw new Exception("No connection with SetupCenter was established. Please check configuration and logs");
            }

            var logMessage = "Invoking 'ISiplaceSetupCenter.UnlockPackagingUnits' for Material(s):";
            foreach (var pu in packagingUnits)
            {
                logMessage += "\n\t" + pu.UID;
            }

            this.m_SharedServices.Log.Info(logMessage);

            // Same as Lock without a reason: the list goes to UnlockPackagingUnits unchanged, and
            // Results is returned, or null when the response is null.
            var results = this.m_SiplaceSetupCenterProxy.UnlockPackagingUnits(packagingUnits);
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", "UnlockPackagingUnits");

            return results?.Results;
        }

        #region Feeder Tracking Events

        /// <summary>
        /// Groups feeder locations by station serial number and raises one
        /// "SetupCenter.Event.&lt;action&gt;" event per station. The three dictionaries share the
        /// serial as key and are filled together, so every key in feeders also exists in stations
        /// and lines. Example: four locations, three on machine A and one on machine B, give two
        /// events, with A carrying three feeders. A location whose Machine or MachineId is null is
        /// dropped.
        /// </summary>
        private void FeederTrackingEvent(string action, DateTime feederDateTime, List<FeederLocation> feederLocations)
        {
            Dictionary<string, IStationData> stations = new Dictionary<string, IStationData>();
            Dictionary<string, ILineData> lines = new Dictionary<string, ILineData>();
            Dictionary<string, List<FeederLocationData>> feeders = new Dictionary<string, List<FeederLocationData>>();

            foreach (var feederLocation in feederLocations)
            {
                // Copies each division's number and cycle count into driver objects; the list
                // belongs to this location only.
                var feederDivisions = new List<FeederDivision>();
                foreach (var division in feederLocation.Divisions)
                {
                    var feederDivision = new FeederDivision()
                    {
                        DivisionNumber = division.DivisionNumber,
                        CycleCount = division.CycleCount,
                    };

                    feederDivisions.Add(feederDivision);
                }

                var stationSerialNumber = string.Empty;
                var feederId = feederLocation.FeederId;
                var track = feederLocation.Track;

                // The station and line objects come from the first location seen for a serial.
                // Later locations of the same machine reuse them, even if their machine name or
                // line path differ.
                if (feederLocation.Machine != null && feederLocation.Machine.MachineId != null)
                {
                    stationSerialNumber = feederLocation.Machine.MachineId;
                    if (!stations.ContainsKey(stationSerialNumber))
                    {
                        // Friendly station and line names are resolved through OibCore at grouping
                        // time, once per station.
                        stations.Add(stationSerialNumber, new StationData() { SerialNumber = stationSerialNumber, FullPath = feederLocation.Machine.MachineName, FriendlyName = this.m_SharedServices.OibCore.ResolveStationName(feederLocation.Machine.MachineName), Model = feederLocation.Machine.MachineType });
                        lines.Add(stationSerialNumber, new LineData() { FullPath = feederLocation.Machine.LinePath, FriendlyName = this.m_SharedServices.OibCore.ResolveLineName(feederLocation.Machine.LinePath) });
                        feeders.Add(stationSerialNumber, new List<FeederLocationData>());
                    }

                    // Every feeder carries the event-wide timestamp passed in, not a per-location
                    // one.
                    feeders[stationSerialNumber].Add(new FeederLocationData() { FeederId = feederId, FeederType = feederLocation.FeederType, Location = feederLocation.Location, Track = track, TableId = feederLocation.TableId, TimeStamp = feederDateTime.ToUnixTimestamp(true), FeederDivision = feederDivisions });
                }
            }

            foreach (var stationFeeders in feeders)
            {
                var line = lines[stationFeeders.Key];
                var station = stations[stationFeeders.Key];

                // Age is the absolute difference in seconds between UTC now and the event time.
                // With EventsExpiration at 60, an event 75 seconds old, or 75 seconds in the
                // future, is only logged as a warning. Every station uses the same feederDateTime,
                // and only UtcNow changes between iterations.
                var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(feederDateTime.ToUniversalTime()).TotalSeconds);
                if (differenceFromNow > this.m_ExtensionSettings.EventsExpiration)
                {
                    this.m_SharedServices.Log.Warning($"[SetupCenter] Ignored Feeder '{action}' event on line='{line?.FullPath}', station='{station?.FullPath}' because it occurred '{differenceFromNow:0.00}' seconds ago");
                }
                else
                {
                    string eventName = "SetupCenter.Event." + action;

                    var properties = new Dictionary<string, object>();

                    // Line and station are serialized to JSON. Feeders go out as a deferred Select
                    // of JSON strings, evaluated whenever the consumer enumerates the property.
                    properties.Add("SetupCenter.Property.Line", line.ToJson());
                    properties.Add("SetupCenter.Property.Station", station.ToJson());
                    properties.Add("SetupCenter.Property.TimeStamp", feederDateTime.ToUnixTimestamp(true));
                    properties.Add("SetupCenter.Property.Feeders", stationFeeders.Value.Select(f => f.ToJson()));
                    properties.Add("SetupCenter.Property.Station.SiplaceProOID", station.SiplaceProOID);

                    var eventOccurence = new EventOccurrence(eventName, properties);
                    // Each station's event is dispatched as soon as it is built, before the next
                    // station is processed.
                    this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
                }
            }
        }

        #endregion

        #region Setup Center events

        private void OnInstantFeederRemoved(FeederRemovedReportRequest request)
        {
            // The dump comes first, so a request that is then discarded is still recorded.
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "InstantFeedersRemoved");

            // Forwards only when the request, its resource and a non-empty FeederLocations list
            // are present; otherwise nothing is raised or logged.
            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                this.FeederTrackingEvent("FeedersRemoved", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        private void OnInstantFeederPlaced(FeederPlacedReportRequest request)
        {
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "InstantFeedersPlaced");

            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                // The instant variant raises "InstantFeedersPlaced", kept apart from
                // OnFeederPlaced's "FeedersPlaced" although both take the same request type.
                this.FeederTrackingEvent("InstantFeedersPlaced", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        private void OnFeederPlaced(FeederPlacedReportRequest request)
        {
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "FeedersPlaced");

            if (request is object && request.Resource is object && request.Resource.FeederLocations is object && request.Resource.FeederLocations.Count > 0)
            {
                // Regular placement maps to "FeedersPlaced"; the same null and empty checks apply.
                this.FeederTrackingEvent("FeedersPlaced", request.Resource.TimeStamp, request.Resource.FeederLocations);
            }
        }

        private void OnMaterialMoved(MaterialMovedReportRequest request)
        {
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "MaterialMoved");

            // Unlike the feeder handlers, request and Resource are dereferenced without checks, so
            // a null request or resource throws inside this handler.
            var factoryLocation = request.Resource.FactoryLocation;
            var timeStamp = request.Resource.TimeStamp;

            // Age is judged once, from the resource timestamp. The per-entry timestamps are
            // forwarded but not checked, so either all entries are published or none.
            var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);
            if (differenceFromNow > this.m_ExtensionSettings.EventsExpiration)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Ignored MaterialMoved event on '{factoryLocation}' because it occurred '{differenceFromNow:0.00}' seconds ago");
            }
            else
            {
                string eventName = "SetupCenter.Event.MaterialMoved";

                // One MaterialMoved event per movement entry; a null MaterialMovementData list
                // throws here. Example: three entries raise three MaterialMoved events followed by
                // one MaterialsMoved event, four in total.
                foreach (var data in request.Resource.MaterialMovementData)
                {

                    // Raw Action and Source values are cast to the driver enums. A value with no
                    // matching member still passes through as its number.
                    var action = (SetupCenter.Enums.MaterialMovementActionValues)data.Action;
                    var source = (SetupCenter.Enums.MaterialMovementSourceValues)data.Source;
                    // Null Line and Setup become empty strings, so consumers always receive a
                    // string.
                    var line = data.Line ?? "";
                    var setup = data.Setup ?? "";

                    this.m_SharedServices.Log.Info($"[SetupCenter] Received a MaterialMoved event on '{factoryLocation}' with action '{action}' and source '{source}'. Line:'{line}', Setup:'{setup}'");

                    var properties = new Dictionary<string, object>()
                    {
                        { "SetupCenter.Property.FactoryLocation", factoryLocation },
                        { "SetupCenter.Property.Action", action },
                        { "SetupCenter.Property.Source", source },
                        { "SetupCenter.Property.Line", line },
                        { "SetupCenter.Property.Setup", setup },
                        { "SetupCenter.Property.TimeStamp", data.TimeStamp.ToUnixTimestamp(true) },
                        { "SetupCenter.Property.PackagingUnitLocation", data.PackagingUnitLocation },
                    };

                    var eventOccurence = new EventOccurrence(eventName, properties);
                    this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
                }

                // The aggregate event repeats every entry as an array of anonymous objects, with
                // the same casts and empty-string defaults. It is dispatched after all
                // single-entry events.
                var materialsMovedEventName = "SetupCenter.Event.MaterialsMoved";

                var materialsMovedProperties = new Dictionary<string, object>()
                {
                    { "SetupCenter.Property.FactoryLocation", factoryLocation },
                    { "SetupCenter.Property.MaterialsMoved", request.Resource.MaterialMovementData.Select(materialMoveData => new
                        {
                            Action = (SetupCenter.Enums.MaterialMovementActionValues)materialMoveData.Action,
                            Source = (SetupCenter.Enums.MaterialMovementSourceValues)materialMoveData.Source,
                            Line = materialMoveData.Line ?? string.Empty,
                            Setup = materialMoveData.Setup ?? string.Empty,
                            TimeStamp = materialMoveData.TimeStamp.ToUnixTimestamp(true),
                            PackagingUnitLocation = materialMoveData.PackagingUnitLocation
                        }).ToArray()
                    }
                };

                var materialsMovedEvent = new EventOccurrence(materialsMovedEventName, materialsMovedProperties);
                this.m_SharedServices.EventDispatcher.TriggerEvent(materialsMovedEvent);
            }
        }

        private void OnMaterialReorder(MaterialReorderReportRequest request)
        {
            // Same unchecked access to request.Resource and the same age gate as OnMaterialMoved;
            // each reorder entry then yields its own event.
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "MaterialReordered");

            var factoryLocation = request.Resource.FactoryLocation;
            var timeStamp = request.Resource.TimeStamp;

            var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);
            if (differenceFromNow > this.m_ExtensionSettings.EventsExpiration)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Ignored MaterialReordered event on '{factoryLocation}' because it occurred '{differenceFromNow:0.00}' seconds ago");
            }
            else
            {
                foreach (var data in request.Resource.Reorders)
                {
                    var eventName = "SetupCenter.Event.MaterialReordered";

                    var line = data.Line ?? "";
                    var component = data.Component ?? "";
                    // Location fields are flattened into plain values. When Location is null, the
                    // text fields become empty strings and Location, CassetteLevel and FeederType
                    // become 0, so a missing location looks like one with zero values.
                    var locDivision = data.Location?.Division.ToString() ?? "";
                    var locLevel = data.Location?.Level.ToString() ?? "";
                    var locTower = data.Location?.Tower.ToString() ?? "";
                    var locTrack = data.Location?.Track.ToString() ?? "";
                    var locStationTrack = data.Location?.StationTrack.ToString() ?? "";
                    // Machine and DockingStation are null-checked separately, so a location
                    // without them still yields empty IDs instead of throwing.
                    var locMachineId = data.Location?.Machine?.MachineId ?? "";
                    var locLocation = data.Location?.Location ?? 0;
                    var locCassetteLevel = data.Location?.CassetteLevel ?? 0;
                    var locDockingStationId = data.Location?.DockingStation?.DockingStationId ?? "";
                    var locTableId = data.Location?.TableId ?? "";
                    var locFeederId = data.Location?.FeederId ?? "";
                    var locFeederType = data.Location?.FeederType ?? 0;
                    var locCartridgeId = data.Location?.CartridgeId ?? "";
                    var locCassetteId = data.Location?.CassetteId ?? "";

                    // Logged per entry, so a report with several reorders writes one info line per
                    // component.
                    this.m_SharedServices.Log.Info($"[SetupCenter] Received a MaterialReordered event on '{factoryLocation}', line:'{line}' for component:'{component}'");

                    var properties = new Dictionary<string, object>()
                    {
                        { "SetupCenter.Property.FactoryLocation", factoryLocation },
                        { "SetupCenter.Property.Line", line },
                        { "SetupCenter.Property.Component", component },
                        { "SetupCenter.Property.TimeStamp", data.TimeStamp.ToUnixTimestamp(true) },
                        { "SetupCenter.Property.Component.Location.Division", locDivision },
                        { "SetupCenter.Property.Component.Location.Level", locLevel },
                        { "SetupCenter.Property.Component.Location.Tower", locTower },
                        { "SetupCenter.Property.Component.Location.Track", locTrack },
                        { "SetupCenter.Property.Component.Location.StationTrack", locStationTrack },
                        { "SetupCenter.Property.Component.Location.Machine.MachineId", locMachineId },
                        { "SetupCenter.Property.Component.Location.Location", locLocation },
                        { "SetupCenter.Property.Component.Location.CassetteLevel", locCassetteLevel },
                        { "SetupCenter.Property.Component.Location.DockingStation.DockingStationId", locDockingStationId },
                        { "SetupCenter.Property.Component.Location.TableId", locTableId },
                        { "SetupCenter.Property.Component.Location.FeederId", locFeederId },
                        { "SetupCenter.Property.Component.Location.FeederType", locFeederType },
                        { "SetupCenter.Property.Component.Location.CartridgeId", locCartridgeId },
                        { "SetupCenter.Property.Component.Location.CassetteId", locCassetteId },
                    };

                    var eventOccurence = new EventOccurrence(eventName, properties);
                    this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
                }
            }
        }

        private void OnPrinterConsumablesUpdate(PrinterConsumablesUpdatedReport request)
        {
            // The printer handlers dispatch with no null check and no age gate; the payload object
            // is forwarded as the only property.
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterConsumablesUpdated");

            var eventName = "SetupCenter.Event.PrinterConsumablesUpdated";

            var properties = new Dictionary<string, object>()
            {
                { "SetupCenter.Property.PrinterConsumableData", request.PrinterConsumableData },
            };

            var eventOccurence = new EventOccurrence(eventName, properties);
            this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
        }

        private void OnPrinterMaterialVerify(PrinterMaterialVerifiedReport request)
        {
            // The verified material object is passed through as is under a single property.
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterMaterialVerified");

            var eventName = "SetupCenter.Event.PrinterMaterialVerified";

            var properties = new Dictionary<string, object>()
            {
                { "SetupCenter.Property.PrinterMaterial", request.PrinterMaterial },
            };

            var eventOccurence = new EventOccurrence(eventName, properties);
            this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
        }

        private void OnPrinterToolVerify(PrinterToolVerifiedReport request)
        {
            // The verified tool object is passed through as is, mirroring the other printer
            // handlers.
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", "PrinterToolVerified");

            var eventName = "SetupCenter.Event.PrinterToolVerified";

            var properties = new Dictionary<string, object>()
            {
                { "SetupCenter.Property.PrinterTool", request.PrinterTool },
            };

            var eventOccurence = new EventOccurrence(eventName, properties);
            this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
        }

        /// <summary>
        /// Invokes the GetActualSetups method.
        /// </summary>
        /// <param name="line">The line (the enterprise endpoint is used when not provided).</param>
        /// <param name="machineIds">List of machines to get setups for.</param>
        /// <returns>GetActualSetups result.</returns>
        public Dictionary<string, MachineSetup> GetActualSetups(ILineData line, List<string> machineIds)
        {
            // Works without Connect. Each call looks up the MaterialControl endpoint: for a line,
            // by its ISA95 path; without one, with no path, which the log text calls "Enterprise".
            var lineReference = line != null ? line.FullPath.ToString() : "Enterprise";

            var endpointAddress = line != null ?
                this.m_SharedServices.OibConfigurationManager.FindServiceEndpoint("SIPLACE.SetupCenter.MaterialControl", "net.tcp", string.Empty, line.Isa95Path) :
                this.m_SharedServices.OibConfigurationManager.FindServiceEndpoint("SIPLACE.SetupCenter.MaterialControl", "net.tcp", string.Empty, null);

            // Verify an endpoint was found
            if (endpointAddress == null)
            {
                this.m_SharedServices.Log.Error("Unable to identify endpoint for SetupCenter. Line:'" + lineReference + "'!");
                throw new Exception("Unable to identify endpoint for SetupCenter. Line:'" + lineReference + "'!");
            }

            // A new proxy is built for every call, separate from m_SiplaceSetupCenterProxy. Its
            // endpoint can differ from the one Connect used, because the path here comes from
            // line.Isa95Path rather than serviceIsa95Path.
            var enterpriseEndpoint = new EndpointAddress(endpointAddress);
            var enterpriseProxy = new SiplaceSetupCenter(enterpriseEndpoint, EndpointHelper.CreateBindingFromEndpointString(enterpriseEndpoint.ToString()));

            // machineIds is passed on unchanged, and the dictionary is returned exactly as the
            // service sent it.
            var results = enterpriseProxy.GetActualSetups(machineIds);
            this.m_SharedServices.DebugDumper.Dump(results, "SetupCenter", nameof(this.GetActualSetups));
            return results;
        }

        private void OnNewRecipeActive(NewRecipeActiveReport args)
        {
            // args is dereferenced without a check. The event is raised only when both
            // ActiveRecipe and ActiveSetup are present, and no age gate applies.
            this.m_SharedServices.DebugDumper.Dump(args, "SetupCenter", nameof(this.OnNewRecipeActive));

            if (args.ActiveRecipe != null && args.ActiveSetup != null)
            {
                var line = args.ActiveSetup.LinePath;
                var station = args.ActiveSetup.StationPath;
                var oibSetup = args.ActiveSetup.SetupPath;
                var recipe = args.ActiveRecipe.RecipePath;

                this.m_SharedServices.Log.Info("[SetupCenter] Received a NewRecipeActive event on station '" + station + "', line:'" + line + "' for recipe:'" + recipe + "'");

                var properties = new Dictionary<string, object>();

                // Line, station, setup and recipe are forwarded as the path strings from the
                // report; the remaining recipe fields are copied as they are.
                properties.Add("SetupCenter.Property.Line", line);
                properties.Add("SetupCenter.Property.Station", station);
                properties.Add("SetupCenter.Property.Setup", oibSetup);
                properties.Add("SetupCenter.Property.Recipe", recipe);
                properties.Add("SetupCenter.Property.ProcessingAreaPosition", args.ActiveRecipe.ProcessingAreaPosition);
                properties.Add("SetupCenter.Property.ConveyorLanePosition", args.ActiveRecipe.ConveyorLanePosition);
                properties.Add("SetupCenter.Property.ConveyorStopperPosition", args.ActiveRecipe.ConveyorStopperPosition);
                properties.Add("SetupCenter.Property.ProcessingMode", args.ActiveRecipe.ProcessingMode);
                properties.Add("SetupCenter.Property.PcbBarcode", args.ActiveRecipe.PcbBarcode);
                properties.Add("SetupCenter.Property.BarcodeReaderPosition", args.ActiveRecipe.BarcodeReaderPosition);
                properties.Add("SetupCenter.Property.PcbPath", args.ActiveRecipe.PcbPath);
                properties.Add("SetupCenter.Property.PcbIndividualId", args.ActiveRecipe.PcbIndividualId);
                properties.Add("SetupCenter.Property.PcbSide", args.ActiveRecipe.PcbSide);

                var eventOccurence = new EventOccurrence("SetupCenter.Event.NewRecipeActive", properties);
                this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
            }
        }

        private void OnNewSetupActive(NewSetupActiveReportRequest request)
        {
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", nameof(this.OnNewSetupActive));

            // Requires the request, its Resource and its Machine; any missing part ends the
            // handler silently.
            if (request is object && request.Resource is object)
            {
                if (request.Resource.Machine != null)
                {
                    var line = request.Resource.Machine.LinePath;
                    // The station name comes from the resource, while the station ID, line path
                    // and machine type come from its Machine.
                    var station = request.Resource.StationName;
                    var stationID = request.Resource.Machine.MachineId;
                    var setup = request.Resource.SetupName;
                    this.m_SharedServices.Log.Info("[SetupCenter] Received a NewSetupActive event on station '" + station + "', line:'" + line + "' for setup:'" + setup + "'");

                    // ToUnixTimestamp is called with false here, whereas the other handlers pass
                    // true.
                    var eventOccurence = new EventOccurrence("SetupCenter.Event.NewSetupActive", new Dictionary<string, object>
                    {
                        { "SetupCenter.Property.Line", line },
                        { "SetupCenter.Property.Station", station },
                        { "SetupCenter.Property.StationId", stationID },
                        { "SetupCenter.Property.Setup", setup },
                        { "SetupCenter.Property.TimeStamp", request.Resource.TimeStamp.ToUnixTimestamp(false) },
                        { "SetupCenter.Property.MachineType", request.Resource.Machine.MachineType },
                        { "SetupCenter.Property.FactoryLocation", request.Resource.FactoryLocation }
                    });

                    this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
                }
            }
        }

        private void OnPackagingUnitCreated(PackagingUnitCreatedReportRequest request)
        {
            // The event name is reused for the dump label, the warnings and the dispatched
            // "SetupCenter.Event.PackagingUnitCreated".
            var eventName = "PackagingUnitCreated";
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // A null request, resource or list hits the first branch and an empty list the second;
            // both only log a warning. No age gate decides whether the event is raised.
            if (request is null || request.Resource is null || request.Resource.PackagingUnitManagementDataList is null)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Received a '{eventName}' event without a valid request");
            }
            else if (request.Resource.PackagingUnitManagementDataList == null || request.Resource.PackagingUnitManagementDataList.Count <= 0)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Received a '{eventName}' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                var timeStamp = request.Resource.TimeStamp;

                var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);

                // Each entry is reduced to its packaging unit and source. ToList materializes the
                // projection so consumers receive a list rather than a deferred query.
                var packagingUnitData = request.Resource.PackagingUnitManagementDataList.Select((data) => new PackagingUnitData
                {
                    PackagingUnit = data.PackagingUnit,
                    Source = data.Source
                }).ToList();

                var eventOccurence = new EventOccurrence("SetupCenter.Event." + eventName, new Dictionary<string, object>()
                {
                    { "SetupCenter.Property.FactoryLocation", factoryLocation },
                    { "SetupCenter.Property.TimeStamp", timeStamp.ToUnixTimestamp(true) },
                    { "SetupCenter.Property.PackagingUnits", packagingUnitData },
                });

                this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
            }
        }

        private void OnPackagingQuantityChanged(PackagingQuantityChangedReportRequest request)
        {
            var eventName = "PackagingQuantityChanged";
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // A null or empty quantity list gets the same warning, and nothing is dispatched.
            if (request?.Resource?.PackagingUnitQuantities == null || request.Resource.PackagingUnitQuantities.Count <= 0)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Received a '{eventName}' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                var timeStamp = request.Resource.TimeStamp;

                var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);

                // Copies the unit, its source, the quantity correction and the station change
                // reason into the driver's PackagingUnitQuantity objects.
                var packagingUnitData = request.Resource.PackagingUnitQuantities.Select((data) => new PackagingUnitQuantity
                {
                    PackagingUnit = data.PackagingUnit,
                    Source = data.Source,
                    QuantityCorrection = data.QuanityCorrection,
                    StationQuantityChangeReason = data.StationQuantityChangeReason
                }).ToList();

                var eventOccurence = new EventOccurrence("SetupCenter.Event." + eventName, new Dictionary<string, object>()
                {
                    { "SetupCenter.Property.FactoryLocation", factoryLocation },
                    { "SetupCenter.Property.TimeStamp", timeStamp.ToUnixTimestamp(true) },
                    { "SetupCenter.Property.PackagingUnitQuantities", packagingUnitData },
                });

                this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
            }
        }

        private void OnPackagingUnitConsumed(PackagingUnitConsumedReportRequest request)
        {
            var eventName = "PackagingUnitConsumed";
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // Null and empty location lists share one warning; otherwise the consumed units are
            // forwarded with their setup path and component location.
            if (request?.Resource?.PackagingUnitLocations == null || request.Resource.PackagingUnitLocations.Count <= 0)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Received a '{eventName}' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                var timeStamp = request.Resource.TimeStamp;

                var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);

                // The Objects qualifier selects the driver's PackagingUnitLocation type for the
                // projected list.
                var packagingUnitLocations = request.Resource.PackagingUnitLocations.Select((data) => new Objects.PackagingUnitLocation
                {
                    PackagingUnit = data.PackagingUnit,
                    SetupPath = data.SetupPath,
                    ComponentLocation = data.ComponentLocation
                }).ToList();

                var eventOccurence = new EventOccurrence("SetupCenter.Event." + eventName, new Dictionary<string, object>()
                {
                    { "SetupCenter.Property.FactoryLocation", factoryLocation },
                    { "SetupCenter.Property.TimeStamp", timeStamp.ToUnixTimestamp(true) },
                    { "SetupCenter.Property.PackagingUnitLocations", packagingUnitLocations },
                });

                this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
            }
        }

        private void OnSpliceChainSplit(SpliceChainSplitReportRequest request)
        {
            var eventName = "SpliceChainSplit";
            this.m_SharedServices.DebugDumper.Dump(request, "SetupCenter", eventName);

            // A null or empty split list logs the shared warning text and dispatches nothing.
            if (request?.Resource?.SpliceChainSplitList == null || request.Resource.SpliceChainSplitList.Count <= 0)
            {
                this.m_SharedServices.Log.Warning($"[SetupCenter] Received a '{eventName}' event without a valid Packaging Unit information");
            }
            else
            {
                var factoryLocation = request.Resource.FactoryLocation;
                var timeStamp = request.Resource.TimeStamp;

                var differenceFromNow = Math.Abs(DateTime.UtcNow.Subtract(timeStamp.ToUniversalTime()).TotalSeconds);

                // Each split entry becomes a driver SpliceChainSplit holding its Split and
                // Remaining parts, materialized into a list before dispatch.
                var spliceChainSplitList = request.Resource.SpliceChainSplitList.Select((data) => new Objects.SpliceChainSplit
                {
                    Split = data.Split,
                    Remaining = data.Remaining,
                }).ToList();

                var eventOccurence = new EventOccurrence("SetupCenter.Event." + eventName, new Dictionary<string, object>()
                {
                    { "SetupCenter.Property.FactoryLocation", factoryLocation },
                    { "SetupCenter.Property.TimeStamp", timeStamp.ToUnixTimestamp(true) },
                    { "SetupCenter.Property.SpliceChainSplitList", spliceChainSplitList },
                });

                this.m_SharedServices.EventDispatcher.TriggerEvent(eventOccurence);
            }
        }

        #endregion
    }
}

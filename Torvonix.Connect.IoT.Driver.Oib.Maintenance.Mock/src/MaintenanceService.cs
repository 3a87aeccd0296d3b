/*
 * Receives maintenance data for placement machines over a WCF duplex contract and turns it into
 * event occurrences. Data enters through NewMaintenanceData, a push that is gated by a flag, or
 * through ParseServiceAndMaintenanceDataResponse, a pulled response. Both hold one lock and send
 * the payload on to the setup, equipment and service-and-maintenance handlers. Setup and equipment
 * configuration fill the head, feeder, nozzle and DP axis stores, keyed by line path and machine
 * id. Those stores are rebuilt into line, station and item trees and dispatched at once as
 * TapeFeeders, NozzlesInGarage and PlaceHeads events. Service-and-maintenance records become error
 * count, calibration, verification, maintenance counter and sensor occurrences, which collect in a
 * shared bulk event.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.DataParsers;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EventUtilities;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceObjects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceParsers.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance
{
    /// <summary>
    /// With a single instance and multiple concurrency, every caller shares this one object and its
    /// fields at the same time. That is why the data handlers hold m_Lock while they read and
    /// rebuild the caches and stores.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MaintenanceService : IMaintenanceDataNotifyDuplex
    {
        #region Private Attributes
        /// <summary>
        /// The provider is kept after construction so that ClearEquipmentConfiguration and
        /// ClearSetupConfiguration can resolve the DP axis and nozzle stores again.
        /// </summary>
        IServiceProvider m_Provider;
        IDriverLogger m_Log;
        ExtensionSettings m_ExtensionSettings;
        SharedServices m_SharedServices;
        ILineHandlers<MaintenanceHandler> m_LineData;
        /// <summary>
        /// Cache of known lines that LineExtensions.ParseToLineData fills and updates in place from
        /// each StationIdentification. The structure builders look up lines in it by a head's,
        /// feeder's or nozzle's LineFullPath.
        /// </summary>
        private Dictionary<string, ILineData> m_Lines = new Dictionary<string, ILineData>();
        /// <summary>
        /// Cache of known stations that StationExtensions.ParseToStationData fills in place. The
        /// structure builders look up its keys by StationMachineId, and
        /// HandleServiceAndMaintenanceData indexes its results by MachineId.
        /// </summary>
        private Dictionary<string, IStationData> m_Stations = new Dictionary<string, IStationData>();
        /// <summary>
        /// Last tree of lines, stations, heads and feeders that was built. CreateTapeFeedersEvent
        /// and CreatePlaceHeadsEvent each replace it wholesale with Clear and AddRange, and
        /// GetLinesStationsHeadsFeeders serializes it.
        /// </summary>
        private List<LinesMaintenance> LinesStationsHeadsFeeders = new List<LinesMaintenance>();
        /// <summary>
        /// Last tree of lines, stations, heads and nozzles that was built. Only
        /// CreateNozzlesInGarageEvent replaces it, and GetLinesStationsHeadsNozzles reads it.
        /// </summary>
        private List<LinesMaintenance> LinesStationsHeadsNozzles = new List<LinesMaintenance>();
        /// <summary>
        /// Head store, created here and replaced by a new empty instance in
        /// ClearEquipmentConfiguration.
        /// </summary>
        private HeadMaintenance heads = new HeadMaintenance();
        /// <summary>
        /// Feeder store, created here and replaced by a new empty instance in
        /// ClearSetupConfiguration.
        /// </summary>
        private FeederMaintenance feeders = new FeederMaintenance();
        /// <summary>
        /// Unlike heads and feeders, the nozzle store is resolved from the provider, both in the
        /// constructor and again in ClearSetupConfiguration.
        /// </summary>
        private NozzleMaintenance nozzles;
        private DPAxisMaintenance m_DPAxis;
        /// <summary>
        /// Filled once by RegisterVerificationDataParsers during construction. Every verification
        /// record is offered to every parser in this list.
        /// </summary>
        private List<VerificationDataParser> m_VerificationDataParsers = new List<VerificationDataParser>();
        /// <summary>
        /// Starts false, so NewMaintenanceData rejects every push until
        /// EnableDisablePeriodicMaintenanceUpdate(true) is called.
        /// </summary>
        private bool IsEnablePeriodicMaintenanceUpdate = false;
        /// <summary>
        /// Shared sink for the per-record occurrences (error counts, calibration, verification,
        /// maintenance and sensor). The structure events bypass it and go straight to the event
        /// dispatcher.
        /// </summary>
        private BulkEvent bulkEvent;
        /// <summary>
        /// Serializes the two entry points so the caches, stores and trees are never rebuilt by two
        /// requests at once.
        /// </summary>
        private readonly object m_Lock = new object();
        /// <summary>
        /// Pairs each checked CounterType with the Name it must carry. ParseMaintenanceData drops a
        /// record whose type is listed here but whose name differs. Types missing from this map are
        /// not checked here and fall through to the switch default.
        /// </summary>
        Dictionary<int, string> maintenanceDataCounterTypeMappings = new Dictionary<int, string>()
        {
            { 10, "ZAxisMoves" },
            { 12, "FeederCycleCount" },
            { 16, "ComponentsPlaced" },
            { 17, "NozzlePickUps" }
        };
        #endregion

        #region Public/Protected Methods
        /// <summary>
        /// Every dependency is resolved with GetRequiredService, which throws if the service is not
        /// registered. As a result a missing registration fails construction rather than the first
        /// request.
        /// </summary>
        public MaintenanceService(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<MaintenanceHandler>>();
            nozzles = provider.GetRequiredService<NozzleMaintenance>();
            m_DPAxis = m_Provider.GetRequiredService<DPAxisMaintenance>();
            bulkEvent = provider.GetRequiredService<BulkEvent>();
            RegisterVerificationDataParsers();
        }

        /// <summary>
        /// Toggles the gate checked at the start of NewMaintenanceData. It takes no lock, so the
        /// new value applies to calls that check the flag afterwards.
        /// </summary>
        public void EnableDisablePeriodicMaintenanceUpdate(bool enableOrDisable)
        {
            IsEnablePeriodicMaintenanceUpdate = enableOrDisable;
        }

        /// <summary>
        /// Push entry point. Apart from the gate exception and anything thrown by the decoding
        /// steps before the lock, the outcome is always an empty response. Failures inside the
        /// handlers are logged and dumped, not returned to the caller.
        /// </summary>
        public NewMaintenanceDataResponse NewMaintenanceData(MaintenanceDataRequest request)
        {
            // The exception is thrown to the caller. Because the service sets
            // IncludeExceptionDetailInFaults, its message reaches the client in the fault.
            if (!IsEnablePeriodicMaintenanceUpdate)
            {
                m_SharedServices.Log.Warning("ConnectIoT Maintenance Service not ready to receive periodic maintenance data.");
                throw new Exception("ConnectIoT Maintenance Service not ready to receive periodic maintenance data.");
            }

            // Each of the three payloads may arrive only as an encrypted string. ValidateService3
            // turns it into the typed object, but only when the plain object is null and the
            // string is non-empty. The result is written back into the request, so the code below
            // reads only the plain properties.
            if (request.EquipmentConfigurationEventData != null && request.EquipmentConfigurationEventData.EquipmentConfiguration == null && !string.IsNullOrEmpty(request.EquipmentConfigurationEventData.EquipmentConfigurationEncrypted))
            {
                request.EquipmentConfigurationEventData.EquipmentConfiguration = m_SharedServices.OibCore.ValidateService3<EquipmentConfigurationData>("Maintenance", request.EquipmentConfigurationEventData.EquipmentConfigurationEncrypted);
            }

            if (request.SetupConfigurationEventData != null && request.SetupConfigurationEventData.SetupConfiguration == null && !string.IsNullOrEmpty(request.SetupConfigurationEventData.SetupConfigurationEncrypted))
            {
                request.SetupConfigurationEventData.SetupConfiguration = m_SharedServices.OibCore.ValidateService3<SetupConfigurationData>("Maintenance", request.SetupConfigurationEventData.SetupConfigurationEncrypted);
            }

            // These steps run before the lock and outside the try, so an exception from
            // ValidateService3 propagates to the caller instead of being logged below.
            if (request.StationServiceAndMaintenanceEventData != null && request.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceData == null && !string.IsNullOrEmpty(request.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceDataEncrypted))
            {
                request.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceData = m_SharedServices.OibCore.ValidateService3<www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceData>("Maintenance", request.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceDataEncrypted);
            }

            // One lock spans the whole handling so that the cache updates, store updates and tree
            // rebuilds of one request are not interleaved with those of another.
            lock (m_Lock)
            {
            try
            {
                // The request is dumped under an Ok tag before any handling. If handling fails, it
                // is dumped a second time under an Error tag.
                m_SharedServices.DebugDumper.Dump(request, "Maintenance", "MaintenanceDataRequestOk");

                if (request.SetupConfigurationEventData != null && request.SetupConfigurationEventData.SetupConfiguration != null)
                {
                    // Setup configuration carries no station identification of its own. It is
                    // applied with the one from StationServiceAndMaintenanceEventData, and is
                    // skipped entirely when that identification is absent.
                    if (request.StationServiceAndMaintenanceEventData != null && request.StationServiceAndMaintenanceEventData.StationIdentification != null)
                    {
                        HandleSetupConfiguration(request.StationServiceAndMaintenanceEventData.StationIdentification, request.SetupConfigurationEventData.SetupConfiguration);
                        // The events are built after HandleSetupConfiguration has updated the line
                        // and station caches and the feeder and nozzle stores, so they already
                        // include this request's setup.
                        CreateTapeFeedersEvent();
                        CreateNozzlesInGarageEvent();
                    }
                }

                // Equipment configuration uses its own event's StationIdentification.
                // CreatePlaceHeadsEvent runs after the heads and DP axes have been filled from it.
                if (request.EquipmentConfigurationEventData != null && request.EquipmentConfigurationEventData.EquipmentConfiguration != null && request.EquipmentConfigurationEventData.EquipmentConfiguration.PlacementMachineDetails != null)
                {
                    HandleEquipmentConfiguration(request.EquipmentConfigurationEventData.EquipmentConfiguration.PlacementMachineDetails, request.EquipmentConfigurationEventData.StationIdentification);
                    CreatePlaceHeadsEvent();
                }

                // Requires the line path, machine id and station path. The maintenance data itself
                // may still be null, in which case HandleServiceAndMaintenanceData only refreshes
                // the line and station caches.
                if (request.StationServiceAndMaintenanceEventData != null && request.StationServiceAndMaintenanceEventData.StationIdentification != null && request.StationServiceAndMaintenanceEventData.StationIdentification.LineFullPath != null && request.StationServiceAndMaintenanceEventData.StationIdentification.MachineId != null && request.StationServiceAndMaintenanceEventData.StationIdentification.StationFullPath != null)
                {
                    HandleServiceAndMaintenanceData(request.StationServiceAndMaintenanceEventData.StationIdentification, request.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceData);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The stack trace is not kept, and the dump
                // below is the record of the failing input.
                m_SharedServices.Log.Error("Error on Maintenance Service: " + ex.Message);
                m_SharedServices.DebugDumper.Dump(request, "Maintenance", "MaintenanceDataRequestError");
            }
            }

            // The response carries no status, so the caller cannot tell from it whether handling
            // succeeded.
            return new NewMaintenanceDataResponse();
        }

        /// <summary>
        /// Pull entry point: each station entry in the response is handled in turn under the same
        /// lock as NewMaintenanceData. The try wraps the whole loop, so an exception in one station
        /// skips all the stations after it. The method returns true whether or not an exception
        /// occurred.
        /// </summary>
        public bool ParseServiceAndMaintenanceDataResponse(GetServiceAndMaintenanceDataResponse getServiceAndMaintenanceDataResponse, ConcurrentDictionary<string, EquipmentConfigurationData> equipmentConfigurationData)
        {

            lock (m_Lock)
            {
            try
            {
                m_SharedServices.DebugDumper.Dump(getServiceAndMaintenanceDataResponse, "Maintenance", "ServiceAndMaintenanceDataResponseOK");

                foreach (KeyValuePair<string, StationServiceAndMaintenanceResponseData> item in getServiceAndMaintenanceDataResponse.StationServiceAndMaintenanceData)
                {
                    HandleServiceAndMaintenanceData(item.Value.StationIdentification, item.Value.StationServiceAndMaintenanceData, equipmentConfigurationData);
                }
            }
            catch (Exception ex)
            {
                m_SharedServices.Log.Error("Error on ServiceAndMaintenanceDataResponse Service: " + ex.Message);
                m_SharedServices.DebugDumper.Dump(getServiceAndMaintenanceDataResponse, "Maintenance", "ServiceAndMaintenanceDataResponseError");
            }
            }

            return true;
        }

        /// <summary>
        /// Refreshes the caches and then runs the passes in this order: disabled-DP counts, DP axis
        /// tracking, error counts across all equipment, then per equipment item its verification,
        /// calibration, maintenance and sensor records. Every record is indexed by the station's
        /// MachineId in the dictionaries returned by the two parse calls.
        /// </summary>
        public void HandleServiceAndMaintenanceData(StationIdentification stationIdentification, StationServiceAndMaintenanceData stationServiceAndMaintenanceData, ConcurrentDictionary<string, EquipmentConfigurationData> equipmentConfigurationData = null)
        {
            // Both calls update the shared caches in place and return dictionaries. The code below
            // indexes those dictionaries by MachineId, not by path.
            var stationData = StationExtensions.ParseToStationData(m_SharedServices.OibCore, stationIdentification, this.m_Stations);
            var lineData = LineExtensions.ParseToLineData(m_SharedServices.OibCore, stationIdentification, this.m_Lines);
            string stationSerialNumber = stationIdentification.MachineId;

            if (stationServiceAndMaintenanceData != null)
            {
                if (stationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData != null)
                {
                    if (stationData.ContainsKey(stationSerialNumber) && lineData.ContainsKey(stationSerialNumber))
                    {
                        // ParseDisabledDPs runs before UpdateDPAxisTracking, so its counts come
                        // from the DP axis state as it stood before this payload's equipment data
                        // is applied.
                        ParseDisabledDPs(stationData[stationSerialNumber], lineData[stationSerialNumber]);
                    }
                    else
                    {
                        m_SharedServices.Log.Error("Station or LineData does not contain: '" + stationSerialNumber + "'!");
                    } 

                    // The whole equipment array is passed, so DP axis tracking sees all items of
                    // the station at once.
                    this.m_DPAxis.UpdateDPAxisTracking(stationData[stationSerialNumber], lineData[stationSerialNumber], stationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData);

                    // Error counting also takes the whole array, because it emits both per-item
                    // counts and station-wide totals.
                    ParseCountErrorData(stationData[stationSerialNumber], lineData[stationSerialNumber], stationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData);

                    foreach (EquipmentServiceAndMaintenanceData eqData in stationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData)
                    {
                        // Every occurrence built from this equipment item is tagged with its
                        // UniqueId.
                        string uniqueId = eqData.UniqueId;
                        foreach (VerificationData verificationData in eqData.VerificationDetails)
                        {
                            // Each verification record goes to every registered parser, and each
                            // parser's HandleValue result is handed to bulkEvent as is. Any
                            // matching on verification type happens inside HandleValue.
                            m_VerificationDataParsers.ForEach(parser => bulkEvent.AddOccurrence(parser.HandleValue(this.m_Log, stationData[stationSerialNumber], lineData[stationSerialNumber], verificationData, uniqueId)));
                        }

                        foreach (CalibrationData calibrationData in eqData.CalibrationDetails)
                        {
                            ParseCalibrationData(stationData[stationSerialNumber], lineData[stationSerialNumber], calibrationData, uniqueId);
                        }

                        // Maintenance records are passed as a whole array, not one by one, because
                        // ParseMaintenanceData deduplicates by name and measurement location
                        // across them.
                        ParseMaintenanceData(stationData[stationSerialNumber], lineData[stationSerialNumber], eqData.MaintenanceDetails, uniqueId);

                        foreach (SensorData sensorData in eqData.SensorDetails)
                        {
                            ParseSensorData(stationData[stationSerialNumber], lineData[stationSerialNumber], sensorData, uniqueId);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// It checks if any DP is disabled, so it will trigger the related events.
        /// </summary>
        /// <param name="station"></param>
        /// <param name="line"></param>
        public void ParseDisabledDPs(IStationData station, ILineData line)
        {
            // Activation states counted as hardware error disables.
            HeadSegmentActivationValues[] disabledByErrorValues = new HeadSegmentActivationValues[]
            {
                HeadSegmentActivationValues.DisabledByHardwareAxisMovementError,
                HeadSegmentActivationValues.DisabledByHardwareAxisWarmup,
                HeadSegmentActivationValues.DisabledByHardwareValveClosed
            };
            // Activation states counted as user or maintenance disables. The two arrays do not
            // overlap, so no DP is counted twice in the total.
            HeadSegmentActivationValues[] disabledByNozzleMaintenanceValues = new HeadSegmentActivationValues[]
            {
                HeadSegmentActivationValues.DisabledByUser,
                HeadSegmentActivationValues.SegmentNotUsed,
            };
            int DisabledDPsDueToErrors = this.m_DPAxis.countDPAxisbyHeadSegmentActivation(disabledByErrorValues, station.SerialNumber, line.FullPath);
            int DisabledDPsDueToNozzleMaintenance = this.m_DPAxis.countDPAxisbyHeadSegmentActivation(disabledByNozzleMaintenanceValues, station.SerialNumber, line.FullPath);
            // The total is the plain sum. For example, 2 error-disabled and 1 user-disabled DP
            // give TotalDisabledDPs = 3.
            int TotalDisabledDPs = DisabledDPsDueToNozzleMaintenance + DisabledDPsDueToErrors;

            // The uniqueId argument is built from the line friendly name, the serial number and
            // the event name. No verification record is passed, so each of these events is stamped
            // with the current UTC time and carries no ExtraData.
            TriggerVerificationDataEvent(station, line, "DisabledDPsDueToErrors", DisabledDPsDueToErrors.ToString(), line.FriendlyName + station.SerialNumber + "DisabledDPsDueToErrors");
            TriggerVerificationDataEvent(station, line, "DisabledDPsDueToNozzleMaintenance", DisabledDPsDueToNozzleMaintenance.ToString(), line.FriendlyName + station.SerialNumber + "DisabledDPsDueToNozzleMaintenance");
            TriggerVerificationDataEvent(station, line, "TotalDisabledDPs", TotalDisabledDPs.ToString(), line.FriendlyName + station.SerialNumber + "TotalDisabledDPs");
        }

        /// <summary>
        /// Makes three passes over the same equipment array. It emits per-item totals of all
        /// errors, per-item counts for five feeder codes, and station-wide counts per listed code.
        /// </summary>
        public void ParseCountErrorData(IStationData station, ILineData line, EquipmentServiceAndMaintenanceData[] equipmentServiceAndMaintenanceData)
        {
            foreach (EquipmentServiceAndMaintenanceData eqData in equipmentServiceAndMaintenanceData)
            {
                // First pass: one FeederPickUpErrors occurrence per item that has any errors. Its
                // value counts every error in the item, whatever its code. For example, three
                // errors with three different names give the value 3.
                if (eqData.ErrorDetails.Count() > 0)
                {
                    var eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object> {
                            { "EventType", "ErrorCount_byUniqueId" },
                            { "UniqueId", eqData.UniqueId },
                            { "Line", line.ToJson() },
                            { "Station", station.ToJson() },
                            { "EventName", "FeederPickUpErrors" },
                            { "EventValue", eqData.ErrorDetails.Count() },
                            { "ExtraData", eqData.ErrorDetails }
                        }
                    );

                    bulkEvent.AddOccurrence(eventOccurrence);
                }
            }

            // Dictionary with the error codes & name to be counted. Not all Error Codes from CP Process Monitor v2.0 are count.
            foreach (EquipmentServiceAndMaintenanceData model in equipmentServiceAndMaintenanceData)
            {
                // The dictionary is rebuilt for every item, so counts from one item never carry
                // over into the next.
                Dictionary<string, int> parseDPErrors = new Dictionary<string, int>()
                {
                    {"XFeederHwLowVoltage",0},
                    {"XFeederHwFeederTimeout",0},
                    {"XFeederHwMotorTempMax",0},
                    {"XFeederFoilTorn",0},
                    {"XFeederFoilJam",0},
                };

                // When an item has any errors, all five keys are emitted, zeros included. For
                // example, the names "34921", "34921" and "30468" yield XFeederHwLowVoltage = 2,
                // the other four = 0, and five occurrences, because "30468" matches no case here.
                if (model.ErrorDetails.Count() > 0)
                {
                    foreach (ErrorData errorData in model.ErrorDetails)
                    {
                        // Codes are compared as exact strings. Any name not listed is ignored in
                        // this pass.
                        switch (errorData.Name)
                        {
                            case "34921":
                                parseDPErrors["XFeederHwLowVoltage"]++;
                                break;
                            case "34922":
                                parseDPErrors["XFeederHwFeederTimeout"]++;
                                break;
                            case "34923":
                                parseDPErrors["XFeederHwMotorTempMax"]++;
                                break;
                            case "34924":
                                parseDPErrors["XFeederFoilTorn"]++;
                                break;
                            case "34926":
                                parseDPErrors["XFeederFoilJam"]++;
                                break;
                        }
                    }

                    foreach (var item in parseDPErrors)
                    {
                        var eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object> {
                            { "EventType", "ErrorCount_byUniqueId" },
                            { "UniqueId", model.UniqueId },
                            { "Line", line.ToJson() },
                            { "Station", station.ToJson() },
                            { "EventName", item.Key },
                            { "EventValue", item.Value },
                            { "ExtraData", model.ErrorDetails }
                        }
                        );

                        bulkEvent.AddOccurrence(eventOccurrence);
                    }
                }
            }

            // Third pass: station-wide totals summed over all items, emitted without UniqueId and
            // only when nonzero. The five feeder codes counted per item above are counted again
            // here at station level.
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "CountingErrorsYAxis", "30468");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotSetConveyorLaneWidth", "32560");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotSetStandardWidth", "35232");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-AConveyorErrorHasOccurred", "32561");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotMeasureFiducialOnConveyorRail", "32588");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-BoardHasNotArrivedTargetSection", "35200");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-BoardHasNotArrived", "35202");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotMoveBoardTargetSectionTargetStopper", "35203");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotMoveBoardOutOfMachine", "35204");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotMoveAllBoardsOutOfTheMachine", "35219");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotLockInputSection", "35220");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-ConveyorLaneAlreadyOccupiedPleaseRemoveBoard", "35229");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotFindBoardInConveyorLanePleaseLoadBoard", "35230");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-CannotReferenceConveyor", "35233");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "TransportErrorsMachineHasStopped-LiftingTableError", "35234");

            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "XFeederHwLowVoltage", "34921");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "XFeederHwFeederTimeout", "34922");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "XFeederHwMotorTempMax", "34923");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "XFeederFoilTorn", "34924");
            CountErrorData(station, line, equipmentServiceAndMaintenanceData, "XFeederFoilJam", "34926");
        }

        /// <summary>
        /// Counts how many error records across all items carry the given code string. The code
        /// string arrives as eventValue, and the count is what gets emitted.
        /// </summary>
        public void CountErrorData(IStationData station, ILineData line, EquipmentServiceAndMaintenanceData[] equipmentServiceAndMaintenanceData, string eventName, string eventValue)
        {
            double countValue = 0;
            foreach (EquipmentServiceAndMaintenanceData model in equipmentServiceAndMaintenanceData)
            {
                foreach (ErrorData errorData in model.ErrorDetails)
                {
                    // Name is compared with its ToString result as an exact, case-sensitive
                    // string.
                    if (errorData.Name.ToString() == eventValue)
                    {
                        countValue++;
                    }
                }
            }
            // Zero totals are suppressed here, unlike the per-item feeder counts, which always
            // emit all five keys.
            if (countValue > 0)
            {
                TriggerErrorCountEvent(station, line, eventName, countValue);
            }
        }

        /// <summary>
        /// Calibration types 1 to 16 map to event names. Any other type leaves eventName empty, so
        /// no event is raised for it. The status is reduced to OK or NOK.
        /// </summary>
        public void ParseCalibrationData(IStationData station, ILineData line, CalibrationData calibrationData, string uniqueId)
        {
            string eventName = "";
            switch (calibrationData.Type)
            {
                case 1:
                    eventName = "TravelRange";
                    break;
                case 2:
                    eventName = "X-AxisParametrization";
                    break;
                case 3:
                    eventName = "SystemIdentification";
                    break;
                case 4:
                    eventName = "ZeroPointOffset";
                    break;
                case 5:
                    eventName = "BoardCamera";
                    break;
                case 6:
                    eventName = "FeedUnits";
                    break;
                case 7:
                    eventName = "NozzleChanger";
                    break;
                case 8:
                    eventName = "BoardReferenceCorner";
                    break;
                case 9:
                    eventName = "ComponentCamera";
                    break;
                case 10:
                    eventName = "SegmentOffset";
                    break;
                case 11:
                    eventName = "CalibrationComponentSensor";
                    break;
                case 12:
                    eventName = "ZeroPressure";
                    break;
                case 13:
                    eventName = "BoardMapping";
                    break;
                case 14:
                    eventName = "HeadMapping";
                    break;
                case 15:
                    eventName = "HeadAndCameras";
                    break;
                case 16:
                    eventName = "VacuumTooling";
                    break;
            }

            if (!string.IsNullOrWhiteSpace(eventName))
            {
                TriggerCalibrationDataEvent(station, line, eventName, ExecutionStatusTypeToOkNok(calibrationData.Status), uniqueId, calibrationData);
            }
        }

        /// <summary>
        /// Ok maps to "OK". Every other ExecutionStatusType value, whatever it is, maps to "NOK".
        /// </summary>
        public string ExecutionStatusTypeToOkNok(ExecutionStatusType status)
        {
            return status == ExecutionStatusType.Ok ? "OK" : "NOK";
        }

        /// <summary>
        /// Keeps one record per Name and emits one maintenance event for each. For Z-axis moves,
        /// placed components and nozzle pickups the last record wins. For FeederCycleCount the
        /// record with the highest counter wins, and every accepted location's value travels with
        /// the event.
        /// </summary>
        public void ParseMaintenanceData(IStationData station, ILineData line, MaintenanceData[] maintenanceDataArray, string uniqueId)
        {
            // Collects the first counter value seen for each measurement location. Only the
            // FeederCycleCount event receives this map, as MeasurementLocations.
            Dictionary<string, double> countCycleOnLocation = new Dictionary<string, double>();
            Dictionary<string, MaintenanceData> maintenanceDataToSend = new Dictionary<string, MaintenanceData>();

            foreach (MaintenanceData maintenanceData in maintenanceDataArray)
            {

                // A listed counter type whose Name differs from its expected name is logged and
                // skipped before the switch. Counter types not in the mapping pass this check and
                // end in the default branch.
                if (this.maintenanceDataCounterTypeMappings.TryGetValue(maintenanceData.CounterType, out string typeName) && maintenanceData.Name != typeName)
                {
                    m_SharedServices.Log.Warning(string.Format("MaintenanceData CounterType doesn't match expected name: '{0}' - '{1}'", maintenanceData.CounterType, maintenanceData.Name));
                    continue;
                }

                switch (maintenanceData.CounterType)
                {
                    // Z-Axis Moves
                    case 10:
                        {
                            maintenanceDataToSend[maintenanceData.Name] = maintenanceData;
                            break;
                        }
                    // Feeder Cycle Count
                    case 12:
                        {
                            // -1 stands for "nothing registered yet", so the first record with a
                            // non-negative counter is always accepted.
                            double currentValueRegistered;
                            maintenanceDataToSend.TryGetValue(maintenanceData.Name, out MaintenanceData registeredValue);

                            if (registeredValue != null)
                            {
                                currentValueRegistered = registeredValue.CurrentCounterValue;
                            }
                            else
                            {
                                currentValueRegistered = -1;
                            }

                            // Example: locations A = 100, B = 250 and C = 180 in that order. A is
                            // kept (100 >= -1), then B replaces it (250 >= 100), and C is not
                            // taken (180 < 250). The event value is 250, and the location map
                            // holds all three values.
                            if (maintenanceData.MeasurementLocation != null)
                            {
                                // A repeated location keeps its first value. Later records for it
                                // are logged and contribute neither to the map nor to the chosen
                                // record.
                                if (!countCycleOnLocation.ContainsKey(maintenanceData.MeasurementLocation))
                                {
                                    countCycleOnLocation.Add(maintenanceData.MeasurementLocation, maintenanceData.CurrentCounterValue);
                                    if (maintenanceData.CurrentCounterValue >= currentValueRegistered)
                                    {
                                        maintenanceDataToSend[maintenanceData.Name] = maintenanceData;
                                    }
                                }
                                else
                                {
                                    m_SharedServices.Log.Warning("Received Duplicate FeederCycleCount information for MeasurementLocation: '" + maintenanceData.MeasurementLocation + "'. Will ignore duplicate entries.");
                                }
                            }
                            else
                            {
                                // A record without a location is filed under the unique id plus
                                // "_Division_1" and replaces the registered record regardless of
                                // its value.
                                countCycleOnLocation.Add(uniqueId + "_Division_1", maintenanceData.CurrentCounterValue);
                                maintenanceDataToSend[maintenanceData.Name] = maintenanceData;
                            }

                            break;
                        }
                    // Components Placed
                    case 16:
                    // Nozzle Pickups
                    case 17:
                        {
                            maintenanceDataToSend[maintenanceData.Name] = maintenanceData;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            // One event per kept name. The value is the counter converted with double.ToString,
            // and only FeederCycleCount gets the location map while the others get null.
            foreach (KeyValuePair<string, MaintenanceData> item in maintenanceDataToSend)
            {
                TriggerMaintenanceDataEvent(
                    station,
                    line,
                    item.Key,
                    item.Value.CurrentCounterValue.ToString(),
                    uniqueId,
                    item.Key.Equals("FeederCycleCount") ? countCycleOnLocation : null,
                    item.Value);
            }
        }

        /// <summary>
        /// Sensor samples older than EventsExpiration seconds are dropped. The age is the absolute
        /// gap between now and the sample time in UTC, so a timestamp in the future is judged by
        /// its distance too.
        /// </summary>
        public void ParseSensorData(IStationData station, ILineData line, SensorData sensorData, string uniqueId)
        {
            double calculateExpiration = 0;

            calculateExpiration = Math.Abs((DateTime.UtcNow - sensorData.SampleTimeStamp.ToUniversalTime()).TotalSeconds);

            // Example: with EventsExpiration = 300 and a sample taken 600 seconds ago, 600 > 300,
            // so the sample is logged and ignored. A sample 120 seconds old passes.
            if (calculateExpiration > 0 && calculateExpiration > m_ExtensionSettings.EventsExpiration)
            {
                m_SharedServices.Log.Warning(string.Format("[Maintenance] Ignored SensorData (SensorType='{0}') Event because it occurred '{1:0.00}' seconds ago", sensorData.SensorType, calculateExpiration));
            }
            else
            {
                string eventName = "";
                // Only these sensor types produce events. Other types are ignored without a log
                // entry.
                switch (sensorData.SensorType)
                {
                    case 1:
                        eventName = "SMPSInput";
                        break;
                    case 2:
                        eventName = "SMPSOutput160V";
                        break;
                    case 3:
                        eventName = "SMPSOutput300V";
                        break;
                    case 4:
                        eventName = "SMPSTemperature";
                        break;
                    case 5:
                        eventName = "MachineOperationTime";
                        break;
                    case 6:
                        eventName = "CP20xDPTemperature1";
                        break;
                    case 10:
                        eventName = "TemperatureHeadInterfaceAdapter";
                        break;
                    case 11:
                        eventName = "TemperatureGantry";
                        break;
                    case 14:
                        eventName = "FCUInputVoltageLocation";
                        break;
                }

                if (!string.IsNullOrWhiteSpace(eventName))
                {
                    TriggerSensorDataEvent(station, line, eventName, sensorData.SampleValue, uniqueId, sensorData);
                }
            }
        }

        /// <summary>
        /// Builds a SensorData occurrence and adds it to the bulk event. Nothing is emitted when
        /// sensorData is null. The timestamp uses the "s" sortable pattern of the sample time.
        /// </summary>
        private void TriggerSensorDataEvent(IStationData station, ILineData line, string eventName, double eventValue, string uniqueId, SensorData sensorData = null)
        {
            if (sensorData != null)
            {
                EventOccurrence eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "SensorData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", sensorData.SampleTimeStamp.ToString("s") },
                        { "ExtraData", sensorData }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
        }

        /// <summary>
        /// Overload for a concrete StationData that also adds Location and Type entries, both empty
        /// strings by default.
        /// </summary>
        private void TriggerSensorDataEvent(StationData station, ILineData line, string eventName, double eventValue, string uniqueId, SensorData sensorData = null, string location = "", string type = "")
        {
            if (sensorData != null)
            {
                EventOccurrence eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "SensorData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", sensorData.SampleTimeStamp.ToString("s") },
                        { "ExtraData", sensorData },
                        { "Location", location },
                        { "Type", type }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
        }

        /// <summary>
        /// Station-wide error totals carry no UniqueId and no timestamp, only the name, count, line
        /// and station.
        /// </summary>
        private void TriggerErrorCountEvent(IStationData station, ILineData line, string eventName, double countValue)
        {
            EventOccurrence eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                {
                    { "EventType", "ErrorCount" },
                    { "EventName", eventName },
                    { "EventValue", countValue },
                    { "Line", line.ToJson() },
                    { "Station", station.ToJson() },
                }
           );

            bulkEvent.AddOccurrence(eventOccurrence);
        }

        /// <summary>
        /// Emitted only when a maintenance record is given. Its timestamp comes from the record's
        /// CurrentTimeStamp, and MeasurementLocations is null except for FeederCycleCount.
        /// </summary>
        private void TriggerMaintenanceDataEvent(IStationData station, ILineData line, string eventName, string eventValue, string uniqueId, Dictionary<string, double> cycleCountOnLocations = null, MaintenanceData maintenanceData = null)
        {
            if (maintenanceData != null)
            {
                var eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "MaintenanceData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", maintenanceData.CurrentTimeStamp.ToString("s") },
                        { "ExtraData", maintenanceData },
                        { "MeasurementLocations", cycleCountOnLocations }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
        }

        /// <summary>
        /// Emitted only when a calibration record is given. Its timestamp comes from the record's
        /// LastRunTime, and the status text arrives as eventValue.
        /// </summary>
        private void TriggerCalibrationDataEvent(IStationData station, ILineData line, string eventName, string eventValue, string uniqueId, CalibrationData calibrationData = null)
        {
            if (calibrationData != null)
            {
                var eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "CalibrationData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", calibrationData.LastRunTime.ToString("s") },
                        { "ExtraData", calibrationData }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
        }

        /// <summary>
        /// Always emits an occurrence. With a record, it is stamped with the record's LastRunTime
        /// and the record is attached as ExtraData. Without one, as for the disabled-DP counts, it
        /// is stamped with the current UTC time and has no ExtraData.
        /// </summary>
        private void TriggerVerificationDataEvent(IStationData station, ILineData line, string eventName, string eventValue, string uniqueId, VerificationData verificationData = null)
        {
            EventOccurrence eventOccurrence;
            if (verificationData != null)
            {
                eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "VerificationData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", verificationData.LastRunTime.ToString("s") },
                        { "ExtraData", verificationData }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
            else
            {
                eventOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData", new Dictionary<string, object>
                    {
                        { "EventType", "VerificationData" },
                        { "UniqueId", uniqueId },
                        { "Line", line.ToJson() },
                        { "Station", station.ToJson() },
                        { "EventName", eventName },
                        { "EventValue", eventValue },
                        { "Timestamp", DateTime.UtcNow.ToString("s") }
                    }
               );

                bulkEvent.AddOccurrence(eventOccurrence);
            }
        }
        /// <summary>
        /// Update m_Stations and m_Lines based on new info provided by 'stationIdentification'.
        /// </summary>
        /// <param name="stationIdentification"></param>
        public void UpdateLineAndStationData(StationIdentification stationIdentification)
        {
            // A null identification leaves both caches untouched. The returned dictionaries are
            // discarded, because only the in-place update of m_Stations and m_Lines matters here.
            if (stationIdentification != null)
            {
                StationExtensions.ParseToStationData(m_SharedServices.OibCore, stationIdentification, this.m_Stations);
                LineExtensions.ParseToLineData(m_SharedServices.OibCore, stationIdentification, this.m_Lines);
            }
        }
        /// <summary>
        /// Handle Equipment Config (from EquipmentConfigurationData).
        /// Will extract Heads and DPAxis Offsets from it.
        /// </summary>
        /// <param name="equipmentConfiguration"></param>
        public void HandleEquipmentConfiguration(PlacementEquipmentConfiguration equipmentConfiguration, StationIdentification stationIdentification, bool emitDPAxisOffsets = true)
        {
            // The caches are refreshed even when the configuration has no place heads, so the line
            // and station are known before any structure event is built.
            UpdateLineAndStationData(stationIdentification);

            // A null configuration, or null or empty PlaceHeads, leaves the head and DP axis
            // stores as they were.
            if (equipmentConfiguration?.PlaceHeads != null && equipmentConfiguration.PlaceHeads.Length > 0)
            {
                heads.AddOrUpdate(equipmentConfiguration.PlaceHeads, stationIdentification.LineFullPath, stationIdentification.MachineId);
                // The DP axes are filled from the same heads. emitDPAxisOffsets is passed straight
                // through to FillDPAxis.
                this.m_DPAxis.FillDPAxis(equipmentConfiguration.PlaceHeads, stationIdentification.LineFullPath, stationIdentification.MachineId, emitDPAxisOffsets);
            }
        }
        /// <summary>
        /// Handle Setup Config (from SetupConfigurationData).
        /// Will extract Feeders and Nozzles from it.
        /// </summary>
        /// <param name="setupConfiguration"></param>
        public void HandleSetupConfiguration(StationIdentification stationIdentification, SetupConfigurationData setupConfiguration)
        {
            // The caches are refreshed first, then feeders come from the tape feeders and nozzles
            // from the garages. Both stores are keyed by this station's line path and machine id.
            UpdateLineAndStationData(stationIdentification);

            feeders.AddOrUpdate(setupConfiguration.PlacementMachineDetails.TapeFeeders, stationIdentification.LineFullPath, stationIdentification.MachineId);
            nozzles.AddOrUpdate(setupConfiguration.PlacementMachineDetails.Garages, stationIdentification.LineFullPath, stationIdentification.MachineId);
        }
        /// <summary>
        /// Gets a list of Lines (each line has a list of Stations...) with all Heads and Feeders information.
        /// </summary>
        /// <returns></returns>
        public object GetLinesStationsHeadsFeeders()
        {
            // ToArray takes a snapshot of the list before each line is serialized with ToJson, so
            // the caller gets a new list of JSON objects.
            return LinesStationsHeadsFeeders
                .ToArray()
                .Select(l => l.ToJson())
                .ToList();
        }
        /// <summary>
        /// Gets a list of Lines (each line has a list of Stations...) with all Heads and Nozzles information.
        /// </summary>
        /// <returns></returns>
        public object GetLinesStationsHeadsNozzles()
        {
            return LinesStationsHeadsNozzles
               .ToArray()
               .Select(l => l.ToJson())
               .ToList();
        }
        /// <summary>
        /// Creates the event for the Tape Feeders.
        /// </summary>
        public void CreateTapeFeedersEvent()
        {
            // Without at least one cached line and one cached station, no event is raised and the
            // previous tree stays in place.
            if (m_Lines.Count > 0 && m_Stations.Count > 0)
            {
                // The tree is rebuilt from every cached line and station and from all heads and
                // feeders, not only those of the current request.
                var linesMaintenance = CreatePlaceHeadsAndFeedersStructure(m_Lines, m_Stations, heads.GetAll(), feeders.GetAll());

                LinesStationsHeadsFeeders.Clear();
                LinesStationsHeadsFeeders.AddRange(linesMaintenance);

                // This event goes straight to the event dispatcher instead of through bulkEvent.
                var eventOccurrence = new EventOccurrence("Maintenance.Event.TapeFeeders", new Dictionary<string, object>
                {
                    { "Maintenance.Property.TapeFeeders", GetLinesStationsHeadsFeeders() }
                });

                m_SharedServices.EventDispatcher.TriggerEvent(eventOccurrence);
            }
            else
            {
                m_SharedServices.Log.Warning("Unable to create TapeFeeders event because we don't have Lines or Stations.");
            }
        }
        /// <summary>
        /// Creates the event for the Nozzles in Garage.
        /// </summary>
        public void CreateNozzlesInGarageEvent()
        {
            // Same guard as the feeder event. With an empty cache only a warning is logged, and
            // LinesStationsHeadsNozzles keeps its last value.
            if (m_Lines.Count > 0 && m_Stations.Count > 0)
            {
                var linesMaintenance = CreatePlaceHeadsAndNozzlesStructure(m_Lines, m_Stations, heads.GetAll(), nozzles.GetAll());

                LinesStationsHeadsNozzles.Clear();
                LinesStationsHeadsNozzles.AddRange(linesMaintenance);

                var eventOccurrence = new EventOccurrence("Maintenance.Event.NozzlesInGarage", new Dictionary<string, object>
                {
                    { "Maintenance.Property.NozzlesInGarage", GetLinesStationsHeadsNozzles() }
                });

                m_SharedServices.EventDispatcher.TriggerEvent(eventOccurrence);
            }
            else
            {
                m_SharedServices.Log.Warning("Unable to create NozzlesInGarage event because we don't have Lines or Stations.");
            }
        }
        /// <summary>
        /// Creates the event for ALL DP & Axis
        /// </summary>
        public void CreateEventAllDPAxis()
        {
            // Delegates entirely to the DP axis store currently held. After
            // ClearEquipmentConfiguration, that is the newly resolved store.
            m_DPAxis.CreateEventAllDPAxis();
        }
        /// <summary>
        /// Creates the event for the Heads.
        /// </summary>
        public void CreatePlaceHeadsEvent()
        {
            // Builds the same heads-and-feeders tree as CreateTapeFeedersEvent and also overwrites
            // LinesStationsHeadsFeeders. Only the event and property names differ.
            if (m_Lines.Count > 0 && m_Stations.Count > 0)
            {
                var linesMaintenance = CreatePlaceHeadsAndFeedersStructure(m_Lines, m_Stations, heads.GetAll(), feeders.GetAll());

                LinesStationsHeadsFeeders.Clear();
                LinesStationsHeadsFeeders.AddRange(linesMaintenance);

                var eventOccurrence = new EventOccurrence("Maintenance.Event.PlaceHeads", new Dictionary<string, object>
                {
                    { "Maintenance.Property.PlaceHeads", GetLinesStationsHeadsFeeders() }
                });

                m_SharedServices.EventDispatcher.TriggerEvent(eventOccurrence);
            }
            else
            {
                m_SharedServices.Log.Warning("Unable to create PlaceHeads event because we don't have Lines or Stations.");
            }
        }
        /// <summary>
        /// Auxiliar method to add/update the stations in the LinesMaintenance list.
        /// </summary>
        /// <param name="stations"></param>
        /// <param name="linesMaintenance"></param>
        private void AddStationsToLinesMaintenance(Dictionary<string, IStationData> stations, List<LinesMaintenance> linesMaintenance)
        {
            // Each station is placed under the line whose FullPath equals the station's
            // LineFullPath. A station whose line is not in the list is left out without a warning.
            foreach (StationData existingStation in stations.Values)
            {
                // Every station starts with empty head, nozzle and feeder lists, which the
                // structure builders fill afterwards.
                StationsMaintenance station = new StationsMaintenance
                {
                    FullPath = existingStation.FullPath,
                    FriendlyName = existingStation.FriendlyName,
                    SerialNumber = existingStation.SerialNumber,
                    StationId = existingStation.StationId,
                    headMaintenanceDetails = new List<HeadMaintenanceDetails>(),
                    nozzleMaintenanceDetails = new List<NozzleMaintenanceDetails>(),
                    feederMaintenanceDetails = new List<FeederMaintenanceDetails>()
                };

                var line = linesMaintenance.FirstOrDefault(l => l.FullPath == existingStation.LineFullPath);

                if (line != null)
                {
                    line.stations.Add(station);
                }
            }
        }
        /// <summary>
        /// Auxiliar method to create the base list of LinesMaintenance.
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        private List<LinesMaintenance> GetLinesMaintenance(Dictionary<string, ILineData> lines)
        {
            // One entry per cached line, each with an empty station list. The entries are freshly
            // built, so every call produces an independent tree.
            List<LinesMaintenance> linesMaintenance = new List<LinesMaintenance>();

            foreach (ILineData existingLine in lines.Values)
            {
                linesMaintenance.Add(new LinesMaintenance
                {
                    FullPath = existingLine.FullPath,
                    Name = existingLine.FriendlyName,
                    stations = new List<StationsMaintenance>()
                });
            }

            return linesMaintenance;
        }
        /// <summary>
        /// Create the placeheads structure with the feeders.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="stations"></param>
        /// <param name="headDetails"></param>
        /// <param name="feederDetails"></param>
        /// <returns></returns>
        public List<LinesMaintenance> CreatePlaceHeadsAndFeedersStructure(Dictionary<string, ILineData> lines, Dictionary<string, IStationData> stations, Dictionary<string, HeadMaintenanceDetails> headDetails = null, Dictionary<string, FeederMaintenanceDetails> feederDetails = null)
        {
            // First the skeleton of lines and stations is built, then heads and feeders are
            // attached to it. An item is attached only when its line path is a key of lines and
            // its machine id is a key of stations. Otherwise it is skipped with warnings that list
            // the known keys.
            List<LinesMaintenance> linesMaintenance = GetLinesMaintenance(lines);
            AddStationsToLinesMaintenance(stations, linesMaintenance);

            foreach (HeadMaintenanceDetails head in headDetails.Values)
            {
                if (lines.ContainsKey(head.LineFullPath) && stations.ContainsKey(head.StationMachineId))
                {
                    // First cannot fail here, because every key of lines produced a line in
                    // linesMaintenance. This assumes each line's FullPath equals its key.
                    var lineToAdd = linesMaintenance.First(l => l.FullPath == head.LineFullPath);
                    // The station is matched by SerialNumber within the chosen line. A station
                    // known to the cache but sitting under another line gets a warning instead.
                    var stationToAdd = lineToAdd.stations.FirstOrDefault(s => s.SerialNumber == head.StationMachineId);
                    if (stationToAdd != null)
                    {
                        stationToAdd.headMaintenanceDetails.Add(head);
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("Could not add Head '" + head.Id + "' to Station '" + head.StationMachineId + "', it doesn't belong to Line '" + head.LineFullPath + "'");
                    }
                }
                else
                {
                    m_SharedServices.Log.Warning("Lines or Stations not (yet) updated. Will skip PlaceHeads update for now for head '" + head.Id + "' (Line:'" + head.LineFullPath + "', Station:'" + head.StationMachineId + "')");

                    if (lines.Count > 0)
                    {
                        // Aggregate without a seed throws on an empty sequence. That is why the
                        // key list is joined with ", " only when Count > 0.
                        m_SharedServices.Log.Warning("Known Lines: '" + lines.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known lines.");
                    }
                    if (stations.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Stations: '" + stations.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known stations.");
                    }
                    continue;
                }
            }

            // Feeders are attached by the same rules as heads. The head pass and the feeder pass
            // are independent, so a skipped head does not stop its feeders from being attached.
            foreach (FeederMaintenanceDetails feeder in feederDetails.Values)
            {
                if (lines.ContainsKey(feeder.LineFullPath) && stations.ContainsKey(feeder.StationMachineId))
                {
                    var lineToAdd = linesMaintenance.First(l => l.FullPath == feeder.LineFullPath);
                    var stationToAdd = lineToAdd.stations.FirstOrDefault(s => s.SerialNumber == feeder.StationMachineId);
                    if (stationToAdd != null)
                    {
                        stationToAdd.feederMaintenanceDetails.Add(feeder);
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("Could not add Feeder '" + feeder.FeederId + "' to Station '" + feeder.StationMachineId + "', it doesn't belong to Line '" + feeder.LineFullPath + "'");
                    }
                }
                else
                {
                    m_SharedServices.Log.Warning("Lines or Stations not (yet) updated. Will skip TapeFeeders update for now for feeder '" + feeder.FeederId + "' (Line:'" + feeder.LineFullPath + "', Station:'" + feeder.StationMachineId + "')");

                    if (lines.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Lines: '" + lines.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known lines.");
                    }
                    if (stations.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Stations: '" + stations.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known stations.");
                    }
                    continue;
                }
            }

            return linesMaintenance;
        }
        /// <summary>
        /// Create the placeheads structure with the nozzles.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="stations"></param>
        /// <param name="headDetails"></param>
        /// <param name="nozzleDetails"></param>
        /// <returns></returns>
        public List<LinesMaintenance> CreatePlaceHeadsAndNozzlesStructure(Dictionary<string, ILineData> lines, Dictionary<string, IStationData> stations, Dictionary<string, HeadMaintenanceDetails> headDetails = null, Dictionary<string, NozzleMaintenanceDetails> nozzleDetails = null)
        {
            // Same steps as the feeder builder, but the second pass attaches nozzles to
            // nozzleMaintenanceDetails.
            List<LinesMaintenance> linesMaintenance = GetLinesMaintenance(lines);
            AddStationsToLinesMaintenance(stations, linesMaintenance);

            foreach (HeadMaintenanceDetails head in headDetails.Values)
            {
                if (lines.ContainsKey(head.LineFullPath) && stations.ContainsKey(head.StationMachineId))
                {
                    var lineToAdd = linesMaintenance.First(l => l.FullPath == head.LineFullPath);
                    var stationToAdd = lineToAdd.stations.FirstOrDefault(s => s.SerialNumber == head.StationMachineId);
                    if (stationToAdd != null)
                    {
                        stationToAdd.headMaintenanceDetails.Add(head);
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("Could not add Head '" + head.Id + "' to Station '" + head.StationMachineId + "', it doesn't belong to Line '" + head.LineFullPath + "'");
                    }
                }
                else
                {
                    m_SharedServices.Log.Warning("Lines or Stations not (yet) updated. Will skip PlaceHeads update for now for head '" + head.Id + "' (Line:'" + head.LineFullPath + "', Station:'" + head.StationMachineId + "')");

                    if (lines.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Lines: '" + lines.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known lines.");
                    }
                    if (stations.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Stations: '" + stations.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known stations.");
                    }
                    continue;
                }
            }

            // Nozzles use the same line-key and station-key checks and the same per-line serial
            // number match as heads.
            foreach (NozzleMaintenanceDetails nozzle in nozzleDetails.Values)
            {
                if (lines.ContainsKey(nozzle.LineFullPath) && stations.ContainsKey(nozzle.StationMachineId))
                {
                    var lineToAdd = linesMaintenance.First(l => l.FullPath == nozzle.LineFullPath);
                    var stationToAdd = lineToAdd.stations.FirstOrDefault(s => s.SerialNumber == nozzle.StationMachineId);
                    if (stationToAdd != null)
                    {
                        stationToAdd.nozzleMaintenanceDetails.Add(nozzle);
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("Could not add Nozzle '" + nozzle.NozzleId + "' to Station '" + nozzle.StationMachineId + "', it doesn't belong to Line '" + nozzle.LineFullPath + "'");
                    }
                }
                else
                {
                    m_SharedServices.Log.Warning("Lines or Stations not (yet) updated. Will skip NozzleInGarage update for now for nozzle '" + nozzle.NozzleId + "' (Line:'" + nozzle.LineFullPath + "', Station:'" + nozzle.StationMachineId + "')");

                    if (lines.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Lines: '" + lines.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known lines.");
                    }
                    if (stations.Count > 0)
                    {
                        m_SharedServices.Log.Warning("Known Stations: '" + stations.Keys.Aggregate((a, x) => a + ", " + x) + "'");
                    }
                    else
                    {
                        m_SharedServices.Log.Warning("No known stations.");
                    }
                    continue;
                }
            }

            return linesMaintenance;
        }

        /// <summary>
        /// Registers twelve parsers, each with the verification type ids it handles, the event name
        /// it produces and how its value is read: a double, or an OK/NOK status.
        /// HandleServiceAndMaintenanceData offers every verification record to all of them.
        /// </summary>
        void RegisterVerificationDataParsers()
        {
            // Initialize the list with all V parsers
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 5 } /* ACTCmk ResultX Counters */, "ACTCmkResultX", ParserValueType.DoubleValue));
            // Types 5 and 6 are read as double values. Every other registered type is reported as
            // an OK/NOK status.
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 6 } /* ACTCmk ResultY Counters */, "ACTCmkResultY", ParserValueType.DoubleValue));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 1 } /* Contrast weak / System camera weak Counters */, "CameraLightingFCCS", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 12 } /* System vacuum too weak (open air) Counters */, "VacuumPressureOpen", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 13 } /* System vacuum too weak (plugged) Counters */, "VacuumPressureClosed", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 14 } /* System vacuum weak (nozzle tip closed) */, "VacuumPressureNozzleClosed", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 7 } /* Nozzle length measurement hw defect Counters */, "NozzleLengthSensor", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 8 } /* Nozzle length measurement Z defect Counters */, "NozzleLengthZAxis", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 16 } /* Compensated wrong nozzle tip runout - Camera X defect */, "NozzleScanX", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 17 } /* Compensated wrong nozzle tip runout - Camera Y defect */, "NozzleScanY", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 18 } /* Compensated wrong nozzle tip runout - Camera rotation defect */, "NozzleScanPhi", ParserValueType.StatusOkNOk));
            m_VerificationDataParsers.Add(new VerificationDataParser(new int[] { 19 } /* Component height incorrect  */, "ComponentSensor", ParserValueType.StatusOkNOk));
        }
        #endregion

        #region Public/Protected Methods

        /// <summary>
        /// Clear the heads memory
        /// </summary>
        public void ClearEquipmentConfiguration()
        {
            // Only the head store and DP axis store are replaced. m_Lines, m_Stations and the
            // built trees are kept, so the next PlaceHeads event shows the known lines and
            // stations without the heads.
            heads = new HeadMaintenance();
            m_DPAxis = m_Provider.GetRequiredService<DPAxisMaintenance>();
        }

        /// <summary>
        /// Clear the feeders and nozzles memory
        /// </summary>
        public void ClearSetupConfiguration()
        {
            // Only the feeder and nozzle stores are replaced. The caches and trees are kept until
            // the next TapeFeeders or NozzlesInGarage event rebuilds them.
            feeders = new FeederMaintenance();
            nozzles = m_Provider.GetRequiredService<NozzleMaintenance>();
        }
        #endregion
    }
}

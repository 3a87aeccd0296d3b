/*
 * Reads production-line data from a SiplacePro proxy session and maps it into the driver's own
 * data objects: head, feeder and nozzle types, stations, setups, jobs, recipes, optimization
 * results and panel layouts. Every query method first calls GetSessionInternal. On first use for a
 * line it looks the line up in the core's line table, opens a session on the line's endpoint and
 * caches it in m_Sessions under the line path, so later calls for that line share one session.
 * Connect sets the static callback endpoint base on SessionManager. The private helpers at the end
 * convert recipe, panel and placement proxy objects for ParseRecipeDetails and GetPanels, and
 * several results are also passed to the debug dumper.
 */
#region Namespaces

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.DependencyInjection;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;

using Panel = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel;
using Location = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location;
using StationType = Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.StationType;
using AlternativeComponent = Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects.AlternativeComponent;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion Namespaces

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro
{
    /// <summary>
    /// Sample Implementation for SiplacePro
    /// </summary>
    public class OibSiplacePro : IOibSiplacePro
    {
        #region Local Variables/Properties
        /// <summary>
        /// The logger, settings, core, dumper and configuration manager are assigned only in the
        /// constructor and are not reassigned afterwards.
        /// </summary>
        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;
        private IServiceProvider m_Provider;
        private IOibCore m_OibCore;
        private IDebugDumper m_DebugDumper;
        private IOibConfigurationManager m_OibConfigurationManager;
        /// <summary>
        /// Session cache keyed by the line full path exactly as callers pass it. Only
        /// GetSessionInternal fills it and nothing here removes entries, so a cached session stays
        /// for the lifetime of this object.
        /// </summary>
        private ConcurrentDictionary<string, Session> m_Sessions = new ConcurrentDictionary<string, Session>();
        #endregion Local Variables/Properties

        #region Constructor

        /// <summary>
        /// Each GetRequiredService call throws InvalidOperationException when its service is not
        /// registered. Construction therefore fails at once if any of the five dependencies is
        /// missing, instead of failing later inside a query.
        /// </summary>
        public OibSiplacePro(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_CommunicationSettings = provider.GetRequiredService<ICommunicationSettings>();
            m_OibCore = provider.GetRequiredService<IOibCore>();
            m_DebugDumper = provider.GetRequiredService<IDebugDumper>();
            m_OibConfigurationManager = provider.GetRequiredService<IOibConfigurationManager>();
        }

        #endregion Constructor

        #region Public

        public void Connect()
        {
            SessionManager.CurrentCallbackEndpointBase = $"net.tcp://{m_OibCore.MachineName()}:{m_OibCore.TcpPort(m_CommunicationSettings.ConfigurationManagerCallbackPort, m_CommunicationSettings.CallbackBasePort)}/ConnectIoT_SiplaceProCallback";
        }

        /// <inheritdoc cref="IOibSiplacePro.GetHeadTypes"/>
        public List<string> GetHeadTypes(string lineFullPath)
        {
            List<string> headTypes = new List<string>();

            // Queries every identity matching the attachable-head-type wildcard and returns only
            // their names, in query order. The line data out value is discarded because only the
            // session is needed, and an exception from the session lookup propagates to the
            // caller.
            List<Identity> identities = GetSessionInternal(lineFullPath, out ILineData _).GetIdentities("AttachableHeadType:*");

            foreach (Identity id in identities)
            {
                headTypes.Add(id.Name);
            }

            return headTypes;
        }

        /// <inheritdoc cref="IOibSiplacePro.GetFeederTypes"/>
        public List<IFeederData> GetFeederTypes(string lineFullPath)
        {
            List<IFeederData> feederTypes = new List<IFeederData>();

            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);

            Session session = GetSessionInternal(lineFullPath, out ILineData _);

            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);

            // Returns one FeederData per identity from the tape-feeder-type query, with no
            // filtering, so the result count equals the logged count. The raw identity list is
            // dumped before mapping.
            List<Identity> identities = session.GetIdentities("TapeFeederType:*");
            m_Log.Debug("Got Feeder Types from SiplacePro session");
            m_DebugDumper.Dump(identities, "SiplacePro", "FeederTypes");
            m_Log.Debug($"Feeder Types found: {identities.Count}");

            foreach (Identity id in identities)
            {
                // Each identity's Object is cast to TapeFeederType to read its Code, so an
                // identity holding another object type would throw InvalidCastException here.
                FeederData feederData = new FeederData()
                {
                    Name = id.Name,
                    OID_Long = id.OID_Long,
                    Code = ((TapeFeederType)id.Object).Code,
                    FullPath = id.FullTypePath
                };

                feederTypes.Add(feederData);
            }

            return feederTypes;
        }

        /// <inheritdoc cref="IOibSiplacePro.GetNozzleTypes"/>
        public List<INozzleData> GetNozzleTypes(string lineFullPath)
        {
            List<INozzleData> nozzleData = new List<INozzleData>();

            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);

            Session session = GetSessionInternal(lineFullPath, out ILineData _);

            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);

            List<Identity> nozzleTypes = session.GetIdentities("NozzleType:*");
            m_Log.Debug("Got Nozzle Types from SiplacePro session");
            m_DebugDumper.Dump(nozzleTypes, "SiplacePro", "NozzleTypes");
            m_Log.Debug($"Nozzle Types found: {nozzleTypes.Count}");

            foreach (Identity nozzle in nozzleTypes)
            {
                //eg: SII 64; 12x4,0
                // Getting the first 'word' of the Nozzle name and using the result as Code
                string[] splittedName = nozzle.Name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Only names whose first space-separated token parses as a long are kept.
                // RemoveEmptyEntries makes leading spaces irrelevant, so "  1234 Std" yields Code
                // 1234, while a name starting with letters fails TryParse and is skipped. For that
                // reason the parsed count logged below can be lower than the found count.
                string firstName = splittedName?[0];

                //Get Nozzle Type only if the splittedName contains a number in the Code property
                if (long.TryParse(firstName, out long code))
                {
                    NozzleData nozzleData1 = new NozzleData()
                    {
                        Name = nozzle.Name,
                        OID_Long = nozzle.OID_Long,
                        Code = code,
                        FullPath = nozzle.FullTypePath,
                    };

                    nozzleData.Add(nozzleData1);
                }
            }
            m_Log.Debug($"Nozzle Types parsed: {nozzleData.Count}");

            return nozzleData;
        }

        /// <inheritdoc cref="IOibSiplacePro.GetStations"/>
        public List<IStationData> GetStations(string lineFullPath, bool resolveSerialNumbers, Dictionary<string, IWorkCellData> workCellData = null)
        {
            // Builds one StationData per line device in a fixed order: pick-and-place stations,
            // inspection systems, printers, then generic devices. That order survives only when no
            // workcell data is available; otherwise the list is re-sorted by line position. An
            // empty list is returned when the session or line data is null or the line identity
            // cannot be found.
            List<IStationData> result = new List<IStationData>();

            // Get session
            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            // Validate
            if (session != null && lineData != null)
            {
                // Get line
                Identity lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);

                if (lineIdentity == null)
                {
                    m_Log.Warning($"Unable to find identity using the line full path '{lineData.FullPath}'. Cannot retrieve list of stations");

                    return result;
                }

                // The identity's Object is cast to Line. Its StationInLines,
                // InspectionSystemsInLine, PrintersInLine and GenericDevicesInLine collections
                // feed the four loops below.
                Line line = (Line)lineIdentity.Object;

                #region stations
                // Stations
                foreach (StationInLine stationInLine in line?.StationInLines)
                {
                    // Pick-and-place stations get no SerialNumber here. It is filled later, either
                    // from the workcell MachineId or, when resolveSerialNumbers is set, from the
                    // LineControlData connection information.
                    StationData stationData = new StationData()
                    {
                        StationType = StationType.PickAndPlace,
                        FriendlyName = stationInLine.Station.Name,
                        FullPath = stationInLine.Station.FullPath,
                        Model = stationInLine.Station.Type.Name,
                        IPAddress = stationInLine.Station.IPAddressString,
                        ConveyorLaneCount = stationInLine.ConveyorLaneCount,
                        SiplaceProOID = stationInLine.Station.OID_Long,
                    };

                    result.Add(stationData);
                }
                #endregion stations

                #region inspection systems

                foreach (InspectionSystemInLine inspectionSystemInLine in line?.InspectionSystemsInLine)
                {
                    // Entries whose InspectionSystem is null are skipped, so this block can add
                    // fewer entries than the collection holds. The serial number is the system's
                    // OID as text, and Model holds its software version rather than a type name.
                    if (inspectionSystemInLine.InspectionSystem != null)
                    {
                        StationData inspectionSystem = new StationData()
                        {
                            SerialNumber = inspectionSystemInLine.InspectionSystem.OID_Long.ToString(),
                            StationType = StationType.InspectionSystem,
                            FriendlyName = inspectionSystemInLine.InspectionSystem.Name,
                            FullPath = inspectionSystemInLine.InspectionSystem.FullPath,
                            Model = inspectionSystemInLine.InspectionSystem.SoftwareVersion,
                            IPAddress = inspectionSystemInLine.InspectionSystem.IPAddressString,
                            ConveyorLaneCount = inspectionSystemInLine.ConveyorLaneCount,
                            SiplaceProOID = inspectionSystemInLine.InspectionSystem.OID_Long,
                        };
                        result.Add(inspectionSystem);
                    }
                }
                #endregion inspection systems

                #region printers
                // Printers
                foreach (PrinterInLine printerInLine in line?.PrintersInLine)
                {
                    // The printer serial number comes from the in-line entry's OID_Long, whereas
                    // SiplaceProOID is the printer object's own OID_Long.
                    StationData printerData = new StationData()
                    {
                        SerialNumber = printerInLine.OID_Long.ToString(),
                        StationType = StationType.Printer,
                        FriendlyName = printerInLine.Printer.Name,
                        FullPath = printerInLine.Printer.FullPath,
                        Model = printerInLine.Printer.Type.Name,
                        IPAddress = printerInLine.Printer.IPAddressString,
                        ConveyorLaneCount = printerInLine.ConveyorLaneCount,
                        SiplaceProOID = printerInLine.Printer.OID_Long,
                    };

                    result.Add(printerData);
                }
                #endregion printers

                #region generic device
                foreach (GenericDeviceInLine deviceInLine in line?.GenericDevicesInLine)
                {
                    // Model joins the device type name and the manufacturer with an underscore;
                    // for example, type T1 and manufacturer M1 give "T1_M1". The serial number is
                    // the device's EquipmentId, and if that is blank, workcell data can still
                    // supply one below.
                    string model = deviceInLine.Device.DeviceTypeName + "_" + deviceInLine.Device.DeviceManufacturer;
                    StationData stationData = new StationData()
                    {
                        SerialNumber = deviceInLine.Device.EquipmentId,
                        StationType = StationType.GenericDevice,
                        FriendlyName = deviceInLine.Device.Name,
                        FullPath = deviceInLine.Device.FullPath,
                        Model = model,
                        IPAddress = deviceInLine.Device.IPAddressString,
                        ConveyorLaneCount = deviceInLine.ConveyorLaneCount,
                        SiplaceProOID = deviceInLine.Device.OID_Long,
                    };

                    result.Add(stationData);
                }
                #endregion generic device

                #region Enrich StationList with WorkCellData
                // Only a null argument triggers loading the cached workcell data. A passed-in
                // empty dictionary skips both the cache and the enrichment step, so the list keeps
                // its build order.
                if (workCellData == null)
                {// get from Cache
                    workCellData = m_OibConfigurationManager.LoadWorkCellData();
                }

                if (workCellData != null && workCellData.Count > 0)
                {
                    foreach (IStationData stationData in result)
                    {
                        // Lookup is by exact station full path. A matching entry always sets both
                        // position values but sets SerialNumber only when the station has none
                        // yet, so serials already built from OIDs or EquipmentId are kept.
                        if (workCellData.TryGetValue(stationData.FullPath, out IWorkCellData itemCellData))
                        {
                            m_Log.Debug($"Workcell data found for station '{stationData.FullPath}' - SerialNumber: {itemCellData.MachineId}, DeviceInLinePosition: {itemCellData.DeviceInLinePosition}, DeviceVerticalPositionInLine: {itemCellData.DeviceVerticalPositionInLine}");

                            if (string.IsNullOrWhiteSpace(stationData.SerialNumber))
                            {
                                stationData.SerialNumber = itemCellData.MachineId;
                            }

                            stationData.DeviceInLinePosition = itemCellData.DeviceInLinePosition;
                            stationData.DeviceVerticalPositionInLine = itemCellData.DeviceVerticalPositionInLine;
                        }
                        else
                        {
                            m_Log.Warning($"No workcell data available for '{stationData.FullPath}'");
                        }
                    }

                    //final order by DeviceInLinePosition and DeviceVerticalPositionInLine
                    result = result.OrderBy(ls => ls.DeviceInLinePosition).ThenBy(ls => ls.DeviceVerticalPositionInLine).ToList();
                }
                #endregion Enrich StationList with WorkCellData

                #region Resolve Serial Numbers
                // If we hadn't available worklcell data, we need to resolve the Serial Numbers from SiplacePro
                if (resolveSerialNumbers && result.Any(ls => ls.StationType == StationType.PickAndPlace && string.IsNullOrWhiteSpace(ls.SerialNumber)))
                {
                    // This block runs only when resolveSerialNumbers is true and at least one
                    // pick-and-place station still has a blank serial after enrichment.
                    // ConnectionInformation is read once, and each pick-and-place station is then
                    // matched against it by full path.
                    m_Log.Warning("Some station serial numbers are missing. Retrieving them from LineControlData...");
                    Dictionary<Identity, DeviceConnectionInfo> machines = session.ProductionDataManager.LineControlData.ConnectionInformation;

                    // Update only the Pick And Place machines, we dont resolve Vision Systems or generic SiplaceLink device equipment
                    foreach (IStationData station in result.Where(ls => ls.StationType == StationType.PickAndPlace))
                    {
                        // FirstOrDefault over the dictionary returns a default KeyValuePair with a
                        // null Value when nothing matches, which the check below relies on to
                        // leave such a station unchanged. Any pick-and-place station that does
                        // match gets its MachineID, even if it already had a serial from workcell
                        // data.
                        KeyValuePair<Identity, DeviceConnectionInfo> machine = machines.FirstOrDefault(c => c.Key.FullPath == station.FullPath);

                        if (machine.Value != null)
                        {
                            station.SerialNumber = machine.Value.MachineID;
                        }
                    }
                }
                #endregion Resolve Serial Numbers
            }

            return result;
        }

        /// <inheritdoc cref="IOibSiplacePro.GetSetupList"/>
        public List<string> GetSetupList(string lineFullPath)
        {
            List<string> results = new List<string>();

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session  != null && lineData != null)
            {
                // The line identity is looked up with the stored line data's FullPath, not the
                // lineFullPath argument. The result is the full path of every setup row the
                // proxy's setups-for-line query returns, or an empty list when the session or line
                // data is null.
                Identity machineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);

                QuerySetupsForLineResult querySetupsForLineResults = session.CommonQueries.QuerySetupsForLine(machineIdentity);

                foreach (QuerySetupsForLineResultRow setups in querySetupsForLineResults.Rows)
                {
                    results.Add(setups.SetupIdentity.FullPath);
                }
            }

            return results;
        }

        /// <inheritdoc cref="IOibSiplacePro.GetSetupDetails"/>
        public ISetupDetails GetSetupDetails(string lineFullPath, string setupFullPath)
        {
            // The returned SetupDetails is never null. When the session, line data or setup is
            // missing it keeps default values, an error is logged, and it is still dumped at the
            // end.
            SetupDetails setupDetails = new SetupDetails();

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                Identity lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);

                // The setup is fetched with GetObject and an as-cast, so an object of another type
                // is treated the same as a setup that was not found.
                Setup setup = session.GetObject(setupFullPath, ObjectServerType.Setup) as Setup;

                if (setup != null)
                {
                    setupDetails.FullPath = setup.FullPath;

                    List<IStationDetails> stationDetails = new List<IStationDetails>();

                    // Iterate over the StationSetups in the StationSetups
                    foreach (StationSetup stationSetup in setup.StationSetups.Values)
                    {
                        // One StationDetails is created per station setup, and its FullPath is
                        // always set. All other fields, including StationLocations, are filled
                        // only when the station is found among the setup line's StationInLines by
                        // full-path equality; otherwise an error is logged and the entry is added
                        // with just its path.
                        StationDetails stationDetail = new StationDetails()
                        {
                            FullPath = stationSetup.Station.FullPath
                        };

                        m_Log.Info($"Found station '{stationSetup.Station.FullPath}' on setup '{setup.FullPath}'.");
                        StationInLine stationInLine = setup.Line.StationInLines.FirstOrDefault(stInLn => stationSetup.Station.FullPath.Equals(stInLn.Station.FullPath));

                        if (stationInLine != null)
                        {
                            // Most settings are converted to text with ToString. PCBTransport and
                            // BarcodeSystemTypeName are copied as they are.
                            stationDetail.StationTopologyConfiguration = stationSetup.StationTopologyConfiguration.ToString();
                            stationDetail.PCBCameraFullPath = stationSetup.PCBCamera.FullPath;
                            stationDetail.BarcodeSystemTypeName = stationSetup.BarcodeSystemTypeName;
                            stationDetail.EndOfCluster = stationSetup.EndOfCluster.ToString();
                            stationDetail.WhisperDownTheMachine = stationSetup.WhisperDownTheMachine.ToString();
                            stationDetail.PCBTransport = stationSetup.PCBTransport;
                            stationDetail.SlowConveyorMode = stationSetup.SlowConveyorMode.ToString();
                            stationDetail.HeavyBoardConveyorMode = stationSetup.HeavyBoardConveyorMode.ToString();
                            stationDetail.PlacementMode = stationSetup.StationConveyorSystemSetup.PlacementMode.ToString();
                            stationDetail.PlacementModeAreaFront = stationSetup.PlacementModeAreaFront.ToString();
                            stationDetail.PlacementModeAreaRear = stationSetup.PlacementModeAreaRear.ToString();

                            #region stations locations
                            List<IStationLocationDetails> stationLocations = new List<IStationLocationDetails>();
                            foreach (KeyValuePair<Location, StationLocation> locationKey in stationSetup.StationLocations)
                            {
                                // Each station location becomes one StationLocationDetails: Number
                                // comes from the StationLocation value and LocationType from the
                                // Location key.
                                StationLocationDetails stationLocationDetail = new StationLocationDetails
                                {
                                    Number = locationKey.Value.Number,
                                    LocationType = locationKey.Key.LocationType.ToString()
                                };

                                // A location without an attachable head reports the literal "none"
                                // as its head type ID instead of null.
                                if (locationKey.Value.AttachableHead != null)
                                {
                                    stationLocationDetail.StaticAttachableHeadTypeID =
                                        locationKey.Value.AttachableHead.StaticAttachableHead.Type.ID.ToString();
                                }
                                else
                                {
                                    stationLocationDetail.StaticAttachableHeadTypeID = "none";
                                }

                                // TableInsertType is null when the location has no table insert.
                                // The Tables list gets at most one entry, and only when the
                                // insert's Table is non-null; the table's paths and type ID are
                                // then read from the location's own Table property.
                                stationLocationDetail.TableInsertType = locationKey.Value.TableInsert?.TableInsertType.ToString();

                                Table table = locationKey.Value.TableInsert?.Table;

                                List<ITableDetail> tables = new List<ITableDetail>();
                                if (table != null)
                                {
                                    TableDetail tableDetail = new TableDetail
                                    {
                                        TableFullPath = locationKey.Value.Table.FullPath,
                                        TableTypeID = locationKey.Value.Table.Type.ID.ToString(),
                                        TableTypeFullPath = locationKey.Value.Table.Type.FullPath,
                                    };

                                    List<IFeederDetail> feederDetails = new List<IFeederDetail>();

                                    // Track areas without a feeder are skipped. Each feeder detail
                                    // records the track-area key, start track and species, and the
                                    // switch adds type data and reserves only for tape and linear
                                    // feeders.
                                    foreach (KeyValuePair<int, TrackArea> trackArea in table.TrackAreas)
                                    {
                                        if (trackArea.Value.Feeder != null)
                                        {
                                            //Get Feeder
                                            IFeeder feeder = trackArea.Value.Feeder;
                                            List<IReserveDetail> reserveDetails = new List<IReserveDetail>();

                                            FeederDetail feederDetail = new FeederDetail()
                                            {
                                                StartTrack = feeder.StartTrack,
                                                Species = feeder.Species.ToString(),
                                                TrackArea = trackArea.Key,
                                            };

                                            switch (feeder.Species)
                                            {
                                                //Get feeder information and base detail
                                                case FeederSpecies.Tape:

                                                    TapeFeeder tapeFeeder = (TapeFeeder)feeder;

                                                    feederDetail.TypeName = tapeFeeder.Type.Name;
                                                    feederDetail.TypeOIDLong = tapeFeeder.Type.OID_Long;
                                                    feederDetail.TypeFullPath = tapeFeeder.Type.FullPath;


                                                    foreach (KeyValuePair<TapeFixedReserve, TapeReserve> tapeReserveKeyPair in tapeFeeder.TapeReserves)
                                                    {
                                                        TapeReserve tapeReserve = tapeReserveKeyPair.Value;

                                                        if (tapeReserve.Component != null)
                                                        {
                                                            //Get Reserve
                                                            ReserveDetail reserveDetail = new ReserveDetail();

                                                            TapeFixedReserve tapeFixedReserve = tapeReserveKeyPair.Key;

                                                            // Division is the one-based position of this fixed
                                                            // reserve in the feeder type's TapeFixedReserves;
                                                            // for example, the reserve at index 0 gives division
                                                            // 1. Reserves without a component are left out, so
                                                            // the divisions reported for one feeder can have
                                                            // gaps.
                                                            int index = tapeFeeder.Type.TapeFixedReserves.IndexOf(tapeFixedReserve);

                                                            reserveDetail.Division = index + 1;
                                                            reserveDetail.ComponentFullPath = tapeReserve.Component.FullPath;
                                                            reserveDetail.ComponentName = tapeReserve.Component.Name;

                                                            reserveDetails.Add(reserveDetail);
                                                        }

                                                    }

                                                    break;

                                                case FeederSpecies.Linear:

                                                    LinearFeeder linearFeeder = (LinearFeeder)feeder;

                                                    feederDetail.TypeName = linearFeeder.Type.Name;
                                                    feederDetail.TypeOIDLong = linearFeeder.Type.OID_Long;
                                                    feederDetail.TypeFullPath = linearFeeder.Type.FullPath;

                                                    foreach (KeyValuePair<LinearFixedReserve, LinearReserve> linearReserveKeyPair in linearFeeder.LinearReserves)
                                                    {
                                                        LinearReserve linearReserve = linearReserveKeyPair.Value;

                                                        if (linearReserve.Component != null)
                                                        {
                                                            //Get Reserve
                                                            ReserveDetail reserveDetail = new ReserveDetail();

                                                            LinearFixedReserve linearFixedReserve = linearReserveKeyPair.Key;

                                                            // Uses the same one-based division rule as tape
                                                            // feeders, taking positions from the linear feeder
                                                            // type's LinearFixedReserves.
                                                            int index = linearFeeder.Type.LinearFixedReserves.IndexOf(linearFixedReserve);

                                                            reserveDetail.Division = index + 1;
                                                            reserveDetail.ComponentFullPath = linearReserve.Component.FullPath;
                                                            reserveDetail.ComponentName = linearReserve.Component.Name;

                                                            reserveDetails.Add(reserveDetail);
                                                        }
                                                    }

                                                    break;

                                                // Bowl and stick feeders, and any species not listed
                                                // here, only log a warning. They are still added
                                                // below with the base fields and an empty reserve
                                                // list.
                                                case FeederSpecies.Bowl:
                                                case FeederSpecies.Stick:
                                                    m_Log.Warning($"Unsupported FeederSpecies '{feeder.Species}' on Setup");
                                                    break;

                                                default:
                                                    m_Log.Warning($"Unknown FeederSpecies '{feeder.Species}' on Setup");
                                                    break;
                                            }

                                            // Add Reserves to Feeder Detail
                                            feederDetail.Reserves = reserveDetails;

                                            feederDetails.Add(feederDetail);
                                        }

                                    }

                                    tableDetail.Feeders = feederDetails;

                                    tables.Add(tableDetail);
                                }

                                stationLocationDetail.Tables = tables;

                                stationLocations.Add(stationLocationDetail);
                            }

                            stationDetail.StationLocations = stationLocations;

                            #endregion stations locations
                        }
                        else
                        {
                            m_Log.Error($"Could not find StationInLine object for station {stationSetup.Station.FullPath}");
                        }

                        stationDetails.Add(stationDetail);
                    }

                    setupDetails.Stations = stationDetails;
                }
                else
                {
                    m_Log.Error("Setup not found");
                }
            }
            else
            {
                m_Log.Error("No Session or LineData found");
            }

            // The dump runs on every path, including the error paths where the object holds only
            // defaults.
            m_DebugDumper.Dump(setupDetails, "SiplacePro", "SetupDetails");

            return setupDetails;
        }

        /// <summary>
        /// Collects the distinct machine locations of one station's type by walking placing areas,
        /// then gantries, then their locations. An empty list is returned when the session, line
        /// data or station identity is missing. The station is looked up by its path alone, without
        /// checking that it belongs to the given line.
        /// </summary>
        public List<ILocationData> GetStationLocations(string lineFullPath, string stationFullPath)
        {
            List<ILocationData> locations = new List<ILocationData>();

            m_Log.Debug($"Getting station locations for station '{stationFullPath}' on line '{lineFullPath}'.");

            // Get session
            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                // Get station
                Identity stationIdentity = session.GetIdentity(stationFullPath, ObjectServerType.Station);

                if (stationIdentity != null)
                {
                    // The identity's Object is cast with as to Station, and the Station's Type
                    // supplies the PlacingAreas walked below.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationType stationType = (stationIdentity.Object as Station).Type;
                    m_Log.Debug($"Found stationType {stationType?.ResourceID} for station '{stationFullPath}'.");
                    m_Log.Debug($"Found {stationType?.PlacingAreas?.Count} placing areas for stationType.");

                    foreach (PlacingArea placingArea in stationType.PlacingAreas)
                    {
                        m_Log.Debug($"Found {placingArea.Gantrys.Count} gantries for PlacingArea {placingArea.SubID}.");

                        foreach (Gantry gantry in placingArea.Gantrys)
                        {
                            m_Log.Debug($"Found {gantry.Locations.Count} locations for Gantry {gantry.StationPositionId}.");

                            foreach (Location location in gantry.Locations)
                            {
                                // Locations are de-duplicated by the text of MCLocationID across
                                // all areas and gantries, and the first occurrence wins, so a
                                // location shared by two gantries reports only the head types seen
                                // first. HeadType joins the distinct head type names with ", ";
                                // for example, heads of types A, A and B give "A, B".
                                if (!locations.Any(ld => ld.Location == location.MCLocationID.ToString()))
                                {
                                    locations.Add(new LocationData()
                                    {
                                        StationName = stationIdentity.Name,
                                        Location = location.MCLocationID.ToString(),
                                        LocationType = location.LocationType.ToString(),
                                        HeadType = String.Join(", ", location.StaticAttachableHeads.Select(h => h.Type?.Name).Distinct()),
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return locations;
        }
        #endregion Public

        #region Internal Members

        /// <summary>
        /// Resolves the session for every public query. On the first call for a line path, the path
        /// must be in m_OibCore.Lines and have a non-null endpoint with non-empty text, or a plain
        /// Exception is thrown. Otherwise the session from SessionManager.GetOrCreateSession is
        /// cached, and later calls return the cached session. lineData is read from the core's line
        /// table on both paths, so it reflects the current entry even when the session came from
        /// the cache.
        /// </summary>
        internal Session GetSessionInternal(string lineFullPath, out ILineData lineData)
        {
            lineData = null;

            if (!m_Sessions.ContainsKey(lineFullPath))
            {
                // Validate if the Line is known
                if (!m_OibCore.Lines.ContainsKey(lineFullPath))
                {
                    m_Log.Error($"Attempted to create a SiplacePro session on an unknown line '{{0}}", lineFullPath);
                    throw new Exception($"Unknown line '{lineFullPath}'. Please fix this issue and try again");
                }

                lineData = m_OibCore.Lines[lineFullPath];

                if (lineData.SiplaceProEndPoint != null && !string.IsNullOrEmpty(lineData.SiplaceProEndPoint.ToString()))
                {
                    // The endpoint value is wrapped in an EndpointAddress for the proxy session,
                    // and the resulting session is stored under the line path so that the indexer
                    // read at the end finds it.
                    m_Sessions.AddOrUpdate(lineFullPath, SessionManager.GetOrCreateSession(new System.ServiceModel.EndpointAddress(lineData.SiplaceProEndPoint)));
                }
                else
                {
                    m_Log.Error($"Attempted to create a SiplacePro session on an line '{{0}}' with empty or null SiplaceProEndPoint.", lineFullPath);
                    throw new Exception($"Attempted to create a SiplacePro session on an line '{lineFullPath}' with empty or null SiplaceProEndPoint. Please fix this issue and try again");
                }
            }
            else
            {
                lineData = m_OibCore.Lines[lineFullPath];
            }

            return m_Sessions[lineFullPath];
        }

        /// <summary>
        /// Public pass-through that exposes the session as object, so callers outside this class do
        /// not need the proxy's Session type. It throws in the same cases as GetSessionInternal.
        /// </summary>
        public object GetSession(string lineFullPath, out ILineData lineData)
        {
            return GetSessionInternal(lineFullPath, out lineData);
        }


        #endregion Internal Members

        #region Testing Members

        public List<string> GetJobList(string lineFullPath)
        {
            List<string> results = new List<string>();

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                m_Log.Debug($"GetJobList: Fetching Job List from Line '{lineFullPath}'...");

                // Unlike GetSetupList, the line identity here is looked up with the lineFullPath
                // argument rather than the line data's FullPath. The result is each job's full
                // path from the jobs-for-line query, or an empty list when the session or line
                // data is null.
                Identity lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                QueryJobsForLineResult jobsForLineResult = session.CommonQueries.QueryJobsForLine(lineIdentity);

                foreach (QueryJobsForLineResultRow setups in jobsForLineResult.Rows)
                {
                    results.Add(setups.JobIdentity.FullPath);
                }

            }

            return results;
        }

        public List<IJobDetails> GetJobDetails(string lineFullPath, string jobFullPath)
        {
            List<IJobDetails> jobDetailsList = new List<IJobDetails>();

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                m_Log.Debug($"GetJobList: Fetching Job Details from Line '{lineFullPath}'...");

                Identity line = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                List<Identity> jobList = new List<Identity>();

                // With an empty or null jobFullPath, every job of the line is collected and a
                // warning is logged. Otherwise only the identity found for that exact job path is
                // used, and an unknown path produces an empty list plus a warning.
                if (string.IsNullOrEmpty(jobFullPath))
                {
                    QueryJobsForLineResult jobsForLineResult = session.CommonQueries.QueryJobsForLine(line);

                    foreach (QueryJobsForLineResultRow job in jobsForLineResult.Rows)
                    {
                        jobList.Add(job.JobIdentity);
                    }

                    m_Log.Warning($"Received GetJobDetails with empty JobFullPath. Will output details from all Jobs (may take sometime!).");
                }
                else
                {
                    Identity job = session.GetIdentity(jobFullPath, ObjectServerType.Job);
                    if (job != null)
                    {
                        jobList.Add(job);
                    }
                }

                if(jobList.Count() == 0)
                {
                    m_Log.Warning($"GetJobDetails: No Job was found!");
                }

                foreach (Identity jobIdentity in jobList)
                {
                    // A job is kept only if no path was requested or its own FullPath equals the
                    // requested text exactly. A job whose identity was found but whose FullPath
                    // text differs therefore produces no entry.
                    Job job = (Job)jobIdentity.Object;

                    // if jobFullPath is NULL, then retrieve recursively all jobs (potentially a LOT!!!))
                    if (string.IsNullOrEmpty(jobFullPath)
                        || ( !string.IsNullOrEmpty(jobFullPath) && jobFullPath == job.FullPath ))
                    {
                        m_Log.Debug($"GetJobDetails: Fetching Details from '{job.FullPath}'...");

                        List<IJobRecipeDetails> recipeDetailsList = new List<IJobRecipeDetails>();

                        if (job.Recipes != null)
                        {
                            foreach (RecipeElement recipeElement in job.Recipes)
                            {
                                // Recipe elements with a null recipe or null recipe path are
                                // skipped. For each kept recipe, the board-attributes query
                                // supplies the board full paths, and PrinterSetupFullPath stays an
                                // empty string rather than null when there is no printer setup.
                                if (recipeElement.Recipe != null && recipeElement.Recipe.FullPath != null)
                                {
                                    QueryForBoardAttributesOfRecipeResult queryForBoardAttributesOfRecipeResults = session.CommonQueries.QueryForBoardAttributesOfRecipe(recipeElement.Recipe.Identity);
                                    List<string> boardFullPaths = new List<string>();

                                    foreach (QueryForBoardAttributesOfRecipeResultRow QueryForBoardAttributesOfRecipeResultRow in queryForBoardAttributesOfRecipeResults.Rows)
                                    {
                                        boardFullPaths.Add(QueryForBoardAttributesOfRecipeResultRow.BoardIdentity.FullPath);
                                    }

                                    string conveyorLane = recipeElement.Recipe.ConveyorLane.ToString();

                                    string printerSetupFullPath = "";
                                    if (recipeElement.Recipe.PrinterSetup != null && recipeElement.Recipe.PrinterSetup.FullPath != null)
                                    {
                                        printerSetupFullPath = recipeElement.Recipe.PrinterSetup.FullPath;
                                    }

                                    JobRecipeDetails recipeDetails = new JobRecipeDetails()
                                    {
                                        RecipeFullPath = recipeElement.Recipe.FullPath,
                                        BoardFullPaths = boardFullPaths,
                                        PrinterSetupFullPath = printerSetupFullPath
                                    };

                                    recipeDetailsList.Add(recipeDetails);
                                }
                            }
                        }

                        // JobSetupFullPath is null when the job has no setup; Recipes is an empty
                        // list when the job has no usable recipes.
                        JobDetails jobDetails = new JobDetails()
                        {
                            JobFullPath = job.FullPath,
                            JobSetupFullPath = job.Setup?.FullPath,
                            Recipes = recipeDetailsList,
                        };

                        jobDetailsList.Add(jobDetails);
                    }
                }
            }

            return jobDetailsList;
        }

        public List<IOptimizationDetails> GetOptimizationResult(string lineFullPath, string recipeFullPath)
        {
            List<IOptimizationDetails> results = new List<IOptimizationDetails>();

            m_Log.Debug($"GetOptimizationResult: Searching for Recipe '{recipeFullPath}'...");

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                Identity lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                // An empty list is returned when the session, line data or recipe identity is
                // missing. GetRecipeAndNormalizedBoardContent fills optimizationLinks through its
                // ref parameter, and each per-station result becomes one OptimizationDetails with
                // one module entry per module.
                Identity recipeIdentity = session.GetIdentity(recipeFullPath, ObjectServerType.Recipe);

                if (recipeIdentity != null)
                {
                    OptimizationLinks optimizationLinks = new OptimizationLinks();

                    // Fetching recipe data
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe recipe = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe.GetRecipeAndNormalizedBoardContent(recipeIdentity, ref optimizationLinks);

                    // Fetching optimizations data
                    List< OptimizationResultDataPerStation > optimizationResultDataPerStations = optimizationLinks.OptimizationResultDataPerStations;

                    foreach (OptimizationResultDataPerStation optimizationResultDataPerStation in optimizationResultDataPerStations)
                    {

                        OptimizationDetails optimizationDetails = new OptimizationDetails()
                        {
                            RecipeFullPath = recipeFullPath,
                            LineFullPath = lineFullPath,
                            ComponentsPerSecond = optimizationResultDataPerStation.ComponentsPerSecond,
                            CycleTimeSeconds = optimizationResultDataPerStation.CycleTimeSeconds,
                            HeadCycles = optimizationResultDataPerStation.HeadCycles,
                            Placements = optimizationResultDataPerStation.Placements,
                            ReducedPlacements = optimizationResultDataPerStation.ReducedPlacements,
                            StationFullPath = optimizationResultDataPerStation.StationFullPath,
                            OptimizationResultDataPerModule = new List<IOptimizationResultDataPerModule>()
                        };

                        foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptimizationResultDataPerModule module in optimizationResultDataPerStation.OptimizationResultDataPerModule)
                        {

                            // Maps each proxy module result to the driver's own type of the same
                            // name; the head type ID is cast to int.
                            Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects.OptimizationResultDataPerModule data = new Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects.OptimizationResultDataPerModule()
                            {
                                BuildTimeSeconds = module.BuildTimeSeconds,
                                ComponentsPerSecond = module.ComponentsPerSecond,
                                CycleTimeSeconds = module.CycleTimeSeconds,
                                HeadCycles = module.HeadCycles,
                                HeadTypeId = (int)module.HeadType.ID,
                                Location = module.Location,
                                ModuleName = module.ModuleName,
                                Placements = module.Placements,
                                ReducedPlacements = module.ReducedPlacements
                            };

                            optimizationDetails.OptimizationResultDataPerModule.Add(data);
                        }

                        results.Add(optimizationDetails);
                    }
                }

            }

            m_DebugDumper.Dump(results, "GetOptimizationResult", "OptimizationDetails");

            return results;
        }

        public Version GetProductVersion(string lineFullPath)
        {
            // Throws in the same cases as GetSessionInternal; otherwise returns the session's
            // ProductVersion2 without further checks.
            Session session = GetSessionInternal(lineFullPath, out ILineData _);

            return session.ProductVersion2;
        }

        public IRecipeDetails GetRecipeDetails(string lineFullPath, string jobFullPath, string recipeFullPath)
        {
            m_Log.Debug($"Trying to get RecipeDetails on Line '{lineFullPath}', Job '{jobFullPath}', Recipe '{recipeFullPath}'...");

            // Finds the recipe either inside the given job or directly by path and converts it
            // with ParseRecipeDetails. When nothing is found, including an unknown job or a job
            // that does not use the recipe, this empty RecipeDetails is returned instead of null.
            RecipeDetails recipeDetails = new RecipeDetails();

            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            // Comment types are keyed by pairs whose Key is an object-server type. Only the pairs
            // for Recipe are kept, mapping the pair's Value to the type name; for example, a pair
            // (Recipe, 2) named X becomes commentTypes[2] = X, which ParseRecipeDetails uses to
            // label the recipe's comments.
            if (session != null && lineData != null)
            {
                //Get Identity for the current line:
                Identity lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                // Load Comment Types
                Dictionary<int, string> commentTypes = session.CommentManager.CommentTypes
                            .Where(ct => ct.Key.Key == (int)ObjectServerType.Recipe)
                            .ToDictionary(ct => ct.Key.Value, ct => ct.Value);

                //Search for recipe through Job or directly
                if (!string.IsNullOrEmpty(jobFullPath))
                {
                    m_Log.Debug($"GetRecipeDetails: Searching for Job '{jobFullPath}'...");

                    //Job identity was informed, need to find a recipe from the Job
                    Identity job = session.GetIdentity(jobFullPath, ObjectServerType.Job);

                    if (job != null)
                    {
                        // Within a job, the recipe is located among the job's used objects by
                        // object type Recipe and an exact FullPath match. The links filled on this
                        // path are not passed on, because ParseRecipeDetails fetches the
                        // normalized board content again from the recipe itself.
                        Identity recipeID = session.GetUsedObjects(job, false)
                            .FirstOrDefault(j => j.ObjectServerType == ObjectServerType.Recipe && j.FullPath == recipeFullPath);

                        if (recipeID != null)
                        {
                            m_Log.Debug($"GetRecipeDetails: found job with FullPath {jobFullPath} containing {recipeFullPath} ");
                            OptimizationLinks optimizationLinks = new OptimizationLinks();

                            // Fetching recipe data
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe recipe = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe.GetRecipeAndNormalizedBoardContent(recipeID, ref optimizationLinks);

                            return ParseRecipeDetails(recipe, lineFullPath, commentTypes);
                        }
                    }
                }
                else
                {
                    m_Log.Debug($"GetRecipeDetails: Searching for Recipe '{recipeFullPath}'...");

                    Identity recipeID = session.GetIdentity(recipeFullPath, ObjectServerType.Recipe);

                    if (recipeID != null)
                    {
                        m_Log.Debug($"GetRecipeDetails: found Recipe with FullPath {recipeFullPath}");
                        OptimizationLinks optimizationLinks = new OptimizationLinks();

                        // Fetching recipe data
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe recipe = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe.GetRecipeAndNormalizedBoardContent(recipeID, ref optimizationLinks);

                        return ParseRecipeDetails(recipe, lineFullPath, commentTypes);
                    }
                }
            }

            return recipeDetails;
        }


        /// <summary>
        /// Retrieves a Dictionary with the Panels Per Board and Board side
        /// </summary>
        /// <param name="lineFullPath">Line's FullPath</param>
        /// <param name="boardName">Board's system name.</param>
        /// <returns>Dictionary with the List of Panels Per Board and Board side</returns>
        public Dictionary<string, Dictionary<string, List<IPanelDetails>>> GetPanels(string lineFullPath, string boardName)
        {
            // Returns null when the session or line data is null, and throws when the board path
            // is unknown. A board side is included only if it has at least one child panel, keyed
            // by the BoardSide enum name, so a board with no child panels on either side gives an
            // empty dictionary.
            m_Log.Debug($"Trying to get Panels on Line '{lineFullPath}' for Board '{boardName}'...");

            // Get Session
            Session session = GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                // Get Board Object
                Board board = (Board)session.GetIdentity(boardName, ObjectServerType.Board)?.Object;

                if (board == null)
                {
                    throw new Exception($"Unknown board '{boardName}' for session of line '{lineFullPath}'");
                }

                Dictionary<string, Dictionary<string, List<IPanelDetails>>> allPanelsDetails = new Dictionary<string, Dictionary<string, List<IPanelDetails>>>();

                if (board?.TopSide?.ChildPanels?.Any() == true)
                {
                    allPanelsDetails.Add(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.TopSide.ToString(), CreatePanelObject(board?.TopSide.ChildPanels));
                }

                if (board?.BottomSide?.ChildPanels?.Any() == true)
                {
                    allPanelsDetails.Add(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.BottomSide.ToString(), CreatePanelObject(board?.BottomSide.ChildPanels));
                }

                return allPanelsDetails;
            }
            return null;
        }

        #endregion Testing Members

        #region Helpers

        /// <summary>
        /// Converts one recipe in fixed steps: board placement lists, panel link details,
        /// optimization placements, panels and pickups, then comments. The optimization data comes
        /// from a fresh GetNormalizedBoardContent call, and the finished object is dumped before it
        /// is returned. SetupFullPath is null when the recipe has no setup.
        /// </summary>
        private IRecipeDetails ParseRecipeDetails(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Recipe recipe, string lineFullPath, Dictionary<int, string> commentTypes)
        {
            RecipeDetails recipeDetails = new RecipeDetails();

            recipeDetails.RecipeFullPath = recipe.FullPath;
            recipeDetails.SetupFullPath = recipe.Setup?.FullPath;

            // Get the normalized board contents
            m_Log.Debug($"GetRecipeDetails: Getting NormalizedBoardContent on Recipe '{recipe.FullPath}'...");
            OptimizationLinks optimizationLinks = recipe.GetNormalizedBoardContent();
            m_Log.Debug($"GetRecipeDetails: Got NormalizedBoardContent on Recipe '{recipe.FullPath}'.");

            // Board Information
            List<IBoardDetails> boards = new List<IBoardDetails>();

            foreach (BoardElement boardElement in recipe.BoardElements)
            {
                BoardDetails boardDetails = new BoardDetails()
                {
                    BoardSide = boardElement.BoardSideProduced.ToString(),
                    FullPath = boardElement.Board.FullPath
                };

                // Placing Lists per board
                List<IPlacementListDetails> placementLists = new List<IPlacementListDetails>();

                // GetBoardPanels merges both board sides, so each board element lists placement
                // lists for top and bottom clusters regardless of BoardSideProduced.
                foreach (KeyValuePair<string, Panel> boardPanel in GetBoardPanels(boardElement.Board))
                {
                    placementLists.Add(GetPlacementListDetails(boardPanel.Key, boardPanel.Value));
                }

                boardDetails.PlacementLists = placementLists;

                boards.Add(boardDetails);
            }

            recipeDetails.Boards = boards;

            recipeDetails.NeedsReoptimization = optimizationLinks.NeedsReoptimization;

            List<IPanelDetails> panelLinksDetails = new List<IPanelDetails>();

            foreach (PanelLink panellink in optimizationLinks.PanelLinks)
            {
                // Only panel links with a board side become PanelLinksDetails. The optimization
                // Panels list built below includes every panel link.
                if (panellink.BoardSide != null)
                {
                    panelLinksDetails.Add(GetPanelLinkDetails(panellink));
                }
            }

            recipeDetails.PanelLinksDetails = panelLinksDetails;

            // Optimization Links: Component Placements, Placement Links, Panel Links and Pickup Links
            RecipeOptimizationDetails optimizationDetails = new RecipeOptimizationDetails();

            // The four collections are created before the loops, so a recipe with no links still
            // yields empty collections rather than null ones.
            optimizationDetails.ComponentPlacement = new Dictionary<string, IComponentPlacementDetails>();
            optimizationDetails.Placements = new List<IOptimizationPlacementDetails>();
            optimizationDetails.Panels = new List<IOptimizationPanelDetails>();
            optimizationDetails.Pickups = new List<IOptimizationPickupDetails>();

            foreach (PlacementLink placementLink in optimizationLinks.PlacementLinks)
            {
                // ComponentPlacement is keyed by component full path and keeps only the first
                // placement seen for each component. Placements without a component path are not
                // added to it, but they still get an entry in Placements with null component
                // fields.
                if (placementLink != null && placementLink?.ComponentPlacement?.Component?.FullPath != null &&
                        !optimizationDetails.ComponentPlacement.ContainsKey(placementLink?.ComponentPlacement?.Component?.FullPath))
                {
                    optimizationDetails.ComponentPlacement.Add(placementLink.ComponentPlacement.Component.FullPath, GetComponentPlacements(placementLink.ComponentPlacement));
                }

                OptimizationPlacementDetails optimizationPlacementDetails = new OptimizationPlacementDetails()
                {
                    Index = placementLink.Index,
                    PanelIndex = placementLink.PanelIndex,
                    PickupLinkIndex = placementLink.PickupLinkIndex,
                    ComponentPlacementRefDesignator = placementLink?.ComponentPlacement?.RefDesignator,
                    ComponentPlacementComponentFullPath = placementLink?.ComponentPlacement?.Component?.FullPath,
                };

                optimizationDetails.Placements.Add(optimizationPlacementDetails);
            }

            foreach (PanelLink panelLink in optimizationLinks.PanelLinks)
            {
                OptimizationPanelDetails optimizationPanelDetails = new OptimizationPanelDetails()
                {
                    Index = panelLink.Index,
                    Name = panelLink.Name,
                    BoardSideName = panelLink.BoardSide?.Name
                };

                optimizationDetails.Panels.Add(optimizationPanelDetails);
            }

            foreach (PickupLink pickupLink in optimizationLinks.PickupLinks)
            {
                // Each pickup link becomes one entry. Location and LinkType are converted to text,
                // and a missing component or station leaves the corresponding path null.
                OptimizationPickupDetails pickupDetails = new OptimizationPickupDetails()
                {
                    Index = pickupLink.Index,
                    ComponentFullPath = pickupLink.Component?.FullPath,
                    StationFullPath = pickupLink.Station?.FullPath,
                    Location = pickupLink.Location.ToString(),
                    Tower = pickupLink.Tower,
                    Track = pickupLink.Track,
                    Reserve = pickupLink.Reserve,
                    LinkType = pickupLink.LinkType.ToString()
                };

                optimizationDetails.Pickups.Add(pickupDetails);
            }

            recipeDetails.OptimizationDetails = optimizationDetails;

            // Get Comments
            recipeDetails.Comments = new Dictionary<string, string>();

            // Only comments whose key matches a recipe comment type are copied, using the type
            // name as the key; comments of any other type are dropped.
            foreach (KeyValuePair<int, string> comment in recipe.Comments)
            {
                if (commentTypes.TryGetValue(comment.Key, out string commentType))
                {
                    recipeDetails.Comments.Add(commentType, comment.Value);
                }
            }

            m_DebugDumper.Dump(recipeDetails, "SiplacePro", null);

            return recipeDetails;
        }

        /// <summary>
        /// For each panel matrix, builds the list of panels it contains, keyed by the matrix Name,
        /// and recurses into the matrix panel's own child panels. Two matrices with the same Name
        /// make Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, List<IPanelDetails>> CreatePanelObject(DictionaryProxy<string, PanelMatrix> childPanels)
        {
            Dictionary<string, List<IPanelDetails>> childPanelTypes = new Dictionary<string, List<IPanelDetails>>();

            foreach(KeyValuePair<string, PanelMatrix> childPanel in childPanels)
            {
                var P1 = new List<IPanelDetails>();
                childPanelTypes.Add(childPanel.Value.Name,P1);
                foreach(var panelName in childPanel.Value.PanelNames)
                {
                    var P2 = childPanelTypes[childPanel.Value.Name];
                    // Each PanelNames key is a row/column pair. Omit is true only if an
                    // OmittedPanels entry has the same row and column and its value is true; for
                    // example, key (2,1) with the omitted entry ((2,1), true) gives Omit true,
                    // while ((2,1), false) or no entry gives false.
                    var panel = new PanelDetails { ClusterName = childPanel.Value.Name, PanelName = panelName.Value,RowNumber = panelName.Key.Key, ColumnNumber = panelName.Key.Value,
                                Omit = childPanel.Value?.OmittedPanels?.Any(omit =>
                                    {
                                        return omit.Key.Key == panelName.Key.Key && omit.Key.Value == panelName.Key.Value ? omit.Value : false;
                                } ) == true ,
                            ClusterChildPanels = childPanel.Value?.Panel?.ChildPanels != null ? CreatePanelObject(childPanel.Value.Panel.ChildPanels):null};
                    P2.Add(panel);
                }
                // The second OrderBy re-sorts by row, and because LINQ ordering is stable, the
                // column order from the first sort is kept within each row. For example, (row,
                // column) pairs (1,2), (0,1), (1,0) end up as (0,1), (1,0), (1,2).
                childPanelTypes[childPanel.Value.Name] = childPanelTypes[childPanel.Value.Name].OrderBy(p => p.ColumnNumber).OrderBy(p => p.RowNumber).ToList();
            }

            return childPanelTypes;
        }

        /// <summary>
        /// Merges the top and bottom child panels into one map keyed by child-panel key. The same
        /// key appearing on both sides makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, Panel> GetBoardPanels(Board board)
        {
            Dictionary<string, Panel> list = new Dictionary<string, Panel>();

            foreach (KeyValuePair<string, PanelMatrix> child in board.TopSide.ChildPanels)
            {
                list.Add(child.Key, child.Value.Panel);
            }

            foreach (KeyValuePair<string, PanelMatrix> child in board.BottomSide.ChildPanels)
            {
                list.Add(child.Key, child.Value.Panel);
            }

            return list;
        }

        /// <summary>
        /// ClusterName is the merged key from GetBoardPanels. Placements are listed only when the
        /// panel has a placement list with component placements; otherwise the list stays empty and
        /// PlacementListFullPath is null.
        /// </summary>
        private PlacementListDetails GetPlacementListDetails(string key, Panel panel)
        {
            PlacementListDetails placementListDetails = new PlacementListDetails();

            placementListDetails.PlacementListFullPath = panel?.PlacementList?.FullPath;
            placementListDetails.ClusterName = key;

            List<IComponentPlacementDetails> componentPlacements = new List<IComponentPlacementDetails>();

            if (panel.PlacementList != null && panel.PlacementList.ComponentPlacements != null)
            {
                foreach (KeyValuePair<string, ComponentPlacement> componentPlacementKeyPair in panel.PlacementList.ComponentPlacements)
                {
                    componentPlacements.Add(GetComponentPlacements(componentPlacementKeyPair.Value));
                }
            }

            placementListDetails.ComponentPlacements = componentPlacements;

            return placementListDetails;
        }

        /// <summary>
        /// Omit comes from the link's board side when one is present. The cluster name is the key
        /// under which the matrix is stored in its parent dictionary, found by KeyFromValue, and
        /// falls back to the matrix Name when the parent is not such a dictionary. Without a
        /// matrix, a warning is logged and the cluster name, rows and columns stay unset.
        /// </summary>
        private PanelDetails GetPanelLinkDetails(PanelLink panelLink)
        {
            PanelDetails panelDetails = new PanelDetails();

            panelDetails.PanelName = panelLink.Name;

            if (panelLink.BoardSide != null)
            {
                panelDetails.Omit = panelLink.BoardSide.Omit;
            }

            panelDetails.BoardElementIndex = panelLink.BoardElementIndex;
            panelDetails.RowNumber = panelLink.PanelMatrixRow;
            panelDetails.ColumnNumber = panelLink.PanelMatrixColumn;
            panelDetails.Index = panelLink.Index;

            PanelMatrix matrix = panelLink.PanelMatrix;

            if (panelLink.PanelMatrix == null)
            {
                m_Log.Warning($"Panel '{panelDetails.PanelName}' doesn't have a matrix associated. Bypassing some properties.");
            }
            else
            {
                DictionaryProxy<string, PanelMatrix> parent = matrix.Parent as DictionaryProxy<string, PanelMatrix>;
                panelDetails.ClusterName = parent != null ? parent.KeyFromValue(matrix) : matrix.Name;
                panelDetails.Rows = matrix.Rows;
                panelDetails.Columns = matrix.Columns;
            }

            return panelDetails;
        }

        /// <summary>
        /// Shared by ParseRecipeDetails and GetPlacementListDetails to map one component placement.
        /// Each alternative becomes the driver's own AlternativeComponent, whose name and path are
        /// null when the alternative has no component.
        /// </summary>
        private ComponentPlacementDetails GetComponentPlacements(ComponentPlacement componentPlacement)
        {
            List<IAlternativeComponent> alternativeComponents = new List<IAlternativeComponent>();

            foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponent alt in componentPlacement.AlternativeComponents)
            {
                AlternativeComponent alternativeComponent = new AlternativeComponent()
                {
                    Name = alt.Component?.Name,
                    FullPath = alt.Component?.FullPath,
                };

                alternativeComponents.Add(alternativeComponent);
            }

            ComponentPlacementDetails componentPlacementDetails = new ComponentPlacementDetails()
            {
                ReferenceDesignator = componentPlacement.RefDesignator,
                ComponentName = componentPlacement.Component?.Name,
                ComponentFullPath = componentPlacement.Component?.FullPath,
                ComponentShapeFullPath = componentPlacement.Component?.ComponentShape?.FullPath,
                OffsetX = componentPlacement.OffsetX,
                OffsetY = componentPlacement.OffsetY,
                Angle = componentPlacement.Angle,
                Level = componentPlacement.Level,
                Omit = componentPlacement.Omit,
                Exclusive = componentPlacement.Exclusive,
                Glue = componentPlacement.Glue,
                AlternativeComponents = alternativeComponents,
            };

            return componentPlacementDetails;
        }
        #endregion Helpers
    }
}

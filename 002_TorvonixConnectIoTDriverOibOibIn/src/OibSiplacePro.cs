/*
 * Reads production-line data from a remote object server through the proxy's Session objects and
 * converts it into the driver's own data contracts: head, feeder and nozzle types, stations,
 * setups, jobs, recipes, panels and station locations. Every public query first calls
 * GetSessionInternal, which creates one session per line full path on first use and keeps it in
 * m_Sessions for later calls. The line's endpoint comes from the line data held by IOibCore, so a
 * line must be known there before any query for it. Setup details and parsed recipes are also
 * passed to the debug dumper before they are returned.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Extensions.DependencyInjection;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;
using FeederSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies;
using BoardSide = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide;
using StationType = Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.StationType;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro
{
    /// <summary>
    /// Extension resposible for communication with SiplacePro
    /// </summary>
    public class OibSiplacePro : IOibSiplacePro
    {
        /// <summary>
        /// Category part of the comment-type key that GetRecipeDetails filters on. Only comment
        /// types whose key's first element equals this value are used to name recipe comments.
        /// </summary>
        private const int RecipeCommentCategory = 16;

        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;
        private IServiceProvider m_Provider;
        private IOibCore m_OibCore;
        /// <summary>
        /// Session cache keyed by line full path. It is filled only by GetSessionInternal, and
        /// every public query on this instance reads it, so each line ends up with one session that
        /// all later calls reuse.
        /// </summary>
        private ConcurrentDictionary<string, Session> m_Sessions = new ConcurrentDictionary<string, Session>();
        private IDebugDumper m_DebugDumper;
        private IOibConfigurationManager m_OibConfigurationManager;

        ///<inheritdoc/>
        public OibSiplacePro(IServiceProvider provider)
        {
            // All dependencies are resolved here in the constructor. GetRequiredService throws
            // InvalidOperationException when a service is not registered, so a missing
            // registration fails at construction rather than at the first query.
            m_Provider = provider;
            m_Log = m_Provider.GetRequiredService<IDriverLogger>();
            m_CommunicationSettings = m_Provider.GetRequiredService<ICommunicationSettings>();
            m_OibCore = m_Provider.GetRequiredService<IOibCore>();
            m_DebugDumper = m_Provider.GetRequiredService<IDebugDumper>();
            m_OibConfigurationManager = m_Provider.GetRequiredService<IOibConfigurationManager>();
        }

        /// <inheritdoc/>
        public void Connect()
        {
            //setup callback endpoint for SiplacePro
            SessionManager.CurrentCallbackEndpointBase = $"net.tcp://{m_OibCore.MachineName()}:{m_OibCore.TcpPort(m_CommunicationSettings.ConfigurationManagerCallbackPort, m_CommunicationSettings.CallbackBasePort)}/ConnectIoT_SiplaceProCallback";
        }

        /// <inheritdoc/>
        public List<string> GetHeadTypes(string lineFullPath)
        {
            // Returns the name of every identity whose type is AttachableHeadType. An empty server
            // result gives an empty list, and the list keeps the order the session returns.
            var oHeadTypes = new List<string>();
            // The query string is the type name followed by ":*", here "AttachableHeadType:*". The
            // same pattern with other type names is used for feeder and nozzle types.
            var siplaceHeadTypes = GetSessionInternal(lineFullPath, out _).GetIdentities($"{nameof(AttachableHeadType)}:*");

            foreach (var item in siplaceHeadTypes)
            {
                oHeadTypes.Add(item.Name);
            }

            return oHeadTypes;
        }

        /// <inheritdoc/>
        public List<IFeederData> GetFeederTypes(string lineFullPath)
        {
            // Each tape feeder type becomes one FeederData holding its name, OID, code and full
            // type path. The raw identity list is dumped before mapping, so the dump shows the
            // data even if the mapping later fails.
            List<IFeederData> feederTypes = new List<IFeederData>();
            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);
            Session session = this.GetSessionInternal(lineFullPath, out _);
            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);
            var feederTypesList = session.GetIdentities($"{nameof(TapeFeederType)}:*");
            m_Log.Debug("Got Feeder Types from SiplacePro session");

            //Dump file
            m_DebugDumper.Dump(feederTypesList,"SiplacePro", "FeederTypes");

            // This count is the number of identities returned by the session. Unlike nozzle types,
            // no entry is dropped while mapping, so it also equals the number of FeederData
            // returned.
            m_Log.Debug($"Feeder Types found: {feederTypesList.Count}");

            foreach (var item in feederTypesList)
            {
                // Code is read from the identity's object cast to TapeFeederType. OID_Long takes
                // the identity's OID directly.
                var feederData = new FeederData()
                {
                    Name = item.Name,
                    OID_Long = item.OID,
                    Code = (item.Object as TapeFeederType).Code,
                    FullPath = item.FullTypePath
                };
                feederTypes.Add(feederData);
            }

            return feederTypes;
        }

        /// <inheritdoc/>
        public List<INozzleData> GetNozzleTypes(string lineFullPath)
        {
            // Builds NozzleData only for nozzle types whose name starts with a number. That
            // leading number is used as the nozzle code.
            List<INozzleData> nozzleTypes = new List<INozzleData>();
            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);
            Session session = this.GetSessionInternal(lineFullPath, out _);
            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);
            var nozzleTypesList = session.GetIdentities($"{nameof(NozzleType)}:*");
            m_Log.Debug("Got Nozzle Types from SiplacePro session");

            //Dump file
            m_DebugDumper.Dump(nozzleTypesList, "SiplacePro", "NozzleTypes");

            m_Log.Debug($"Nozzle Types found: {nozzleTypesList.Count}");

            foreach (var item in nozzleTypesList)
            {
                // The code is the first space-separated token of the name. For example, "1234
                // Nozzle" gives "1234", which parses to 1234, while "N12 Nozzle" gives "N12",
                // which fails to parse, so that type is left out.
                string nozzleCodeStr = item.Name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)?[0];
                long code;
                if (long.TryParse(nozzleCodeStr, out code))
                {
                    var nozzleData = new NozzleData()
                    {
                        Name = item.Name,
                        OID_Long = item.OID,
                        Code = code,
                        FullPath = item.FullTypePath
                    };
                    nozzleTypes.Add(nozzleData);
                }
            }

            // This count can be lower than the "found" count above, because names without a
            // numeric first token are skipped.
            m_Log.Debug($"Nozzle Types parsed: {nozzleTypes.Count}");

            return nozzleTypes;
        }

        /// <inheritdoc/>
        public List<IStationData> GetStations(string lineFullPath, bool resolveSerialNumbers, Dictionary<string, IWorkCellData> workCellData = null)
        {
            // Collects pick-and-place stations, inspection systems, printers and generic devices
            // of the line into one list. It then adds workcell positions and may sort the list,
            // and finally may fill missing serial numbers from line control data. When the session
            // or line data is null it returns an empty list.
            List<IStationData> stations = new List<IStationData>();
            Session session = this.GetSessionInternal(lineFullPath, out ILineData lineData);

            if (session != null && lineData != null)
            {
                // The line identity is looked up by the full path stored in the line data, not by
                // the lineFullPath argument. If it is missing, a warning is logged and an empty
                // list is returned.
                Identity lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);
                if (lineIdentity == null)
                {
                    m_Log.Warning($"Unable to find identity using the line full path '{lineData.FullPath}'. Cannot retrieve list of stations");
                    return stations;
                }

                Line line = (Line)lineIdentity.Object;

                // Pick-and-place stations get no serial number here. It can be filled later from
                // workcell data or, when resolveSerialNumbers is set, from line control data.
                foreach (var stInLn in line?.StationInLines)
                {
                    var station = new ExtensionBase.Classes.Oib.StationData()
                    {
                        StationType = StationType.PickAndPlace,
                        FriendlyName = stInLn.Station.Name,
                        FullPath = stInLn.Station.FullPath,
                        Model = stInLn.Station.Type.Name,
                        IPAddress = stInLn.Station.IPAddressString,
                        ConveyorLaneCount = stInLn.ConveyorLaneCount,
                        SiplaceProOID = (long)stInLn.Station.OID
                    };

                    stations.Add(station);
                }
                // Inspection system entries with no InspectionSystem object are skipped. For the
                // others, the serial number is the system's OID and Model holds its software
                // version instead of a type name.
                foreach (var inSyInLn in line?.InspectionSystemsInLine)
                {
                    if (inSyInLn.InspectionSystem != null)
                    {
                        var station = new ExtensionBase.Classes.Oib.StationData()
                        {
                            SerialNumber = inSyInLn.InspectionSystem.OID.ToString(),
                            StationType = StationType.InspectionSystem,
                            FriendlyName = inSyInLn.InspectionSystem.Name,
                            FullPath = inSyInLn.InspectionSystem.FullPath,
                            Model = inSyInLn.InspectionSystem.SoftwareVersion,
                            IPAddress = inSyInLn.InspectionSystem.IPAddressString,
                            ConveyorLaneCount = inSyInLn.ConveyorLaneCount,
                            SiplaceProOID = (long)inSyInLn.InspectionSystem.OID
                        };

                        stations.Add(station);
                    }
                }
                // For printers, SerialNumber comes from the printer-in-line entry's own OID, while
                // SiplaceProOID comes from the printer object.
                foreach (var prIn in line?.PrintersInLine)
                {
                    var station = new ExtensionBase.Classes.Oib.StationData()
                    {
                        SerialNumber = prIn.OID.ToString(),
                        StationType = StationType.Printer,
                        FriendlyName = prIn.Printer.Name,
                        FullPath = prIn.Printer.FullPath,
                        Model = prIn.Printer.Type.Name,
                        IPAddress = prIn.Printer.IPAddressString,
                        ConveyorLaneCount = prIn.ConveyorLaneCount,
                        SiplaceProOID = (long)prIn.Printer.OID
                    };

                    stations.Add(station);
                }
                foreach (var dIn in line?.GenericDevicesInLine)
                {
                    // Model joins the device type name and manufacturer with an underscore. For
                    // example, type "Reflow" and manufacturer "X" give "Reflow_X".
                    string deviceType = $"{dIn.Device.DeviceTypeName}_{dIn.Device.DeviceManufacturer}";
                    var station = new ExtensionBase.Classes.Oib.StationData()
                    {
                        SerialNumber = dIn.Device.EquipmentId,
                        StationType = StationType.GenericDevice,
                        FriendlyName = dIn.Device.Name,
                        FullPath = dIn.Device.FullPath,
                        Model = deviceType,
                        IPAddress = dIn.Device.IPAddressString,
                        ConveyorLaneCount = dIn.ConveyorLaneCount,
                        SiplaceProOID = (long)dIn.Device.OID
                    };

                    stations.Add(station);
                }

                // A null argument makes the method load workcell data from the configuration
                // manager. A caller that already holds the data can pass it in to avoid that load.
                if (workCellData == null)
                {
                    workCellData = m_OibConfigurationManager.LoadWorkCellData();
                }

                // Workcell data is applied, and the list is sorted, only when some data exists.
                // With no data, the stations stay in collection order: pick-and-place, inspection,
                // printer, generic.
                if (workCellData != null && workCellData.Count > 0)
                {
                    foreach (IStationData stationData in stations)
                    {
                        // Workcell entries are matched by exact station full path. A station
                        // without an entry keeps its values and only causes a warning.
                        if (workCellData.TryGetValue(stationData.FullPath, out IWorkCellData wcData))
                        {
                            m_Log.Debug($"Workcell data found for station '{stationData.FullPath}' - SerialNumber: {wcData.MachineId}" +
                                $", DeviceInLinePosition: {wcData.DeviceInLinePosition}" +
                                $", DeviceVerticalPositionInLine: {wcData.DeviceVerticalPositionInLine}");
                            // A serial number set earlier, such as the OID of an inspection system
                            // or printer or a device's EquipmentId, is kept. The workcell
                            // MachineId fills it only when it is blank. The two position values
                            // are always overwritten.
                            if (string.IsNullOrWhiteSpace(stationData.SerialNumber))
                            {
                                stationData.SerialNumber = wcData.MachineId;
                            }
                            stationData.DeviceInLinePosition = wcData.DeviceInLinePosition;
                            stationData.DeviceVerticalPositionInLine = wcData.DeviceVerticalPositionInLine;
                        }
                        else
                        {
                            m_Log.Warning($"No workcell data available for '{stationData.FullPath}'");
                        }
                    }
                    // Stations are sorted by in-line position, and stations with the same in-line
                    // position are sorted by vertical position. For example, positions (2,0),
                    // (1,1) and (1,0) end up ordered (1,0), (1,1), (2,0).
                    stations = stations.OrderBy(ls => ls.DeviceInLinePosition).ThenBy(ls => ls.DeviceVerticalPositionInLine).ToList();
                }

                // Line control data is read only when the caller asks for it and at least one
                // pick-and-place station still has no serial number.
                if (resolveSerialNumbers && stations.Any(ls => ls.StationType == StationType.PickAndPlace && string.IsNullOrWhiteSpace(ls.SerialNumber)))
                {
                    m_Log.Warning($"Some station serial numbers are missing. Retrieving them from LineControlData...");

                    var connctionInformation = session.ProductionDataManager.LineControlData.ConnectionInformation;

                    // Once this lookup runs, it goes through every pick-and-place station,
                    // including those that already have a serial. Any station matched by full path
                    // gets its serial replaced with the connection's MachineID.
                    foreach (IStationData station in stations.Where(ls => ls.StationType == StationType.PickAndPlace))
                    {
                        // The connection entry is matched on its key's full path. When nothing
                        // matches, devConInfo.Value is null and the station is left unchanged.
                        var devConInfo = connctionInformation.FirstOrDefault(c => c.Key.FullPath == station.FullPath);
                        if (devConInfo.Value != null)
                        {
                            station.SerialNumber = devConInfo.Value.MachineID;
                        }
                    }
                }
            }

            return stations;
        }

        /// <inheritdoc/>
        public List<string> GetSetupList(string lineFullPath)
        {
            // Returns the full paths of the setups the session reports for the line, in the order
            // of the query rows. The result is empty when the session or line data is null.
            var result = new List<string>();
            var session = GetSessionInternal(lineFullPath, out var lineData);
            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);
                // The line identity is found by the line data's full path and then passed to the
                // common setup query.
                var querySetups = session.CommonQueries.QuerySetupsForLine(lineIdentity);

                foreach (QuerySetupsForLineResultRow row in querySetups.Rows)
                {
                    result.Add(row.SetupIdentity.FullPath);
                }
            }
            return result;
        }

        /// <inheritdoc/>
        public ISetupDetails GetSetupDetails(string lineFullPath, string setupFullPath)
        {
            // Builds a tree: setup, then stations, then locations, then tables, then feeders, then
            // reserves. The result object is returned and dumped on every path that does not
            // throw, even when nothing was found; in that case only an error is logged and the
            // fields stay unset.
            var result = new SetupDetails();

            var session = GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);
                // The setup is fetched by its own full path. A path that does not resolve to a
                // Setup object yields null and leaves the result empty apart from the logged
                // error.
                Setup setup = session.GetObject(setupFullPath, ObjectServerType.Setup) as Setup;
                if (setup != null)
                {
                    //populate current setup information
                    result.FullPath = setup.FullPath;

                    var stationDetails = new List<IStationDetails>();
                    // Each station setup gets one StationDetails with its full path. The detailed
                    // fields are added only when the station is also part of the setup's line.
                    foreach (StationSetup stationSetup in setup.StationSetups.Values)
                    {
                        var currentStationDetail = new StationDetails()
                        {
                            FullPath = stationSetup.Station.FullPath
                        };
                        m_Log.Info($"Found station '{stationSetup.Station.FullPath}' on setup '{setup.FullPath}'.");
                        // The station is matched to the line's StationInLines by exact full-path
                        // equality. The matched entry only decides whether details are filled in;
                        // its data is not read.
                        var siplaceProStation = setup.Line.StationInLines.FirstOrDefault(stInLn => stationSetup.Station.FullPath.Equals(stInLn.Station.FullPath));

                        if (siplaceProStation != null)
                        {
                            //populate setup details for station
                            currentStationDetail.StationTopologyConfiguration = stationSetup.StationTopologyConfiguration.ToString();
                            currentStationDetail.PCBCameraFullPath = stationSetup.PCBCamera.FullPath;
                            currentStationDetail.BarcodeSystemTypeName = stationSetup.BarcodeSystemTypeName;
                            currentStationDetail.EndOfCluster = stationSetup.EndOfCluster.ToString();
                            currentStationDetail.WhisperDownTheMachine = stationSetup.WhisperDownTheMachine.ToString();
                            currentStationDetail.PCBTransport = stationSetup.PCBTransport;
                            currentStationDetail.SlowConveyorMode = stationSetup.SlowConveyorMode.ToString();
                            currentStationDetail.HeavyBoardConveyorMode = stationSetup.HeavyBoardConveyorMode.ToString();
                            currentStationDetail.PlacementMode = stationSetup.StationConveyorSystemSetup.PlacementMode.ToString();
                            currentStationDetail.PlacementModeAreaFront = stationSetup.PlacementModeAreaFront.ToString();
                            currentStationDetail.PlacementModeAreaRear = stationSetup.PlacementModeAreaRear.ToString();

                            var stationLocationDetails = new List<IStationLocationDetails>(); //station details section, per location, could be top / bottom gantry, table position (with table inserts and feeders)
                            // Each key/value pair of StationLocations becomes one location entry.
                            // Number comes from the value and LocationType from the key.
                            foreach (var kvpair in stationSetup.StationLocations)
                            {
                                var stationLocationDetail = new StationLocationDetails()
                                {
                                    Number = kvpair.Value.Number,
                                    LocationType = kvpair.Key.LocationType.ToString()
                                };
                                // A location without an attachable head gets the literal "none" as
                                // head type ID instead of null.
                                if (kvpair.Value.AttachableHead != null)
                                {
                                    stationLocationDetail.StaticAttachableHeadTypeID = kvpair.Value.AttachableHead.StaticAttachableHead.Type.ID.ToString();
                                }
                                else
                                {
                                    stationLocationDetail.StaticAttachableHeadTypeID = "none";
                                }

                                // TableInsertType is null when the location has no table insert.
                                // The table is reached through the insert, so a location without
                                // one produces an empty Tables list.
                                stationLocationDetail.TableInsertType = kvpair.Value.TableInsert?.TableInsertType.ToString();
                                Table table = kvpair.Value.TableInsert?.Table;

                                var stationTableDetails = new List<ITableDetail>();
                                if (table != null)
                                {
                                    //populate station table detail
                                    var tableDetail = new TableDetail()
                                    {
                                        TableFullPath = kvpair.Value.Table.FullPath,
                                        TableTypeID = kvpair.Value.Table.Type.ID.ToString(),
                                        TableTypeFullPath = kvpair.Value.Table.Type.FullPath
                                    };

                                    var feeders = new List<IFeederDetail>();
                                    // Only track areas that hold a feeder produce a FeederDetail.
                                    // The track area key is stored so that the feeder can be
                                    // placed on the table.
                                    foreach (var trackArea in table.TrackAreas)
                                    {
                                        if (trackArea.Value.Feeder != null)
                                        {
                                            //populate feeder
                                            var feeder = trackArea.Value.Feeder;
                                            var feederReserves = new List<IReserveDetail>();
                                            var feederDetls = new FeederDetail()
                                            {
                                                StartTrack = feeder.StartTrack,
                                                Species = feeder.Species.ToString(),
                                                TrackArea = trackArea.Key
                                            };

                                            // Tape and linear feeders get their type name, OID and
                                            // path plus reserve details. Other species only cause
                                            // a warning, but they are still added below with empty
                                            // Reserves.
                                            switch (feeder.Species)
                                            {
                                                case FeederSpecies.Tape:
                                                    var tapeFeeder = (TapeFeeder)feeder;
                                                    feederDetls.TypeName = tapeFeeder.Type.Name;
                                                    feederDetls.TypeOIDLong = tapeFeeder.Type.OID;
                                                    feederDetls.TypeFullPath = tapeFeeder.Type.FullPath;

                                                    //populate tape reserves
                                                    foreach (var kvPair in tapeFeeder.TapeReserves)
                                                    {
                                                        var tapeReserve = kvPair.Value;
                                                        // Reserves without a component are skipped, so
                                                        // divisions with no component loaded do not appear
                                                        // in the list.
                                                        if (tapeReserve.Component != null)
                                                        {
                                                            var feederReserveDetls = new ReserveDetail();
                                                            TapeFixedReserve tapeFixedReserve = kvPair.Key;
                                                            // The division number is the 1-based position of the
                                                            // reserve's fixed slot in the feeder type's list.
                                                            // For example, the third fixed reserve has index 2,
                                                            // which gives division 3.
                                                            var index = tapeFeeder.Type.TapeFixedReserves.IndexOf(tapeFixedReserve);

                                                            feederReserveDetls.Division = (index + 1);
                                                            feederReserveDetls.ComponentFullPath = tapeReserve.Component.FullPath;
                                                            feederReserveDetls.ComponentName = tapeReserve.Component.Name;

                                                            feederReserves.Add(feederReserveDetls);
                                                        }
                                                    }
                                                    break;

                                                case FeederSpecies.Linear:
                                                    var linearFeeder = (LinearFeeder)feeder;
                                                    feederDetls.TypeName = linearFeeder.Type.Name;
                                                    feederDetls.TypeOIDLong = linearFeeder.Type.OID;
                                                    feederDetls.TypeFullPath = linearFeeder.Type.FullPath;

                                                    //populate linear reserves
                                                    foreach (var kvPair in linearFeeder.LinearReserves)
                                                    {
                                                        var linearReserve = kvPair.Value;
                                                        if (linearReserve.Component != null)
                                                        {
                                                            var feederReserveDetls = new ReserveDetail();
                                                            LinearFixedReserve linearFixedReserve = kvPair.Key;
                                                            // Same numbering as for tape reserves, based on the
                                                            // linear feeder type's LinearFixedReserves list. The
                                                            // first slot gives division 1.
                                                            var index = linearFeeder.Type.LinearFixedReserves.IndexOf(linearFixedReserve);

                                                            feederReserveDetls.Division = (index + 1);
                                                            feederReserveDetls.ComponentFullPath = linearReserve.Component.FullPath;
                                                            feederReserveDetls.ComponentName = linearReserve.Component.Name;

                                                            feederReserves.Add(feederReserveDetls);
                                                        }
                                                    }
                                                    break;

                                                // These two species are named explicitly so that
                                                // their warning differs from the one for enum values
                                                // not listed in this switch.
                                                case FeederSpecies.DiscreteComponent:
                                                case FeederSpecies.Unknown:
                                                    m_Log.Warning($"Unsupported FeederSpecies '{feeder.Species}' on Setup");
                                                    break;

                                                default:
                                                    m_Log.Warning($"Unknown FeederSpecies '{feeder.Species}' on Setup");
                                                    break;
                                            }
                                            // Reserves are assigned after the switch, so every
                                            // feeder entry has a list, possibly empty.
                                            feederDetls.Reserves = feederReserves;
                                            feeders.Add(feederDetls);
                                        }
                                    }
                                    tableDetail.Feeders = feeders;
                                    stationTableDetails.Add(tableDetail);
                                }

                                stationLocationDetail.Tables = stationTableDetails;
                                stationLocationDetails.Add(stationLocationDetail);
                            }
                            currentStationDetail.StationLocations = stationLocationDetails;
                        }
                        else
                        {
                            // The station still appears in the result, holding only its full path,
                            // so callers can see it belongs to the setup even though its details
                            // are missing.
                            m_Log.Error($"Could not find StationInLine object for station {stationSetup.Station.FullPath}");
                        }
                        stationDetails.Add(currentStationDetail);
                    }
                    result.Stations = stationDetails;
                }
                else
                {
                    m_Log.Error($"Setup not found");
                }
            }
            else
            {
                m_Log.Error($"No Session or LineData found");
            }

            //Dump file
            m_DebugDumper.Dump(result,"SiplacePro", "SetupDetails");

            return result;
        }

        /// <inheritdoc/>
        public List<ILocationData> GetStationLocations(string lineFullPath, string stationFullPath)
        {
            // Lists the distinct locations of a station type, in the order placing area, then
            // gantry, then location. The result is empty when the session, line data or station
            // identity is missing.
            var result = new List<ILocationData>();

            m_Log.Debug($"Getting station locations for station '{stationFullPath}' on line '{lineFullPath}'.");
            var session = GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var stationIdentity = session.GetIdentity(stationFullPath, ObjectServerType.Station);

                if (stationIdentity != null)
                {
                    // The station type comes from the identity's object cast to Station. Every
                    // location reached from here is defined by that type, not by the specific
                    // station.
                    var stationType = (stationIdentity.Object as Station).Type;

                    m_Log.Debug($"Found stationType {stationType?.ResourceID} for station '{stationFullPath}'.");
                    m_Log.Debug($"Found {stationType?.PlacingAreas?.Count} placing areas for stationType.");

                    foreach (PlacingArea pla in stationType.PlacingAreas)
                    {
                        m_Log.Debug($"Found {pla.Gantrys.Count} gantries for PlacingArea {pla.SubID}.");
                        foreach (Gantry gantry in pla.Gantrys)
                        {
                            m_Log.Debug($"Found {gantry.Locations.Count} locations for Gantry {gantry.StationPositionId}.");
                            foreach (Location location in gantry.Locations)
                            {
                                // Locations are deduplicated by MCLocationID text. When several
                                // gantries reference the same location, only the first one found
                                // contributes its type and head types.
                                if (!result.Any(ld => ld.Location == location.MCLocationID.ToString()))
                                {
                                    result.Add(new LocationData()
                                    {
                                        StationName = stationIdentity.Name,
                                        Location = location.MCLocationID.ToString(),
                                        LocationType = location.LocationType.ToString(),
                                        HeadType = string.Join(", ", location.StaticAttachableHeads.Select(h => h.Type?.Name).Distinct())
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <inheritdoc/>
        internal Session GetSessionInternal(string lineFullPath, out ILineData lineData)
        {
            // Returns the cached session for a line, creating it on first use. It also hands back
            // that line's data from IOibCore on every call. An unknown line, or one without an
            // endpoint, causes an error to be logged and an exception to be thrown, so callers
            // never get a session for such a line.
            lineData = null;
            // The cache is checked before the line lookup. A line already in m_Sessions skips the
            // existence and endpoint checks and only has its data read again.
            if (!m_Sessions.ContainsKey(lineFullPath))
            {
                //check if line exists
                if (!m_OibCore.Lines.ContainsKey(lineFullPath))
                {
                    m_Log.Error("Attempted to create a SiplacePro session on an unknown line '{0}", lineFullPath);
                    throw new Exception($"Unknown line '{lineFullPath}'. Please fix this issue and try again");
                }

                //get line data
                lineData = m_OibCore.Lines[lineFullPath];

                //establish connection with endpoint
                if (lineData.SiplaceProEndPoint != null && !string.IsNullOrEmpty(lineData.SiplaceProEndPoint.ToString()))
                {
                    // The session comes from the static SessionManager, built for an
                    // EndpointAddress made from the line's endpoint, and is stored under the
                    // line's full path.
                    m_Sessions.AddOrUpdate(lineFullPath, SessionManager.GetOrCreateSession(new EndpointAddress(lineData.SiplaceProEndPoint)));
                }
                else
                {
                    m_Log.Error("Attempted to create a SiplacePro session on an line '{0}' with empty or null SiplaceProEndPoint.", lineFullPath);
                    throw new Exception($"Attempted to create a SiplacePro session on an line '{lineFullPath}' with empty or null SiplaceProEndPoint. Please fix this issue and try again");
                }
            }
            else
            {
                // Line data is read again on every call instead of being cached with the session,
                // so changes made to the line in IOibCore are picked up.
                lineData = m_OibCore.Lines[lineFullPath];
            }
            // Returns whatever is stored for the line, whether it was just created or reused.
            return m_Sessions[lineFullPath];
        }

        /// <inheritdoc/>
        public object GetSession(string lineFullPath, out ILineData lineData)
        {
            // Returns the same cached session as GetSessionInternal, typed as object, so the
            // interface needs no proxy types.
            return GetSessionInternal(lineFullPath, out lineData);
        }

        /// <inheritdoc/>
        public List<string> GetJobList(string lineFullPath)
        {
            // Returns the full paths of the jobs the session reports for the line, or an empty
            // list when the session or line data is null.
            List<string> jobList = new List<string>();

            var session = GetSessionInternal(lineFullPath, out var lineData);
            if (session != null && lineData != null)
            {
                m_Log.Debug($"GetJobList: Fetching Job List from Line '{lineFullPath}'...");

                // Unlike the setup queries, this looks the line up by the lineFullPath argument
                // rather than by the line data's full path.
                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);
                var queryJobs = session.CommonQueries.QueryJobsForLine(lineIdentity);

                foreach (QueryJobsForLineResultRow row in queryJobs.Rows)
                {
                    jobList.Add(row.JobIdentity.FullPath);
                }
            }
            return jobList;
        }

        /// <inheritdoc/>
        public List<IJobDetails> GetJobDetails(string lineFullPath, string jobFullPath)
        {
            // Produces one JobDetails per selected job, each with its setup path and recipes. An
            // empty or null jobFullPath selects every job of the line; otherwise only the named
            // job is selected.
            List<IJobDetails> jobDetails = new List<IJobDetails>();

            var session = GetSessionInternal(lineFullPath, out var lineData);
            if (session != null && lineData != null)
            {
                m_Log.Debug($"GetJobList: Fetching Job Details from Line '{lineFullPath}'...");
                IEnumerable<Identity> jobIdentites;

                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);
                List<Identity> jobs = new List<Identity>();
                // With no job path, all jobs come from the line's job query, and a warning notes
                // that this can be slow.
                if (string.IsNullOrEmpty(jobFullPath))
                {
                    var queryJobs = session.CommonQueries.QueryJobsForLine(lineIdentity);
                    foreach (QueryJobsForLineResultRow row in queryJobs.Rows)
                    {
                        jobs.Add(row.JobIdentity);
                    }
                    jobIdentites = jobs;
                    m_Log.Warning($"Received GetJobDetails with empty JobFullPath. Will output details from all Jobs (may take sometime!).");
                }
                else
                {
                    // A named job that does not resolve adds nothing, which leads to the "no job"
                    // warning below and an empty result.
                    var jobIdentity = session.GetIdentity(jobFullPath, ObjectServerType.Job);
                    if (jobIdentity != null)
                    {
                        jobs.Add(jobIdentity);
                    }
                    jobIdentites = jobs;
                }
                // An empty selection is only logged; the method still returns an empty list rather
                // than throwing.
                if (jobIdentites.Count() == 0)
                {
                    m_Log.Warning($"GetJobDetails: No Job was found!");
                }

                foreach (Identity jobIdentity in jobIdentites)
                {
                    var job = ((Job)jobIdentity.Object);

                    // When a path was given, a job is kept only if its own FullPath equals that
                    // path exactly. With no path, every selected job is kept.
                    if (string.IsNullOrEmpty(jobFullPath) || (!string.IsNullOrEmpty(jobFullPath) && jobFullPath == job.FullPath))
                    {
                        m_Log.Debug($"GetJobDetails: Fetching Details from '{job.FullPath}'...");
                        // Recipes
                        List<IJobRecipeDetails> recipes = new List<IJobRecipeDetails>();
                        if (job.Recipes != null)
                        {
                            foreach (RecipeElement recipe in job.Recipes)
                            {
                                // Recipe elements without a recipe or without a recipe path are
                                // skipped, so they add no entry to Recipes.
                                if (recipe.Recipe != null && recipe.Recipe.FullPath != null)
                                {
                                    // Board paths for each recipe come from a query on the
                                    // recipe's identity, in the order of the query rows.
                                    QueryForBoardAttributesOfRecipeResult queryBoards = session.CommonQueries.QueryForBoardAttributesOfRecipe(recipe.Recipe.Identity);
                                    List<string> boards = new List<string>();
                                    foreach (QueryForBoardAttributesOfRecipeResultRow row in queryBoards.Rows)
                                    {
                                        boards.Add(row.BoardIdentity.FullPath);
                                    }

                                    string conveyorLane = recipe.Recipe.ConveyorLane.ToString();
                                    // A recipe without a printer setup gets an empty string here,
                                    // not null.
                                    string printerSetForRecipe = "";
                                    if (recipe.Recipe.PrinterSetup != null && recipe.Recipe.PrinterSetup.FullPath != null)
                                    {
                                        printerSetForRecipe = recipe.Recipe.PrinterSetup.FullPath;
                                    }

                                    var jobRecipe = new JobRecipeDetails()
                                    {
                                        RecipeFullPath = recipe.Recipe.FullPath,
                                        BoardFullPaths = boards,
                                        PrinterSetupFullPath = printerSetForRecipe
                                    };
                                    recipes.Add(jobRecipe);
                                }
                            }
                        }

                        // JobSetupFullPath is null when the job has no setup.
                        var jobDetail = new JobDetails()
                        {
                            JobFullPath = job.FullPath,
                            JobSetupFullPath = job.Setup?.FullPath,
                            Recipes = recipes
                        };
                        jobDetails.Add(jobDetail);
                    }
                }
            }
            return jobDetails;
        }

        /// <inheritdoc/>
        public List<IOptimizationDetails> GetOptimizationResult(string lineFullPath, string recipeFullPath)
        {
            // Always returns an empty list and logs an error. No call is made to the session.
            List<IOptimizationDetails> optimizationDetailsList = new List<IOptimizationDetails>();
            m_Log.Error("GetOptimizationResult: Optimization Interface not available on OIB53 or OIB60!");

            /*
             * NOT AVAILABLE ON OIB 5.3 OR 6.0
             */

            return optimizationDetailsList;
        }

        /// <inheritdoc/>
        public Version GetProductVersion(string lineFullPath)
        {
            // Returns the session's ProductVersion2. Unknown lines throw from GetSessionInternal
            // before this is reached.
            var session = GetSessionInternal(lineFullPath, out var lineData);
            return session.ProductVersion2;
        }

        /// <inheritdoc/>
        public IRecipeDetails GetRecipeDetails(string lineFullPath, string jobFullPath, string recipeFullPath)
        {
            m_Log.Debug($"Trying to get RecipeDetails on Line '{lineFullPath}', Job '{jobFullPath}', Recipe '{recipeFullPath}'...");

            // Starts as an empty RecipeDetails, so a recipe that is not found yields this empty
            // object rather than null.
            IRecipeDetails recipeDetails = new RecipeDetails();

            var session = GetSessionInternal(lineFullPath, out var lineData);
            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);
                // Recipe comment types are filtered on the category part of their key and then
                // re-keyed by the id part. The result maps comment ids to type names for
                // ParseRecipeDetails.
                var queryCommentTypes = session.CommentManager.CommentTypes.Where(ct => ct.Key.Key == RecipeCommentCategory).ToDictionary(ct => ct.Key.Value, ct => ct.Value);

                // When a job path is given, the recipe is searched only inside that job. Otherwise
                // it is searched among all recipes in use on the line.
                if (!string.IsNullOrEmpty(jobFullPath))
                {
                    m_Log.Debug($"GetRecipeDetails: Searching for Job '{jobFullPath}'...");

                    // The job is searched among the objects in use by the line, filtered to Job
                    // identities whose path matches exactly.
                    IEnumerable<Identity> jobIdentites = session.GetObjectsInUse(lineIdentity, true).Where(j => j.ObjectServerType == ObjectServerType.Job).Where(f => f.FullPath == jobFullPath);

                    if (jobIdentites.Count() == 0)
                    {
                        m_Log.Warning($"GetRecipeDetails: No Job was found!");
                    }

                    // The counters i and j only number the loop passes in the debug log.
                    int i = 0;
                    foreach (Identity jobIdentity in jobIdentites)
                    {
                        i++;
                        if (string.IsNullOrEmpty(jobFullPath) || (!string.IsNullOrEmpty(jobFullPath)))
                        {
                            m_Log.Debug($"GetRecipeDetails: Looping on job '{i}' with FullPath {jobFullPath} ...");
                        }
                        else
                        {
                            m_Log.Debug($"GetRecipeDetails: Looping on job '{i}' (no FullPath) ...");

                        }

                        var job = ((Job)jobIdentity.Object);

                        if (string.IsNullOrEmpty(jobFullPath) || (!string.IsNullOrEmpty(jobFullPath) && jobFullPath == job.FullPath))
                        {
                            List<RecipeDetails> recipes = new List<RecipeDetails>();
                            m_Log.Debug($"GetRecipeDetails: Fetching Recipes from '{jobFullPath}'...");
                            if (job.Recipes != null)
                            {
                                int j = 0;

                                foreach (RecipeElement recipe in job.Recipes)
                                {
                                    j++;
                                    if (recipe.Recipe != null && recipe.Recipe.FullPath != null)
                                    {
                                        m_Log.Debug($"GetRecipeDetails: Looping on recipe '{j}' with FullPath {recipe.Recipe.FullPath} ...");
                                    }
                                    else
                                    {
                                        m_Log.Debug($"GetRecipeDetails: Looping on recipe '{j}' (no FullPath)...");
                                    }
                                    // The first recipe of the job whose full path equals
                                    // recipeFullPath exactly is parsed and returned immediately.
                                    // Later jobs and recipes are not examined.
                                    if (recipe.Recipe != null && recipe.Recipe.FullPath != null && recipe.Recipe.FullPath == recipeFullPath)
                                    {
                                        recipeDetails = ParseRecipeDetails(recipe.Recipe, lineFullPath, queryCommentTypes);
                                        return recipeDetails;
                                    }
                                }
                                // Reaching this line means the job was found but none of its
                                // recipes matched. The search continues with any further matching
                                // job.
                                m_Log.Debug($"GetRecipeDetails: No RecipeFullPath '{recipeFullPath}' was found on Job '{jobFullPath}'!");
                            }
                        }
                    }
                }
                else
                {
                    m_Log.Debug($"GetRecipeDetails: Searching for Recipe '{recipeFullPath}'...");
                    // Without a job, recipes in use on the line are filtered by type and exact
                    // path. The first non-null match is parsed and returned.
                    IEnumerable<Identity> recipeIdentities = session.GetObjectsInUse(lineIdentity, true).Where(j => j.ObjectServerType == ObjectServerType.Recipe).Where(f => f.FullPath == recipeFullPath);
                    foreach (Identity recipeIdentity in recipeIdentities)
                    {
                        Recipe recipe = (Recipe)recipeIdentity.Object;
                        if (recipe != null && recipe.FullPath != null && recipe.FullPath == recipeFullPath)
                        {
                            recipeDetails = ParseRecipeDetails(recipe, lineFullPath, queryCommentTypes);
                            return recipeDetails;
                        }
                    }
                }
            }
            return recipeDetails;
        }

        /// <inheritdoc/>
        public Dictionary<string, Dictionary<string, List<IPanelDetails>>> GetPanels(string lineFullPath, string boardName)
        {
            m_Log.Debug($"Trying to get Panels on Line '{lineFullPath}' for Board '{boardName}'...");

            var session = GetSessionInternal(lineFullPath, out var lineData);
            if (session != null && lineData != null)
            {
                // The board name is used as the full path of a Board identity. A missing identity
                // or a non-Board object leaves board null.
                var boardIdentity = session.GetIdentity(boardName, ObjectServerType.Board);
                Board board = (Board)boardIdentity?.Object;

                // An unknown board causes an exception here, while a missing session or line data
                // makes the method return null further below.
                if (board == null)
                {
                    throw new Exception($"Unknown board '${boardName}' for session of line '${lineFullPath}'");
                }

                Dictionary<string, Dictionary<string, List<IPanelDetails>>> panels = new Dictionary<string, Dictionary<string, List<IPanelDetails>>>();

                // A side is added only when it has at least one child panel, so the result can
                // contain "Top", "Bottom", both or neither. The keys are the BoardSide enum names.
                if (board?.TopSide?.ChildPanels?.Any() == true)
                {
                    panels.Add(BoardSide.Top.ToString(), this.CreatePanelObject(board?.TopSide.ChildPanels));
                }

                if (board?.BottomSide?.ChildPanels?.Any() == true)
                {
                    panels.Add(BoardSide.Bottom.ToString(), this.CreatePanelObject(board?.BottomSide.ChildPanels));
                }

                return panels;
            }
            return null;
        }

        #region internal methods

        /// <summary>
        /// Parse recipe details
        /// </summary>
        private IRecipeDetails ParseRecipeDetails(Recipe recipe, string lineFullPath, Dictionary<int,string> commentTypes)
        {
            // Combines the recipe's board elements and its normalized board content into one
            // RecipeDetails. The parts are placement lists per board panel, panel links, optimized
            // placements, panels and pickups, plus named comments. The result is dumped before it
            // is returned.
            var recipeDetails = new RecipeDetails();
            recipeDetails.RecipeFullPath = recipe.FullPath;
            recipeDetails.SetupFullPath = recipe.Setup?.FullPath;

            m_Log.Debug($"GetRecipeDetails: Getting NormalizedBoardContent on Recipe '{recipe.FullPath}'...");
            // The normalized board content holds the link lists read below: panel, placement and
            // pickup links, and the reoptimization flag.
            OptimizationLinks oLinks = recipe.GetNormalizedBoardContent();
            m_Log.Debug($"GetRecipeDetails: Got NormalizedBoardContent on Recipe '{recipe.FullPath}'.");

            List<IBoardDetails> boards = new List<IBoardDetails>();
            foreach (BoardElement boardElem in recipe.BoardElements)
            {
                var board = new BoardDetails()
                {
                    BoardSide = boardElem.BoardSideProduced.ToString(),
                    FullPath = boardElem.Board.FullPath
                };

                //Placements list details, for each panel on the current board
                List<IPlacementListDetails> placements = new List<IPlacementListDetails>();
                // Each board produces one placement list per child panel across both board sides,
                // keyed by the panel cluster key.
                foreach (var kvpair in GetBoardPanels(boardElem.Board))
                {
                    placements.Add(GetPlacementListDetails(kvpair.Key, kvpair.Value));
                }

                board.PlacementLists = placements;
                boards.Add(board);
            }
            recipeDetails.Boards = boards;

            //Get reoptimization information:
            recipeDetails.NeedsReoptimization = oLinks.NeedsReoptimization;

            // Populate Panels informationn for recipe
            var panelLinksDetail = new List<IPanelDetails>();
            // Only panel links that have a board side become panel details here. The optimization
            // panel list below keeps every link.
            foreach (PanelLink panelLink in oLinks.PanelLinks)
            {
                if (panelLink.BoardSide != null)
                {
                    panelLinksDetail.Add(GetPanelLinkDetails(panelLink));
                }
            }

            recipeDetails.PanelLinksDetails = panelLinksDetail;

            //Get optimized placement details
            var oDetails = new RecipeOptimizationDetails();
            oDetails.ComponentPlacement = new Dictionary<string, IComponentPlacementDetails>();
            oDetails.Placements = new List<IOptimizationPlacementDetails>();
            oDetails.Panels = new List<IOptimizationPanelDetails>();
            oDetails.Pickups = new List<IOptimizationPickupDetails>();

            foreach (PlacementLink pLink in oLinks.PlacementLinks)
            {
                // ComponentPlacement holds one entry per component full path, so only the first
                // placement of each component is stored. For example, R1 and R2 using the same
                // part store R1's details, while both still appear in Placements.
                if (pLink != null && pLink?.ComponentPlacement?.Component?.FullPath != null && !oDetails.ComponentPlacement.ContainsKey(pLink?.ComponentPlacement?.Component?.FullPath))
                {
                    oDetails.ComponentPlacement.Add(pLink.ComponentPlacement.Component.FullPath, this.GetComponentPlacements(pLink.ComponentPlacement));
                }

                // Each placement link is recorded whether or not its component has a path. The
                // reference designator and path are null when they are missing.
                var oPlacement = new OptimizationPlacementDetails()
                {
                    Index = pLink.Index,
                    PanelIndex = pLink.PanelIndex,
                    PickupLinkIndex = pLink.PickupLinkIndex,
                    ComponentPlacementRefDesignator = pLink?.ComponentPlacement?.RefDesignator,
                    ComponentPlacementComponentFullPath = pLink?.ComponentPlacement?.Component?.FullPath
                };
                oDetails.Placements.Add(oPlacement);
            }

            // Every panel link is listed, including those without a board side; those get a null
            // BoardSideName.
            foreach (PanelLink panelLink in oLinks.PanelLinks)
            {
                var oPanel = new OptimizationPanelDetails()
                {
                    Index = panelLink.Index,
                    Name = panelLink.Name,
                    BoardSideName = panelLink.BoardSide?.Name
                };
                oDetails.Panels.Add(oPanel);
            }

            // Pickup links are copied one to one. Location is stored as text, and the component
            // and station paths are null when those objects are missing.
            foreach (PickupLink pickupLink in oLinks.PickupLinks)
            {
                var oPickup = new OptimizationPickupDetails()
                {
                    Index = pickupLink.Index,
                    ComponentFullPath = pickupLink.Component?.FullPath,
                    StationFullPath = pickupLink.Station?.FullPath,
                    Location = pickupLink.Location.ToString(),
                    Tower = pickupLink.Tower,
                    Track = pickupLink.Track,
                    Reserve = pickupLink.Reserve
                };
                oDetails.Pickups.Add(oPickup);
            }
            recipeDetails.OptimizationDetails = oDetails;

            // Add comments to recipe details
            recipeDetails.Comments = new Dictionary<string, string>();
            // Recipe comments are kept only when their key is a known recipe comment type id, and
            // they are stored under that type's name. Comments of other types are dropped.
            foreach (var key in recipe.Comments)
            {
                if (commentTypes.TryGetValue(key.Key, out var commentTypeName))
                {
                    recipeDetails.Comments.Add(commentTypeName, key.Value);
                }
            }

            //Dump file
            m_DebugDumper.Dump(recipeDetails,"SiplacePro");

            return recipeDetails;
        }

        /// <summary>
        /// Create panel object
        /// </summary>
        private Dictionary<string, List<IPanelDetails>> CreatePanelObject(DictionaryProxy<string, PanelMatrix> childPanels)
        {
            // Maps each panel matrix name to its panels. A panel's ClusterChildPanels are filled
            // by calling this method again on the matrix's inner panel's child panels, so nesting
            // ends where a matrix has no inner child panels.
            Dictionary<string, List<IPanelDetails>> clusterPanels = new Dictionary<string, List<IPanelDetails>>();

            foreach (var kvPair in childPanels)
            {
                List<IPanelDetails> panels = new List<IPanelDetails>();
                // The list is registered under the matrix's Name, not under the dictionary key,
                // and the loop below fills it through that name.
                clusterPanels.Add(kvPair.Value.Name, panels);

                foreach (var panelName in kvPair.Value.PanelNames)
                {
                    // Each panel name entry is keyed by a (row, column) pair, with Key as the row
                    // and Value as the column.
                    List<IPanelDetails> clusterPanelList = clusterPanels[kvPair.Value.Name];
                    var panelDetails = new PanelDetails()
                    {
                        ClusterName = kvPair.Value.Name,
                        PanelName = panelName.Value,
                        RowNumber = panelName.Key.Key,
                        ColumnNumber = panelName.Key.Value,
                        Omit = kvPair.Value?.OmittedPanels?.Any(omit => omit.Key.Key == panelName.Key.Key && omit.Key.Value == panelName.Key.Value && omit.Value) == true ? true : false,
                        ClusterChildPanels = kvPair.Value?.Panel?.ChildPanels != null ? this.CreatePanelObject(kvPair.Value.Panel.ChildPanels) : null
                    };
                    clusterPanelList.Add(panelDetails);
                }
                // The second OrderBy sets the primary order by row, and because OrderBy is stable,
                // panels in the same row stay in column order. For example, (2,1), (1,2), (1,1)
                // become (1,1), (1,2), (2,1).
                clusterPanels[kvPair.Value.Name] = clusterPanels[kvPair.Value.Name].OrderBy(p => p.ColumnNumber)?.OrderBy(p => p.RowNumber)?.ToList();

            }

            return clusterPanels;
        }

        /// <summary>
        /// Get Board Panels
        /// </summary>
        private Dictionary<string, Panel> GetBoardPanels(Board board)
        {
            // Collects the inner Panel of every top and bottom child panel matrix under its
            // cluster key. The cluster keys must be distinct across both sides, because
            // Dictionary.Add throws on a repeated key.
            var panelList = new Dictionary<string, Panel>();

            foreach (var kvPair in board.TopSide.ChildPanels)
            {
                panelList.Add(kvPair.Key, kvPair.Value.Panel);
            }

            foreach (var kvPair in board.BottomSide.ChildPanels)
            {
                panelList.Add(kvPair.Key, kvPair.Value.Panel);
            }

            return panelList;
        }

        /// <summary>
        /// Get placement list detail
        /// </summary>
        private PlacementListDetails GetPlacementListDetails(string key, Panel panel)
        {
            // Builds one placement list entry for a panel cluster, with the list's full path and a
            // detail object for each component placement.
            var result = new PlacementListDetails();
            result.PlacementListFullPath = panel?.PlacementList?.FullPath;
            result.ClusterName = key;

            var componentPlacements = new List<IComponentPlacementDetails>();

            // A panel without a placement list, or with a list that has no placements, yields an
            // empty ComponentPlacements list.
            if (panel.PlacementList != null && panel.PlacementList.ComponentPlacements != null)
            {
                foreach (var kvPair in panel.PlacementList.ComponentPlacements)
                {
                    componentPlacements.Add(this.GetComponentPlacements(kvPair.Value));
                };
            }

            result.ComponentPlacements = componentPlacements;

            return result;
        }

        /// <summary>
        /// Get panel link details
        /// </summary>
        private PanelDetails GetPanelLinkDetails(PanelLink panelLink)
        {
            // Converts a panel link into PanelDetails with its name, omit flag, board element
            // index, matrix row and column, and index. Cluster name and matrix size are added only
            // when the link has a panel matrix.
            var panelLinkDetails = new PanelDetails();

            //Omit is the property that defines if a item will be skipped on the placement
            panelLinkDetails.PanelName = panelLink.Name;
            if (panelLink.BoardSide != null)
            {
                // Without a board side, Omit keeps its default value.
                panelLinkDetails.Omit = panelLink.BoardSide.Omit;
            }
            panelLinkDetails.BoardElementIndex = panelLink.BoardElementIndex;
            panelLinkDetails.RowNumber = panelLink.PanelMatrixRow;
            panelLinkDetails.ColumnNumber = panelLink.PanelMatrixColumn;
            panelLinkDetails.Index = panelLink.Index;

            var panelMatrix = panelLink.PanelMatrix;

            if (panelLink.PanelMatrix == null)
            {
                m_Log.Warning($"Panel '{panelLinkDetails.PanelName}' doesn't have a matrix associated. Bypassing some properties.");
            }
            else
            {
                // When the matrix is stored in a DictionaryProxy, the cluster name is the key it
                // is stored under. Otherwise the matrix's own Name is used.
                panelLinkDetails.ClusterName = (panelMatrix.Parent is DictionaryProxy<string, PanelMatrix> e) ? e.KeyFromValue(panelMatrix) : panelMatrix.Name;
                panelLinkDetails.Rows = panelMatrix.Rows;
                panelLinkDetails.Columns = panelMatrix.Columns;
            }

            return panelLinkDetails;
        }

        /// <summary>
        /// Get componentPlacement details
        /// </summary>
        private ComponentPlacementDetails GetComponentPlacements(ComponentPlacement componentPlacement)
        {
            //Get AlternativeComponents
            var alternativeComponents = new List<IAlternativeComponent>();
            // Every alternative component is listed, even one without a component object, in which
            // case its name and path are null.
            foreach (var altComponent in componentPlacement.AlternativeComponents)
            {
                var optimizationAltComponent = new Objects.AlternativeComponent()
                {
                    Name = altComponent.Component?.Name,
                    FullPath = altComponent.Component?.FullPath
                };
                alternativeComponents.Add(optimizationAltComponent);
            }

            // Copies the placement's position, angle, level and flags. Component name, path and
            // shape path are null when the placement has no component or shape.
            var componentPlacementDetail = new ComponentPlacementDetails()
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
                AlternativeComponents = alternativeComponents
            };

            return componentPlacementDetail;
        }

        #endregion
    }
}

/*
 * Turns a SiplacePro proxy session into the driver's own data objects: feeder, nozzle and head
 * types, the stations of a line, setups, jobs, recipes, panels and optimization results. Each
 * public query first calls GetSessionInternal. On first use for a line it resolves the line
 * through IOibCore, opens a proxy session for that line's endpoint and caches it in m_Sessions
 * under the line full path. It then returns the session together with the line's ILineData. The
 * query walks the proxy object graph through identities, objects and common queries, copies the
 * needed values into new objects and often writes them to the debug dumper before returning.
 * Connect sets a static callback endpoint on the proxy's SessionManager. Recipe and panel results
 * come from private helpers that recurse through panel matrices and share one component-placement
 * mapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;
using Microsoft.Extensions.DependencyInjection;
using AlternativeComponent = Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects.AlternativeComponent;
using OptimizationResultDataPerModule = Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects.OptimizationResultDataPerModule;
using BoardSide = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide;


namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro
{
    /// <summary>
    /// Its only state is the injected services and the session cache, so one instance serves every
    /// line. Nothing in this class removes a session from the cache once it has been added.
    /// </summary>
    public class OibSiplacePro : Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.IOibSiplacePro
    {
        /// <summary>
        /// Keyed by the line full path exactly as callers pass it, with the dictionary's default
        /// ordinal comparison. Two spellings of the same line therefore get separate entries. The
        /// concurrent dictionary lets parallel queries read the cache.
        /// </summary>
        private ConcurrentDictionary<string, Session> m_Sessions = new ConcurrentDictionary<string, Session>();
        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;
        private IServiceProvider m_Provider;
        private IOibCore m_OibCore;
        private IDebugDumper m_DebugDumper;
        private IOibConfigurationManager m_OibConfigurationManager;
        /// <summary>
        /// Every service is resolved here with GetRequiredService, so a missing registration throws
        /// InvalidOperationException when the object is built, not on a later query.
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

        public void Connect()
        {
            // Writes a static property of the proxy's SessionManager, so the value is shared by
            // every instance of this class and every line. The host comes from
            // IOibCore.MachineName and the port from IOibCore.TcpPort, given the configured
            // callback port and callback base port. The URI ends with a fixed service path.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.CurrentCallbackEndpointBase = String.Format($"net.tcp://{m_OibCore.MachineName()}:{m_OibCore.TcpPort(m_CommunicationSettings.ConfigurationManagerCallbackPort, m_CommunicationSettings.CallbackBasePort)}/ConnectIoT_SiplaceProCallback");
        }

        /// <summary>
        /// Returns the names of all identities that the session returns for the wildcard pattern
        /// "AttachableHeadType:*", in the session's order. Only names are returned, not full paths
        /// or IDs.
        /// </summary>
        public List<string> GetHeadTypes(string lineFullPath)
        {
            List<string> result = new List<string>();
            // The line data output is discarded; the call is only needed to get or open the line's
            // session.
            var heads = this.GetSessionInternal(lineFullPath, out var _).GetIdentities("AttachableHeadType:*");
            foreach (var head in heads)
            {
                result.Add(head.Name);
            }
            return result;
        }

        /// <summary>
        /// Builds one FeederData per identity that matches "TapeFeederType:*", copying name, long
        /// OID and full type path. The Code comes from casting each identity's object to
        /// TapeFeederType, so any other object type there makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public List<IFeederData> GetFeederTypes(string lineFullPath)
        {
            List<IFeederData> feederDataList = new List<IFeederData>();

            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);

            Session session = this.GetSessionInternal(lineFullPath, out var _);
            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);

            var feeders = session.GetIdentities("TapeFeederType:*");

            m_Log.Debug("Got Feeder Types from SiplacePro session");

            // Dumps the raw proxy identities before any mapping, so the dump shows exactly what
            // the session returned.
            this.m_DebugDumper.Dump(feeders, "SiplacePro", "FeederTypes");

            m_Log.Debug($"Feeder Types found: {(feeders.Count)}");

            foreach (var feeder in feeders)
            {
                FeederData data = new FeederData
                {
                    Name = feeder.Name,
                    OID_Long = feeder.OID_Long,
                    Code = ((TapeFeederType)feeder.Object).Code,
                    FullPath = feeder.FullTypePath
                };

                feederDataList.Add(data);
            }

            return feederDataList;
        }

        /// <summary>
        /// Builds one NozzleData per nozzle type whose name starts with a number. That leading
        /// number becomes the Code, and nozzles without one are left out.
        /// </summary>
        public List<INozzleData> GetNozzleTypes(string lineFullPath)
        {
            List<INozzleData> nozzleDataList = new List<INozzleData>();

            m_Log.Debug("Resolving SiplacePro session for line " + lineFullPath);

            Session session = this.GetSessionInternal(lineFullPath, out var _);
            m_Log.Debug("Got SiplacePro session for line " + lineFullPath);

            var nozzles = session.GetIdentities("NozzleType:*");

            m_Log.Debug("Got Nozzle Types from SiplacePro session");

            this.m_DebugDumper.Dump(nozzles, "SiplacePro", "NozzleTypes");

            m_Log.Debug($"Nozzle Types found: {(nozzles.Count)}");

            foreach (var nozzle in nozzles)
            {
                // The code is the first space-separated token of the name. For example, "1234
                // Standard" splits into "1234" and "Standard", and TryParse gives code 1234.
                // "Nozzle 12" gives "Nozzle", which fails TryParse, so that nozzle is skipped. The
                // "parsed" count logged below can therefore be smaller than the "found" count.
                var textCode = nozzle.Name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)?[0];
                if (long.TryParse(textCode, out long code))
                {
                    NozzleData data = new NozzleData
                    {
                        Name = nozzle.Name,
                        OID_Long = nozzle.OID_Long,
                        Code = code,
                        FullPath = nozzle.FullTypePath
                    };

                    nozzleDataList.Add(data);
                }
            }

            m_Log.Debug($"Nozzle Types parsed: {(nozzleDataList.Count)}");

            return nozzleDataList;
        }

        /// <summary>
        /// Builds one StationData for each pick-and-place station, inspection system, printer and
        /// generic device of the line, in that group order. It then optionally merges work-cell
        /// data, reorders by position and fills missing pick-and-place serial numbers. It returns
        /// an empty list when the line identity can't be found.
        /// </summary>
        public List<IStationData> GetStations(string lineFullPath, bool resolveSerialNumbers, Dictionary<string, IWorkCellData> workCellData = null)
        {
            List<IStationData> lsStationData = new List<IStationData>();
            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                // Looks the line up by the FullPath stored in the line's ILineData, not by the
                // caller's lineFullPath key.
                var lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);
                if (lineIdentity == null)
                {
                    m_Log.Warning($"Unable to find identity using the line full path '{lineData.FullPath}'. Cannot retrieve list of stations");
                    return lsStationData;
                }

                Line line = lineIdentity.Object as Line;
                // Pick-and-place entries get no SerialNumber here. It can only be filled later,
                // from work-cell data or from LineControlData.
                foreach (StationInLine stationInLine in line?.StationInLines)
                {
                    ExtensionBase.Classes.Oib.StationData stationData = new ExtensionBase.Classes.Oib.StationData
                    {
                        StationType = ExtensionBase.Enums.StationType.PickAndPlace,
                        FriendlyName = stationInLine.Station.Name,
                        FullPath = stationInLine.Station.FullPath,
                        Model = stationInLine.Station.Type.Name,
                        IPAddress = stationInLine.Station.IPAddressString,
                        ConveyorLaneCount = stationInLine.ConveyorLaneCount,
                        SiplaceProOID = stationInLine.Station.OID_Long
                    };

                    lsStationData.Add(stationData);
                }

                foreach (InspectionSystemInLine inspectionSystemInLine in line?.InspectionSystemsInLine)
                {
                    // Inspection entries with no attached system are skipped. The serial number is
                    // the system's long OID as text, and Model holds the software version rather
                    // than a type name.
                    if (inspectionSystemInLine.InspectionSystem != null)
                    {
                        ExtensionBase.Classes.Oib.StationData stationData = new ExtensionBase.Classes.Oib.StationData
                        {
                            SerialNumber = inspectionSystemInLine.InspectionSystem.OID_Long.ToString(),
                            StationType = ExtensionBase.Enums.StationType.InspectionSystem,
                            FriendlyName = inspectionSystemInLine.InspectionSystem.Name,
                            FullPath = inspectionSystemInLine.InspectionSystem.FullPath,
                            Model = inspectionSystemInLine.InspectionSystem.SoftwareVersion,
                            IPAddress = inspectionSystemInLine.InspectionSystem.IPAddressString,
                            ConveyorLaneCount = inspectionSystemInLine.ConveyorLaneCount,
                            SiplaceProOID = inspectionSystemInLine.InspectionSystem.OID_Long
                        };

                        lsStationData.Add(stationData);
                    }
                }

                foreach (PrinterInLine printerInLine in line?.PrintersInLine)
                {
                    // The serial number comes from the OID of the PrinterInLine link, while
                    // SiplaceProOID comes from the printer itself, so the two can differ.
                    ExtensionBase.Classes.Oib.StationData stationData = new ExtensionBase.Classes.Oib.StationData
                    {
                        SerialNumber = printerInLine.OID_Long.ToString(),
                        StationType = ExtensionBase.Enums.StationType.Printer,
                        FriendlyName = printerInLine.Printer.Name,
                        FullPath = printerInLine.Printer.FullPath,
                        Model = printerInLine.Printer.Type.Name,
                        IPAddress = printerInLine.Printer.IPAddressString,
                        ConveyorLaneCount = printerInLine.ConveyorLaneCount,
                        SiplaceProOID = printerInLine.Printer.OID_Long
                    };

                    lsStationData.Add(stationData);

                }


                foreach (GenericDeviceInLine genericDeviceInLine in line?.GenericDevicesInLine)
                {
                    // Model joins device type name and manufacturer with an underscore. For
                    // example, type "TypeA" and manufacturer "MakerB" give "TypeA_MakerB". The
                    // serial number is the device's EquipmentId.
                    string model = genericDeviceInLine.Device.DeviceTypeName + "_" + genericDeviceInLine.Device.DeviceManufacturer;

                    ExtensionBase.Classes.Oib.StationData stationData = new ExtensionBase.Classes.Oib.StationData
                    {
                        SerialNumber = genericDeviceInLine.Device.EquipmentId,
                        StationType = ExtensionBase.Enums.StationType.GenericDevice,
                        FriendlyName = genericDeviceInLine.Device.Name,
                        FullPath = genericDeviceInLine.Device.FullPath,
                        Model = model,
                        IPAddress = genericDeviceInLine.Device.IPAddressString,
                        ConveyorLaneCount = genericDeviceInLine.ConveyorLaneCount,
                        SiplaceProOID = genericDeviceInLine.Device.OID_Long

                    };

                    lsStationData.Add(stationData);

                }
                
                // When the caller passes no map, it is loaded from the configuration manager. A
                // non-null but empty map from the caller is kept as it is, and the merge and sort
                // below are skipped.
                if (workCellData == null)
                {
                    workCellData = m_OibConfigurationManager.LoadWorkCellData();
                }

                if (workCellData != null && workCellData.Count > 0)
                {
                    foreach (IStationData station in lsStationData)
                    {
                        // Entries are matched by exact station FullPath. An existing serial number
                        // wins over the work-cell MachineId. Both position values are always
                        // overwritten from the work-cell entry.
                        if (workCellData.TryGetValue(station.FullPath, out var data))
                        {
                            m_Log.Debug($"Workcell data found for station '{station.FullPath}' - SerialNumber: {data.MachineId}" +
                                $", DeviceInLinePosition: {data.DeviceInLinePosition}" +
                                $", DeviceVerticalPositionInLine: {data.DeviceVerticalPositionInLine}");

                            if (string.IsNullOrWhiteSpace(station.SerialNumber))
                            {
                                station.SerialNumber = data.MachineId;
                            }

                            station.DeviceInLinePosition = data.DeviceInLinePosition;
                            station.DeviceVerticalPositionInLine = data.DeviceVerticalPositionInLine;
                        }
                        else
                        {
                            m_Log.Warning($"No workcell data available for '{station.FullPath}'");
                        }
                    }

                    // Sorting happens only when work-cell data exists. LINQ ordering is stable, so
                    // ties keep the group order above. For example, a printer at position 1, a
                    // pick-and-place station at position 2 with vertical 0 and an inspection
                    // system at position 2 with vertical 1 end up as printer, pick-and-place,
                    // inspection. Stations with no work-cell entry keep their existing position
                    // values and sort by them.
                    lsStationData = lsStationData.OrderBy(ls => ls.DeviceInLinePosition).ThenBy(ls => ls.DeviceVerticalPositionInLine).ToList();
                }

                // The fallback runs only if at least one pick-and-place station still has a blank
                // serial number. Once it runs, every pick-and-place station with a matching
                // connection entry is overwritten, including stations that already had a serial
                // from work-cell data. Other station types are never touched.
                if (resolveSerialNumbers && lsStationData.Any(ls => ls.StationType == ExtensionBase.Enums.StationType.PickAndPlace && string.IsNullOrWhiteSpace(ls.SerialNumber)))
                {
                    m_Log.Warning("Some station serial numbers are missing. Retrieving them from LineControlData...");

                    var connectionInformation = session.ProductionDataManager.LineControlData.ConnectionInformation;

                    foreach (var station in lsStationData.Where(ls => ls.StationType == ExtensionBase.Enums.StationType.PickAndPlace))
                    {
                        // Matched by station full path. When no entry matches, FirstOrDefault
                        // yields the default pair, whose Value is null, so the check below leaves
                        // that station unchanged.
                        var con = connectionInformation.FirstOrDefault(c => c.Key.FullPath == station.FullPath);

                        if (con.Value != null)
                        {
                            station.SerialNumber = con.Value.MachineID;
                        }
                    }
                }
            }
            return lsStationData;
        }

        /// <summary>
        /// Returns the full paths of the rows that QuerySetupsForLine returns for the line
        /// identity. The list is empty when no session or line data is available.
        /// </summary>
        public List<string> GetSetupList(string lineFullPath)
        {
            List<string> lsSetupResult = new List<string>();
            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);
                QuerySetupsForLineResult setups = session.CommonQueries.QuerySetupsForLine(lineIdentity);
                foreach (QuerySetupsForLineResultRow setup in setups.Rows)
                {
                    lsSetupResult.Add(setup.SetupIdentity.FullPath);
                }
            }

            return lsSetupResult;
        }

        /// <summary>
        /// Builds a tree for one setup: the setup's stations, each station's locations, each
        /// location's table, the feeders on the table's track areas and each feeder's occupied
        /// reserves. The result is dumped on every path, including the error paths.
        /// </summary>
        public ISetupDetails GetSetupDetails(string lineFullPath, string setupFullPath)
        {
            SetupDetails setupDetails = new SetupDetails();

            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineData.FullPath, ObjectServerType.Line);


                // A null object, or an object that isn't a Setup, logs an error and leaves the
                // result with no FullPath and no Stations.
                if (session.GetObject(setupFullPath, ObjectServerType.Setup) is Setup setup)
                {
                    setupDetails.FullPath = setup.FullPath;

                    List<IStationDetails> lsStationDetails = new List<IStationDetails>();

                    foreach (var stationSetup in setup.StationSetups.Values)
                    {
                        StationDetails stationDetails = new StationDetails();
                        stationDetails.FullPath = stationSetup.Station.FullPath;
                        m_Log.Info($"Found station '{stationSetup.Station.FullPath}' on setup '{setup.FullPath}'.");

                        // Each station of the setup is matched to the setup line's StationInLines
                        // by full path. If none matches, an error is logged and the entry keeps
                        // only its FullPath.
                        var stationInLine = setup.Line.StationInLines.FirstOrDefault(stInLn => stationSetup.Station.FullPath.Equals(stInLn.Station.FullPath));
                        if (stationInLine != null)
                        {
                            // Enum and boolean values are turned into text with ToString, so
                            // consumers receive names such as the topology configuration rather
                            // than numbers.
                            stationDetails.StationTopologyConfiguration = stationSetup.StationTopologyConfiguration.ToString();
                            stationDetails.PCBCameraFullPath = stationSetup.PCBCamera.FullPath;
                            stationDetails.BarcodeSystemTypeName = stationSetup.BarcodeSystemTypeName;
                            stationDetails.EndOfCluster = stationSetup.EndOfCluster.ToString();
                            stationDetails.WhisperDownTheMachine = stationSetup.WhisperDownTheMachine.ToString();
                            stationDetails.PCBTransport = stationSetup.PCBTransport;
                            stationDetails.SlowConveyorMode = stationSetup.SlowConveyorMode.ToString();
                            stationDetails.HeavyBoardConveyorMode = stationSetup.HeavyBoardConveyorMode.ToString();
                            stationDetails.PlacementMode = stationSetup.StationConveyorSystemSetup.PlacementMode.ToString();
                            stationDetails.PlacementModeAreaFront = stationSetup.PlacementModeAreaFront.ToString();
                            stationDetails.PlacementModeAreaRear = stationSetup.PlacementModeAreaRear.ToString();

                            List<IStationLocationDetails> lsStationLocationDetails = new List<IStationLocationDetails>();

                            // Each StationLocations entry pairs a location key, which gives the
                            // LocationType, with a location value that gives the number, the
                            // attached head and the table insert.
                            foreach (var station in stationSetup.StationLocations)
                            {
                                StationLocationDetails locationDetails = new StationLocationDetails
                                {
                                    Number = station.Value.Number,
                                    LocationType = station.Key.LocationType.ToString(),
                                };

                                if (station.Value.AttachableHead != null)
                                {
                                    // Stores the type ID of the static head as text, or the
                                    // literal "none" when no head is attached.
                                    locationDetails.StaticAttachableHeadTypeID = station.Value.AttachableHead.StaticAttachableHead.Type.ID.ToString();
                                }
                                else
                                {
                                    locationDetails.StaticAttachableHeadTypeID = "none";
                                }

                                // Null when the location has no table insert.
                                locationDetails.TableInsertType = station.Value.TableInsert?.TableInsertType.ToString();

                                var tableInsert = station.Value.TableInsert?.Table;

                                List<ITableDetail> lsTableDetails = new List<ITableDetail>();

                                // A TableDetail is built only when the insert carries a table, so
                                // Tables holds zero or one entry per location. Its paths and type
                                // ID are read from the location's own Table property.
                                if (tableInsert != null)
                                {
                                    TableDetail tableDetail = new TableDetail
                                    {
                                        TableFullPath = station.Value.Table.FullPath,
                                        TableTypeID = station.Value.Table.Type.ID.ToString(),
                                        TableTypeFullPath = station.Value.Table.Type.FullPath
                                    };

                                    List<IFeederDetail> lsFeederDetails = new List<IFeederDetail>();

                                    // Track areas without a feeder are skipped. TrackArea records
                                    // the dictionary key under which the feeder sits.
                                    foreach (var value in tableInsert.TrackAreas)
                                    {
                                        if (value.Value.Feeder != null)
                                        {
                                            var feeder = value.Value.Feeder;

                                            List<IReserveDetail> lsReserveDetails = new List<IReserveDetail>();

                                            FeederDetail feederDetail = new FeederDetail()
                                            {
                                                StartTrack = feeder.StartTrack,
                                                Species = feeder.Species.ToString(),
                                                TrackArea = value.Key
                                            };

                                            // Only tape and linear feeders get type data and
                                            // reserves. Any other species logs a warning and keeps
                                            // only StartTrack, Species and TrackArea, with an
                                            // empty Reserves list.
                                            switch(feeder.Species)
                                            {
                                                case FeederSpecies.Tape:
                                                    TapeFeeder tape = (TapeFeeder)feeder;
                                                    feederDetail.TypeName = tape.Type.Name;
                                                    feederDetail.TypeOIDLong = tape.Type.OID_Long;
                                                    feederDetail.TypeFullPath = tape.Type.FullPath;

                                                    foreach (var reserves in tape.TapeReserves)
                                                    {
                                                        var reserve = reserves.Value;
                                                        if (reserve.Component != null)
                                                        {
                                                            ReserveDetail reserveDetail = new ReserveDetail();

                                                            var tapeFixedReserve = reserves.Key;

                                                            // Division is the 1-based position of the reserve's
                                                            // key in the feeder type's fixed reserve list. For
                                                            // example, the second list entry gives IndexOf 1 and
                                                            // Division 2. A key missing from the list gives
                                                            // IndexOf -1 and Division 0. Reserves without a
                                                            // component are skipped, so divisions can have gaps.
                                                            int index = tape.Type.TapeFixedReserves.IndexOf(tapeFixedReserve);
                                                            reserveDetail.Division = index + 1;
                                                            reserveDetail.ComponentFullPath = reserve.Component.FullPath;
                                                            reserveDetail.ComponentName = reserve.Component.Name;

                                                            lsReserveDetails.Add(reserveDetail);
                                                        }
                                                    }
                                                break;
                                                case FeederSpecies.Linear:
                                                    LinearFeeder linear = (LinearFeeder)feeder;
                                                    feederDetail.TypeName = linear.Type.Name;
                                                    feederDetail.TypeOIDLong = linear.Type.OID_Long;
                                                    feederDetail.TypeFullPath = linear.Type.FullPath;

                                                    foreach (var reserves in linear.LinearReserves)
                                                    {

                                                        var reserve = reserves.Value;
                                                        if (reserve.Component != null)
                                                        {
                                                            ReserveDetail reserveDetail = new ReserveDetail();

                                                            var linearFixedReserve = reserves.Key;

                                                            // Same 1-based numbering as for tape reserves, using
                                                            // the linear type's fixed reserve list.
                                                            int index = linear.Type.LinearFixedReserves.IndexOf(linearFixedReserve);
                                                            reserveDetail.Division = index + 1;
                                                            reserveDetail.ComponentFullPath = reserve.Component.FullPath;
                                                            reserveDetail.ComponentName = reserve.Component.Name;

                                                            lsReserveDetails.Add(reserveDetail);
                                                        }
                                                    }
                                                break;
                                                case FeederSpecies.Tray:
                                                case FeederSpecies.MatrixTray:
                                                case FeederSpecies.Processing:
                                                case FeederSpecies.Wafer:
                                                    m_Log.Warning($"Unsupported FeederSpecies '{feeder.Species}' on Setup");
                                                break;
                                                default:
                                                    m_Log.Warning($"Unknown FeederSpecies '{feeder.Species}' on Setup");
                                                break;

                                            }

                                            feederDetail.Reserves = lsReserveDetails;
                                            lsFeederDetails.Add(feederDetail);
                                        }
                                    }

                                    tableDetail.Feeders = lsFeederDetails;
                                    lsTableDetails.Add(tableDetail);
                                }

                                locationDetails.Tables = lsTableDetails;
                                lsStationLocationDetails.Add(locationDetails);
                            }
                            stationDetails.StationLocations = lsStationLocationDetails;
                        }
                        else
                        {
                            m_Log.Error($"Could not find StationInLine object for station {stationSetup.Station.FullPath}");
                        }


                        // The station entry is added even when no StationInLine matched, so every
                        // station of the setup appears in the result.
                        lsStationDetails.Add(stationDetails);
                    }


                    setupDetails.Stations = lsStationDetails;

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

            m_DebugDumper.Dump(setupDetails, "SiplacePro", "SetupDetails");

            return setupDetails;
        }

        /// <summary>
        /// Lists the locations that the station's type offers, from its placing areas and gantries,
        /// one entry per machine location ID. It returns an empty list when the station identity
        /// isn't found.
        /// </summary>
        public List<ILocationData> GetStationLocations(string lineFullPath, string stationFullPath)
        {
            List<ILocationData> lsLocationData = new List<ILocationData>();
            m_Log.Debug($"Getting station locations for station '{stationFullPath}' on line '{lineFullPath}'.");

            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                Identity stationIdentity = session.GetIdentity(stationFullPath, ObjectServerType.Station);

                if (stationIdentity != null)
                {
                    // Reads the station's type rather than a setup, so the result shows the type's
                    // layout, not what is currently equipped.
                    var stationType = (stationIdentity.Object as Station).Type;
                    m_Log.Debug($"Found stationType {stationType?.ResourceID} for station '{stationFullPath}'.");

                    m_Log.Debug($"Found {stationType?.PlacingAreas?.Count} placing areas for stationType.");
                    foreach (var placingArea in stationType.PlacingAreas)
                    {
                        m_Log.Debug($"Found {placingArea.Gantrys.Count} gantries for PlacingArea {placingArea.SubID}.");
                        foreach (var gantry in placingArea.Gantrys)
                        {
                            m_Log.Debug($"Found {gantry.Locations.Count} locations for Gantry {gantry.StationPositionId}.");
                            foreach (var location in gantry.Locations)
                            {
                                // Deduplicates by the machine location ID as text. The first
                                // gantry that reports a location wins, and a later duplicate is
                                // dropped together with its head types.
                                if (!lsLocationData.Any(ld => ld.Location == location.MCLocationID.ToString()))
                                {                                   
                                    lsLocationData.Add(
                                        new ExtensionBase.Classes.Oib.LocationData {
                                            StationName = stationIdentity.Name,
                                            Location = location.MCLocationID.ToString(),
                                            LocationType = location.LocationType.ToString(),
                                            HeadType = string.Join(", ",  location.StaticAttachableHeads.Select(h => h.Type?.Name).Distinct())
                                        }
                                    );
                                }                                
                            }
                        }
                    }
                }
            }
            return lsLocationData;
        }

        /// <summary>
        /// Returns the cached proxy session for a line, creating and caching it on first use, and
        /// always sets lineData from m_OibCore.Lines. An unknown line or a line without an endpoint
        /// throws instead of returning.
        /// </summary>
        internal Session GetSessionInternal(string lineFullPath, out ILineData lineData)
        {
            lineData = null;

            // First use for this key: the line must be known to IOibCore and must have an endpoint
            // before a session is created.
            if (!m_Sessions.ContainsKey(lineFullPath))
            {
                if (!m_OibCore.Lines.ContainsKey(lineFullPath))
                {
                    m_Log.Error("Attempted to create a SiplacePro session on an unknown line '{0}", lineFullPath);
                    // The exception is thrown to the caller, so every public query fails for an
                    // unknown line rather than returning an empty result.
                    throw new Exception($"Unknown line '{lineFullPath}'. Please fix this issue and try again");
                }

                lineData = m_OibCore.Lines[lineFullPath];

                // The endpoint must be non-null and its text non-empty. The EndpointAddress is
                // built from that value.
                if (lineData.SiplaceProEndPoint != null && !string.IsNullOrEmpty(lineData.SiplaceProEndPoint.ToString()))
                {
                    // Stores the session that SessionManager.GetOrCreateSession returns for the
                    // endpoint under the caller's line key, so later calls skip this branch.
                    this.m_Sessions.AddOrUpdate(lineFullPath, SessionManager.GetOrCreateSession(new EndpointAddress(lineData.SiplaceProEndPoint)));
                }
                else
                {
                    m_Log.Error("Attempted to create a SiplacePro session on an line '{0}' with empty or null SiplaceProEndPoint.", lineFullPath);
                    throw new Exception($"Attempted to create a SiplacePro session on an line '{lineFullPath}' with empty or null SiplaceProEndPoint. Please fix this issue and try again");
                }
            }
            else
            {
                // On later calls the line data is read again from IOibCore each time instead of
                // being kept with the session, while the session itself stays cached.
                lineData = m_OibCore.Lines[lineFullPath];
            }

            return this.m_Sessions[lineFullPath];
        }

        /// <summary>
        /// Same as GetSessionInternal but typed as object, so callers must cast the result to the
        /// proxy Session to use it.
        /// </summary>
        public object GetSession(string lineFullPath, out ILineData lineData)
        {
            return this.GetSessionInternal(lineFullPath, out lineData);
        }

        /// <summary>
        /// Returns the job full paths from QueryJobsForLine. The line identity is looked up with
        /// the caller's lineFullPath, not with lineData.FullPath as GetStations does.
        /// </summary>
        public List<string> GetJobList(string lineFullPath)
        {
            var retVal = new List<string>();
            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                this.m_Log.Debug("GetJobList: Fetching Job List from Line '" + lineFullPath + "'...");

                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);
                var results = session.CommonQueries.QueryJobsForLine(lineIdentity);

                foreach (QueryJobsForLineResultRow result in results.Rows)
                {
                    retVal.Add(result.JobIdentity.FullPath);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns details for one job, or for all jobs of the line when jobFullPath is empty: the
        /// job's setup path and, per recipe, its boards and printer setup. An unknown job path
        /// gives an empty list and a warning.
        /// </summary>
        public List<IJobDetails> GetJobDetails(string lineFullPath, string jobFullPath)
        {
            var jobDetails = new List<IJobDetails>();
            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                this.m_Log.Debug("GetJobList: Fetching Job Details from Line '" + lineFullPath + "'...");

                IEnumerable<Identity> jobIdentities;
                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);
                
                var jobIdentitiesList = new List<Identity>();
                // An empty or null job path means every job that QueryJobsForLine returns for the
                // line. This can be slow, hence the warning below.
                if (string.IsNullOrEmpty(jobFullPath))
                {
                    var queryJobResult = session.CommonQueries.QueryJobsForLine(lineIdentity);
                    foreach (QueryJobsForLineResultRow row in queryJobResult.Rows)
                    {
                        jobIdentitiesList.Add(row.JobIdentity);
                    }

                    jobIdentities = jobIdentitiesList;
                    this.m_Log.Warning("Received GetJobDetails with empty JobFullPath. Will output details from all Jobs (may take sometime!).");
                }
                else
                {
                    // A job path that doesn't resolve leaves the list empty. The warning after the
                    // branch is then logged.
                    var jobIdentity = session.GetIdentity(jobFullPath, ObjectServerType.Job);
                    if (jobIdentity != null)
                    {
                        jobIdentitiesList.Add(jobIdentity);
                    }

                    jobIdentities = jobIdentitiesList;
                }

                if (jobIdentities.Count() == 0)
                {
                    this.m_Log.Warning("GetJobDetails: No Job was found!");
                }

                foreach (var jobIdentity in jobIdentities)
                {
                    // The identity's object is cast to Job, so a different object type throws
                    // InvalidCastException.
                    var job = (Job)jobIdentity.Object;

                    // With a job path given, only a job whose FullPath equals it exactly is
                    // reported. With no path, every job passes.
                    if (string.IsNullOrEmpty(jobFullPath) || (!string.IsNullOrEmpty(jobFullPath) && jobFullPath == job.FullPath))
                    {
                        this.m_Log.Debug("GetJobDetails: Fetching Details from '" + job.FullPath + "'...");
                        var jobRecipeDetails = new System.Collections.Generic.List<IJobRecipeDetails>();

                        if (job.Recipes != null)
                        {
                            foreach (var recipeElement in job.Recipes)
                            {
                                // Recipe elements without a recipe, or with a recipe that has no
                                // full path, are left out of the job's recipe list.
                                if ((recipeElement.Recipe != null) && (recipeElement.Recipe.FullPath != null))
                                {
                                    // Board full paths come from the board-attributes query for
                                    // the recipe's identity, one per result row.
                                    var queryForBoards = session.CommonQueries.QueryForBoardAttributesOfRecipe(recipeElement.Recipe.Identity);

                                    List<string> boardsFullPath = new List<string>();

                                    foreach (QueryForBoardAttributesOfRecipeResultRow row in queryForBoards.Rows)
                                    {
                                        boardsFullPath.Add(row.BoardIdentity.FullPath);
                                    }

                                    var conveyorLane = recipeElement.Recipe.ConveyorLane.ToString();


                                    // The printer setup path defaults to an empty string, not
                                    // null. The job's setup path, by contrast, is null when the
                                    // job has no setup.
                                    string printerFullPath = "";
                                    if ((recipeElement.Recipe.PrinterSetup != null) && (recipeElement.Recipe.PrinterSetup.FullPath != null))
                                    {
                                        printerFullPath = recipeElement.Recipe.PrinterSetup.FullPath;
                                    }

                                    var jobRecipe = new JobRecipeDetails
                                    {
                                        RecipeFullPath = recipeElement.Recipe.FullPath,
                                        BoardFullPaths = boardsFullPath,
                                        PrinterSetupFullPath = printerFullPath
                                    };
                                    jobRecipeDetails.Add(jobRecipe);
                                }
                            }
                        }

                        var details = new JobDetails
                        {
                            JobFullPath = job.FullPath,
                            JobSetupFullPath = job.Setup?.FullPath,
                            Recipes = jobRecipeDetails
                        };

                        jobDetails.Add(details);
                    }
                }
            }

            return jobDetails;
        }


        /// <summary>
        /// Reads the optimization links of one recipe and returns one OptimizationDetails per
        /// station, each with its per-module results. An unknown recipe gives an empty list, which
        /// is still dumped.
        /// </summary>
        public List<IOptimizationDetails> GetOptimizationResult(string lineFullPath, string recipeFullPath)
        {
            List<IOptimizationDetails> lsOptimizationDetails = new List<IOptimizationDetails>();

            this.m_Log.Debug("GetOptimizationResult: Searching for Recipe '" + recipeFullPath + "'...");

            Session session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                var recipeIdentity = session.GetIdentity(recipeFullPath, ObjectServerType.Recipe);
                
                if (recipeIdentity != null)
                {
                    OptimizationLinks optimizationLink;
                    // Only the OptimizationLinks output is used here; the recipe object the call
                    // returns is discarded.
                    Recipe.GetRecipeAndNormalizedBoardContent(recipeIdentity, out optimizationLink);

                    foreach (var station in optimizationLink.OptimizationResultDataPerStations)
                    {
                        OptimizationDetails optimizationDetails = new OptimizationDetails()
                        {
                            RecipeFullPath = recipeFullPath,
                            LineFullPath = lineFullPath,
                            ComponentsPerSecond = station.ComponentsPerSecond,
                            CycleTimeSeconds = station.CycleTimeSeconds,
                            HeadCycles = station.HeadCycles,
                            Placements = station.Placements,
                            ReducedPlacements = station.ReducedPlacements,
                            StationFullPath = station.StationFullPath,
                            OptimizationResultDataPerModule = new List<IOptimizationResultDataPerModule>()
                        };

                        foreach (var resultDataPerModule in station.OptimizationResultDataPerModule)
                        {
                            OptimizationResultDataPerModule optimizationResultDataPerModule = new OptimizationResultDataPerModule()
                            {
                                BuildTimeSeconds = resultDataPerModule.BuildTimeSeconds,
                                ComponentsPerSecond = resultDataPerModule.ComponentsPerSecond,
                                CycleTimeSeconds = resultDataPerModule.CycleTimeSeconds,
                                HeadCycles = resultDataPerModule.HeadCycles,
                                HeadTypeId = (int)resultDataPerModule.HeadType.ID,
                                Location = resultDataPerModule.Location,
                                ModuleName = resultDataPerModule.ModuleName,
                                Placements = resultDataPerModule.Placements,
                                ReducedPlacements = resultDataPerModule.ReducedPlacements
                            };

                            optimizationDetails.OptimizationResultDataPerModule.Add(optimizationResultDataPerModule);
                        }

                        lsOptimizationDetails.Add(optimizationDetails);

                    }
                }
            }

            this.m_DebugDumper.Dump(lsOptimizationDetails, "GetOptimizationResult", "OptimizationDetails");

            return lsOptimizationDetails;
        }

        /// <summary>
        /// Returns ProductVersion2 of the line's session, opening and caching the session if this
        /// is the first call for the line.
        /// </summary>
        public Version GetProductVersion(string lineFullPath)
        {
            return this.GetSessionInternal(lineFullPath, out var _).ProductVersion2;
        }

        /// <summary>
        /// Resolves one recipe, either within a job or on its own, and parses it with
        /// ParseRecipeDetails. When nothing resolves, it returns an empty RecipeDetails rather than
        /// null.
        /// </summary>
        public IRecipeDetails GetRecipeDetails(string lineFullPath, string jobFullPath, string recipeFullPath)
        {
            m_Log.Debug($"Trying to get RecipeDetails on Line '{lineFullPath}', Job '{jobFullPath}', Recipe '{recipeFullPath}'...");
            RecipeDetails recipeDetails = new RecipeDetails();

            var session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                var lineIdentity = session.GetIdentity(lineFullPath, ObjectServerType.Line);

                // Builds a map from comment type ID to comment type name for recipes only. The
                // CommentTypes keys are pairs whose Key is an object server type and whose Value
                // is the type ID. For example, an entry keyed (Recipe, 3) with name "Note" becomes
                // 3 → "Note", and entries for other object types are dropped.
                Dictionary<int, string> commentTypes = new Dictionary<int, string>(session.CommentManager.CommentTypes.Where(ct => ct.Key.Key == (int)ObjectServerType.Recipe).ToDictionary(ct => ct.Key.Value, ct => ct.Value));

                if (!string.IsNullOrEmpty(jobFullPath))
                {
                    this.m_Log.Debug($"GetRecipeDetails: Searching for Job '{jobFullPath}'...");

                    var jobIdentity = session.GetIdentity(jobFullPath, ObjectServerType.Job);

                    if (jobIdentity != null)
                    {
                        // With a job given, the recipe must be among the objects the job uses and
                        // must match recipeFullPath exactly. A recipe that exists but isn't used
                        // by the job is not found.
                        var recipeIdentity = session.GetUsedObjects(jobIdentity, false).FirstOrDefault(j => j.ObjectServerType == ObjectServerType.Recipe && j.FullPath == recipeFullPath);
                        if (recipeIdentity != null)
                        {
                            this.m_Log.Debug($"GetRecipeDetails: found job with FullPath {jobFullPath} containing {recipeFullPath} ");
                            OptimizationLinks optimizationLink;
                            var recipe = Recipe.GetRecipeAndNormalizedBoardContent(recipeIdentity, out optimizationLink);
                            // Returns early with the parsed recipe. The empty RecipeDetails built
                            // above is returned only when no recipe resolves.
                            return ParseRecipeDetails(recipe, lineFullPath, commentTypes);
                        }
                    }
                }
                else
                {
                    this.m_Log.Debug($"GetRecipeDetails: Searching for Recipe '{recipeFullPath}'...");

                    var recipeIdentity = session.GetIdentity(recipeFullPath, ObjectServerType.Recipe);
                    if (recipeIdentity != null)
                    {
                        this.m_Log.Debug($"GetRecipeDetails: found Recipe with FullPath {recipeFullPath}");
                        OptimizationLinks optimizationLink;
                        var recipe = Recipe.GetRecipeAndNormalizedBoardContent(recipeIdentity, out optimizationLink);
                        return ParseRecipeDetails(recipe, lineFullPath, commentTypes);
                    }
                }
            }

            return recipeDetails;
        }

        /// <summary>
        /// Returns the board's panel matrices grouped by board side name and then by matrix name.
        /// An unknown board throws. The result is null only when no session or line data is
        /// available.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<IPanelDetails>>> GetPanels(string lineFullPath, string boardName)
        {
            m_Log.Debug($"Trying to get Panels on Line '{lineFullPath}' for Board '{boardName}'...");

            var session = this.GetSessionInternal(lineFullPath, out var lineData);

            if (session != null && lineData != null)
            {
                // A missing board identity gives null through the null-conditional operator, which
                // leads to the exception below. An object of another type makes the cast throw.
                var board = (Board)session.GetIdentity(boardName, ObjectServerType.Board)?.Object;

                if (board == null)
                {
                    throw new Exception($"Unknown board '{boardName}' for session of line '{lineFullPath}'");
                }
                
                Dictionary<string, Dictionary<string, List<IPanelDetails>>> retVal = new Dictionary<string, Dictionary<string, List<IPanelDetails>>>();

                // A side is added only if it has at least one child panel matrix, under the text
                // of the BoardSide enum, such as "Top". A board without panels gives an empty
                // dictionary.
                if (board?.TopSide?.ChildPanels?.Any() == true)
                {
                    retVal.Add(BoardSide.Top.ToString(), CreatePanelObject(board?.TopSide.ChildPanels));
                }

                if (board?.BottomSide?.ChildPanels?.Any() == true)
                {
                    retVal.Add(BoardSide.Bottom.ToString(), CreatePanelObject(board?.BottomSide.ChildPanels));
                }

                return retVal;
            }

            return null;
        }

        /// <summary>
        /// Copies one recipe into RecipeDetails: boards with their placement lists, panel links,
        /// placements, pickups, per-component placement data and comments whose type is known. The
        /// comment types map comes from GetRecipeDetails.
        /// </summary>
        private IRecipeDetails ParseRecipeDetails(Recipe recipe, string lineFullPath, Dictionary<int,string> commentTypes)
        {
            RecipeDetails recipeDetails = new RecipeDetails();
            recipeDetails.RecipeFullPath = recipe.FullPath;
            recipeDetails.SetupFullPath = recipe.Setup?.FullPath;

            m_Log.Debug($"GetRecipeDetails: Getting NormalizedBoardContent on Recipe '{recipe.FullPath}'...");
            // Reads the normalized board content again from the recipe. The links that the caller
            // got when resolving the recipe are not passed in.
            var optimizationLink = recipe.GetNormalizedBoardContent();
            m_Log.Debug($"GetRecipeDetails: Got NormalizedBoardContent on Recipe '{recipe.FullPath}'.");

            List<IBoardDetails> boards = new List<IBoardDetails>();

            // One BoardDetails per board element of the recipe, with one placement list per panel
            // matrix key taken from both board sides.
            foreach (var board in recipe.BoardElements)
            {
                BoardDetails boardDetails = new BoardDetails
                {
                    BoardSide = board.BoardSideProduced.ToString(),
                    FullPath = board.Board.FullPath
                };
                List<IPlacementListDetails> placementList = new List<IPlacementListDetails>();
                foreach (var panels in GetBoardPanels(board.Board))
                {
                    placementList.Add(GetPlacementListDetails(panels.Key, panels.Value));
                }

                boardDetails.PlacementLists = placementList;

                boards.Add(boardDetails);
            }

            recipeDetails.Boards = boards;
            recipeDetails.NeedsReoptimization = optimizationLink.NeedsReoptimization;

            List<IPanelDetails> panelLinkDetails = new List<IPanelDetails>();
            // Panel links without a board side are left out of PanelLinksDetails here, but they
            // still appear in the optimization Panels list further down.
            foreach (var panelLink in optimizationLink.PanelLinks)
            {
                if (panelLink.BoardSide != null)
                {
                    panelLinkDetails.Add(GetPanelLinkDetails(panelLink));
                }
            }

            recipeDetails.PanelLinksDetails = panelLinkDetails;

            RecipeOptimizationDetails optimizationDetails = new RecipeOptimizationDetails();
            optimizationDetails.ComponentPlacement = new Dictionary<string, IComponentPlacementDetails>();
            optimizationDetails.Placements = new List<IOptimizationPlacementDetails>();
            optimizationDetails.Panels = new List<IOptimizationPanelDetails>();
            optimizationDetails.Pickups = new List<IOptimizationPickupDetails>();

            foreach (PlacementLink placementLink in optimizationLink.PlacementLinks)
            {

                // ComponentPlacement is keyed by component full path, and only the first placement
                // link for each component supplies the details. For example, links for R1 and R2
                // that both use component C store R1's data under C, while both links still appear
                // in Placements.
                if (placementLink?.ComponentPlacement?.Component?.FullPath != null && !optimizationDetails.ComponentPlacement.ContainsKey(placementLink?.ComponentPlacement?.Component?.FullPath))
                {
                    optimizationDetails.ComponentPlacement.Add(placementLink.ComponentPlacement.Component.FullPath, GetComponentPlacements(placementLink.ComponentPlacement));
                }

                // The indices are copied as they come from the placement link, so consumers can
                // relate placements to the panel and pickup entries by their own Index values.
                OptimizationPlacementDetails placementDetail = new OptimizationPlacementDetails()
                {
                    Index = placementLink.Index,
                    PanelIndex = placementLink.PanelIndex,
                    PickupLinkIndex = placementLink.PickupLinkIndex
                };

                placementDetail.ComponentPlacementRefDesignator = placementLink?.ComponentPlacement?.RefDesignator;
                placementDetail.ComponentPlacementComponentFullPath = placementLink?.ComponentPlacement?.Component?.FullPath;
                optimizationDetails.Placements.Add(placementDetail);
            }

            foreach (PanelLink panelLink in optimizationLink.PanelLinks)
            {
                OptimizationPanelDetails panelDetail = new OptimizationPanelDetails()
                {
                    Index = panelLink.Index,
                    Name = panelLink.Name,
                    BoardSideName = panelLink.BoardSide?.Name
                };

                optimizationDetails.Panels.Add(panelDetail);
            }

            // Location and LinkType are turned into text. The component and station paths are null
            // when the link has no component or station.
            foreach (PickupLink pickupLink in optimizationLink.PickupLinks)
            {
                OptimizationPickupDetails pickupDetail = new OptimizationPickupDetails()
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

                optimizationDetails.Pickups.Add(pickupDetail);
            }

            recipeDetails.OptimizationDetails = optimizationDetails;
            recipeDetails.Comments = new Dictionary<string, string>();

            // Recipe comments are keyed by comment type ID. IDs with no recipe comment type in the
            // map are skipped, and the rest are stored under the type's name.
            foreach (var comment in recipe.Comments)
            {
                string commentType;
                if(commentTypes.TryGetValue(comment.Key,out commentType))
                {
                    recipeDetails.Comments.Add(commentType, comment.Value);
                }                
            }

            this.m_DebugDumper.Dump(recipeDetails, "SiplacePro", null);
            return recipeDetails;
        }

        /// <summary>
        /// Maps each panel matrix to a list of its panels, keyed by matrix name and ordered by row
        /// and then column. Each panel recursively carries the child matrices of the matrix's
        /// panel.
        /// </summary>
        private Dictionary<string, List<IPanelDetails>> CreatePanelObject(DictionaryProxy<string, PanelMatrix> childPanels)
        {
            Dictionary<string, List<IPanelDetails>> panelsPerMatrix = new Dictionary<string, List<IPanelDetails>>();

            foreach (var matrix in childPanels)
            {
                var list = new List<IPanelDetails>();
                // The list is registered before it is filled. It is replaced below with the sorted
                // copy.
                panelsPerMatrix.Add(matrix.Value.Name, list);
                foreach (var panelName in matrix.Value.PanelNames)
                {
                    var detail = new PanelDetails()
                    {
                        ClusterName = matrix.Value.Name,
                        PanelName = panelName.Value,
                        RowNumber = panelName.Key.Key,
                        ColumnNumber = panelName.Key.Value,

                        Omit = matrix.Value?.OmittedPanels?.Any(omit =>
                            omit.Key.Key == panelName.Key.Key &&
                            omit.Key.Value == panelName.Key.Value &&
                            omit.Value
                            ) == true
                    };

                    // Recursion descends into the matrix panel's own child matrices. Every panel
                    // of the same matrix receives the same nested structure, and it is null when
                    // the panel has no child matrices.
                    detail.ClusterChildPanels = matrix.Value?.Panel?.ChildPanels != null ? CreatePanelObject(matrix.Value.Panel.ChildPanels) : null;
                    list.Add(detail);
                }
                // Sorts by column, then again by row. LINQ ordering is stable, so the result is
                // row-major. For example, the (row, column) cells (1,2), (2,1), (1,1) become
                // (1,1), (1,2), (2,1).
                panelsPerMatrix[matrix.Value.Name] = panelsPerMatrix[matrix.Value.Name]
                    .OrderBy(p => p.ColumnNumber)
                    .OrderBy(p => p.RowNumber)
                    .ToList();
            }

            return panelsPerMatrix;
        }

        /// <summary>
        /// Merges the top and bottom child matrices of a board into one map from matrix key to the
        /// matrix's panel, top side first. A key present on both sides makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, Panel> GetBoardPanels(Board board)
        {
            Dictionary<string, Panel> panels = new Dictionary<string, Panel>();

            foreach (var pMatrix in board.TopSide.ChildPanels)
            {
                panels.Add(pMatrix.Key, pMatrix.Value.Panel);
            }

            foreach (var pMatrix in board.BottomSide.ChildPanels)
            {
                panels.Add(pMatrix.Key, pMatrix.Value.Panel);
            }

            return panels;
        }

        /// <summary>
        /// The matrix key becomes the ClusterName. When the panel has no placement list, or the
        /// list has no placements, ComponentPlacements is an empty list.
        /// </summary>
        private PlacementListDetails GetPlacementListDetails(string key, Panel panel)
        {
            PlacementListDetails pDetails = new PlacementListDetails();
            pDetails.PlacementListFullPath = panel?.PlacementList?.FullPath;
            pDetails.ClusterName = key;

            List<IComponentPlacementDetails> placements = new List<IComponentPlacementDetails>();
            if (panel.PlacementList != null && panel.PlacementList.ComponentPlacements != null)
            {
                foreach (var placement in panel.PlacementList.ComponentPlacements)
                {
                    placements.Add(GetComponentPlacements(placement.Value));
                }
            }
            pDetails.ComponentPlacements = placements;

            return pDetails;
        }

        /// <summary>
        /// Copies one panel link into PanelDetails. Omit is set only when the link has a board
        /// side, and Rows, Columns and ClusterName only when it has a panel matrix.
        /// </summary>
        private PanelDetails GetPanelLinkDetails(PanelLink panelLink)
        {
            PanelDetails panelDetails = new PanelDetails();

            panelDetails.PanelName = panelLink.Name;
            
            if(panelLink.BoardSide != null)
            {
                panelDetails.Omit = panelLink.BoardSide.Omit;
            }
            panelDetails.BoardElementIndex = panelLink.BoardElementIndex;
            panelDetails.RowNumber = panelLink.PanelMatrixRow;
            panelDetails.ColumnNumber = panelLink.PanelMatrixColumn;
            panelDetails.Index = panelLink.Index;

            var matrix = panelLink.PanelMatrix;

            if (panelLink.PanelMatrix == null)
            {
                m_Log.Warning($"Panel '{panelDetails.PanelName}' doesn't have a matrix associated. Bypassing some properties.");
            }
            else
            {
                // ClusterName is the key under which the matrix sits in its parent dictionary,
                // which is the same kind of key GetBoardPanels uses. When the parent isn't such a
                // dictionary, it falls back to the matrix's Name.
                panelDetails.ClusterName = matrix.Parent is DictionaryProxy<string, PanelMatrix> matrices ? matrices.KeyFromValue(matrix) : matrix.Name;
                panelDetails.Rows = matrix.Rows;
                panelDetails.Columns = matrix.Columns;                
            }

            return panelDetails;
        }

        /// <summary>
        /// Maps one component placement, including its alternative components. Both the placement
        /// lists and the optimization ComponentPlacement map use it, so the two give the same shape
        /// for the same placement.
        /// </summary>
        private ComponentPlacementDetails GetComponentPlacements(ComponentPlacement componentPlacement)
        {
            List<IAlternativeComponent> alternatives = new List<IAlternativeComponent>();

            // Each alternative keeps its name and full path, both null when the alternative has no
            // component.
            foreach (var alternativeComponent in componentPlacement.AlternativeComponents)
            {
                AlternativeComponent alternative = new AlternativeComponent()
                {
                    Name = alternativeComponent.Component?.Name,
                    FullPath = alternativeComponent.Component?.FullPath
                };

                alternatives.Add(alternative);
            }




            return new ComponentPlacementDetails()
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
                AlternativeComponents = alternatives
            };
        }
    }
}

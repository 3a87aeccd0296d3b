/*
 * Builds a snapshot of the factory layout for serialization: production lines, their stations,
 * each station's locations, the known head types and the docking stations. FactoryLayoutHandler
 * resolves its services from the provider once, at construction. GetStructure then walks the
 * core's lines and queries SiplacePro for stations and for each station's locations. It fills the
 * mutable FactoryLayoutLine, FactoryLayoutStation and FactoryLayoutStationLocation objects and
 * turns them into nested anonymous objects through their ToJson methods. No state is kept between
 * calls apart from the injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Newtonsoft.Json.Linq;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects;
using System.Collections.Concurrent;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout
{
    /// <summary>
    /// Builds the full layout on every call from live bus queries. Nothing is cached, so each read
    /// pays for station and location lookups per line.
    /// </summary>
    public class FactoryLayoutHandler
    {
        #region Constructor(s)
        /// <summary>
        /// GetRequiredService throws when a service is not registered, so a missing dependency
        /// makes construction fail rather than the later GetStructure call.
        /// </summary>
        public FactoryLayoutHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_DebugDumper = provider.GetRequiredService<IDebugDumper>();
            m_SiplacePro = provider.GetRequiredService<IOibSiplacePro>();
            m_OibConfigurationManager = provider.GetRequiredService<IOibConfigurationManager>();
            m_OibCore = provider.GetRequiredService<IOibCore>();
            m_CommunicationSettings = provider.GetRequiredService<ICommunicationSettings>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns an anonymous object with the keys Lines, HeadTypes and DockingStations. Any
        /// exception from the configuration, core or SiplacePro calls is not caught and leaves the
        /// method with no partial result. For example, with two lines where the first has no
        /// endpoint and the second has three stations, one of them ignored, Lines holds one entry
        /// with two stations.
        /// </summary>
        public dynamic GetStructure()
        {
            List<FactoryLayoutLine> lines = new List<FactoryLayoutLine>();
            List<string> headTypes = new List<string>();
            // This requires the registered IOibConfigurationManager to be
            // Adapters.OibConfigurationManager, otherwise the cast throws. The same applies to the
            // OibCore and CommunicationSettings casts below.
            List<string> oidsToIgnore = ((Adapters.OibConfigurationManager)m_OibConfigurationManager).GetOIDsToIgnore();

            // The work cell data is loaded once and passed to every GetStations call, so all lines
            // in one call share the same snapshot. It is also handed to the debug dumper before
            // any line is read.
            Dictionary<string, IWorkCellData> workCellData = m_OibConfigurationManager.LoadWorkCellData();
            m_DebugDumper.Dump(workCellData, "ConfigurationManager", "WorkCellData");

            foreach (var line in m_OibCore.Lines)
            {
                #region Read Line
                m_Log.Info("Reading FactoryLayout for line '" + line.Key + "'");
                // A line without a resolvable SiplacePro endpoint is left out of the result
                // entirely, with only a warning logged.
                if (line.Value.SiplaceProEndPoint != null && !string.IsNullOrEmpty(line.Value.SiplaceProEndPoint.ToString()))
                {
                    // Both SiplaceProOID and FactoryExplorerOID are set from the same line OID.
                    // Name is resolved from the full path, while FriendlyName is copied as is.
                    FactoryLayoutLine instanceLine = new FactoryLayoutLine
                    {
                        Site = line.Value.Site,
                        Area = line.Value.Area,
                        FriendlyName = line.Value.FriendlyName,
                        FullPath = line.Value.FullPath,
                        Name = m_OibCore.ResolveLineName(line.Value.FullPath),
                        SiplaceProOID = line.Value.OID,
                        FactoryExplorerOID = line.Value.OID,
                        FactoryExplorerPath = line.Value.Isa95Path
                    };
                    // The line is added before its stations are queried, and stations are appended
                    // to it by reference. A line whose query returns no stations still appears,
                    // with an empty Stations list.
                    lines.Add(instanceLine);

                    // Stations are looked up by the line's full path, with serial numbers
                    // requested and the shared work cell data supplied.
                    IEnumerable<IStationData> stations = m_SiplacePro.GetStations(lineFullPath: instanceLine.FullPath, resolveSerialNumbers: true, workCellData: workCellData);
                    foreach (var station in stations)
                    {
                        // Matching is on the OID's string form, so the ignore list must hold the
                        // OIDs as decimal text.
                        if(!oidsToIgnore.Contains(station.SiplaceProOID.ToString()))
                        {
                            // Most fields are copied straight from the station data. Name is
                            // resolved from the station's full path, in the same way as the line
                            // name.
                            FactoryLayoutStation instanceStation = new FactoryLayoutStation
                            {
                                FriendlyName = station.FriendlyName,
                                FullPath = station.FullPath,
                                Name = m_OibCore.ResolveStationName(station.FullPath),
                                Model = station.Model,
                                StationType = station.StationType,
                                SerialNumber = station.SerialNumber,
                                IPAddress = station.IPAddress,
                                SiplaceProOID = station.SiplaceProOID,
                                ConveyorLaneCount = station.ConveyorLaneCount,
                                DeviceInLinePosition = station.DeviceInLinePosition,
                                DeviceVerticalPositionInLine = station.DeviceVerticalPositionInLine
                            };
                            instanceLine.Stations.Add(instanceStation);

                            // There is one location query per station that is kept. A call over
                            // three lines with five kept stations each therefore makes fifteen
                            // location queries, on top of the station and head type queries.
                            IEnumerable<ILocationData> locations = m_SiplacePro.GetStationLocations(lineFullPath: instanceLine.FullPath, stationFullPath: station.FullPath);
                            foreach (var location in locations)
                            {
                                instanceStation.Locations.Add(new FactoryLayoutStationLocation
                                {
                                    Location = location.Location,
                                    LocationType = location.LocationType,
                                    HeadType = location.HeadType
                                });
                            }
                        }
                        else
                        {
                            // Ignored stations are left out of the output and their locations are
                            // never queried.
                            m_Log.Warning($"Ignoring '{station.FullPath}' since is marked to ignore.");
                        }
                    }
                    // Head types are taken from the first line whose query returns any. Later
                    // lines are queried only while the list is still empty.
                    if (headTypes.Count == 0)
                    {
                        headTypes.AddRange(m_SiplacePro.GetHeadTypes(lineFullPath: instanceLine.FullPath));
                    }
                }
                else
                {
                    m_Log.Warning($"Ignoring Line '{line.Value.FullPath}' structure since endpoint could not be resolved.");
                }
                #endregion
            }

            #region Docking Stations
            // When docking stations are disabled, an empty collection keeps the DockingStations
            // key present in the output.
            ConcurrentDictionary<string, DockingStationData> dockingStations = ((Torvonix.Connect.IoT.Driver.Oib.Driver.Objects.CommunicationSettings)m_CommunicationSettings).EnableDockingStations != EnableMode.None ? ((Adapters.OibCore)m_OibCore).DockingStations : new ConcurrentDictionary<string, DockingStationData>();
            #endregion

            // The Select calls are deferred, so ToJson runs only when the result is enumerated or
            // serialized. Head types are de-duplicated and sorted.
            return new
            {
                Lines = lines.Select(l => l.ToJson()),
                HeadTypes = headTypes.Distinct().OrderBy(h => h).ToArray(),
                DockingStations = dockingStations.Values.Select(d => d.ToJson())
            };
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Each of these fields is assigned only in the constructor.
        /// </summary>
        IServiceProvider m_Provider;
        IDriverLogger m_Log;
        IDebugDumper m_DebugDumper;
        IOibSiplacePro m_SiplacePro;
        IOibConfigurationManager m_OibConfigurationManager;
        IOibCore m_OibCore;
        ICommunicationSettings m_CommunicationSettings;
        #endregion
    }

    /// <summary>
    /// Mutable holder for one line of the layout. GetStructure fills its properties and Stations
    /// list, and ToJson turns it into the shape that is serialized.
    /// </summary>
    public class FactoryLayoutLine
    {
        #region Serializable Values
        public string Site { get; set; }
        public string Area { get; set; }
        public string FriendlyName { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public long SiplaceProOID { get; set; }
        public long FactoryExplorerOID { get; set; }
        public string FactoryExplorerPath { get; set; }
        #endregion

        #region  Other Properties
        /// <summary>
        /// Public field that starts as an empty list, so a line whose station query returns nothing
        /// serializes an empty Stations array.
        /// </summary>
        public List<FactoryLayoutStation> Stations = new List<FactoryLayoutStation>();
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies the line properties under their own names. Stations is projected through
        /// FactoryLayoutStation.ToJson lazily, so stations added after this call still appear when
        /// the result is enumerated.
        /// </summary>
        public dynamic ToJson()
        {
            return new
            {
                Site = Site,
                Area = Area,
                FriendlyName = FriendlyName,
                Name = Name,
                FullPath = FullPath,
                SiplaceProOID = SiplaceProOID,
                FactoryExplorerOID = FactoryExplorerOID,
                FactoryExplorerPath = FactoryExplorerPath,
                Stations = Stations.Select(s => s.ToJson())
            };
        }
        #endregion
    }

    /// <summary>
    /// Mutable holder for one station within a line, together with the locations queried for it.
    /// </summary>
    public class FactoryLayoutStation
    {
        #region Serializable Values
        public string FriendlyName { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public StationType StationType { get; set; }
        public string IPAddress { get; set; }
        public long SiplaceProOID { get; set; }
        public int ConveyorLaneCount { get; set; }
        public int DeviceInLinePosition { get; set; }
        public int DeviceVerticalPositionInLine { get; set; }
        #endregion

        #region Nested Objects
        /// <summary>
        /// Starts empty and is filled by GetStructure from the station's location query.
        /// </summary>
        public List<FactoryLayoutStationLocation> Locations = new List<FactoryLayoutStationLocation>();
        #endregion

        #region Public Methods
        /// <summary>
        /// The station JSON has no SiplaceProOID, and the IPAddress property is written under the
        /// key "IpAddress".
        /// </summary>
        public dynamic ToJson()
        {
            return new
            {
                FriendlyName = FriendlyName,
                Name = Name,
                FullPath = FullPath,
                Model = Model,
                SerialNumber = SerialNumber,
                StationType = StationType,
                IpAddress = IPAddress,
                ConveyorLaneCount = ConveyorLaneCount,
                DeviceInLinePosition = DeviceInLinePosition,
                DeviceVerticalPositionInLine = DeviceVerticalPositionInLine,
                Locations = Locations.Select(l => l.ToJson())
            };
        }
        #endregion
    }

    /// <summary>
    /// Holds one station location with its type and head type, all stored as strings copied from
    /// the location data.
    /// </summary>
    public class FactoryLayoutStationLocation
    {
        #region Serializable Values
        public string Location { get; set; }
        public string LocationType { get; set; }
        public string HeadType { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies the three strings under the same key names. Unlike the line and station types, it
        /// holds no nested collection.
        /// </summary>
        public dynamic ToJson()
        {
            return new
            {
                Location = Location,
                LocationType = LocationType,
                HeadType = HeadType
            };
        }
        #endregion
    }
}

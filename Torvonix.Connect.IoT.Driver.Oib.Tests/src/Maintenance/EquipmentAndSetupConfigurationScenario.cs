/*
 * Builds in-memory maintenance response data for tests, keeping equipment and setup configurations
 * in two dictionaries keyed first by line full path and then by machine id.
 * AddEquipmentConfiguration or AddSetupConfiguration must run first for a line and machine,
 * because every Add and Clear method further down indexes both dictionary levels directly and
 * throws KeyNotFoundException otherwise. AddDpAxis likewise needs at least one place head. Item
 * adders copy the current array into a list, append one element and write a new array back, so
 * earlier items keep their order. Clear methods replace one array with an empty one and leave the
 * machine entry in place.
 */
using System.Collections.Generic;
using System.Linq;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance
{
    public class EquipmentAndSetupConfigurationScenario
    {
        /// <summary>
        /// The outer key is the line full path and the inner key is the machine id, so a line can
        /// hold several machines but each machine id only once.
        /// </summary>
        public Dictionary<string, Dictionary<string, EquipmentConfigurationResponseData>> EquipmentConfigurations { get; set; } = new Dictionary<string, Dictionary<string, EquipmentConfigurationResponseData>>();
        /// <summary>
        /// Uses the same two-level keying as EquipmentConfigurations but is filled separately, so a
        /// machine can have setup data without equipment data or the reverse.
        /// </summary>
        public Dictionary<string, Dictionary<string, SetupConfigurationResponseData>> SetupConfigurations { get; set; } = new Dictionary<string, Dictionary<string, SetupConfigurationResponseData>>();

        /// <summary>
        /// The new PlacementEquipmentConfiguration leaves PlaceHeads unset (null), and AddPlaceHead
        /// and AddDpAxis treat that null as an empty array.
        /// </summary>
        public void AddEquipmentConfiguration(string lineFullPath, string stationFullPath, string machineId)
        {
            var stationId = new StationIdentification
            {
                LineFullPath = lineFullPath,
                MachineId = machineId,
                StationFullPath = stationFullPath
            };

            var placementMachineDetails = new PlacementEquipmentConfiguration();

            if (!EquipmentConfigurations.ContainsKey(lineFullPath))
            {
                EquipmentConfigurations.Add(lineFullPath, new Dictionary<string, EquipmentConfigurationResponseData>());
            }

            // Dictionary.Add throws ArgumentException if the same machine id is added twice for
            // one line.
            EquipmentConfigurations[lineFullPath].Add(machineId, new EquipmentConfigurationResponseData
            {
                StationIdentification = stationId,
                EquipmentConfiguration = new EquipmentConfigurationData
                {
                    PlacementMachineDetails = placementMachineDetails
                }
            });
        }

        public void AddSetupConfiguration(string lineFullPath, string stationFullPath, string machineId)
        {
            var stationId = new StationIdentification
            {
                LineFullPath = lineFullPath,
                MachineId = machineId,
                StationFullPath = stationFullPath
            };

            // Unlike the equipment side, tape feeders and garages start as empty arrays rather
            // than null.
            var placementMachineDetails = new PlacementSetupConfiguration
            {
                TapeFeeders = new TapeFeeder[0],
                Garages = new NozzleInGarage[0]
            };

            if (!SetupConfigurations.ContainsKey(lineFullPath))
            {
                SetupConfigurations.Add(lineFullPath, new Dictionary<string, SetupConfigurationResponseData>());
            }

            SetupConfigurations[lineFullPath].Add(machineId, new SetupConfigurationResponseData
            {
                StationIdentification = stationId,
                SetupConfiguration = new SetupConfigurationData
                {
                    PlacementMachineDetails = placementMachineDetails
                }
            });
        }

        #region Equipment
        /// <summary>
        /// Location and Name join location and track with a dot; for example type "H", location 2
        /// and track 3 give Location "2.3" and Name "H_2.3".
        /// </summary>
        public void AddPlaceHead(string lineFullPath, string machineId, string uniqueId, string type, int typeId, int location, int track)
        {
            var equipmentConfiguration = EquipmentConfigurations[lineFullPath][machineId].EquipmentConfiguration;
            var placeHeads = (equipmentConfiguration.PlacementMachineDetails.PlaceHeads ?? new PlaceHead[0]).ToList();
            placeHeads.Add(new PlaceHead
            {
                GeneralData = new GeneralEquipmentData
                {
                    UniqueId = uniqueId,
                    Type = type,
                    TypeId = typeId,
                    Location = $"{location}.{track}",
                    Name = $"{type}_{location}.{track}"
                }
            });
            equipmentConfiguration.PlacementMachineDetails.PlaceHeads = placeHeads.ToArray();
        }

        public void AddDpAxis(string lineFullPath, string machineId, string headId, string uniqueId, string type, int typeId, string location)
        {
            var equipmentConfiguration = EquipmentConfigurations[lineFullPath][machineId].EquipmentConfiguration;
            var placeHeads = (equipmentConfiguration.PlacementMachineDetails.PlaceHeads ?? new PlaceHead[0]).ToList();
            // Falls back to the first head when no head has the given id, and when there are no
            // heads at all, placeHeads[0] throws ArgumentOutOfRangeException.
            var head = placeHeads.FirstOrDefault(x => x.GeneralData.UniqueId == headId) ?? placeHeads[0];
            var dpAxes = (head.DpAxes ?? new DpAxis[0]).ToList();

            dpAxes.Add(new DpAxis
            {
                GeneralData = new GeneralEquipmentData
                {
                    UniqueId = uniqueId,
                    Type = type,
                    TypeId = typeId,
                    Location = location,
                    Name = type
                }
            });
            // The list holds the same head objects as the stored array, so setting DpAxes here
            // changes the stored configuration without writing PlaceHeads back.
            head.DpAxes = dpAxes.ToArray();
        }
        #endregion

        #region Setup
        /// <summary>
        /// Each feeder gets exactly one division, numbered 1, on the given track, with Location and
        /// Name formatted as in AddPlaceHead.
        /// </summary>
        public void AddTapeFeeder(string lineFullPath, string machineId, string uniqueId, string type, int typeId, int location, int track)
        {
            var placementMachineDetails = SetupConfigurations[lineFullPath][machineId].SetupConfiguration.PlacementMachineDetails;
            List<TapeFeeder> tapeFeeders = (placementMachineDetails.TapeFeeders ?? new TapeFeeder[0]).ToList();
            // divisions refers to the same list object as tapeFeeders, so the element added
            // through it is included when tapeFeeders is turned back into an array.
            var divisions = tapeFeeders;
            divisions.Add(new TapeFeeder
            {
                GeneralData = new GeneralEquipmentData
                {
                    UniqueId = uniqueId,
                    Type = type,
                    TypeId = typeId,
                    Location = $"{location}.{track}",
                    Name = $"{type}_{location}.{track}"
                },
                Divisions = new[] { new Division { Number = 1, Track = track } }
            });
            placementMachineDetails.TapeFeeders = tapeFeeders.ToArray();
        }

        /// <summary>
        /// Location is stored as given rather than built from a track, Name is just the type, and
        /// nozzleIdSourceType is stored as UniqueIdSourceType.
        /// </summary>
        public void AddNozzleInGarage(string lineFullPath, string machineId, string uniqueId, string type, int typeId, string location, int nozzleIdSourceType)
        {
            var placementMachineDetails = SetupConfigurations[lineFullPath][machineId].SetupConfiguration.PlacementMachineDetails;
            var garages = (placementMachineDetails.Garages ?? new NozzleInGarage[0]).ToList();
            garages.Add(new NozzleInGarage
            {
                GeneralData = new GeneralEquipmentData
                {
                    UniqueId = uniqueId,
                    Type = type,
                    TypeId = typeId,
                    Location = location,
                    Name = type,
                    UniqueIdSourceType = nozzleIdSourceType
                }
            });
            placementMachineDetails.Garages = garages.ToArray();
        }
        #endregion

        public void ClearTapeFeeders(string lineFullPath, string machineId)
        {
            SetupConfigurations[lineFullPath][machineId].SetupConfiguration.PlacementMachineDetails.TapeFeeders = new TapeFeeder[0];
        }

        public void ClearHeads(string lineFullPath, string machineId)
        {
            EquipmentConfigurations[lineFullPath][machineId].EquipmentConfiguration.PlacementMachineDetails.PlaceHeads = new PlaceHead[0];
        }

        public void ClearDpAxis(string lineFullPath, string machineId, string headId)
        {
            // There is no fallback to the first head here, so an unknown headId yields null and
            // the next line throws NullReferenceException; a PlaceHeads array that was never set
            // also throws.
            var head = EquipmentConfigurations[lineFullPath][machineId].EquipmentConfiguration.PlacementMachineDetails.PlaceHeads.FirstOrDefault(x => x.GeneralData.UniqueId == headId);
            head.DpAxes = new DpAxis[0];
        }

        public void ClearNozzlesInGarage(string lineFullPath, string machineId)
        {
            SetupConfigurations[lineFullPath][machineId].SetupConfiguration.PlacementMachineDetails.Garages = new NozzleInGarage[0];
        }
    }
}

/*
 * Builds the serializable shape of a line's maintenance setup. LinesMaintenance.ToJson projects
 * each station through StationsMaintenance.ToJson, which chooses which detail lists appear from
 * which ones hold entries. Head, feeder and nozzle details each convert through their own ToJson.
 */
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    public class LinesMaintenance
    {
        public string FullPath { get; set; }

        public string Name { get; set; }

        public List<StationsMaintenance> stations { get; set; }
            
        /// <summary>
        /// stations must not be null. ToArray snapshots the list when ToJson runs, but each station
        /// is converted only when the result is enumerated.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                FullPath = FullPath,
                Name = Name,
                stations = stations.ToArray().Select(s => s.ToJson())
            };
        }
    }

    public class StationsMaintenance
    {
        public string FriendlyName { get; set; }

        public string FullPath { get; set; }

        public string SerialNumber { get; set; }

        public string StationId { get; set; }

        public List<HeadMaintenanceDetails> headMaintenanceDetails { get; set; }

        public List<FeederMaintenanceDetails> feederMaintenanceDetails { get; set; }
        public List<NozzleMaintenanceDetails> nozzleMaintenanceDetails { get; set; }

        public object ToJson()
        {
            // The branches are tried in order, so when heads, feeders and nozzles all have
            // entries, the first branch wins and nozzle details are left out. For example, 2
            // heads, 0 feeders and 3 nozzles skip this branch and yield heads plus nozzles.
            if (headMaintenanceDetails?.Count > 0 && feederMaintenanceDetails?.Count > 0)
            {
                return new
                {
                    FullPath,
                    FriendlyName,
                    SerialNumber,
                    headMaintenanceDetails = headMaintenanceDetails.ToArray().Select(h => h.ToJson()),
                    feederMaintenanceDetails = feederMaintenanceDetails.ToArray().Select(h => h.ToJson()),
                    StationId
                };
            }
            else if (headMaintenanceDetails?.Count > 0 && nozzleMaintenanceDetails?.Count > 0)
            {
                return new
                {
                    FullPath,
                    FriendlyName,
                    SerialNumber,
                    headMaintenanceDetails = headMaintenanceDetails.ToArray().Select(h => h.ToJson()),
                    nozzleMaintenanceDetails = nozzleMaintenanceDetails.ToArray().Select(h => h.ToJson()),
                    StationId
                };
            }
            else if (headMaintenanceDetails?.Count > 0)
            {
                return new
                {
                    FullPath,
                    FriendlyName,
                    SerialNumber,
                    headMaintenanceDetails = headMaintenanceDetails.ToArray().Select(h => h.ToJson()),
                    StationId
                };
            }
            else
            {
                return new
                {
                    FullPath,
                    FriendlyName,
                    SerialNumber,
                    feederMaintenanceDetails = feederMaintenanceDetails?.ToArray().Select(h => h.ToJson()),
                    nozzleMaintenanceDetails = nozzleMaintenanceDetails?.ToArray().Select(h => h.ToJson()),
                    StationId
                };
            }
        }
    }
}

/*
 * Flattens a line-status reply into property dictionaries for JSON output. The constructor builds
 * one StationStatus per reported station and takes each station's dictionary immediately, then
 * copies four line-level fields. LoadCommandProperties combines those fields with the prebuilt
 * station list under fixed keys.
 */
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl.Objects
{
    public class LineStatus
    {
        /// <summary>
        /// Filled once in the constructor. Later changes to StationsStatus or its entries therefore
        /// do not change what LoadCommandProperties reports.
        /// </summary>
        private List<Dictionary<string, object>> stationsStatusCommandProperties;

        public string Name { get; set; }
        public string Job { get; set; }
        public string LineControlServer { get; set; }
        public string ProductionSchedule { get; set; }
        public List<StationStatus> StationsStatus { get; set; }
        public Dictionary<string, object> CommandProperties { get; set; }

        public LineStatus(LineControlLineStatus lineControlLineStatus)
        {
            StationsStatus = new List<StationStatus>();
            stationsStatusCommandProperties = new List<Dictionary<string, object>>();

            foreach (LineControlStationStatus stationStatus in lineControlLineStatus.LineControlStationStati)
            {
                StationStatus station = new StationStatus(stationStatus);
                
                StationsStatus.Add(station);
                // Taken now rather than in LoadCommandProperties, so the list order matches the
                // order of the service's station array.
                stationsStatusCommandProperties.Add(station.LoadCommandProperties());
            }

            Name = lineControlLineStatus.Line;
            Job = lineControlLineStatus.Job;
            LineControlServer = lineControlLineStatus.LineControlServerHostName;
            ProductionSchedule = lineControlLineStatus.ProductionSchedule;
        }

        /// <summary>
        /// Builds a new dictionary on each call and stores it in CommandProperties. For example, a
        /// line with two stations gives five keys, the last holding a two-element list.
        /// </summary>
        public Dictionary<string, object> LoadCommandProperties()
        {
            this.CommandProperties = new Dictionary<string, object>
            {
                { "LineControl.Property.Line.Name", this.Name },
                { "LineControl.Property.Job", this.Job },
                { "LineControl.Property.LineControlServer", this.LineControlServer },
                { "LineControl.Property.ProductionSchedule", this.ProductionSchedule },
                { "LineControl.Property.StationStatus", this.stationsStatusCommandProperties }
            };

            return this.CommandProperties;
        }
    }
}

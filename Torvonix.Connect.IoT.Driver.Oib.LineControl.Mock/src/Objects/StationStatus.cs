/*
 * Holds one station's name, setup, connection state and object type together with its conveyor
 * status. LoadCommandProperties exposes these as a dictionary whose last entry nests the conveyor
 * dictionary.
 */
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl.Objects
{
    public class StationStatus
    {
        public string Name { get; set; }
        public string SetupName { get; set; }
        public string ConnectionState { get; set; }
        public string ObjectType { get; set; }
        public Dictionary<string, object> CommandProperties { get; set; }

        /// <summary>
        /// Always set by the constructor, so LoadCommandProperties can use it without a null check.
        /// </summary>
        public StationConveyorStatus StationConveyorStatus { get; set; }
        public StationStatus(LineControlStationStatus lineControlStationStatus)
        {
            Name = lineControlStationStatus.Name;
            SetupName = lineControlStationStatus.SetupName;
            ConnectionState = lineControlStationStatus.ConnectionState;
            ObjectType = lineControlStationStatus.ObjectType;

            StationConveyorStatus = new StationConveyorStatus(lineControlStationStatus);
        }

        /// <summary>
        /// Each call rebuilds this dictionary and the nested conveyor one. LineStatus calls it once
        /// per station while it is being constructed.
        /// </summary>
        public Dictionary<string, object> LoadCommandProperties()
        {
            this.CommandProperties = new Dictionary<string, object>
            {
                { "LineControl.Property.Station.Name", this.Name },
                { "LineControl.Property.Setup.Name", this.SetupName },
                { "LineControl.Property.ConnectionState", this.ConnectionState },
                { "LineControl.Property.ObjectType", this.ObjectType },
                { "LineControl.Property.StationConveyorStatus", this.StationConveyorStatus.LoadCommandProperties() }
            };

            return this.CommandProperties;
        }
    }
}

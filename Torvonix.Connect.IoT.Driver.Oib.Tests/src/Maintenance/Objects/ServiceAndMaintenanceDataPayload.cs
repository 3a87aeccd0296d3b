/*
 * Models the ServiceAndMaintenanceData event payload as a list of occurrences. The tests turn the
 * event property's JSON into this list with Newtonsoft's ToObject and then search it by EventName.
 * Each occurrence nests the line, the station and the raw sample data behind its single
 * EventValue.
 */
using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance.Objects
{
    class ServiceAndMaintenanceDataPayload : List<ServiceAndMaintenanceDataOccurrence>
    {

    }

    class ServiceAndMaintenanceDataOccurrence
    {
        public string EventType { get; set; }
        public string UniqueId { get; set; }
        public Line Line { get; set; }
        public Station Station { get; set; }
        public string EventName { get; set; }
        /// <summary>
        /// Tests compare this against 12345, the counter or sample value they sent in the request.
        /// </summary>
        public Double EventValue { get; set; }
        public DateTime Timestamp { get; set; }
        public ExtraData ExtraData { get; set; }
    }

    class Line
    {
        /// <summary>
        /// Lowercase names still bind from JSON, because Json.NET matches property names
        /// case-insensitively when it deserializes.
        /// </summary>
        public string name { get; set; }
        public string fullPath { get; set; }
    }
    
    class Station
    {
        public string name { get; set; }
        public string fullPath { get; set; }
        public string model { get; set; }
        public string serialNumber { get; set; }
        public string stationType { get; set; }
        public string siplaceProOID { get; set; }
        public int conveyorLaneCount { get; set; }
        public int deviceInLinePosition { get; set; }
        public int deviceVerticalPositionInLine { get; set; }
    }

    class ExtraData
    {
        public int PhysicalUnitType { get; set; }
        /// <summary>
        /// Held as text rather than DateTime, so the timestamp is kept exactly as it appears in the
        /// JSON.
        /// </summary>
        public string SampleTimeStamp { get; set; }
        public double SampleValue { get; set; }
        public string SensorLocationId { get; set; }
        public int SensorType { get; set; }
    }
}

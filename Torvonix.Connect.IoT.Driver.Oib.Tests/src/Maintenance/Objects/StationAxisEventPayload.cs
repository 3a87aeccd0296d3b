/*
 * Models an equipment event as a tree in which lines contain stations, and each station lists its
 * tape feeders and the nozzles in its garage. Every level is a plain array of property-only
 * classes. When Json.NET fills this tree and the JSON leaves out an array, that array stays null
 * rather than empty.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance.Objects
{
    class EquipmentEventPayload
    {
        public EquipmentEventLine[] Lines { get; set; }
    }

    class EquipmentEventLine
    {
        public string FullPath { get; set; }
        public string Name { get; set; }
        public EquipmentEventStations[] Stations { get; set; }
    }

    class EquipmentEventStations
    {
        public string FullPath { get; set; }
        public string Name { get; set; }
        public string SerialNumber { get; set; }
        public string StationId { get; set; }
        public EquipmentEventTapeFeeders[] TapeFeeders { get; set; }
        public EquipmentEventNozzlesInGarage[] NozzlesInGarage { get; set; }
    }

    class EquipmentEventTapeFeeders
    {
        public string FeederId { get; set; }
        public string FeederType { get; set; }
        public int FeederTypeId { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }

    class EquipmentEventNozzlesInGarage
    {
        public string NozzleId { get; set; }
        public string NozzleType { get; set; }
        public int NozzleTypeId { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public int NozzleIdSourceType { get; set; }
    }
}

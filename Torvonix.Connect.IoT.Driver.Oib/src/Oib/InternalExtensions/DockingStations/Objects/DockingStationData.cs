/*
 * Holds the identifying and placement strings for one docking station, and turns them into an
 * anonymous object with the same four members so it can be serialised.
 */
using System.Collections.Concurrent;


namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects
{
    public class DockingStationData
    {
        public string DockingStationId { get; set; }
        public string EndPoint { get; set; }
        public string Site { get; set; }
        public string Area { get; set; }

        public dynamic ToJson()
        {
            return new
            {
                DockingStationId = DockingStationId,
                EndPoint = EndPoint,
                Site = Site,
                Area = Area
            };
        }
    }
}

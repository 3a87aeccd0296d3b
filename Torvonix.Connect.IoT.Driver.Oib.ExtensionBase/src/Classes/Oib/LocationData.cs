/*
 * Plain data holder for one location; StationData's JSON reading creates one of these for each
 * Locations value.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    public class LocationData : ILocationData
    {
        public string StationName { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
        public string HeadType { get; set; }
        /// <summary>
        /// Nullable, so an absent number stays null instead of zero.
        /// </summary>
        public int? DeviceNumber { get; set; }
    }
}

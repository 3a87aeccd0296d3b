/*
 * Describes one station of a setup: its path, topology configuration, PCB camera path and barcode
 * system type, several conveyor and placement mode settings, and its locations.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class StationDetails : IStationDetails
    {
        public string FullPath { get; set; }
        public string StationTopologyConfiguration { get; set; }
        public string PCBCameraFullPath { get; set; }
        public string BarcodeSystemTypeName { get; set; }
        /// <summary>
        /// These settings are typed as strings rather than bools or enums, so whatever text is
        /// assigned is kept unchanged.
        /// </summary>
        public string EndOfCluster { get; set; }
        public string WhisperDownTheMachine { get; set; }
        public string PCBTransport { get; set; }
        public string SlowConveyorMode { get; set; }
        public string HeavyBoardConveyorMode { get; set; }
        public string PlacementMode { get; set; }
        public string PlacementModeAreaFront { get; set; }
        public string PlacementModeAreaRear { get; set; }
        public List<IStationLocationDetails> StationLocations { get; set; } = new List<IStationLocationDetails>();
    }
}

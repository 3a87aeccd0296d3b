/*
 * Per-station configuration object. It holds the configured station, barcode, camera and transport
 * settings, several conveyor and mode flags, conveyor system and topology objects, entries per
 * location and separate front and rear placement modes.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class StationSetup : Architecture.BaseClasses.ObjectBase
    {
        public string BarcodeSystemTypeName { get; set; }

        public bool EndOfCluster { get; set; }
        public bool HeavyBoardConveyorMode { get; set; }

        public CameraType PCBCamera { get; set; }

        public string PCBTransport { get; set; }

        public bool SlowConveyorMode { get; set; }

        public Station Station { get; set; }
        
        public StationConveyorSystemSetup StationConveyorSystemSetup { get; set; }

        public StationTopologyConfiguration StationTopologyConfiguration { get; set; }
        public bool WhisperDownTheMachine { get; set; }

        /// <summary>
        /// Starts empty and is keyed by Location, so each location holds at most one entry; setting
        /// an existing key replaces its value.
        /// </summary>
        public Dictionary<Location, StationLocation> StationLocations { get; set; } = new Dictionary<Location, StationLocation>();

        /// <summary>
        /// The front and rear areas each keep their own placement mode, set independently of each
        /// other.
        /// </summary>
        public PlacementAreaPlacementMode PlacementModeAreaFront { get; set; }
        public PlacementAreaPlacementMode PlacementModeAreaRear { get; set; }
    }
}

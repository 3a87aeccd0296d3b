using System.Collections.Generic;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle station information
    /// </summary>
    public interface IStationDetails
    {
        /// <summary>
        /// Station Full Path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Station Topology Configuration
        /// </summary>
        string StationTopologyConfiguration { get; set; }

        /// <summary>
        /// PCB Camera Full Path
        /// </summary>
        string PCBCameraFullPath { get; set; }

        /// <summary>
        /// Barcode System Type Name
        /// </summary>
        string BarcodeSystemTypeName { get; set; }

        /// <summary>
        /// End Of Cluster
        /// </summary>
        string EndOfCluster { get; set; }

        /// <summary>
        /// WhisperDownTheMachine
        /// </summary>
        string WhisperDownTheMachine { get; set; }

        /// <summary>
        /// PCB Transport
        /// </summary>
        string PCBTransport { get; set; }

        /// <summary>
        /// SlowConveyorMode
        /// </summary>
        string SlowConveyorMode { get; set; }

        /// <summary>
        /// Heavy Board Conveyor Mode
        /// </summary>
        string HeavyBoardConveyorMode { get; set; }

        /// <summary>
        /// Placement Mode
        /// </summary>
        string PlacementMode { get; set; }

        /// <summary>
        /// Placement Mode Area Front
        /// </summary>
        string PlacementModeAreaFront { get; set; }

        /// <summary>
        /// Placement Mode Area Rear
        /// </summary>
        string PlacementModeAreaRear { get; set; }

        /// <summary>
        /// Station Locations
        /// </summary>
        List<IStationLocationDetails> StationLocations { get; set; }
    }
}

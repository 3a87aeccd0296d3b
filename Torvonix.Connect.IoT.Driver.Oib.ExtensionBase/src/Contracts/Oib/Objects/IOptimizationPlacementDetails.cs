using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle component placement information
    /// </summary>
    public interface IOptimizationPlacementDetails
    {
        /// <summary>
        /// Placement Index
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Panel index
        /// </summary>
        int PanelIndex { get; set; }

        /// <summary>
        /// Pickup LinkIndex 
        /// </summary>
        int PickupLinkIndex { get; set; }

        /// <summary>
        /// Reference Designator
        /// </summary>
        string ComponentPlacementRefDesignator { get; set; }

        /// <summary>
        /// Component full path
        /// </summary>
        string ComponentPlacementComponentFullPath { get; set; }

    }
}

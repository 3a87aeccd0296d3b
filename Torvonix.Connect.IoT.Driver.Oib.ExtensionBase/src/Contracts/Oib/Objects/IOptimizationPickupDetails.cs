using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Optimization Pickup information
    /// </summary>
    public interface IOptimizationPickupDetails
    {
        /// <summary>
        /// Pickup index
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Component full path
        /// </summary>
        string ComponentFullPath { get; set; }

        /// <summary>
        /// Station full path
        /// </summary>
        string StationFullPath { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// Tower
        /// </summary>
        int Tower { get; set; }

        /// <summary>
        /// Track
        /// </summary>
        int Track { get; set; }

        /// <summary>
        /// Reserve
        /// </summary>
        int Reserve { get; set; }

        /// <summary>
        /// Link Type
        /// </summary>
        string LinkType { get; set; }
    }
}

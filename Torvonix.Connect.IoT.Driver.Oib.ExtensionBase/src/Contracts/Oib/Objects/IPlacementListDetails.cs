using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle placementList information
    /// </summary>
    public interface IPlacementListDetails
    {
        /// <summary>
        /// PlacementList Full Path
        /// </summary>
        string PlacementListFullPath { get; set; }

        /// <summary>
        /// Cluster Name
        /// </summary>
        string ClusterName { get; set; }

        /// <summary>
        /// ComponentPlacements List
        /// </summary>
        List<IComponentPlacementDetails> ComponentPlacements { get; set; }
    }
}

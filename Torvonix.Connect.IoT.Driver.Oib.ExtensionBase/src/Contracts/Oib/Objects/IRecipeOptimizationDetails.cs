using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle recipe optimization information
    /// </summary>
    public interface IRecipeOptimizationDetails
    {
        /// <summary>
        /// Component Placement
        /// </summary>
        Dictionary<string, IComponentPlacementDetails> ComponentPlacement { get; set; }

        /// <summary>
        /// Recipe Optimizaton placements
        /// </summary>
        List<IOptimizationPlacementDetails> Placements { get; set; }

        /// <summary>
        /// Recipe Optimizaton Panels
        /// </summary>
        List<IOptimizationPanelDetails> Panels { get; set; }

        /// <summary>
        /// List of optimization pickup details
        /// </summary>
        List<IOptimizationPickupDetails> Pickups { get; set; }
    }
}

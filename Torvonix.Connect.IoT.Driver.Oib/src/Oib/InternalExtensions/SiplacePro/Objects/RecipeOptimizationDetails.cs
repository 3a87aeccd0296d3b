/*
 * Holds the detailed optimization output of a recipe: component placements keyed by string, plus
 * lists of placements, panels and pickups.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class RecipeOptimizationDetails : IRecipeOptimizationDetails
    {
        /// <summary>
        /// All four collections start empty, so readers need no null checks unless a caller assigns
        /// null.
        /// </summary>
        public Dictionary<string, IComponentPlacementDetails> ComponentPlacement { get; set; } = new Dictionary<string, IComponentPlacementDetails>();
        public List<IOptimizationPlacementDetails> Placements { get; set; } = new List<IOptimizationPlacementDetails>();
        public List<IOptimizationPanelDetails> Panels { get; set; } = new List<IOptimizationPanelDetails>();
        public List<IOptimizationPickupDetails> Pickups { get; set; } = new List<IOptimizationPickupDetails>();
    }
}

/*
 * Gathers what is known about one recipe: its setup path, boards and panel links, whether it needs
 * reoptimization, its optimization details and its comments.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class RecipeDetails : IRecipeDetails
    {
        public string RecipeFullPath { get; set; }
        public string SetupFullPath { get; set; }
        public List<IBoardDetails> Boards { get; set; } = new List<IBoardDetails>();
        public List<IPanelDetails> PanelLinksDetails { get; set; } = new List<IPanelDetails>();
        public bool NeedsReoptimization { get; set; }
        /// <summary>
        /// Unlike Boards and PanelLinksDetails, this property and Comments start as null and stay
        /// so until assigned.
        /// </summary>
        public IRecipeOptimizationDetails OptimizationDetails { get; set; }
        public Dictionary<string, string> Comments { get; set; }
    }
}

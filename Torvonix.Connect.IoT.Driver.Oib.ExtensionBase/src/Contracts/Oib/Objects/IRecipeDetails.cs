using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle recipe information
    /// </summary>
    public interface IRecipeDetails
    {
        /// <summary>
        /// Recipe Full Path
        /// </summary>
        string RecipeFullPath { get; set; }

        /// <summary>
        /// Recipe Setup Full Path
        /// </summary>
        string SetupFullPath { get; set; }

        /// <summary>
        /// Recipe NeedsReoptimization
        /// </summary>
        bool NeedsReoptimization { get; set; }

        /// <summary>
        /// Recipe Boards
        /// </summary>
        List<IBoardDetails> Boards { get; set; }

        /// <summary>
        /// Recipe PanelLinksDetails
        /// </summary>
        List<IPanelDetails> PanelLinksDetails { get; set; }

        /// <summary>
        /// Recipe OptimizationDetails
        /// </summary>
        IRecipeOptimizationDetails OptimizationDetails { get; set; }

        /// <summary>
        /// Recipe Comments
        /// </summary>
        Dictionary<string,string> Comments { get; set; }
    }
}

using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle JobRecipe information
    /// </summary>
    public interface IJobRecipeDetails
    {
        /// <summary>
        /// Recipe Full Path
        /// </summary>
        string RecipeFullPath { get; set; }

        /// <summary>
        /// Boards full paths
        /// </summary>
        List<string> BoardFullPaths { get; set; }

        /// <summary>
        /// Printer setup full path
        /// </summary>
        string PrinterSetupFullPath { get; set; }
    }
}

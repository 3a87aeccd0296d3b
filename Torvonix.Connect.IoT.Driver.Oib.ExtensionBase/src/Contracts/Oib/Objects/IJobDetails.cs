using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Job information
    /// </summary>
    public interface IJobDetails
    {
        /// <summary>
        /// Job Full Path
        /// </summary>
        string JobFullPath { get; set; }

        /// <summary>
        /// Job setup Full Path
        /// </summary>
        string JobSetupFullPath { get; set; }

        /// <summary>
        /// List of Recipes
        /// </summary>
        List<IJobRecipeDetails> Recipes { get; set; }
    }
}

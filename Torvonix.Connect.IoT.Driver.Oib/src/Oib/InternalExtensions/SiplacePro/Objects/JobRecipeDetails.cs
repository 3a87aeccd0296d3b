/*
 * Ties one recipe path to a printer setup path and to the board paths it uses.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class JobRecipeDetails : IJobRecipeDetails
    {
        public string RecipeFullPath { get; set; }
        /// <summary>
        /// This list has no initializer, so it is null until set.
        /// </summary>
        public List<string> BoardFullPaths { get; set; }
        public string PrinterSetupFullPath { get; set; }
    }
}

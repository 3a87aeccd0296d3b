/*
 * Links a job's full path to its setup path and to the recipes it contains.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class JobDetails : IJobDetails
    {
        public string JobFullPath { get; set; }
        public string JobSetupFullPath { get; set; }
        /// <summary>
        /// Empty by default rather than null, so a job with no recipes reads as an empty list.
        /// </summary>
        public List<IJobRecipeDetails> Recipes { get; set; } = new List<IJobRecipeDetails>();
    }
}

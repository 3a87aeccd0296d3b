/*
 * Summarizes an optimization result for a recipe on a line and station. It holds the cycle time in
 * seconds, the placement, head-cycle and reduced-placement counts, and the components per second,
 * with a breakdown per module.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class OptimizationDetails : IOptimizationDetails
    {
        public string RecipeFullPath { get; set; }
        public string LineFullPath { get; set; }
        public string StationFullPath { get; set; }
        public double CycleTimeSeconds { get; set; }
        public int Placements { get; set; }
        public int HeadCycles { get; set; }
        public int ComponentsPerSecond { get; set; }
        public int ReducedPlacements { get; set; }
        /// <summary>
        /// Starts empty, so a result without module data has an empty list, not null.
        /// </summary>
        public List<IOptimizationResultDataPerModule> OptimizationResultDataPerModule { get; set; } = new List<IOptimizationResultDataPerModule>();

    }
}

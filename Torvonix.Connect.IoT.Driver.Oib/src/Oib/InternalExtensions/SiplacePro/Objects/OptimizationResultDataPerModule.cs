/*
 * Holds the optimization figures for one module, identified by name, location and head type id:
 * build and cycle times in seconds and the placement, head-cycle and reduced-placement counts.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class OptimizationResultDataPerModule : IOptimizationResultDataPerModule
    {
        public string ModuleName { get; set; }
        public int Location { get; set; }
        public int HeadTypeId { get; set; }
        public double BuildTimeSeconds { get; set; }
        public double CycleTimeSeconds { get; set; }
        public int Placements { get; set; }
        public int HeadCycles { get; set; }
        /// <summary>
        /// This is an int, so it holds only whole components per second.
        /// </summary>
        public int ComponentsPerSecond { get; set; }
        public int ReducedPlacements { get; set; }
    }
}

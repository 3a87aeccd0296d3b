using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Optimization information
    /// </summary>
    public interface IOptimizationDetails
    {
        /// <summary>
        /// Recipe full path
        /// </summary>
        string RecipeFullPath { get; set; }

        /// <summary>
        /// Line Full Path
        /// </summary>
        string LineFullPath { get; set; }

        /// <summary>
        /// Station Full Path
        /// </summary>
        string StationFullPath { get; set; }

        /// <summary>
        /// Cycle time in seconds
        /// </summary>
        double CycleTimeSeconds { get; set; }

        /// <summary>
        /// Placements
        /// </summary>
        int Placements { get; set; }

        /// <summary>
        /// HeadCycles
        /// </summary>
        int HeadCycles { get; set; }

        /// <summary>
        /// Components per second
        /// </summary>
        int ComponentsPerSecond { get; set; }

        /// <summary>
        /// Reduced placements
        /// </summary>
        int ReducedPlacements { get; set; }

        /// <summary>
        /// Optimization result per module
        /// </summary>
        List<IOptimizationResultDataPerModule> OptimizationResultDataPerModule { get; set; }
    }
}

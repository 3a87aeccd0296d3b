namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Optimization result data per Module
    /// </summary>
    public interface IOptimizationResultDataPerModule
    {
        /// <summary>
        /// Module name
        /// </summary>
        string ModuleName { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        int Location { get; set; }

        /// <summary>
        /// HeadTypeId
        /// </summary>
        int HeadTypeId { get; set; }

        /// <summary>
        /// Build time in seconds
        /// </summary>
        double BuildTimeSeconds { get; set; }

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
    }
}

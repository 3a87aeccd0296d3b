/*
 * Plain data holders for optimization figures. A per-station entry lists per-module entries, and
 * both levels carry cycle time, placements, head cycles, components per second and reduced
 * placements.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Per-module entries add a module name, an integer location, an attachable head type and a
    /// build time, none of which the station level has.
    /// </summary>
    public class OptimizationResultDataPerModule
    {
        public string ModuleName { get; set; }

        public int Location { get; set; }

        public AttachableHeadType HeadType { get; set; }

        public double BuildTimeSeconds { get; set; }

        public double CycleTimeSeconds { get; set; }

        public int Placements { get; set; }

        public int HeadCycles { get; set; }

        public int ComponentsPerSecond { get; set; }

        public int ReducedPlacements { get; set; }
    }

    /// <summary>
    /// Station-level figures, identified by the station's full path string.
    /// </summary>
    public class OptimizationResultDataPerStation
    {
        public string StationFullPath { get; set; }

        public double CycleTimeSeconds { get; set; }

        public int Placements { get; set; }

        public int HeadCycles { get; set; }

        public int ComponentsPerSecond { get; set; }

        public int ReducedPlacements { get; set; }

        /// <summary>
        /// The property shares its element type's name and has no initializer, so it is null until
        /// assigned.
        /// </summary>
        public List<OptimizationResultDataPerModule> OptimizationResultDataPerModule { get; set; }
    }
}

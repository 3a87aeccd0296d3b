/*
 * Groups optimization output as panel, pickup and placement link lists and per-station result
 * data, plus a flag saying whether reoptimization is needed.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class OptimizationLinks : ObjectBase
    {
        #region properties
        public bool NeedsReoptimization { get; set; }

        /// <summary>
        /// Each list starts empty and has a setter, so it is null only if a caller assigns null.
        /// </summary>
        public List<OptimizationResultDataPerStation> OptimizationResultDataPerStations { get; set; } = new List<OptimizationResultDataPerStation>();

        public List<PanelLink> PanelLinks { get; set; } = new List<PanelLink>();

        public List<PickupLink> PickupLinks { get; set; } = new List<PickupLink>();

        public List<PlacementLink> PlacementLinks { get; set; } = new List<PlacementLink>();
        #endregion
    }
}

/*
 * Groups the component placements of one placement list under the list's full path and cluster
 * name.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class PlacementListDetails : IPlacementListDetails
    {
        public string PlacementListFullPath { get; set; }
        public string ClusterName { get; set; }
        /// <summary>
        /// Initialized empty, so placements can be appended without a null check.
        /// </summary>
        public List<IComponentPlacementDetails> ComponentPlacements { get; set; } = new List<IComponentPlacementDetails>();

    }
}

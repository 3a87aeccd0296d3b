/*
 * Bundles the fiducial, panel, pickup and placement link lists with the per-location PCB cycle
 * list and a re-optimization flag, serialized as one data contract. It declares no ToString, so
 * the inherited one is used.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "OptimizationLinks", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class OptimizationLinks : NonServerObjectBase
    {
        [DataMember]
        public List<FiducialLink> FiducialLinks { get; set; }
        [DataMember]
        public List<PanelLink> PanelLinks { get; set; }
        [DataMember]
        public List<PickupLink> PickupLinks { get; set; }
        [DataMember]
        public List<PlacementLink> PlacementLinks { get; set; }
        /// <summary>
        /// The unordered lists are written first, alphabetically FiducialLinks, PanelLinks,
        /// PickupLinks, PlacementLinks, then LocationPcbCycles at Order 1 and NeedsReoptimization
        /// at Order 2.
        /// </summary>
        [DataMember(Order=1)]
        public List<LocationPcbCycle> LocationPcbCycles { get; set; }
        [DataMember(Order=2)]
        public bool NeedsReoptimization { get; set; }
    }
}

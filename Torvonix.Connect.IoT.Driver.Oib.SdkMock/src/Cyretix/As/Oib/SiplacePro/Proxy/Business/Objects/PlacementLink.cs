/*
 * Pairs a component placement with two integer fields named as indexes for a panel and a pickup
 * link.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PlacementLink : Architecture.BaseClasses.ObjectBase
    {
        public ComponentPlacement ComponentPlacement { get; set; }

        public int PanelIndex { get; set; }

        public int PickupLinkIndex { get; set; }
    }
}

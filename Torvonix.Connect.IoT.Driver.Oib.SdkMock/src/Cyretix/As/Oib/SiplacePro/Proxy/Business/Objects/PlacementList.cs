/*
 * Holds a placement list's component placements keyed by string.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PlacementList : ObjectBase
    {
        /// <summary>
        /// Starts as an empty dictionary, but the public setter lets callers replace it, including
        /// with null.
        /// </summary>
        public Dictionary<string, ComponentPlacement> ComponentPlacements { get; set; } = new Dictionary<string, ComponentPlacement>();
    }
}

/*
 * Holds one component placed on a board: which component and shape, its angle and X/Y offsets, its
 * flags and level, its designator, and alternative components.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class ComponentPlacement : ObjectBase
    {
        public double Angle { get; set; }

        public Component Component { get; set; }

        public ComponentShape ComponentShape { get; set; }

        public bool Exclusive { get; set; }

        public bool Glue { get; set; }

        public int Level { get; set; }

        public double OffsetY { get; set; }

        public double OffsetX { get; set; }

        public bool Omit { get; set; }

        public string RefDesignator { get; set; }

        /// <summary>
        /// Created with the object and get-only, so callers add alternatives to this list rather
        /// than replace it.
        /// </summary>
        public List<AlternativeComponent> AlternativeComponents { get; } = new List<AlternativeComponent>();
    }
}

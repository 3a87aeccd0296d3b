/*
 * Ties a component to where it is picked up: the link type, location, station, tower, track and
 * reserve.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PickupLink : Architecture.BaseClasses.ObjectBase
    {
        /// <summary>
        /// Get-only, unlike the other members, so an object initializer cannot set it.
        /// </summary>
        public Component Component { get; }

        public PickUpLinkType LinkType { get; set; }

        public Location Location { get; set; }

        public int Reserve { get; set; }

        public Station Station { get; set; }

        public int Tower { get; set; }

        public int Track { get; set; }
    }
}

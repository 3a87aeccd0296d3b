/*
 * A gantry as a list of Locations plus an integer station position ID; Locations has no
 * initializer, so it is null until assigned.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed class Gantry
    {
        public List<Location> Locations { get; set; }
        public int StationPositionId { get; set; }        
    }
}

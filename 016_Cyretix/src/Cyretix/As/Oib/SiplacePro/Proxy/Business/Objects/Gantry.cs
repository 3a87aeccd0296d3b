using System.Collections.Generic;
using Siplace.Connect.Diagnostic;
using Cyretix.As.Oib.SiplacePro.DataLayer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Locations served by one gantry, tagged with the station position id.
    /// </summary>
    public sealed class Gantry
    {
        public List<Location> Locations { get; set; }
        public int StationPositionId { get; set; }        
    }
}

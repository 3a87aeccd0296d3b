/*
 * Holds a station's placement mode as a StationPlacementMode value, on top of the members
 * inherited from ObjectBase.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Exposes how station uses conveyor system
    public class StationConveyorSystemSetup : ObjectBase
    {

        public StationPlacementMode PlacementMode { get; set; }
    }
}

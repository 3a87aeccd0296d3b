/*
 * Combinable flags: Undefined is zero, others single bits joinable by OR.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    [Flags]
    public enum ProcessMaterialSubclass {
        Undefined = 0,
        None = 1,
        DipFlux = 2,
        Glue = 4,
    }
}

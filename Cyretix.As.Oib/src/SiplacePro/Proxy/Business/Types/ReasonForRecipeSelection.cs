/*
 * Recipe selection reasons as single-bit flags, so several can combine.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    [Flags]
    public enum ReasonForRecipeSelection {
        Undefined = 0,
        Nextmanufactured = 1,
        Filteredsetup = 2,
        Xfeederledindication = 4,
    }
}

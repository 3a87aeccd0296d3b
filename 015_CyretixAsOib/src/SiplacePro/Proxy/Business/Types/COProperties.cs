/*
 * Component property flags, one bit each from Glue (1) to Nopolarized (128), combined with bitwise
 * OR.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum COProperties
    {
        Undefined = 0,

        Glue = 1 << 0,
        Place = 1 << 1,
        DisposedComponent = 1 << 2,
        Copla = 1 << 3,
        Crdl = 1 << 4,
        Skip = 1 << 5,
        Rotatecrdl = 1 << 6,
        Nopolarized = 1 << 7
    }
}

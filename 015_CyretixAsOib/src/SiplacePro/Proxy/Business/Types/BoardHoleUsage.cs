/*
 * Flag set of board hole uses; Undefined is zero, meaning no bits are set.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum BoardHoleUsage
    {
        Undefined = 0,

        ConveyorSupportToolMechanicalCentering = 1 << 0
    }
}

/*
 * Flags enum with bits 8 and 16, so both together give 24; Undefined is zero.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum StationInLineOptions
    {
        Undefined       = 0,
        SupportLongBoards   = 1 << 3,
        BarcodeMode     = 1 << 4
    }
}

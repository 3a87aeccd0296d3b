/*
 * Combinable export options; WithoutOptResults|Security yields 3, and None (0) has no bit set.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Flags]
    public enum ExportFlags
    {
        None               = 0,
        WithoutOptResults  = 1,
        Security           = 2,
    }
}

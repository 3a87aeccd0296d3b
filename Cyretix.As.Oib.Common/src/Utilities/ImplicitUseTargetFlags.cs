/*
 * Bit flags: Default equals Itself (1), and WithMembers combines Itself and Members into 3.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members,
    }
}

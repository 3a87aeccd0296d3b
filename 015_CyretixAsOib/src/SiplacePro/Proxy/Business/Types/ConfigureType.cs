/*
 * Flag set of configuration traits, one bit each from Always (1) to StationSpecific (2048);
 * members combine with bitwise OR, and Undefined zero means none.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [Flags]
    public enum ConfigureType
    {
        Undefined = 0,
        Always =  1 << 0,
        Never = 1 << 1,
        DirectConfig = 1 << 2,
        OptionConfig = 1 << 3,
        Preconfigured = 1 << 4,
        AlwaysCombined = 1 << 5,
        NeverCombined = 1 << 6,
        Independent = 1 << 7,
        UsefulCombination = 1 << 8,
        UselessCombination = 1 << 9,
        LineSpecific = 1 << 10,
        StationSpecific = 1 << 11
    }
}

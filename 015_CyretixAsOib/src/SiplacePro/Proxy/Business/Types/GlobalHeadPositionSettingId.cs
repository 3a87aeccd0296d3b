/*
 * Global head position settings numbered 1 to 4 after Undefined, with Standard as 1.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum GlobalHeadPositionSettingId
    {
        Undefined = 0,
        Standard = 1,
        Cpphigh = 2,
        High = 3,
        Low = 4
    }
}

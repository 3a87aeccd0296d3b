/*
 * Undefined is 0 and Volt is pinned to 1, so Hertz is 5.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SIUnit
    {
        Undefined,
        Volt = 1,
        Ohm,
        Farad,
        Henry,
        Hertz
    }
}

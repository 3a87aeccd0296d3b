/*
 * Values run from 0 to 5 in the order declared, Undefined through Custom2.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StaticTableTravelRangeSelector
    {
        Undefined,
        Default,
        Inner,
        Outer,
        Custom1,
        Custom2
    }
}

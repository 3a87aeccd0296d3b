/*
 * Group kinds, a plain group or a grid, with Undefined as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum GroupType
    {
        Undefined = 0,
        Group = 1,
        Grid = 2
    }
}

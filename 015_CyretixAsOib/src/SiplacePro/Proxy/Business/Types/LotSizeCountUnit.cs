/*
 * Lot size count unit, either boards or representative panels, with Undefined as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum LotSizeCountUnit
    {
        Undefined = 0,

        CountBoards = 1,

        CountRepresentativePanels = 2
    }
}

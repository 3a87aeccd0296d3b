/*
 * Uses the same numbering as LotSizeCountUnit, but it is a separate type, so converting between
 * them needs explicit casts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum LotSizeCountingMode
    {
        Undefined = 0,
        CountBoards = 1,
        CountRepresentativePanels = 2
    }
}

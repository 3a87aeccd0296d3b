/*
 * Says whether a board side is produced first or second, otherwise Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardSideProductionSequence
    {
        Undefined = 0,
        First = 1,
        Second = 2
    }
}

/*
 * Tells which board's elements apply; zero means Undefined and is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardElementAssignment
    {
        Undefined = 0,

        Board1elements = 1,
        Board2elements = 2
    }
}

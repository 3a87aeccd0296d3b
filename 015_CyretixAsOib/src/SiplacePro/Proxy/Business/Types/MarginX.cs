/*
 * Horizontal margin side; Left is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum MarginX
    {
        Left = 0,
        Right = 1
    }
}

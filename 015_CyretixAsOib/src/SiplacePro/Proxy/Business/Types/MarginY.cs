/*
 * Vertical margin side; Top is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum MarginY
    {
        Top = 0,
        Bottom = 1
    }
}

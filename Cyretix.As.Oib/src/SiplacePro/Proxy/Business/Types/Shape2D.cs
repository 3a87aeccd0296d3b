/*
 * Undefined is 0, the default value; Rectangle is 1 and Ellipse is 2.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum Shape2D
    {
        Undefined,
        Rectangle,
        Ellipse
    }
}

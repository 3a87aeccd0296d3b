/*
 * Grid outline shapes, rectangular or circular, with Undefined as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum GridOutlineShape
    {
        Undefined = 0,
        Rectangular = 1,
        Circular = 2
    }
}

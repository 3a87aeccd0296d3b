/*
 * Nozzle cross-section shapes; Undefined is 4, so the default is Rectangle.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleCrossSectionShape
    {
        Rectangle = 0,
        Ellipse = 1,
        Userdefined = 2,
        Diamond = 3,
        Undefined = 4
    }
}

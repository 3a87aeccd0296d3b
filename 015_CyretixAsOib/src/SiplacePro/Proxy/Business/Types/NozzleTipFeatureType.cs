/*
 * Nozzle tip feature shapes numbered 1 to 5 after Undefined zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleTipFeatureType
    {
        Undefined = 0,
        Ellipse = 1,
        Rectangle = 2,
        Diamond = 3,
        Polygon = 4,
        CheckArea = 5
    }
}

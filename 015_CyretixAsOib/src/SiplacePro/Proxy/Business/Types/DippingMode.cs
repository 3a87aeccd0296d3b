/*
 * Dipping and vision step sequences numbered 0 to 4, with NoDipping as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum DippingMode
    {
        NoDipping = 0,
        DippingVision = 1,
        VisionDipping = 2,
        VisionDippingVision = 3,
        VisionDippingFluxinspection = 4
    }
}

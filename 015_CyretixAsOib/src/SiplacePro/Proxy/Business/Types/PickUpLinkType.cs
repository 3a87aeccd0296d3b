/*
 * Pickup link kinds from ComponentPickup (1) to MeasurementDevice (5), with Undefined as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PickUpLinkType
    {
        Undefined = 0,
        ComponentPickup = 1,
        DipDevice = 2,
        GlueDevice = 3,
        RejectDevice = 4,
        MeasurementDevice = 5
    }
}

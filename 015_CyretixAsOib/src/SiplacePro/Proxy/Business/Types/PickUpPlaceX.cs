/*
 * X pickup place modes numbered 0 to 2, with Undefined as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PickUpPlaceX
    {
        Undefined = 0,
        Normal = 1,
        CompHalf = 2
    }
}

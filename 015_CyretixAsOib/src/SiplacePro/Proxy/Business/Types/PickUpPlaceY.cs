/*
 * Y pickup place modes 0 to 3; Adjustable exists only here, not in PickUpPlaceX.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PickUpPlaceY
    {
        Undefined = 0,
        Normal = 1,
        CompHalf = 2,
        Adjustable = 3
    }
}

/*
 * Pickup contact mode; WithContact is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PickupMode
    {
        WithContact = 0,
        WithoutContact = 1
    }
}

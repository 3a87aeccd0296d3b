/*
 * Presence check at pickup; None is zero, and PresenceOnly is the only check.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum PickupComponentPresenceCheckMode
    {
        None = 0,
        PresenceOnly = 1,
    }
}

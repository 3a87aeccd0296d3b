/*
 * Values are pinned from 0 to 5, so reordering the members keeps their numbers.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StationPlacementMode
    {
        Undefined = 0,
        Alternating = 1,
        IPlacement = 2,
        ViPlacementRight = 3,
        ViPlacementLeft = 4,
        Flexible = 5,
    }
}

/*
 * Area a placement mode applies to: Front (0), Back (1) or Machine (2).
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public enum PlacementModeEffectiveArea
    {
        Front = 0,
        Back,
        Machine
    }
}

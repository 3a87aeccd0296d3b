/*
 * Dual speed modes; Disabled is zero, and TrailingEdge is the only active mode.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum DualSpeedModes
    {
        Disabled = 0, // Not Dual Speed
        TrailingEdge = 1
    }
}

/*
 * Two-member turn sense where Clockwise is 0 and Counterclockwise is 1.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum RotationDirection
    {
        Clockwise,
        Counterclockwise
    }
}

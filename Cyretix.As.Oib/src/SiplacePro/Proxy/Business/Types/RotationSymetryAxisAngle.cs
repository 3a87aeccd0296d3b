/*
 * Members are numbered 0 to 3 in order, so Axis_90 is 1, not 90.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum RotationSymetryAxisAngle
    {
        Axis_0,
        Axis_90,
        Axis_180,
        Axis_360
    }
}

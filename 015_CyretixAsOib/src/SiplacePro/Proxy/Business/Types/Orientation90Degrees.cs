/*
 * Orientation in right-angle steps; each value equals its angle in degrees.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum Orientation90Degrees
    {
        Value0 = 0,

        Value90 = 90,

        Value180 = 180,

        Value270 = 270
    }
}

/*
 * Board rotations whose numeric values equal the angle in degrees, from 0 to 270.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardOrientation
    {
        Value0 = 0,
        Value90 = 90,
        Value180 = 180,
        Value270 = 270
    }
}

/*
 * Coplan is pinned to 4, so no member holds the value 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StationCameraType
    {
        Undefined,
        Revolver,
        Ic,
        Coplan = 4
    }
}

/*
 * Where a camera is mounted; HeadAssembled is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum CameraAssemblyPosition
    {
        HeadAssembled = 0,
        StationAssembled = 1,
        FeederAssembled = 2
    }
}

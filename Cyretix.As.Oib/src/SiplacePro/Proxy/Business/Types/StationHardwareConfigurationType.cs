/*
 * Undefined is 0, and Version_1 through Version_4 take 1 to 4.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StationHardwareConfigurationType
    {
        Undefined,
        Version_1,
        Version_2,
        Version_3,
        Version_4
    }
}

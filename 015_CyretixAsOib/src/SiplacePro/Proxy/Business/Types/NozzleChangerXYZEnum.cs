/*
 * Nozzle changer XYZ entries numbered 0 to 3 in declared order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleChangerXYZEnum
    {
        offsncdrawsize_1 = 0,
        rctncsize_1 = 1,
        offsncdrawsize_2 = 2,
        rctncsize_2 = 3
    }
}

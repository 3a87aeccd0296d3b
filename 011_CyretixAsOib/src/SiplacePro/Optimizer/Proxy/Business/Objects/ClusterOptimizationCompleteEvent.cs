/*
 * Obsolete handler signature that receives cluster completion as an int named lsuccess.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void ClusterOptimizationCompleteEvent(int lsuccess);
}

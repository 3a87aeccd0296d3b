/*
 * Obsolete handler signature that receives cluster run time as a double and a percent as an int.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void ClusterProgressEvent(double dRunTime, int lPercent);
}

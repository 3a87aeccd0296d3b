/*
 * Obsolete handler signature that receives the run time, error, warning and info counts, and a
 * write flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void ResultClusterErrorCountEvent(double dRunTime, int lErrorCount, int lWarningCount, int lInfoCount, bool bWriteOK);
}

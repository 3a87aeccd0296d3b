/*
 * Obsolete handler signature whose parameters match the OptimizationResult callback: run figures,
 * message counts, a comment and a success flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void ResultEvent(double dRunTime, double dProductionTime, double dAverageUtilization, int lPlacementRate, int nErrorCount, int nWarningCount, int nInfoCount, string strResultComment, bool bOptimizationSuccessful);
}

/*
 * Obsolete handler signature whose parameters match the one-way OptimizationProgress callback: a
 * progress type, run time, percent and production figures.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;

    [System.Obsolete]
    public delegate void ProgressEvent(OptProgressType progressType, double dRunTime, int nPercent, double dProductionTime, double dAverageUtilization, int lPlacementRate);
}

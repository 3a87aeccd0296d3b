/*
 * Callback contract through which the optimizer reports completion, progress, results and kernel
 * state to a client. Every operation is one-way, so no reply and no fault can travel back to the
 * sender.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using System.ServiceModel;

    [ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotify
    {
        [OperationContract(IsOneWay = true)]
        void OptimizationComplete(bool bComplete);
        [OperationContract(IsOneWay = true)]
        void OptimizationProgress(OptProgressType optProgressType, double dRunTime, int nPercent, double dProductionTime, double dAverageUtilization, int lPlacementRate);
        /// <summary>
        /// The success flag is separate from the error, warning and info counts, so both are
        /// reported independently.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OptimizationResult(double dRunTime, double dProductionTime, double dAverageUtilization, int lPlacementRate, int nErrorCount, int nWarningCount, int nInfoCount, string strResultComment, bool bOptimizationSuccessful);
        [OperationContract(IsOneWay = true)]
        void OptimizationState(OptKernelState eStateCode, string strStateComment, bool bIsStopPossible);
    }
}

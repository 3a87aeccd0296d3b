/*
 * Second callback contract with the same four notifications as the first. Each call takes an extra
 * client instance id string as its last parameter.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using System.ServiceModel;

    [ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotify2
    {
        [OperationContract(IsOneWay = true)]
        void OptimizationComplete2(bool bComplete, string strClientInstanceId);
        [OperationContract(IsOneWay = true)]
        void OptimizationProgress2(OptProgressType optProgressType, double dRunTime, int nPercent, double dProductionTime, double dAverageUtilization, int lPlacementRate, string strClientInstanceId);
        /// <summary>
        /// Unlike the other three callbacks, this one is request-reply rather than one-way. A
        /// synchronous caller therefore waits for the receiver to return, and it can receive a
        /// fault from it.
        /// </summary>
        [OperationContract]
        void OptimizationResult2(double dRunTime, double dProductionTime, double dAverageUtilization, int lPlacementRate, int nErrorCount, int nWarningCount, int nInfoCount, string strResultComment, bool bOptimizationSuccessful, string strClientInstanceId);
        [OperationContract(IsOneWay = true)]
        void OptimizationState2(OptKernelState eStateCode, string strStateComment, bool bIsStopPossible, string strClientInstanceId);
    }
}

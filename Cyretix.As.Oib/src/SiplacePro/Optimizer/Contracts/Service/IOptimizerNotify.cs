/*
 * Declares two notification contracts that a receiver implements to get optimization state,
 * progress, completion and final result. IOptimizerNotify carries plain values; IOptimizerNotify2
 * repeats the same four calls with a trailing client instance id string, so one receiver can tell
 * the originating client instance apart.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotify
    {
        
        [OperationContract(IsOneWay = true)]
        void OptimizationState(OptKernelState eStateCode, string strStateComment, bool bIsStopPossible);

        [OperationContract(IsOneWay = true)]
        void OptimizationProgress(OptProgressType optProgressType, double dRunTime, int nPercent, double dProductionTime, double dAverageUtilization, int lPlacementRate);

        [OperationContract(IsOneWay = true)]
        void OptimizationComplete(bool bComplete);

        [OperationContract(IsOneWay = true)]
        void OptimizationResult(double dRunTime, double dProductionTime, double dAverageUtilization, int lPlacementRate, int nErrorCount, int nWarningCount, int nInfoCount, string strResultComment, bool bOptimizationSuccessful);
    }

    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotify2
    {
        [OperationContract(IsOneWay = true)]
        void OptimizationComplete2(bool bComplete, string strClientInstanceId);
        
        [OperationContract(IsOneWay = true)]
        void OptimizationProgress2(OptProgressType optProgressType, double dRunTime, int nPercent, 
            double dProductionTime, double dAverageUtilization, int lPlacementRate, string strClientInstanceId);

        /// <summary>
        /// Unlike every other notification in this file, this one is request-reply. The sender
        /// waits until the receiver has handled the result and can see a failure there, while the
        /// one-way calls return once the message is sent.
        /// </summary>
        [OperationContract]
        void OptimizationResult2(double dRunTime, double dProductionTime, 
            double dAverageUtilization, int lPlacementRate, int nErrorCount, 
            int nWarningCount, int nInfoCount, string strResultComment, bool bOptimizationSuccessful, string strClientInstanceId);

        [OperationContract(IsOneWay = true)]
        void OptimizationState2(OptKernelState eStateCode, string strStateComment, bool bIsStopPossible, string strClientInstanceId);
    }
}

/*
 * Declares the third notification contract, where each of the four optimization notifications
 * carries a single argument object rather than loose parameters.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotifyArgs
    {
        [OperationContract(IsOneWay = true)]
        void OptimizationComplete3(OptCompleteArgs args);
        
        [OperationContract(IsOneWay = true)]
        void OptimizationProgress3(OptProgressArgs args);

        /// <summary>
        /// This is request-reply, as OptimizationResult2 is, so the sender waits for the result to
        /// be processed.
        /// </summary>
        [OperationContract]
        void OptimizationResult3(OptResultArgs args);

        [OperationContract(IsOneWay = true)]
        void OptimizationState3(OptStateArgs args);
    }
}

/*
 * Third callback contract, in which each notification carries a single args object instead of a
 * parameter list.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
    using System.ServiceModel;

    [ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service")]
    public interface IOptimizerNotifyArgs
    {
        [OperationContract(IsOneWay = true)]
        void OptimizationComplete3(OptCompleteArgs args);
        [OperationContract(IsOneWay = true)]
        void OptimizationProgress3(OptProgressArgs args);
        /// <summary>
        /// As in the second contract, only the result callback is request-reply; the other three
        /// are one-way.
        /// </summary>
        [OperationContract]
        void OptimizationResult3(OptResultArgs args);
        [OperationContract(IsOneWay = true)]
        void OptimizationState3(OptStateArgs args);
    }
}

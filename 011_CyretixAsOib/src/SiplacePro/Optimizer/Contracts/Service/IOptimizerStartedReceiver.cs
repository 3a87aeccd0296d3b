/*
 * Receiving side of the optimizer-started report. It shares the sender's action string, but it is
 * declared without IsOneWay, so as a service it is request-reply.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
    using System.ServiceModel;

    [ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service")]
    public interface IOptimizerStartedReceiver
    {
        /// <summary>
        /// Keep this action identical to the one in the sending contract.
        /// </summary>
        [OperationContract(Action = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service" + "\\" + "OptimizerStarted")]
        void OptimizerStartedReport(OptimizerStartedReportRequest request);
    }
}

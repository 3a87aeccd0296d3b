/*
 * One-way contract for sending an optimizer-started report as a single request object to a
 * receiver that listens on the same action string.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
    using System.ServiceModel;

    [ServiceContract(Namespace = "http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service")]
    public interface IOptimizerStarted
    {
        /// <summary>
        /// The action joins the service namespace and "OptimizerStarted" with a backslash. It must
        /// equal the receiver's action, or messages will not be dispatched to it.
        /// </summary>
        [OperationContract(IsOneWay=true, Action="http://www.placement.example/OIB/2008/05/PlacementPro/Optimizer/Contracts/Service" + "\\" + "OptimizerStarted")]
        void OptimizerStartedReport(OptimizerStartedReportRequest request);
    }
}

/*
 * Pairs a one-way contract for sending the optimizer-stopped report with a receiver contract for
 * it. The two sides are linked only through the shared Action, which WCF uses to route the
 * message.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using System.ServiceModel;


namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerStopped
    {
        [OperationContract(IsOneWay = true, Action="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service\\OptimizerStopped")]
        void OptimizerStoppedReport(OptimizerStoppedReportRequest request);
    }

    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerStoppedReceiver
    {
        /// <summary>
        /// Keep this Action in step with the one on IOptimizerStopped; if either string is changed
        /// alone, no operation matches the incoming report.
        /// </summary>
        [OperationContract(Action="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service\\OptimizerStopped")]
        void OptimizerStoppedReport(OptimizerStoppedReportRequest request);
    }
}

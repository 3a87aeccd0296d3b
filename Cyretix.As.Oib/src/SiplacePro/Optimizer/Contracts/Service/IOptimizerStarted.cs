/*
 * Pairs a one-way contract for sending the optimizer-started report with a receiver contract for
 * the same report. WCF dispatches incoming messages by their Action, which is how a report sent
 * through one side reaches the other.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using System.ServiceModel;


namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerStarted
    {
        [OperationContract(IsOneWay = true, Action="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service\\OptimizerStarted")]
        void OptimizerStartedReport(OptimizerStartedReportRequest request);
    }

    [ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
    public interface IOptimizerStartedReceiver
    {
        /// <summary>
        /// This Action string must stay identical to the sender's, because dispatch matches on it.
        /// Changing only one side leaves the report without a matching operation.
        /// </summary>
        [OperationContract(Action="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service\\OptimizerStarted")]
        void OptimizerStartedReport(OptimizerStartedReportRequest request);
    }
}

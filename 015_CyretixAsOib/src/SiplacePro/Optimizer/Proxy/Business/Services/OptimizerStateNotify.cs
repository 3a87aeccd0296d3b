/*
 * Receives optimizer started and stopped reports through one shared service instance that serves
 * both contracts. Each report is unwrapped and its fields are passed to the matching fire method
 * on a listener. The listener is reached only through a weak reference, so a report that arrives
 * after the listener has been collected is dropped. Exceptions, including those from a null
 * request or report, are logged here and not passed back to the sender.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;
using OptimizerStartedReport = Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerStartedReport;
using OptimizerStartedReportRequest = Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message.OptimizerStartedReportRequest;
using OptimizerStoppedReport = Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerStoppedReport;
using OptimizerStoppedReportRequest = Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message.OptimizerStoppedReportRequest;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{

    // Have only one instance of this object.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerStateNotify : IOptimizerStarted, IOptimizerStopped
    {
        /// <summary>
        /// Held weakly so that this notifier does not keep the listener from being
        /// garbage-collected.
        /// </summary>
        private readonly WeakReference _listener = null;

        internal OptimizerStateNotify(OptimizerServicesStateListener listener)
        {
            _listener = new WeakReference(listener);
        }

        public void OptimizerStartedReport(OptimizerStartedReportRequest request)
        {
            try
            {
                // Unwrap requests:
                OptimizerStartedReport report = request.OptimizerStartedReport;

                // The report is forwarded only while the listener is still alive; otherwise it is
                // silently ignored.
                if ((_listener != null) && _listener.IsAlive)
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStartedEvent(report.strServiceComputer, report.strClientEndpoint, report.strJobName, report.bClusterJob, report.timeUTCTime);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the reporting side never sees a failure from
                // this handler.
                Logger.DoLog("IOptimizerStartedReceiver:OptimizerStartedReport(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void OptimizerStoppedReport(OptimizerStoppedReportRequest request)
        {
            try
            {
                // Unwrap requests:
                OptimizerStoppedReport report = request.OptimizerStoppedReport;

                // Same liveness rule as the started report: no living listener means the report is
                // dropped.
                if ((_listener != null) && _listener.IsAlive)
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStoppedEvent(report.strServiceComputer, report.strClientEndpoint, report.strJobName, report.bClusterJob, report.timeUTCTime);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerStoppedReceiver:OptimizerStoppedReport(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
    }
}

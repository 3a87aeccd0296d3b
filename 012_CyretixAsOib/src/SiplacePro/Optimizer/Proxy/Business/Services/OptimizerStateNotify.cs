/*
 * Receives optimizer started and stopped reports over WCF and passes their details to an
 * OptimizerServicesStateListener. The listener is held only through a weak reference, so this
 * service object does not keep it from being garbage collected; once it is gone, incoming reports
 * are dropped. Each handler unpacks the report's service computer, client endpoint, job name,
 * cluster flag and UTC time. It then calls the listener's matching Fire method, logging and
 * swallowing any exception.
 */
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerStateNotify : IOptimizerStarted, IOptimizerStopped
    {
        /// <summary>
        /// Weak reference to the listener supplied at construction. It is set once and never
        /// replaced.
        /// </summary>
        private readonly WeakReference _listener;

        internal OptimizerStateNotify(Business.Objects.OptimizerServicesStateListener listener)
        {
            _listener = new WeakReference(listener);
        }

        public void OptimizerStartedReport(OptimizerStartedReportRequest request)
        {
            try
            {
                OptimizerStartedReport report = request.OptimizerStartedReport;
                // IsAlive is checked first, so a collected listener leads to a skipped report
                // rather than a call on a missing target.
                if (_listener != null && _listener.IsAlive)
                {
                    ((Business.Objects.OptimizerServicesStateListener)_listener.Target).FireOptStartedEvent(report.strServiceComputer, report.strClientEndpoint, report.strJobName, report.bClusterJob, report.timeUTCTime);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerStartedReceiver:OptimizerStartedReport(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }

        public void OptimizerStoppedReport(OptimizerStoppedReportRequest request)
        {
            try
            {
                OptimizerStoppedReport report = request.OptimizerStoppedReport;
                if (_listener != null && _listener.IsAlive)
                {
                    ((Business.Objects.OptimizerServicesStateListener)_listener.Target).FireOptStoppedEvent(report.strServiceComputer, report.strClientEndpoint, report.strJobName, report.bClusterJob, report.timeUTCTime);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("IOptimizerStoppedReceiver:OptimizerStoppedReport(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
    }
}

/*
 * Receives "optimizer started" and "optimizer stopped" reports over WCF and passes their fields to
 * an OptimizerServicesStateListener. The listener is held only through a WeakReference, so this
 * service does not keep it alive. If the listener has already been collected, the report is
 * dropped. Exceptions raised while forwarding are logged and swallowed.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerStateNotify : IOptimizerStarted, IOptimizerStopped
    {
        /// <summary>
        /// Weak, so that a listener no longer referenced elsewhere can be garbage-collected even
        /// while this service stays hosted.
        /// </summary>
        private readonly WeakReference _listener;

        internal OptimizerStateNotify(OptimizerServicesStateListener listener)
        {
            _listener = new WeakReference(listener);
        }

        #region Implementation of IOptimizerStarted

        /// <summary>
        /// Unpacks the report and passes the computer, client endpoint, job name, cluster flag and
        /// UTC time to the listener as separate arguments.
        /// </summary>
        public void OptimizerStartedReport(OptimizerStartedReportRequest request)
        {
            try
            {
                var rep = request.OptimizerStartedReport;
                // IsAlive is false once the listener has been collected, and in that case the
                // report is ignored.
                if (_listener != null && _listener.IsAlive)
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStartedEvent(rep.strServiceComputer, rep.strClientEndpoint, rep.strJobName, rep.bClusterJob, rep.timeUTCTime);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerStartedReceiver:OptimizerStartedReport(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        #endregion

        #region Implementation of IOptimizerStopped

        /// <summary>
        /// Mirrors the started report, passing the same five fields to FireOptStoppedEvent.
        /// </summary>
        public void OptimizerStoppedReport(OptimizerStoppedReportRequest request)
        {
            try
            {
                var report = request.OptimizerStoppedReport;
                if (_listener != null && _listener.IsAlive)
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStoppedEvent(report.strServiceComputer, report.strClientEndpoint, report.strJobName, report.bClusterJob, report.timeUTCTime);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerStoppedReceiver:OptimizerStoppedReport(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        #endregion
    }
}

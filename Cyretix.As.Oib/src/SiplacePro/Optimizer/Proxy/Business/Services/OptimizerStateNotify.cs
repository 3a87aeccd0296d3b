/*
 * Receives the optimizer started and stopped reports as a single-instance WCF service and passes
 * the fields of each report on to an OptimizerServicesStateListener. The listener is held through
 * a WeakReference, so this object does not keep it alive, and reports that arrive after it has
 * been collected are ignored. Any exception raised while forwarding is logged at error level
 * instead of returning to the caller.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services
{
    using Common.Proxy.Logging;
    using Contracts.Service;
    using Business.Objects;
    using Contracts.Message;
    using System;
    using System.ServiceModel;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class OptimizerStateNotify : IOptimizerStarted, IOptimizerStopped
    {
        private readonly WeakReference _listener;

        internal OptimizerStateNotify(OptimizerServicesStateListener listener)
        {
            // The weak reference is created once here; both report handlers read the listener only
            // through it.
            _listener = new WeakReference(listener);
        }

        public void OptimizerStartedReport(OptimizerStartedReportRequest request)
        {
            try
            {
                var req = request.OptimizerStartedReport;
                // IsAlive is false once the listener has been garbage collected; the report is
                // then dropped without any log entry.
                if ((null != _listener) && (_listener.IsAlive))
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStartedEvent(req.strServiceComputer, req.strClientEndpoint, req.strJobName, req.bClusterJob, req.timeUTCTime);
                }
            }
            catch (System.Exception e)
            {
                Logger.DoLog("IOptimizerStartedReceiver:OptimizerStartedReport(): Got exception!", Logger.LogLevel.Error, e);
            }
        }

        public void OptimizerStoppedReport(OptimizerStoppedReportRequest request)
        {
            try
            {
                var req = request.OptimizerStoppedReport;
                if ((null != _listener) && (_listener.IsAlive))
                {
                    ((OptimizerServicesStateListener)_listener.Target).FireOptStoppedEvent(req.strServiceComputer, req.strClientEndpoint, req.strJobName, req.bClusterJob, req.timeUTCTime);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizerStoppedReceiver:OptimizerStoppedReport(): Got exception!", Logger.LogLevel.Error, e);
            }
        }
    }
}

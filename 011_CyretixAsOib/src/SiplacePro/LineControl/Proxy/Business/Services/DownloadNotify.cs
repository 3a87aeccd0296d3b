namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message;
    using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects;

    /// <summary>
    /// Implements the DownloadReceiver WCF Service interface to receive OIB events
    /// and pass them on to the application.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class DownloadNotify : IDownload, ISetupDownload
    {
        /// <summary>
        /// Held weakly so that the hosted callback service does not keep the listener alive. That
        /// lets the listener be collected and its finalizer unsubscribe.
        /// </summary>
        private readonly WeakReference _listener;

        /// <summary>
        /// Creates a DownloadReceiver object and attaches it to its parent.
        /// The parent gets events from it and can pass them up to the application.
        /// </summary>
        /// <param name="listener"></param>
        internal DownloadNotify(DownloadEventListener listener)
        {
            _listener = new WeakReference(listener);
        }

        /// <summary>
        /// Downloadreport-method of the IDownload interface.
        /// It is called when the service provider registers a download.
        /// </summary>
        /// <param name="request">DownloadReport request object.</param>
        public void DownloadReport(DownloadReportRequest request)
        {
            try
            {
                var report = request.DownloadReport;
                // A listener that has been collected drops the report silently.
                if (report != null && _listener != null && _listener.IsAlive)
                {
                    ((DownloadEventListener)_listener.Target).FireDownloadEvent(report.ServiceComputer, 
                        report.DownloadTime, 
                        report.LineName, 
                        report.StationName, 
                        report.Lanes, 
                        report.JobName, 
                        report.RecipeName, 
                        report.ProductionScheduleName, 
                        report.ProductionScheduleElementId,
                        report.LineOID,
                        report.StationOID,
                        report.JobOID,
                        report.RecipeOID,
                        report.ProductionScheduleOID);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the service never receives a fault
                // from this callback.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("IDownloadReceiver:DownloadReport(): Got exception!", Logger.LogLevel.Warn, ex);
            }
        }

        /// <summary>
        /// Same delivery rules as DownloadReport, for setup download reports.
        /// </summary>
        public void SetupDownloadReport(SetupDownloadReportRequest request)
        {
            try
            {
                var report = request.SetupDownloadReport;
                if (report != null && _listener != null && _listener.IsAlive)
                {
                    ((DownloadEventListener)_listener.Target).FireSetupDownloadEvent(report);
                }
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("IDownloadReceiver:SetupDownloadReport(): Got exception!", Logger.LogLevel.Warn, ex);
            }
        }
    }
}

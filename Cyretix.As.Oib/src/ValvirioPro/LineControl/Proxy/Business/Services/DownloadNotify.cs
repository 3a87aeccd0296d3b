/*
 * Receives download and setup-download report messages as a single WCF service instance and
 * forwards each non-null report to a listener. The listener is held only through a weak reference,
 * so this service does not keep it alive; once it has been collected, reports are dropped without
 * logging. Exceptions raised while forwarding are logged as warnings and not rethrown, so the
 * sender sees a normal return.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
				

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;

using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services
{
    /// <summary>
    /// Implementation of the DownloadReceiver Callback - WCF Service responsmible for receiving
    /// DownloadReport messages
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class DownloadNotify : IDownload, ISetupDownload
    {
        /// <summary>
        /// Weak so that the long-lived single service instance does not keep the listener from
        /// being collected; it is readonly and set once in the constructor.
        /// </summary>
        readonly WeakReference _listener = null;

        internal DownloadNotify(DownloadEventListener listener)
        {
            _listener = new WeakReference(listener);
        }
		
		#region Public Methods
        /// <summary>
        /// Receiving a Download report and rebroadcasting all Download reports in the form of Events
        /// </summary>
        /// <param name="request"/>

        public void DownloadReport(DownloadReportRequest request)
        {
            try
            {
                // A null request throws here, inside the try, and ends up only as a logged
                // warning.
                DownloadReport Report = request.DownloadReport;
                if (Report != null)
                {
                    if (_listener != null && _listener.IsAlive)
                    {
                        ((DownloadEventListener)_listener.Target).FireDownloadEvent(
                         Report.ServiceComputer,
                         Report.DownloadTime,
                         Report.LineName,
                         Report.StationName,
                         Report.Lanes,
                         Report.JobName,
                         Report.RecipeName,
                         Report.ProductionScheduleName,
                         Report.ProductionScheduleElementId,
                         Report.LineOID_Long,
                         Report.StationOID_Long,
                         Report.JobOID_Long,
                         Report.RecipeOID_Long,
                         Report.ProductionScheduleOID_Long);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching every exception keeps failures in the listener's event handlers from
                // propagating back to the WCF caller.
                Logger.DoLog(
                    "IDownloadReceiver:DownloadReport(): Got exception!",
                    Logger.LogLevel.Warn,
                    ex);
            }
        }
		#endregion

        #region Public Methods
        public void SetupDownloadReport(SetupDownloadReportRequest request)
        {
            try
            {
                // Unlike DownloadReport, the whole report object is handed on rather than its
                // fields one by one.
                SetupDownloadReport Report = request.SetupDownloadReport;
                if (Report != null)
                {
                     if (_listener != null && _listener.IsAlive)
                    {
                        ((DownloadEventListener)_listener.Target).FireSetupDownloadEvent(Report);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "IDownloadReceiver:SetupDownloadReport(): Got exception!",
                    Logger.LogLevel.Warn,
                    ex);
            }
        }
        #endregion

    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract LockStateChangedReportRequest
    /// </summary>
    public class LockStateChangedReportRequest
    {
        
        /// <summary>
        /// Resource for LockStateChangedReportRequest
        /// </summary>
        public LockStateChangedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockStateChangedReportRequest"/> class.
        /// </summary>
        public LockStateChangedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockStateChangedReportRequest"/> class.
        /// </summary>
        public LockStateChangedReportRequest(LockStateChangedReport lockStateChangedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = lockStateChangedReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract SetupChangedReportRequest
    /// </summary>
    public class SetupChangedReportRequest
    {
        
        /// <summary>
        /// Resource for SetupChangedReportRequest
        /// </summary>
        public SetupChangedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupChangedReportRequest"/> class.
        /// </summary>
        public SetupChangedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupChangedReportRequest"/> class.
        /// </summary>
        public SetupChangedReportRequest(SetupChangedReport setupChangedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = setupChangedReport;
        }
    }
}

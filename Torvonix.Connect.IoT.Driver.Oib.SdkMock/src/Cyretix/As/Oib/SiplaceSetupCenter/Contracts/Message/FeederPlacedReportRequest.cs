namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    /// <summary>
    /// Wrapper for message contract FeederPlacedReportRequest
    /// </summary>
    public class FeederPlacedReportRequest
    {

        /// <summary>
        /// Resource for FeederPlacedReportRequest
        /// </summary>
        public FeederPlacedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeederPlacedReportRequest"/> class.
        /// </summary>
        public FeederPlacedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeederPlacedReportRequest"/> class.
        /// </summary>
        public FeederPlacedReportRequest(FeederPlacedReport feederPlacedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = feederPlacedReport;
        }
    }
}

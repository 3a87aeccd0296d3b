namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    /// <summary>
    /// Wrapper for message contract FeederRemovedReportRequest
    /// </summary>
    public class FeederRemovedReportRequest
    {

        /// <summary>
        /// Resource for FeederRemovedReportRequest
        /// </summary>
        public FeederRemovedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeederRemovedReportRequest"/> class.
        /// </summary>
        public FeederRemovedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeederRemovedReportRequest"/> class.
        /// </summary>
        public FeederRemovedReportRequest(FeederRemovedReport feederRemovedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = feederRemovedReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract SpliceChainSplitReportRequest
    /// </summary>
    public class SpliceChainSplitReportRequest
    {
        
        /// <summary>
        /// Resource for SpliceChainSplitReportRequest
        /// </summary>
        public SpliceChainSplitReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpliceChainSplitReportRequest"/> class.
        /// </summary>
        public SpliceChainSplitReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpliceChainSplitReportRequest"/> class.
        /// </summary>
        public SpliceChainSplitReportRequest(SpliceChainSplitReport spliceChainSplitReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = spliceChainSplitReport;
        }
    }
}

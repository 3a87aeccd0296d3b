namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract PackagingQuantityChangedReportRequest
    /// </summary>
    public class PackagingQuantityChangedReportRequest
    {
        
        /// <summary>
        /// Resource for PackagingQuantityChangedReportRequest
        /// </summary>
        public PackagingQuantityChangedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingQuantityChangedReportRequest"/> class.
        /// </summary>
        public PackagingQuantityChangedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingQuantityChangedReportRequest"/> class.
        /// </summary>
        public PackagingQuantityChangedReportRequest(PackagingQuantityChangedReport packagingQuantityChangedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = packagingQuantityChangedReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract PackagingUnitUpdatedReportRequest
    /// </summary>
    public class PackagingUnitUpdatedReportRequest
    {
        
        /// <summary>
        /// Resource for PackagingUnitUpdatedReportRequest
        /// </summary>
        public PackagingUnitUpdatedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitUpdatedReportRequest"/> class.
        /// </summary>
        public PackagingUnitUpdatedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitUpdatedReportRequest"/> class.
        /// </summary>
        public PackagingUnitUpdatedReportRequest(PackagingUnitUpdatedReport updatedPackagingUnitsReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = updatedPackagingUnitsReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract PackagingUnitDeletedReportRequest
    /// </summary>
    public class PackagingUnitDeletedReportRequest
    {
        
        /// <summary>
        /// Resource for PackagingUnitDeletedReportRequest
        /// </summary>
        public PackagingUnitDeletedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitDeletedReportRequest"/> class.
        /// </summary>
        public PackagingUnitDeletedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitDeletedReportRequest"/> class.
        /// </summary>
        public PackagingUnitDeletedReportRequest(PackagingUnitDeletedReport deletedPackagingUnitsReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = deletedPackagingUnitsReport;
        }
    }
}

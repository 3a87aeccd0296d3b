namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract PackagingUnitCreatedReportRequest
    /// </summary>
    public class PackagingUnitCreatedReportRequest
    {
        
        /// <summary>
        /// Resource for PackagingUnitCreatedReportRequest
        /// </summary>
        public PackagingUnitCreatedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitCreatedReportRequest"/> class.
        /// </summary>
        public PackagingUnitCreatedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitCreatedReportRequest"/> class.
        /// </summary>
        public PackagingUnitCreatedReportRequest(PackagingUnitCreatedReport consumedPackagingUnitsReport)
            : this()
        {
            // The report is stored by reference. This constructor takes a created-units report
            // even though its parameter name says consumed.
            this.Resource = consumedPackagingUnitsReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract PackagingUnitConsumedReportRequest
    /// </summary>
    public class PackagingUnitConsumedReportRequest
    {
        
        /// <summary>
        /// Resource for PackagingUnitConsumedReportRequest
        /// </summary>
        public PackagingUnitConsumedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitConsumedReportRequest"/> class.
        /// </summary>
        public PackagingUnitConsumedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitConsumedReportRequest"/> class.
        /// </summary>
        public PackagingUnitConsumedReportRequest(PackagingUnitConsumedReport consumedPackagingUnitsReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = consumedPackagingUnitsReport;
        }
    }
}

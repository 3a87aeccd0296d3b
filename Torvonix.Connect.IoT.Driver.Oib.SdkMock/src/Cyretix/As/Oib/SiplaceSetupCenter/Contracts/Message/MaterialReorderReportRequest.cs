namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract MaterialReorderReportRequest
    /// </summary>
    public class MaterialReorderReportRequest
    {
        
        /// <summary>
        /// Resource for MaterialReorderReportRequest
        /// </summary>
        public MaterialReorderReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialReorderReportRequest"/> class.
        /// </summary>
        public MaterialReorderReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialReorderReportRequest"/> class.
        /// </summary>
        public MaterialReorderReportRequest(MaterialReorderReport reorderReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = reorderReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract MaterialMovedReportRequest
    /// </summary>
    public class MaterialMovedReportRequest
    {
        
        /// <summary>
        /// Resource for MaterialMovedReportRequest
        /// </summary>
        public MaterialMovedReport Resource { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialMovedReportRequest"/> class.
        /// </summary>
        public MaterialMovedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialMovedReportRequest"/> class.
        /// </summary>
        public MaterialMovedReportRequest(MaterialMovedReport movedMaterialReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = movedMaterialReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    
    /// <summary>
    /// Wrapper for message contract NewSetupActiveReportRequest
    /// </summary>
    public class NewSetupActiveReportRequest
    {        
        /// <summary>
        /// Resource for NewSetupActiveReportRequest
        /// </summary>
        public NewSetupActiveReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewSetupActiveReportRequest"/> class.
        /// </summary>
        public NewSetupActiveReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewSetupActiveReportRequest"/> class.
        /// </summary>
        public NewSetupActiveReportRequest(NewSetupActiveReport newSetupActiveReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = newSetupActiveReport;
        }
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;    
    
    /// <summary>
    /// Wrapper for message contract MessagesReceivedReportRequest
    /// </summary>
    public class MessagesReceivedReportRequest
    {
        
        /// <summary>
        /// Resource for MessagesReceivedReportRequest
        /// </summary>
        public MessagesReceivedReport Resource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessagesReceivedReportRequest"/> class.
        /// </summary>
        public MessagesReceivedReportRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessagesReceivedReportRequest"/> class.
        /// </summary>
        public MessagesReceivedReportRequest(MessagesReceivedReport messagesReceivedReport)
            : this()
        {
            // The report is stored by reference, and null is allowed.
            this.Resource = messagesReceivedReport;
        }
    }
}

using System.ServiceModel;

using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message
{
    [MessageContract(WrapperNamespace = Namespace.LCMessage)]
    public class DownloadReportRequest : EventContractBase
    {
        /// <summary>
        /// The deserializer uses this constructor, so the topic is set here as well as in the
        /// report constructor.
        /// </summary>
        public DownloadReportRequest()
        {
            SubscriptionTopic = "OIB_LineControl_Download";
        }

        /// <summary>
        /// Events published with this constructor carry the download topic, which subscribers match
        /// by exact string.
        /// </summary>
        public DownloadReportRequest(DownloadReport downloadReport)
        {
            SubscriptionTopic = "OIB_LineControl_Download";
            DownloadReport = downloadReport;
        }

        [MessageBodyMember(Namespace = Namespace.LCMessage)]
        public DownloadReport DownloadReport { get; set; }
    }
}

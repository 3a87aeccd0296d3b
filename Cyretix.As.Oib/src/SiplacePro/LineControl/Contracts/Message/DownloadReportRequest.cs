/*
 * Event message that publishes a download report on the OIB_LineControl_Download subscription
 * topic, with the report carried as a message body member. Both constructors set the same topic,
 * so a message built either way carries it.
 */
using System.ServiceModel;

using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriMessage)]
    public class DownloadReportRequest : EventContractBase
    {
        public DownloadReportRequest()
        {
            SubscriptionTopic = "OIB_LineControl_Download";
        }

        public DownloadReportRequest(DownloadReport downloadReport)
        {
            SubscriptionTopic = "OIB_LineControl_Download";
            DownloadReport = downloadReport;
        }

        [MessageBodyMember(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriMessage)]
        public DownloadReport DownloadReport { get; set; }
    }
}

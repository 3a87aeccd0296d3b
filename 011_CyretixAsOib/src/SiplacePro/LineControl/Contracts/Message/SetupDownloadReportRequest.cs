/*
 * Wraps a SetupDownloadReport as the body of an eventing message contract. Both constructors set
 * SubscriptionTopic, inherited from EventContractBase, to a fixed literal.
 */
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message
{
    [MessageContract(WrapperNamespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Message")]
    public class SetupDownloadReportRequest : Cyretix.As.Oib.WS.Eventing.Contracts.Messages.EventContractBase
    {
        public SetupDownloadReportRequest()
        {
            // This topic string matches the one the other constructor sets. A message carries
            // the same topic whichever constructor is used.
            SubscriptionTopic = "OIB:LineControl:SetupDownload";
        }

        /// <summary>
        /// The report is stored as given, null included. The parameterless constructor leaves the
        /// body null until SetupDownloadReport is set.
        /// </summary>
        public SetupDownloadReportRequest(SetupDownloadReport setupDownloadReport)
        {
            SubscriptionTopic = "OIB:LineControl:SetupDownload";
            SetupDownloadReport = setupDownloadReport;
        }

        /// <summary>
        /// The body member uses the same namespace as the message wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Message")]
        public SetupDownloadReport SetupDownloadReport { get; set; }
    }
}

/*
 * Event message that publishes a setup download report on the OIB_LineControl_SetupDownload topic.
 * The report is carried as a body member in the line-control message namespace.
 */
using System.ServiceModel;

using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message
{
	[MessageContract(WrapperNamespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriMessage)]
	public class SetupDownloadReportRequest : EventContractBase
	{
		public SetupDownloadReportRequest()
		{
			// This parameterless constructor sets the same topic as the report constructor below.
			SubscriptionTopic = "OIB_LineControl_SetupDownload";
		}

		/// <summary>
		/// Takes the report to publish. With the parameterless form, the report can be set later
		/// through the property.
		/// </summary>
		public SetupDownloadReportRequest(SetupDownloadReport setupDownloadReport)
		{
			SubscriptionTopic = "OIB_LineControl_SetupDownload";
			SetupDownloadReport = setupDownloadReport;
		}

		[MessageBodyMember(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriMessage)]
		public SetupDownloadReport SetupDownloadReport { get; set; }
	}
}

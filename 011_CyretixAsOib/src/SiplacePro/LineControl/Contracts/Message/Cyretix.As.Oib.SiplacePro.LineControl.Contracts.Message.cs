/*
 * Defines the WCF message that carries a DownloadReport as its body. Both constructors set
 * SubscriptionTopic to "OIB:LineControl:Download", so either way the message carries the same
 * topic. The parameterless constructor leaves DownloadReport null.
 */
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Contracts;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Message
{
    [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Message")]
	public class DownloadReportRequest : EventContractBase
	{
		public DownloadReportRequest() 
		{
			SubscriptionTopic = "OIB:LineControl:Download";
		}

		public DownloadReportRequest(DownloadReport downloadReport)
		{
			SubscriptionTopic = "OIB:LineControl:Download";
			DownloadReport = downloadReport;
		}

		[MessageBodyMember(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Message")]
		public DownloadReport DownloadReport
		{ get ; set; }
	}
}

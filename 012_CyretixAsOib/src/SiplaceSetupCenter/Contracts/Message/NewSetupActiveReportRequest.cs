/*
 * Wraps a new-setup-active report as the body of an event message derived from EventContractBase,
 * with a ToString that joins the base text and the report.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
	[MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
	public class NewSetupActiveReportRequest : EventContractBase
	{
		/// <summary>
		/// Passes the same identifier string to the base as the report constructor, so either way
		/// of building the message sets it.
		/// </summary>
		public NewSetupActiveReportRequest() : base("SIPLACE:OIB:SetupCenter:Notify") {}

		public NewSetupActiveReportRequest(NewSetupActiveReport newSetupActiveReport) : base("SIPLACE:OIB:SetupCenter:Notify")
		{
			this.Resource = newSetupActiveReport;
		}
		/// <summary>
		/// The body element is named NewSetupActiveReport in the message namespace, so the property
		/// name Resource is not what goes on the wire.
		/// </summary>
		[MessageBodyMember(Name = "NewSetupActiveReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
		public NewSetupActiveReport Resource { get; set; }

		/// <summary>
		/// Base text first, then the report; a formatting exception is swallowed and the partial
		/// text returned.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.Append(base.ToString() + ", ");
				sb.AppendFormatSafe(" Resource: '{0}'", Resource);
			}
			catch {}
			return sb.ToString();
		}
	}
}

/*
 * Wraps a setup-changed report as the body of an event message derived from EventContractBase,
 * with a ToString that joins the base text and the report.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
   [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
   public class SetupChangedReportRequest : EventContractBase
   {
      public SetupChangedReportRequest() : base("SIPLACE:OIB:SetupCenter:Notify") {}
      /// <summary>
      /// The Data prefix resolves the report type through the enclosing Contracts namespace, since
      /// this file does not import the Data namespace.
      /// </summary>
      public SetupChangedReportRequest(Data.SetupChangedReport setupChangedReport) : base("SIPLACE:OIB:SetupCenter:Notify")
      {
         this.Resource = setupChangedReport;
      }
      /// <summary>
      /// The body element is named SetupChangedReport in the message namespace, so the property
      /// name Resource is not what goes on the wire.
      /// </summary>
      [MessageBodyMember(Name = "SetupChangedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
      public Data.SetupChangedReport Resource { get; set; }
      /// <summary>
      /// Base text first, then the report; a formatting exception is swallowed and the partial text
      /// returned.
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

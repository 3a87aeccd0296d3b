/*
 * Wraps a packaging-unit-consumed report as the body of an event message derived from
 * EventContractBase. Its ToString writes the base text followed by the report.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
   [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
   public class PackagingUnitConsumedReportRequest : EventContractBase
   {
      /// <summary>
      /// Both constructors hand the same identifier string to the base, so an instance built with
      /// no arguments carries the same base value as one built around a report.
      /// </summary>
      public PackagingUnitConsumedReportRequest() : base("SIPLACE:OIB:SetupCenter:Notify") {}
      public PackagingUnitConsumedReportRequest(PackagingUnitConsumedReport consumedPackagingUnitsReport) : base("SIPLACE:OIB:SetupCenter:Notify")
      {
         this.Resource = consumedPackagingUnitsReport;
      }
      /// <summary>
      /// The body element is serialized as PackagingUnitConsumedReport in the message namespace,
      /// not under the property name Resource.
      /// </summary>
      [MessageBodyMember(Name = "PackagingUnitConsumedReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
      public PackagingUnitConsumedReport Resource { get; set; }

      /// <summary>
      /// If formatting throws, the exception is swallowed and the text built before it is returned,
      /// so logging this message does not throw.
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

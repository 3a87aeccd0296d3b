/*
 * Wraps a MaterialMovedReport as the single body member of a message contract derived from
 * EventContractBase. Both constructors pass the same "SIPLACE_OIB_SetupCenter_Notify" string to
 * the base, and the one-argument form also stores the report.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using System.ServiceModel;
    using System.Text;

    [MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class MaterialMovedReportRequest : EventContractBase
    {
        public MaterialMovedReportRequest() : base("SIPLACE_OIB_SetupCenter_Notify")
        {
        }

        public MaterialMovedReportRequest(MaterialMovedReport movedMaterialReport) : base("SIPLACE_OIB_SetupCenter_Notify")
        {
            this.Resource = movedMaterialReport;
        }

        /// <summary>
        /// Joins the base text and the report as "&lt;base&gt;,  Resource: '&lt;report&gt;'". If
        /// either part throws, the catch returns whatever was appended before it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.Append(base.ToString() + ", ");
                builder.AppendFormatSafe(" Resource: '{0}'", new object[] { this.Resource });
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// The body element is named MaterialMovedReport, not Resource, so the property can be
        /// renamed without changing the message format.
        /// </summary>
        [MessageBodyMember(Name="MaterialMovedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public MaterialMovedReport Resource { get; set; }
    }
}

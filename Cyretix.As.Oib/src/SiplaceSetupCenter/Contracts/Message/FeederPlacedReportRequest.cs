/*
 * Wraps a FeederPlacedReport as the single body member of a message contract derived from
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
    public class FeederPlacedReportRequest : EventContractBase
    {
        public FeederPlacedReportRequest() : base("SIPLACE_OIB_SetupCenter_Notify")
        {
        }

        public FeederPlacedReportRequest(FeederPlacedReport feederPlacedReport) : base("SIPLACE_OIB_SetupCenter_Notify")
        {
            this.Resource = feederPlacedReport;
        }

        /// <summary>
        /// Puts the base text first and then the report, as "&lt;base&gt;,  Resource:
        /// '&lt;report&gt;'". An exception from either part is swallowed and the partial text is
        /// returned.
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
        /// The body element is named FeederPlacedReport, not Resource, so renaming the property
        /// does not change the message format.
        /// </summary>
        [MessageBodyMember(Name="FeederPlacedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public FeederPlacedReport Resource { get; set; }
    }
}

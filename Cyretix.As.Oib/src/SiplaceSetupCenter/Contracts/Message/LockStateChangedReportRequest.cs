/*
 * Wraps a LockStateChangedReport as the single body member of a message contract derived from
 * EventContractBase. Each constructor passes "SIPLACE_OIB_SetupCenter_Notify" to the base, and the
 * one-argument constructor additionally stores the report in Resource.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using System.ServiceModel;
    using System.Text;

    [MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class LockStateChangedReportRequest : EventContractBase
    {
        public LockStateChangedReportRequest() : base("SIPLACE_OIB_SetupCenter_Notify")
        {
        }

        public LockStateChangedReportRequest(LockStateChangedReport lockStateChangedReport) : base("SIPLACE_OIB_SetupCenter_Notify")
        {
            this.Resource = lockStateChangedReport;
        }

        /// <summary>
        /// Appends the base text plus ", ", then the report inside Resource: '...'. Any exception
        /// during either step is swallowed, so a partial string can come back.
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
        /// The message body element is LockStateChangedReport in the Message namespace, so changing
        /// the property name leaves the format unchanged.
        /// </summary>
        [MessageBodyMember(Name="LockStateChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public LockStateChangedReport Resource { get; set; }
    }
}

/*
 * Wraps a PackagingUnitUpdatedReport as the single body member of a message contract derived from
 * EventContractBase. Both constructors pass the same "SIPLACE_OIB_SetupCenter_Notify" string to
 * the base, and the one-argument form also stores the report in Resource.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using System.ServiceModel;
    using System.Text;

    [MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class PackagingUnitUpdatedReportRequest : EventContractBase
    {
        public PackagingUnitUpdatedReportRequest() : base("SIPLACE_OIB_SetupCenter_Notify")
        {
        }

        public PackagingUnitUpdatedReportRequest(PackagingUnitUpdatedReport updatedPackagingUnitsReport) : base("SIPLACE_OIB_SetupCenter_Notify")
        {
            this.Resource = updatedPackagingUnitsReport;
        }

        /// <summary>
        /// Yields "&lt;base&gt;,  Resource: '&lt;report&gt;'". If either append throws, the catch
        /// keeps only what was already written and returns it.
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
        /// Name sets the body element to PackagingUnitUpdatedReport in the Message namespace, so
        /// renaming Resource leaves the message format unchanged.
        /// </summary>
        [MessageBodyMember(Name="PackagingUnitUpdatedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public PackagingUnitUpdatedReport Resource { get; set; }
    }
}

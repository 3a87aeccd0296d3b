/*
 * Defines a SOAP message contract that carries a single SpliceChainSplitReport. The report is held
 * in Resource but serialized under the element name SpliceChainSplitReport. Its constructors pass
 * their own action string to EventContractBase. ToString joins the base description with the
 * payload inside a try block that swallows errors.
 */
namespace Cyretix.As.Oib.ValvirioSetupCenter.Contracts.Message
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using System.Text;

    [MessageContract(WrapperNamespace = Namespace)]
    public class SpliceChainSplitReportRequest : EventContractBase
    {
        private new const string Namespace = "http://www.setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Message";

        private const string SpliceChainSplitReportRequestAction = "VALVIRIO_OIB_SetupCenter_Notify";

        public SpliceChainSplitReportRequest()
            : base(SpliceChainSplitReportRequestAction)
        {
        }

        public SpliceChainSplitReportRequest(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport spliceChainSplitReport)
            : base(SpliceChainSplitReportRequestAction)
        {
            // There is no null check. A null report leaves Resource null, and ToString then passes
            // null to the format helper.
            Resource = spliceChainSplitReport;
        }

        /// <summary>
        /// Payload
        /// </summary>
        [MessageBodyMember(Name = "SpliceChainSplitReport", Namespace = Namespace)]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.SpliceChainSplitReport Resource { get; set; }

        /// <summary>
        /// Gets a proper string for debugging purpose only
        /// </summary>
        /// <returns>a soap body message string</returns>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            try
            {
                // Uses plain Append rather than the format helper for the base text, so any braces
                // in it are copied as they are.
                info.Append(base.ToString() + ", ");
                info.AppendFormatSafe(" Resource: '{0}'", Resource);
            }
            catch
            {
                //there is no special need to catch the exceptions on this side
            }

            return info.ToString();
        }
    }
}

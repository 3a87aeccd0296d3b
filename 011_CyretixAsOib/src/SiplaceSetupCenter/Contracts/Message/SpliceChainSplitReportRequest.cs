/*
 * Wraps one SpliceChainSplitReport in a WCF message contract; both constructors pass
 * "SIPLACE:OIB:SetupCenter:Notify" to EventContractBase, and ToString joins the base text with the
 * report.
 */
using System.Linq;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
    public class SpliceChainSplitReportRequest : EventContractBase
    {
        public SpliceChainSplitReportRequest() : base("SIPLACE:OIB:SetupCenter:Notify") { }

        public SpliceChainSplitReportRequest(SpliceChainSplitReport spliceChainSplitReport) : base("SIPLACE:OIB:SetupCenter:Notify")
        {
	        Resource = spliceChainSplitReport;
        }

        /// <summary>
        /// Serialized under the element name SpliceChainSplitReport, not Resource; null after the
        /// parameterless constructor.
        /// </summary>
        [MessageBodyMember(Name="SpliceChainSplitReport", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message")]
        public SpliceChainSplitReport Resource
        {
            get; set;
        }

        public override string ToString()
        {
            StringBuilder msg = new StringBuilder();

            // Any exception here is swallowed and the text built so far is returned.
            try
            {
                msg.Append(base.ToString() + ", ");
                msg.AppendFormatSafe(" Resource: '{0}'", Resource);
            }
            catch
            {
            }

            return msg.ToString();
        }
	
	}
}

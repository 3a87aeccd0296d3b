/*
 * Request carrying a single wafer id, exchanged as a data contract and rendered for logs through
 * Log.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetWaferMapRequest
    {		
		[DataMember]
        public string WaferId { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Formatting exceptions are caught and dropped.
            try
            {
                sb.AppendFormatSafe("WaferId: '{0}', ", WaferId.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
	}
}

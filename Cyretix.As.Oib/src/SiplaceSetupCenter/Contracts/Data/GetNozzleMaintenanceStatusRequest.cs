/*
 * Request listing the Nozzle entries whose maintenance status is asked for, exchanged as a data
 * contract and rendered for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetNozzleMaintenanceStatusRequest
    {
		/// <summary>
		/// Not initialized here, so it stays null unless set by the caller or by deserialization.
		/// </summary>
		[DataMember]
        public List<Nozzle> NozzlesRequest { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception from Log or AppendFormatSafe is caught, and the text appended so far
            // is returned.
            try
            {
				sb.AppendFormatSafe("NozzlesRequest: " + NozzlesRequest.Log());
			}
			catch
            {
            }
            return sb.ToString();
        }
    }
}

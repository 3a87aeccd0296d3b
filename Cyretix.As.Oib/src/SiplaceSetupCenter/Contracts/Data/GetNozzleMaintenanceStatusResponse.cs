/*
 * Reply listing NozzleState entries for the requested nozzles, exchanged as a data contract and
 * rendered for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetNozzleMaintenanceStatusResponse
    {
		/// <summary>
		/// Not initialized here, so it stays null unless the service or the serializer assigns it.
		/// </summary>
		[DataMember]
        public List<NozzleState> NozzlesResponse { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // A failure while formatting the list is swallowed, and the partial text is returned.
            try
            {
				sb.AppendFormatSafe("NozzlesResponse: " + NozzlesResponse.Log());
			}
			catch
            {
            }
            return sb.ToString();
        }
    }
}

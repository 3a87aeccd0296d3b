/*
 * Returns printer capability results in a dictionary keyed by string, serialized as a data
 * contract and formatted for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class GetPrinterCapabilitiesResponse {
		public override string ToString() {
			var message = new StringBuilder();
			// Data contract deserialization skips the property initializer, so a received response
			// lacking the element has a null dictionary; any resulting exception lands in the
			// catch.
			try {
				message.AppendFormatSafe("GetPrinterCapabilitiesResults: '{0}', ", GetPrinterCapabilitiesResults.Log());
			} catch {
				// Don't check for expceptions here
			}
			return message.ToString();
		}

		/// <summary>
		/// List of printers and the requested capabilities
		/// </summary>
		[DataMember] public Dictionary<string, GetPrinterCapabilitiesResult> GetPrinterCapabilitiesResults { get; set; } = new Dictionary<string, GetPrinterCapabilitiesResult>();
	}
}

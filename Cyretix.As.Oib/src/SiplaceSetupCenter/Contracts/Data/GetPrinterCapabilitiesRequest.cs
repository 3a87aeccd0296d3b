using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Asks for the capabilities of the printers named by MachineIds.
	/// </summary>
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class GetPrinterCapabilitiesRequest {
		/// <summary>
		/// Log summary. Exceptions are swallowed so logging never breaks the request.
		/// </summary>
		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("MachineIds: '{0}', ", MachineIds.Log());
			} catch {
				// Don't check for expceptions here
			}
			return message.ToString();
		}

		/// <summary>
		/// Ids of printer which capabilities are requested
		/// </summary>
		[DataMember] public List<string> MachineIds { get; set; } = new List<string>();
	}
}

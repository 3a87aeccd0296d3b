/*
 * Describes one printer capability by name, identifier and fitted flag, serialized as a data
 * contract and formatted for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PrinterCapability {
		/// <summary>
		/// Plain DataMember without Order or IsRequired: members serialize alphabetically,
		/// CapabilityId, IsFitted, Name, and all are optional.
		/// </summary>
		[DataMember] public string Name { get; set; }

		[DataMember] public bool IsFitted { set; get; }

		[DataMember] public string CapabilityId { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("Name: '{0}', ", Name);
				message.AppendFormatSafe(", IsFitted: '{0}', ", IsFitted);
				message.AppendFormatSafe(", CapabilityId: '{0}', ", CapabilityId);
			} catch {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

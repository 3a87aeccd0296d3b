/*
 * Identifies a printer by machine id, path and type string as a data contract, formatted field by
 * field for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PrinterConfiguration {
		/// <summary>
		/// None of the three strings is required or validated, so any may be null or empty after
		/// deserialization.
		/// </summary>
		[DataMember] public string MachineId { get; set; }
		[DataMember] public string PrinterPath { get; set; }
		[DataMember] public string PrinterType { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("MachineId: '{0}', ", MachineId);
				message.AppendFormatSafe(" PrinterPath: '{0}', ", PrinterPath);
				message.AppendFormatSafe(" PrinterType: '{0}', ", PrinterType);
			} catch  {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

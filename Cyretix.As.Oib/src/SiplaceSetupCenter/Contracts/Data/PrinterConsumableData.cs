/*
 * Groups a printer's identity, setup path, line path and its list of consumables into one data
 * contract, and serves as the base of PrinterConsumableDataResult. ToString logs the scalar
 * fields, then the consumable list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PrinterConsumableData {
		[DataMember] public string MachineId { get; set; }
		[DataMember] public string PrinterPath { get; set; }
		[DataMember] public string PrinterType { get; set; }
		[DataMember] public string SetupPath { get; set; }
		[DataMember] public string LinePath { get; set; }
		/// <summary>
		/// No initializer or constructor sets this list, so it is null until assigned or
		/// deserialized from data containing it.
		/// </summary>
		[DataMember] public List<PrinterConsumable> PrinterConsumables { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("MachineId: '{0}', ", MachineId);
				message.AppendFormatSafe(" PrinterPath: '{0}', ", PrinterPath);
				message.AppendFormatSafe(" PrinterType: '{0}', ", PrinterType);
				message.AppendFormatSafe(" SetupPath: '{0}', ", SetupPath);
				message.AppendFormatSafe(" LinePath: '{0}', ", LinePath);
				message.AppendFormatSafe(" PrinterConsumables: '{0}', ", PrinterConsumables.Log());
			} catch  {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

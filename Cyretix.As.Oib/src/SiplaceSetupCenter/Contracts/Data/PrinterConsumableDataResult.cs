/*
 * Extends the consumable data with a result state and message list, logging the base fields first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PrinterConsumableDataResult : PrinterConsumableData {
		[DataMember] public int ResultState { get; set; }
		[DataMember] public List<string> Messages { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				// Embeds the base class output as one quoted block, so a derived log reads "Base:
				// 'MachineId: ...', " followed by the result fields.
				message.AppendFormatSafe("Base: '{0}', ", base.ToString());
				message.AppendFormatSafe(" ResultState: '{0}', ", ResultState);
				message.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
			} catch  {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

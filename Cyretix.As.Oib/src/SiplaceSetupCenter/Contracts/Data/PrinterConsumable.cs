/*
 * Describes a printer consumable's name, id, fill level and validation status as a data contract,
 * with a log-style ToString.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PrinterConsumable {
		[DataMember] public string ConsumableName { get; set; }
		[DataMember] public int ConsumableId { get; set; }
		/// <summary>
		/// FillLevel is an unbounded int; no unit or range is enforced here.
		/// </summary>
		[DataMember] public int FillLevel { get; set; }

		/// <summary>
		/// Still serialized beside PrinterValidationStatus; the two are independent ints and
		/// nothing here copies one into the other.
		/// </summary>
		[DataMember]
		[Obsolete("Please use PrinterValidationStatus instead")]
		public int ValidationStatus { get; set; }

		[DataMember]
		public int PrinterValidationStatus { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("ConsumableName: '{0}', ", ConsumableName);
				message.AppendFormatSafe(" ConsumableId: '{0}', ", ConsumableId);
				message.AppendFormatSafe(" FillLevel: '{0}', ", FillLevel);
				// Both the obsolete and the current status are logged, so they can be compared in
				// the output.
				message.AppendFormatSafe(" ValidationStatus: '{0}', ", ValidationStatus);
				message.AppendFormatSafe(" PrinterValidationStatus: '{0}', ", PrinterValidationStatus);
			} catch {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

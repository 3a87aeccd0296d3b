/*
 * Deprecated response holding printer device state results in a string-keyed dictionary as a data
 * contract, with a log-style ToString.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	/// <summary>
	/// Obsolete without a message makes each use of this type raise a compiler warning.
	/// </summary>
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	[Obsolete]
	public class GetPrinterDeviceStateResponse {

		[DataMember] public Dictionary<string, PrinterDeviceStateDataResult> PrinterDeviceStateDataResults { get; set; }

		/// <summary>
		/// The empty dictionary exists only for instances built in code; deserialization skips
		/// constructors.
		/// </summary>
		public GetPrinterDeviceStateResponse() {
			this.PrinterDeviceStateDataResults = new Dictionary<string, PrinterDeviceStateDataResult>();
		}

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("PrinterDeviceStateDataResults: '{0}', ", PrinterDeviceStateDataResults.Log());
			} catch {
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

/*
 * Wraps a list of packaging unit results as a serializable response and formats it for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PackagingUnitResponse {
		/// <summary>
		/// Constructor
		/// </summary>
		public PackagingUnitResponse() {
			// Code-built responses start with an empty list; deserialized ones lacking Results
			// keep null, since constructors don't run then.
			this.Results = new List<PackagingUnitResult>();
		}
		/// <summary>
		/// Packaging unit result list
		/// </summary>
		[DataMember] public List<PackagingUnitResult> Results { get; set; }

		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("Results: '{0}' ", Results.Log());
			} catch {
				//do not check for exceptions here
			}
			return message.ToString();
		}
	}
}

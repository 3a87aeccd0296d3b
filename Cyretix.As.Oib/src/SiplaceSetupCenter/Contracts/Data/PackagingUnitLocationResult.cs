using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	/// <summary>
	/// Outcome of a location query. Every member is optional on the wire.
	/// </summary>
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PackagingUnitLocationResult {
		/// <summary>
		/// State of the result. <example>0 for success, 1 for error or warning (further details can be provided in the messages due to non-disclosure)</example>
		/// </summary>
		[DataMember] public int ResultState { get; set; }

		/// <summary>
		/// Location of the packaging unit like feeder number.
		/// </summary>
		[DataMember] public PackagingUnitLocation PackagingUnitLocation { get; set; }

		/// <summary>
		/// List of human readable messages.
		/// </summary>
		[DataMember] public List<PackagingUnitResultMessage> Messages { get; set; }

		/// <summary>
		/// Log summary. PackagingUnitLocation and Messages may be null; exceptions are swallowed.
		/// </summary>
		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("ResultState: '{0}', ", ResultState);
				message.AppendFormatSafe(" PackagingUnitLocation: '{0}', ", PackagingUnitLocation);
				message.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
			} catch  {// Don't check for exceptions here
			}
			return message.ToString();
		}
	}
}

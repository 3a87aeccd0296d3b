using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	/// <summary>
	/// Outcome for one packaging unit. ResultState is required, while PackagingUnit and Messages
	/// may be null.
	/// </summary>
	[DataContract(Name = "PackagingUnitResult", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PackagingUnitResult {
		/// <summary>
		/// State of the result. <example>0 for success, 1 for error or warning (further details can be provided in the messages due to non-disclosure)</example>
		/// </summary>
		[DataMember(Name = "ResultState", IsRequired = true)]
		public int ResultState {
			get;
			set;
		}

		/// <summary>
		/// Returns a PackagingUnit object including PackagingUnitId and also Attributes.
		/// If the operation was not successful the PackagingUnit object will be null.
		/// The object can be null.
		/// </summary>
		[DataMember(Name = "PackagingUnit", IsRequired = false)]
		public PackagingUnit PackagingUnit {
			get;
			set;
		}

		/// <summary>
		/// Returns a list of human-readable messages.
		/// The object can be null.
		/// </summary>
		[DataMember(Name = "Messages", IsRequired = false)]
		public List<PackagingUnitResultMessage> Messages {
			get;
			set;
		}

		/// <summary>
		/// Log summary. A null PackagingUnit or Messages must not break logging; exceptions are
		/// swallowed.
		/// </summary>
		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("ResultState: '{0}', ", ResultState);
				message.AppendFormatSafe(" PackagingUnit: '{0}', ", PackagingUnit);
				message.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
			} catch  {// Don't check for exceptions here
			}
			return message.ToString();
		}
	}
}

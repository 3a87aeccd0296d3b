using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
	/// <summary>
	/// Messages for the Packaging Service.
	/// </summary>
	[DataContract(Name = "PackagingUnitResultMessage", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class PackagingUnitResultMessage {
		/// <summary>
		/// Constructor
		/// </summary>
		public PackagingUnitResultMessage(string message) {
			// Keeps the message as given. The non-empty rule on Message is not checked here.
			this.Message = message;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public PackagingUnitResultMessage() { }

		/// <summary>
		/// Returns a human readable message.
		/// It must not be null.
		/// It must not be empty.
		/// </summary>
		[DataMember(Name = "Message", IsRequired = true)]
		public string Message {
			get;
			set;
		}

		/// <summary>
		/// Log summary. Exceptions are swallowed.
		/// </summary>
		public override string ToString() {
			var message = new StringBuilder();
			try {
				message.AppendFormatSafe("Message: '{0}', ", Message);
			} catch  {// Don't check for exceptions here
			}
			return message.ToString();
		}
	}
}

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Result of lock online feeders verification
	/// </summary>
	[DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
	public class LockOnlineFeedersResult
	{
		/// <summary>
		/// State of the result. <example>0 for success, 1 for error or warning (further details can be provided in the messages due to non-disclosure)</example>
		/// </summary>
		[DataMember] public int ResultState { get; set; }

		/// <summary>
		/// Information about the locked feeder location
		/// </summary>
		[DataMember] public LockFeederLocationInfo LockFeederLocationInfo { get; set; }

		/// <summary>
		/// List of human-readable messages
		/// </summary>
		[DataMember] public List<string> Messages { get; set; }

		/// <summary>
		/// Log summary of the result. Formatting errors are swallowed, so a partial string can be
		/// returned.
		/// </summary>
		public override string ToString()
		{
			var message = new StringBuilder();
			try
			{
				// LockFeederLocationInfo may be null; it is passed as an object, so no member
				// access happens here.
				message.AppendFormatSafe("LockFeederLocationInfo: '{0}', ", this.LockFeederLocationInfo);
				// ResultState is 0 for success and 1 for error or warning; details go in Messages.
				message.AppendFormatSafe(", ResultState: '{0}', ", ResultState);
				message.AppendFormatSafe(", Messages: '{0}', ", Messages.Log());

			}
			catch
			{
				// Don't check for expceptions here
			}
			return message.ToString();
		}
	}
}

/*
 * Holds a serializable list of LockOnlineFeedersResult items as a reply contract, and turns that
 * list into one log text through ToString.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class LockOnlineFeedersResponse
	{
		[DataMember]
		public List<LockOnlineFeedersResult> LockOnlineFeedersResults { get; set; }

		public LockOnlineFeedersResponse()
		{
			// Starts with an empty list so code building a reply can add results at once; the
			// DataContract serializer skips constructors, so a deserialized reply holds only what
			// the message carried.
			LockOnlineFeedersResults = new List<LockOnlineFeedersResult>();
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Any exception while formatting is swallowed, so logging a reply does not fail on a
			// formatting error and yields whatever text was appended before it.
			try
			{
				sb.AppendFormatSafe("LockOnlineFeedersResults: '{0}', ", LockOnlineFeedersResults.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

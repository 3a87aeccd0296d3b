/*
 * Returns UnverifyPrinterMaterialResult items in a serializable list and formats the list as one
 * log line; the constructor only makes sure a new instance starts with an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterMaterialResponse
	{
		[DataMember]
		public List<UnverifyPrinterMaterialResult> UnverifyPrinterMaterialResults { get; set; }

		public UnverifyPrinterMaterialResponse()
		{
			// Replies built in code can add results at once; a deserialized reply gets only the
			// list the message holds.
			UnverifyPrinterMaterialResults = new List<UnverifyPrinterMaterialResult>();
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Formatting errors are swallowed so that logging the response does not break the
			// caller; the text is then empty.
			try
			{
				sb.AppendFormatSafe(
					"UnverifyPrinterMaterialResults: '{0}', ",
					UnverifyPrinterMaterialResults.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

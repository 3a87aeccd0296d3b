/*
 * Returns UnverifyPrinterToolResult items in a serializable list and formats them as one log line;
 * the constructor only seeds an empty list for instances built in code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterToolResponse
	{
		[DataMember]
		public List<UnverifyPrinterToolResult> UnverifyPrinterToolResults { get; set; }

		public UnverifyPrinterToolResponse()
		{
			// Code building the reply can add results at once; during deserialization this
			// constructor is skipped, so the wire content decides the list.
			UnverifyPrinterToolResults = new List<UnverifyPrinterToolResult>();
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			// A formatting exception is caught and discarded, so ToString then returns an empty
			// string instead of failing the logging call.
			try
			{
				sb.AppendFormatSafe(
					"UnverifyPrinterToolResults: '{0}', ",
					UnverifyPrinterToolResults.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

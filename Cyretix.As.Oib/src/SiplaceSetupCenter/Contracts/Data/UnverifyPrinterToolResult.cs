/*
 * Pairs a PrinterTool with an integer result state and a list of message strings as one
 * serializable result, and formats them for logs with the state first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterToolResult
	{
		[DataMember]
		public PrinterTool PrinterTool { get; set; }

		[DataMember]
		public int ResultState { get; set; }

		/// <summary>
		/// No default is set, so the list is null unless a caller assigns it or the message carries
		/// it.
		/// </summary>
		[DataMember]
		public List<string> Messages { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Parts are appended in order; an exception keeps the earlier parts, for example the
			// state and tool, and loses the messages.
			try
			{
				sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
				sb.AppendFormatSafe("PrinterTool: '{0}', ", PrinterTool);
				sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

/*
 * Carries a single PrinterTool as a serializable verify request and formats it for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class VerifyPrinterToolRequest
	{
		/// <summary>
		/// Has no default; it stays null until set in code or read from the message.
		/// </summary>
		[DataMember]
		public PrinterTool PrinterTool { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// A formatting exception is caught and ignored, so the returned text is then empty.
			try
			{
				sb.AppendFormatSafe("PrinterTool: '{0}', ", PrinterTool);
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

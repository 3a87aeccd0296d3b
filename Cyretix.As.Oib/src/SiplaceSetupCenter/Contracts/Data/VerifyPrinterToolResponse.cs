/*
 * Returns a single PrinterTool as the serializable reply to a verify call and renders it as log
 * text.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class VerifyPrinterToolResponse
	{
		/// <summary>
		/// Null unless the service sets it or the incoming message carries it.
		/// </summary>
		[DataMember]
		public PrinterTool PrinterTool { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Any error while formatting is swallowed, so the log text is empty rather than an
			// exception.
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

/*
 * Wraps a list of PrinterTool items in one serializable request and renders that list as a log
 * line.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterToolRequest
	{
		[DataMember]
		public List<PrinterTool> PrinterTools { get; set; } = new List<PrinterTool>();

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("PrinterTools: '{0}', ", PrinterTools.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

/*
 * Returns a single PrinterMaterial as the serializable reply to a verify call and formats it as a
 * log line.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class VerifyPrinterMaterialResponse
	{
		/// <summary>
		/// Null unless the service fills it in or the received message includes it.
		/// </summary>
		[DataMember]
		public PrinterMaterial PrinterMaterial { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Errors while formatting are discarded, so logging this reply cannot throw from here.
			try
			{
				sb.AppendFormatSafe("PrinterMaterial: '{0}', ", PrinterMaterial);
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

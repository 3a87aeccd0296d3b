/*
 * Carries a printer-capabilities query's data, result state and messages as a WCF data contract,
 * and its ToString builds a one-line log text from them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// This namespace is part of each member's serialized XML name, so both ends of the service
	/// must use the same value.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class GetPrinterCapabilitiesResult
	{
		[DataMember]
		public PrinterCapabilitiesData PrinterCapabilitiesData { get; set; }
		[DataMember]
		public int ResultState { get; set; }
		[DataMember]
		public List<string> Messages { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// PrinterCapabilitiesData is formatted through its own ToString, so an exception there
			// is caught here along with the rest.
			try
			{
				sb.AppendFormatSafe("PrinterCapabilitiesData: '{0}', ", PrinterCapabilitiesData);
				sb.AppendFormatSafe(" ResultState: '{0}', ", ResultState);
				sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
			}
			catch
			{ }
			// If an append throws, the text built before the failure is still returned.
			return sb.ToString();
		}
	}
}

/*
 * Pairs a PrinterMaterial with an integer result state and a list of message strings as one
 * serializable result, and formats all three for logs with the state first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterMaterialResult
	{
		[DataMember]
		public PrinterMaterial PrinterMaterial { get; set; }

		[DataMember]
		public int ResultState { get; set; }

		/// <summary>
		/// Has no default, so it stays null until code sets it or the message supplies it.
		/// </summary>
		[DataMember]
		public List<string> Messages { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// If a step throws, the catch keeps the text already built; for example, the state and
			// material parts stay while the messages part is dropped.
			try
			{
				sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
				sb.AppendFormatSafe("PrinterMaterial: {0}", PrinterMaterial);
				sb.AppendFormatSafe(" Messages: {0}, ", Messages.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

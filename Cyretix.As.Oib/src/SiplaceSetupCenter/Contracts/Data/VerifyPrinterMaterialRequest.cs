/*
 * Carries a single PrinterMaterial as a serializable verify request and formats it for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class VerifyPrinterMaterialRequest
	{
		/// <summary>
		/// Has no default value, so it is null unless the caller sets it or the message contains
		/// it.
		/// </summary>
		[DataMember]
		public PrinterMaterial PrinterMaterial { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// A formatting exception is swallowed, leaving an empty string as the log text.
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

/*
 * Answers the barcode mode query with one flag, IsOnBarcodeMode, which ToString prints in quotes
 * for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
	[DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
	public class IsLineInBarcodeModeResult
	{
		[DataMember]
		public bool IsOnBarcodeMode { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("IsOnBarcodeMode: '{0}', ", IsOnBarcodeMode);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}

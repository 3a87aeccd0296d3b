/*
 * Wraps a list of PrinterMaterial items in one serializable request and formats that list for
 * logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class UnverifyPrinterMaterialRequest
	{
		[DataMember]
		public List<PrinterMaterial> PrinterMaterials { get; set; } = new List<PrinterMaterial>();

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("PrinterMaterials: '{0}', ", PrinterMaterials.Log());
			}
			catch
			{ }
			return sb.ToString();
		}
	}
}

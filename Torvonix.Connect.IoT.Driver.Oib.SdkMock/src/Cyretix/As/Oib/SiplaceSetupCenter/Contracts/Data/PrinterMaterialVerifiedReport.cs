/*
 * Report holding the verified PrinterMaterial, null until assigned.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PrinterMaterialVerifiedReport
    {
        public PrinterMaterial PrinterMaterial { get; set; }
    }
}

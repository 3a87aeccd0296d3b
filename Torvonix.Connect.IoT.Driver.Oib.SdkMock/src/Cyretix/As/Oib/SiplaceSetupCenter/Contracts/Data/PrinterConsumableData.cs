/*
 * A data type with no members, carried by PrinterConsumablesUpdatedReport.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PrinterConsumableData
	{

		public PrinterConsumableData()
		{
		}
	}
}

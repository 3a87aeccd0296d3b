/*
 * Wraps one PrinterConsumableData as a public field, which stays null after the parameterless
 * constructor runs.
 */
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PrinterConsumablesUpdatedReport
	{
        public PrinterConsumableData PrinterConsumableData;

		public PrinterConsumablesUpdatedReport()
		{
		}
	}
}

/*
 * Identifies a printer tool only through a MachineLocator.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PrinterTool
    {
        public MachineLocator Machine { get; set; }

	}
}

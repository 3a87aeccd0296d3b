/*
 * Identifies printer material only through a MachineLocator.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PrinterMaterial
    {
        public MachineLocator Machine { get; set; }

	}
}

/*
 * A machine's configuration, consisting only of its MachineLocator.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class MachineConfiguration
    {
        public MachineLocator MachineLocator { get; set; }

		public MachineConfiguration()
		{
		}
	}
}

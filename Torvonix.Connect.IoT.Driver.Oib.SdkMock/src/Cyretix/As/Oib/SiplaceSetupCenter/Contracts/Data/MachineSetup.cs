using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// The tables set up on one machine.
	/// </summary>
	public class MachineSetup
	{
		public MachineLocator MachineLocator { get; set; }

		public List<Table> Tables { get; set; }

		public MachineSetup()
		{
		}
	}
}

using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Has no members and serves only as a type.
	/// </summary>
	public class MachineSetup
	{
		public MachineSetup()
		{
		}
	}
}

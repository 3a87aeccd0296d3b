/*
 * Bundles the active setup, a machine id and a map of conveyor lanes keyed by an integer into one
 * serialized contract, with a ToString for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class ActiveSetupAndRecipe
	{
		[DataMember]
		public ActiveSetup ActiveSetup { get; set; }
		
		[DataMember]
		public Dictionary<int,ConveyorLane> ConveyorLanes { get; set; }

		[DataMember]
		public string MachineId { get; set; }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// If formatting the lane map throws, the catch keeps the text already written for
			// ActiveSetup and MachineId and returns it.
			try
			{
				sb.AppendFormatSafe("ActiveSetup: '{0}'", ActiveSetup);
				sb.AppendFormatSafe(", MachineId: '{0}'", MachineId);
				sb.AppendFormatSafe(", ConveyorLanes: '{0}'", ConveyorLanes.Log());
			}
			catch{}
			return sb.ToString();
		}
	}
}

/*
 * Asks by machine ID whether changeover tables can move in; the response carries a result state,
 * message texts and move-in readiness entries per table location, both lists starting empty.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class IsMachineReadyForMoveInChangeoverTablesRequest
	{
		public string MachineId { get; set; }
	}
	public class IsMachineReadyForMoveInChangeoverTablesResponse
	{
		public int ResultState { get; set; }

		public List<string> Messages { get; set; } = new List<string>();

		public List<TableLocationMoveIn> TableLocationsMoveIn { get; set; } = new List<TableLocationMoveIn>();

	}
}

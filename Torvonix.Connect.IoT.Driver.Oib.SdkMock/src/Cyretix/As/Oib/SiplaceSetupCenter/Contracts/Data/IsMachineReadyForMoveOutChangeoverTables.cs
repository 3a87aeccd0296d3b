/*
 * Asks by machine ID whether changeover tables can move out; the response carries a result state,
 * message texts and move-out readiness entries per table location, both lists starting empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class IsMachineReadyForMoveOutChangeoverTablesRequest
	{
		public string MachineId { get; set; }
	}
	public class IsMachineReadyForMoveOutChangeoverTablesResponse
	{
		public int ResultState { get; set; }

		public List<string> Messages { get; set; } = new List<string>();

		public List<TableLocationMoveOut> TableLocationsMoveOut { get; set; } = new List<TableLocationMoveOut>();
	}
}

/*
 * Requests moving a changeover table into a station location given by machine ID, location number
 * and device number; the response carries a result state, messages and move-in entries per table
 * location, both lists starting empty.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class MoveChangeoverTableIntoStationLocationRequest
    {
        public string MachineId { get; set; }

        public int LocationNumber { get; set; }

        public int DeviceNumber { get; set; }
    }
	public class MoveChangeoverTableIntoStationLocationResponse
	{
		public int ResultState { get; set; }

		public List<string> Messages { get; set; } = new List<string>();

		public List<TableLocationMoveIn> TableLocationsMoveIn { get; set; } = new List<TableLocationMoveIn>();
	}
}

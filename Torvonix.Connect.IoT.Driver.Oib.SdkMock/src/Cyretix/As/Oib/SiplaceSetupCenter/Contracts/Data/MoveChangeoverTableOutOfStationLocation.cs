/*
 * Requests moving a changeover table out of a station location; unlike the move-in response, this
 * response has an error code and a Messages list that starts null.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class MoveChangeoverTableOutOfStationLocationRequest
	{
		public string MachineId { get; set; }

		public int LocationNumber { get; set; }

		public int DeviceNumber { get; set; }
	}
	public class MoveChangeoverTableOutOfStationLocationResponse
	{
		public int ResultState { get; set; }

		public int ErrorCode { get; set; }

		public List<string> Messages { get; set; }
	}
}

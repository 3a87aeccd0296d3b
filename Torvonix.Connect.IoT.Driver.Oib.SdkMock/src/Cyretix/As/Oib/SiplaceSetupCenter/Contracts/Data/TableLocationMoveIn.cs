/*
 * One table location with its move-in readiness flag and integer error code.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class TableLocationMoveIn
	{
		public bool IsReadyToMoveIn { get; set; }
		public int ErrorCode { get; set; }
		public TableLocation TableLocation { get; set; }
	}
}

/*
 * One table location with its move-out readiness flag and integer error code.
 */
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class TableLocationMoveOut
	{
		public bool IsReadyToMoveOut { get; set; }
		public int ErrorCode { get; set; }
		public TableLocation TableLocation { get; set; }
	}
}

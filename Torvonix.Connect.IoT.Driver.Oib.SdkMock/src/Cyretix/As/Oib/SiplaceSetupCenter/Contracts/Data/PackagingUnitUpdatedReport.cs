using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PackagingUnitUpdatedReport
	{

		/// <summary>
		/// Has no data. The type alone marks the event.
		/// </summary>
		public PackagingUnitUpdatedReport()
		{
		}
	}
}

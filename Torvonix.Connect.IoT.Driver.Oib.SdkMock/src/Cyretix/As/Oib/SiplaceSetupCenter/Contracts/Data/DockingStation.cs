using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Identifies a docking station by its string id. TableLocation refers to it.
	/// </summary>
	public class DockingStation
    {

        /// <summary>
        /// Specifies the identifier of the docking station.
        /// </summary>
        public string DockingStationId { get; set; }

        public DockingStation()
		{
		}
	}
}

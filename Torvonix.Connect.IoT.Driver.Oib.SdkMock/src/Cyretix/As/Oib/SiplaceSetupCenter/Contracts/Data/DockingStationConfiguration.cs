/*
 * Wraps the list of docking stations, which is null until assigned.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class DockingStationConfiguration
    {
        public List<DockingStation> DockingStations { get; set; }

		public DockingStationConfiguration()
		{
		}
	}
}

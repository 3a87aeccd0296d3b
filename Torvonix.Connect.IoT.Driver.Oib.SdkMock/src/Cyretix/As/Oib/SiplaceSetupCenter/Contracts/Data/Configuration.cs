/*
 * Root of the configuration data: one docking station configuration and a list of line
 * configurations, both null until assigned.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class Configuration
    {
        public DockingStationConfiguration DockingStationConfiguration { get; set; }

        public List<LineConfiguration> LineConfigurations { get; set; }

		public Configuration()
		{
		}
	}
}

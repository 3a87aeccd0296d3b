/*
 * A line, named by its line path, with the configurations of its machines; the machine list is
 * null until set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class LineConfiguration
    {
        public List<MachineConfiguration> MachineConfigurations { get; set; }

        public string LinePath { get; set; }

		public LineConfiguration()
		{
		}
	}
}

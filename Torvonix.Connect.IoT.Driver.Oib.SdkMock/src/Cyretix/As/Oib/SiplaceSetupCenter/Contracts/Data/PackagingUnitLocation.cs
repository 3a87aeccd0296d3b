/*
 * Places a packaging unit at a component location within a setup, line, station and machine, all
 * given as paths or IDs; Operator is a plain public field, unlike the other members.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PackagingUnitLocation
	{
        public PackagingUnit PackagingUnit { get; set; }

        public ComponentLocation ComponentLocation { get; set; }

        public string SetupPath { get; set; }

        public string LinePath { get; set; }

        public string StationPath { get; set; }

        public string MachineId { get; set; }

        public string Operator;
    }
}

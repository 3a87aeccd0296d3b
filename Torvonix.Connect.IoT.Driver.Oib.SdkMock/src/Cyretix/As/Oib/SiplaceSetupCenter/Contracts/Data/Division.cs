/*
 * One division, by number, with its cycle count; FeederLocation keeps a list of these.
 */
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class Division
    {
        public int DivisionNumber { get; set; }

        public int CycleCount { get; set; }

        public Division()
		{
		}
	}
}

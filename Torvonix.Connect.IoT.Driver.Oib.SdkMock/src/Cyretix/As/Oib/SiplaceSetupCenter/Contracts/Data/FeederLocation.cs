using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Identifies a component location (table)
	/// </summary>
	public class FeederLocation : TableLocation
    {
       /// <summary>
        /// int, Tape Conveyor PlacementTrack (0 = not available)
        /// </summary>
        public int Track { get; set; }

        /// <summary>
        /// Inherits from TableLocation, so every feeder location also carries the table id,
        /// machine, docking station and location numbers.
        /// </summary>
        public int FeederType { get; set; }

        public string FeederId { get; set; }

        public List<Division> Divisions { get; set; }

        /// <summary>
        /// Cassette level for TRTS setups
        /// </summary>
        public int CassetteLevel { get; set; }

	    public string CassetteId{ get; set; }

		public string CartridgeId { get; set; }

		/// <summary>
		/// Nullable, so a missing value stays apart from 0.
		/// </summary>
		public long? FeederTypeSpiOidLong { get; set; }
	}
}

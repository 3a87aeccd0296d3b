using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Identifies a component location (table)
	/// </summary>
	public class ComponentLocation : FeederLocation
    {
        /// <summary>
        /// Adds division, tower and station track to FeederLocation, so a location can be pinned
        /// below feeder level.
        /// </summary>
        public int Division {get;set;}

		/// <summary>
		/// Cassette level for TRTS setups
		/// </summary>
		public int Level {get;set;}

		public int Tower {get;set;}

		public int StationTrack {get;set;}
	}
}

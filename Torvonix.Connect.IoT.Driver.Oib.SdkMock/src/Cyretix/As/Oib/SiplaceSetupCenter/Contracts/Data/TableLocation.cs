using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Identifies a component location (table)
	/// </summary>
	public class TableLocation
    {
        /// <summary>
		/// A unique ID, mostly the same as TableId in SMAXX. 
		/// This parameter is required for Changeover Tables
		/// </summary>
        public string TableId { get; set; }

        /// <summary>
        /// Unambiguous Machine information
        /// used in order to move tables 
        /// between machines
        /// </summary>
        public MachineLocator Machine { get; set; }

        /// <summary>
        /// Information about station in docking stationunit
        /// </summary>
        public DockingStation DockingStation { get; set; }


		/// <summary>
        /// This parameter could be Default (-1) or a value set by the user, 
        /// i.e. 0-3. If non-default, then Device parameter is set by the driver
        /// </summary>
        public int Location { get; set; }
        
        /// <summary>
        /// Used to define a Docking Station where the table is located.
        /// tableState: 
        /// enter “0” for an empty table space 
        /// enter “1” for a component magazine 
        /// enter “2” to include an incompatible table. 
        /// </summary>
        public int TableState { get; set; }

		/// <summary>
        /// Used to better identify the Docking Station and the location within the station. For example, in Traverse Concept there can be 2 Docking Stations and each has 4 locations, such that, Location=0 may correspond to more than one table in the machine. 
        /// </summary>
        public int Device { get; set; }

        /// <summary>
        /// some tables are travelling through a multi-shot machine, some not, this is info might be needed to prevent the operator from removing a wrong table (definition see siplace help)
        /// </summary>
        public bool IsConstantTable { get; set; }
    }
}

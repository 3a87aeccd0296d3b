using System;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Identifies a machine in the factory. MachineId must be unique across the factory, while
    /// MachineName is unique only within a machine type. LinePath must use the same path separator
    /// as the example shows.
    /// </summary>
    public class MachineLocator 
	{
		/// <summary>
		/// string, Machine serial number or globally unique identifier GUID. ID to identifies the unit within the factory, needs to be unique within the factory
		/// </summary>
		public string MachineId { get; set; }

		/// <summary>
		/// string, Machine name within a machine type
		/// </summary>
		public string MachineName { get; set; }

		/// <summary>
		/// string, Machine Type used by F2. e.g. SiplaceSX2
		/// </summary>
		public string MachineType { get; set; }

		/// <summary>
		/// string, Line name within a production factory
		/// </summary>
		public string LineName { get; set; }


		/// <summary>
		/// string, machine path that is used to identify a machine within a production factory, e.g. Factory/Site01/Depattment01/Line01/M01, path separator must be used as specified in Siplace Xml
		/// </summary>
		public string LinePath { get; set; }
	}


}

using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// The TableRemovedReport contract holds a list of TableLocation, FactoryLocation and the TimeStamp of the event 
    /// </summary>
    [DataContract(Name = "TableRemovedReport", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class TableRemovedReport
    {
        /// <summary>
        /// TableLocations
        /// </summary>
        [DataMember(Name = "TableLocations", IsRequired = true)]
        public List<TableLocation> TableLocations;
		
        /// <summary>
        /// FactoryLocation
        /// </summary>
        [DataMember(Name = "FactoryLocation", IsRequired = false)]
        public string FactoryLocation;
		
        /// <summary>
        /// TimeStamp UTC
        /// </summary>
        [DataMember(Name = "TimeStamp", IsRequired = false)]
        public DateTime TimeStamp;
		
		/// <summary>
		/// Constructor
		/// </summary>
        public TableRemovedReport()
        {
            // Starts with an empty list so the required TableLocations member is always present
            // when sent from here.
            TableLocations = new List<TableLocation>();
            // Defaults to the UTC creation time. Deserialization leaves the received value in
            // place.
            TimeStamp = DateTime.UtcNow;
        }
		
		/// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
		public override string ToString()
		{
            // Builds the log text for the report. Any exception is swallowed.
            StringBuilder results = new StringBuilder();
            try
            {
                results.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
                results.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
                // The label text written here is what appears in the logs for TableLocations.
                results.AppendFormatSafe(" FeederLocations: '{0}', ", TableLocations.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
		
    }
}

/*
 * Carries a set of packaging units with an optional factory location and a UTC time stamp as a
 * data contract message, and renders them as one line of text for logging. The constructor fills
 * in an empty list and the current UTC time, and ToString then reads the three fields in a fixed
 * order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the list of changed PackagingUnits
    /// </summary>
    [DataContract(Name = "LockStateChangedReport", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class LockStateChangedReport
    {
        /// <summary>
        /// PackagingUnits
        /// </summary>
        [DataMember(Name = "PackagingUnits", IsRequired = true)]
        public List<PackagingUnit> PackagingUnits;
		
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
        public LockStateChangedReport()
        {
            // Starts empty so code that builds a report can add units at once;
            // DataContractSerializer does not run this constructor when it reads a message.
            PackagingUnits = new List<PackagingUnit>();
            TimeStamp = DateTime.UtcNow;
        }
		
		/// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
		public override string ToString()
		{
            StringBuilder results = new StringBuilder();
            try
            {
                results.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
                results.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
                // The packaging-unit list appears in the text under the label FeederLocations.
                results.AppendFormatSafe(" FeederLocations: '{0}', ", PackagingUnits.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}

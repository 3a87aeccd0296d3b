/*
 * Bundles a list of packaging-unit management data with an optional factory location and a UTC
 * time stamp as a data contract message, and turns them into log text. Only the list is a required
 * member. The constructor gives it an empty list and stamps the current UTC time, and ToString
 * reads location, time and list in that order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a response for a PackagingUnit, factoryLocation, TimeStamp
    /// </summary>
    [DataContract(Name = "PackagingUnitUpdatedReport", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitUpdatedReport
    {
        /// <summary>
        /// PackagingUnits
        /// </summary>
        [DataMember(Name = "PackagingUnitManagementDataList", IsRequired = true)]
        public List<PackagingUnitManagementData> PackagingUnitManagementDataList;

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
        public PackagingUnitUpdatedReport()
        {
            PackagingUnitManagementDataList = new List<PackagingUnitManagementData>();
            // Records construction time, not send time: a report built at 10:00 UTC and sent at
            // 10:05 still carries 10:00 unless a caller overwrites it.
            TimeStamp = DateTime.UtcNow;
        }

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            StringBuilder results = new StringBuilder();
            // Any exception while formatting is caught and dropped, so the caller gets whatever
            // text was appended before it.
            try
            {
                results.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
                results.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
                results.AppendFormatSafe(" PackagingUnitManagementDataList: '{0}', ", PackagingUnitManagementDataList.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}

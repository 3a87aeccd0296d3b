using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PackagingUnitConsumedReport
	{
        /// <summary>
        /// The three lists are independent. Nothing here links an entry in PackagingUnits to an
        /// entry in either location list by index.
        /// </summary>
        public List<PackagingUnit> PackagingUnits;
        public List<PackagingUnitLocation> PackagingUnitLocations;
        /// <summary>
        /// Locations that still hold material after the consumption.
        /// </summary>
        public List<PackagingUnitLocation> RemainingPackagingUnitLocations;

        /// <summary>
        /// The factory location
        /// </summary>
        public string FactoryLocation;

        /// <summary>
        /// Date and time of the event, e.g. utc
        /// </summary>
        public DateTime TimeStamp;
    }
}

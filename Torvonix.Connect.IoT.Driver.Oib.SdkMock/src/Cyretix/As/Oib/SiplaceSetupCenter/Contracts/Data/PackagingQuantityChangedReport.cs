using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PackagingQuantityChangedReport
	{
        /// <summary>
        /// One entry per changed unit. All entries share the report's FactoryLocation and
        /// TimeStamp.
        /// </summary>
        public List<PackagingUnitQuantityData> PackagingUnitQuantities;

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

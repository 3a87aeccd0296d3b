using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class FeederPlacedReport
	{
        /// <summary>
        /// Plain field that is null until assigned. One report can cover several feeders.
        /// </summary>
        public List<FeederLocation> FeederLocations;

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

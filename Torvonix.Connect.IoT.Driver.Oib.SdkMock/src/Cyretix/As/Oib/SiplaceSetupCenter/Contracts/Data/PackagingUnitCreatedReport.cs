using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class PackagingUnitCreatedReport
	{
        /// <summary>
        /// One entry per created unit, each with its own date and source.
        /// </summary>
        public List<PackagingUnitManagementData> PackagingUnitManagementDataList;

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

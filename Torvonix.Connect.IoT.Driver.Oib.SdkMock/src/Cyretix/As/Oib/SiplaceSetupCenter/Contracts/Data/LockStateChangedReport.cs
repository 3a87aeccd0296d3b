using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class LockStateChangedReport
	{
        /// <summary>
        /// The units whose lock state changed. Each unit carries its own LockInfos.
        /// </summary>
        public List<PackagingUnit> PackagingUnits;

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

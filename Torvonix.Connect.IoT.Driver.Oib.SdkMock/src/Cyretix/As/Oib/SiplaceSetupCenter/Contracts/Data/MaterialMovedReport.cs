using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class MaterialMovedReport
	{
        /// <summary>
        /// Date and time of the event, e.g. utc
        /// </summary>
        public DateTime TimeStamp;

        /// <summary>
        /// Every move in a report shares the report's FactoryLocation, but each move keeps its own
        /// TimeStamp.
        /// </summary>
        public List<MaterialMoveData> MaterialMovementData;

        /// <summary>
        /// The factory location
        /// </summary>
        public string FactoryLocation;
    }
}

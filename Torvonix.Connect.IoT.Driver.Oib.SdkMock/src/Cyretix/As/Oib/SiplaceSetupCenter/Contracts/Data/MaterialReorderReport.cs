using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class MaterialReorderReport
	{
        /// <summary>
        /// Date and time of the event, e.g. utc
        /// </summary>
        public DateTime TimeStamp;

        /// <summary>
        /// Reorders
        /// </summary>
        public List<MaterialReorderData> Reorders;

        /// <summary>
        /// The factory location
        /// </summary>
        public string FactoryLocation;
    }
}

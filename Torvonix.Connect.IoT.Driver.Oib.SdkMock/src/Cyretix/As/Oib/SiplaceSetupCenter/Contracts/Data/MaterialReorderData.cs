using System;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class MaterialReorderData
	{
        /// <summary>
        /// Date and time of the event, e.g. utc
        /// </summary>
        public DateTime TimeStamp;

        /// <summary>
        /// Location
        /// </summary>
        public ComponentLocation Location;

        /// <summary>
        /// The line where this material is used
        /// </summary>
        public string Line;

        /// <summary>
        /// Component
        /// </summary>
        public string Component;
    }
}

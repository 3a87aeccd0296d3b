using System;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class PackagingUnitManagementData
	{
        /// <summary>
        /// PackagingUnit
        /// </summary>
        public PackagingUnit PackagingUnit;

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// The factory enumeration of change source
        /// </summary>
        public int Source;
    }
}

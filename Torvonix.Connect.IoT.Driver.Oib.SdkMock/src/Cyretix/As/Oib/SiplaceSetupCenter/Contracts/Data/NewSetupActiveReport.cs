using System;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class NewSetupActiveReport
	{
        /// <summary>
        /// Name of the active setup
        /// </summary>
        public string SetupName;

        /// <summary>
        /// Name of the Station where the setup is active
        /// </summary>
        public string StationName;

        /// <summary>
        /// Machine where the is active
        /// </summary>
        public MachineLocator Machine;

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

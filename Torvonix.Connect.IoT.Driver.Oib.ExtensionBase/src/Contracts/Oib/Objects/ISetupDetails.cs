using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle setup information
    /// </summary>
    public interface ISetupDetails
    {
        /// <summary>
        /// Setup Full Path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Station
        /// </summary>
        List<IStationDetails> Stations { get; set; }
    }
}

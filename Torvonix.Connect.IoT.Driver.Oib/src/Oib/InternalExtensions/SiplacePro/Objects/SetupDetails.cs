/*
 * Lists the stations of one setup under the setup's full path. The station list starts empty.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class SetupDetails : ISetupDetails
    {
        public string FullPath { get; set; }
        public List<IStationDetails> Stations { get; set; } = new List<IStationDetails>();

    }
}

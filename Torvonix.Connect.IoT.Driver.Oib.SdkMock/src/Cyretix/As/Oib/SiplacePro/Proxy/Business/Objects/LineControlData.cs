/*
 * LineControlData maps each device Identity to its connection info in a dictionary that starts
 * empty, and ProductionDataManager exposes one LineControlData.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class LineControlData
    {
        /// <summary>
        /// Key: the MachineId (empty key for PPS)
        /// </summary>
        public Dictionary<Identity, DeviceConnectionInfo> ConnectionInformation { get; } = new Dictionary<Identity, DeviceConnectionInfo>();
    }

    public class ProductionDataManager
    {

        /// <summary>
        /// Get-only with no initializer, so it is null unless a constructor assigns it.
        /// </summary>
        public LineControlData LineControlData { get; } 

    }
}

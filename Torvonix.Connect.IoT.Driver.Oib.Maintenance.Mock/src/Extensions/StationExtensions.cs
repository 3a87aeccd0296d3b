using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Extensions
{
    public static class StationExtensions
    {
        #region Public Methods

        /// <summary>
        /// Adds or refreshes the station in the shared stations map, keyed by MachineId. It
        /// returns a separate single-entry map whose Model is always empty.
        /// </summary>
        public static Dictionary<string, IStationData> ParseToStationData(this IOibCore oibCore, StationIdentification stationIdentification, Dictionary<string, IStationData> stations)
        {
            string stationSerialNumber = stationIdentification.MachineId;

            // An existing entry is updated in place rather than replaced, so references already
            // held to it see the new values.
            if (stations.ContainsKey(stationSerialNumber))
            {
                stations[stationSerialNumber].SerialNumber = stationIdentification.MachineId;
                stations[stationSerialNumber].FullPath = stationIdentification.StationFullPath;
                stations[stationSerialNumber].FriendlyName = oibCore.ResolveStationName(stationIdentification.StationFullPath);
                stations[stationSerialNumber].LineFullPath = stationIdentification.LineFullPath;
            }
            else
            {
                stations[stationSerialNumber] = new StationData()
                {
                    SerialNumber = stationIdentification.MachineId,
                    FullPath = stationIdentification.StationFullPath,
                    FriendlyName = oibCore.ResolveStationName(stationIdentification.StationFullPath),
                    LineFullPath = stationIdentification.LineFullPath
                };
            }
            // The returned object is a fresh instance and not the one stored in stations, so
            // changes to it do not reach the shared map.
            Dictionary<string, IStationData> retVal = new Dictionary<string, IStationData>();
            retVal.Add(stationSerialNumber, new StationData()
            {
                SerialNumber = stationSerialNumber,
                FullPath = stationIdentification.StationFullPath,
                FriendlyName = oibCore.ResolveStationName(stationIdentification.StationFullPath),
                LineFullPath = stationIdentification.LineFullPath,
                Model = ""
            });
            return retVal;
        }

        #endregion
    }

}

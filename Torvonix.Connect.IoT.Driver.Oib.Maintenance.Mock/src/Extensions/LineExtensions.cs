/*
 * Keeps a caller-owned map of lines, keyed by full path, in step with a station's identification,
 * and returns a separate one-entry map for that station. Friendly names come from the core's
 * ResolveLineName.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Extensions
{
    public static class LineExtensions
    {
        #region Public Methods
        
        /// <summary>
        /// Records the station's line in the shared lines map, adding it or refreshing its names.
        /// It returns a new map that holds one entry keyed by the station's MachineId.
        /// </summary>
        public static Dictionary<string, ILineData> ParseToLineData(this IOibCore oibCore, StationIdentification stationIdentification, Dictionary<string, ILineData> lines)
        {
            
            // The line path is the key, so stations on the same line share one entry.
            string path = stationIdentification.LineFullPath;

            // An existing entry keeps its object and only its names are rewritten, so references
            // held elsewhere see the refreshed friendly name.
            if (lines.ContainsKey(path))
            {
                lines[path].FullPath = path;
                lines[path].FriendlyName = oibCore.ResolveLineName(path);
            }
            else
            {
                lines[path] = new LineData()
                {
                    FullPath = path,
                    FriendlyName = oibCore.ResolveLineName(path)
                };
            }
            // Built from a fresh LineData rather than the stored one, so edits to the result do
            // not reach the shared map.
            Dictionary<string, ILineData> retVal = new Dictionary<string, ILineData>();
            string stationSerialNumber = stationIdentification.MachineId;
            retVal.Add(stationSerialNumber, new LineData()
            {
                FullPath = stationIdentification.LineFullPath,
                FriendlyName = oibCore.ResolveLineName(stationIdentification.LineFullPath)
            });
            return retVal;
        }

        #endregion
    }

}

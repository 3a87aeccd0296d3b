/*
 * Answers maintenance data queries from three public dictionaries that callers fill beforehand.
 * Service and maintenance data is returned whole. Equipment and setup queries first narrow by line
 * full path when one is given, or merge all lines when not. They then keep only the requested
 * machine IDs.
 */
using System.Collections.Generic;
using System.Linq;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance
{
    public class MaintenanceWcfService : IMaintenanceDataSource
    {
        /// <summary>
        /// Passed as is to every GetServiceAndMaintenanceData response; the contents of that
        /// request are not read.
        /// </summary>
        public Dictionary<string, StationServiceAndMaintenanceResponseData> StationServiceAndMaintenanceData = new Dictionary<string, StationServiceAndMaintenanceResponseData>();
        /// <summary>
        /// Outer key is a line full path and inner key a machine ID; GetEquipmentConfiguration
        /// reads both levels.
        /// </summary>
        public Dictionary<string, Dictionary<string, EquipmentConfigurationResponseData>> EquipmentConfigurations = new Dictionary<string, Dictionary<string, EquipmentConfigurationResponseData>>();
        /// <summary>
        /// Same two-level shape as EquipmentConfigurations: line full path, then machine ID.
        /// </summary>
        public Dictionary<string, Dictionary<string, SetupConfigurationResponseData>> SetupConfigurations = new Dictionary<string, Dictionary<string, SetupConfigurationResponseData>>();

        #region IMaintenanceDataSource

        public GetServiceAndMaintenanceDataResponse GetServiceAndMaintenanceData(GetServiceAndMaintenanceDataRequest request)
        {
            return new GetServiceAndMaintenanceDataResponse(StationServiceAndMaintenanceData);
        }

        public GetEquipmentConfigurationResponse GetEquipmentConfiguration(GetEquipmentConfigurationRequest request)
        {
            // TryGetValue below sets this to null on a miss, so that case is reset to an empty
            // dictionary before filtering.
            var lineEquipmentConfiguration = new Dictionary<string, EquipmentConfigurationResponseData>();
            
            // Get the line equipment configuration if "LineFullPath" is informed 
            if (!string.IsNullOrWhiteSpace(request.LineFullPath))
            {
                // Get the line equipment configuration
                if (!EquipmentConfigurations.TryGetValue(request.LineFullPath, out lineEquipmentConfiguration))
                {
                    lineEquipmentConfiguration = new Dictionary<string, EquipmentConfigurationResponseData>();
                }
            }
            else
            {
                // With no line given, the machines of every line are merged; a machine ID stored
                // under two lines makes ToDictionary throw ArgumentException.
                lineEquipmentConfiguration = EquipmentConfigurations.Values.SelectMany(i => i).ToDictionary(i => i.Key, i => i.Value);
            }

            Dictionary<string, EquipmentConfigurationResponseData> configurations;
            // Null or empty MachineIds means no filter; e.g. IDs {M1, M9} against stored M1 and M2
            // return only M1, since unknown IDs are skipped.
            if (request.MachineIds != null && request.MachineIds.Any())
            {
                configurations = lineEquipmentConfiguration
                    .Where(i => request.MachineIds.Contains(i.Key))
                    .ToDictionary(i => i.Key, i => i.Value);
            }
            else
            {
                // Copied so the response does not hold the stored per-line dictionary itself.
                configurations = lineEquipmentConfiguration.ToDictionary(i => i.Key, i => i.Value);
            }

            return new GetEquipmentConfigurationResponse(configurations);
        }

        /// <summary>
        /// Mirrors GetEquipmentConfiguration over SetupConfigurations, with the same null reset,
        /// merge and machine filter.
        /// </summary>
        public GetSetupConfigurationResponse GetSetupConfiguration(GetSetupConfigurationRequest request)
        {
            var lineSetupConfiguration = new Dictionary<string, SetupConfigurationResponseData>();
            
            // Get the line setup  configuration if "LineFullPath" is informed 
            if (!string.IsNullOrWhiteSpace(request.LineFullPath))
            {
                // Get the line setup configuration
                if (!SetupConfigurations.TryGetValue(request.LineFullPath, out lineSetupConfiguration))
                {
                    lineSetupConfiguration = new Dictionary<string, SetupConfigurationResponseData>();
                }
            }
            else
            {
                // Merging all lines throws ArgumentException if one machine ID appears under two
                // lines.
                lineSetupConfiguration = SetupConfigurations.Values.SelectMany(i => i)
                .ToDictionary(i => i.Key, i => i.Value);
            }

            Dictionary<string, SetupConfigurationResponseData> configurations;

            if (request.MachineIds != null && request.MachineIds.Any())
            {
                configurations = lineSetupConfiguration
                    .Where(i => request.MachineIds.Contains(i.Key))
                    .ToDictionary(i => i.Key, i => i.Value);
            }
            else
            {
                configurations = lineSetupConfiguration.ToDictionary(i => i.Key, i => i.Value);
            }

            return new GetSetupConfigurationResponse(configurations);
        }
        #endregion
    }
}

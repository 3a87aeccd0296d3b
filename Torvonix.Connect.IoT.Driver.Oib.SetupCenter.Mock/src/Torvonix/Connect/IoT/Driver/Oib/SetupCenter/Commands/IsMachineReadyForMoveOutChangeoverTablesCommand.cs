/*
 * Checks whether a changeover table can be moved out of one table location of a station on a named
 * line, and on success stores the reported device number for that location on the station data.
 * ValidateCommand requires the extension to be enabled and Line, Station and Location to be
 * present and non-empty. ExecuteCommand resolves line and station, then queries the
 * SetupCenterHandler chosen by EnableMode. Failures are logged and thrown, and success returns
 * true.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    public class IsMachineReadyForMoveOutChangeoverTablesCommand : CommandBase
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;

        private IDriverLogger m_Log;
        /// <summary>
        /// Holds handlers keyed by a line path string; the empty key holds the single
        /// enterprise-wide handler.
        /// </summary>
        private ILineHandlers<SetupCenterHandler> m_LineData;

        /// <summary>
        /// GetRequiredService throws during construction if any of these services is unregistered.
        /// </summary>
        public IsMachineReadyForMoveOutChangeoverTablesCommand(IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.IsMachineReadyForMoveOutChangeoverTables";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<Common.ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<SetupCenterHandler>>();
        }

        /// <summary>
        /// Either returns true or throws after logging; it never returns false.
        /// </summary>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                var err = $"Ignoring '{Name}' command since 'EnableSetupCenter' is set to 'None'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            // An empty value counts as missing, so a parameter sent as "" fails here.
            if (!commandData.Parameters.ContainsKey("Line") || commandData.Parameters.Get("Line", "") == "")
            {
                var err = $"Command '{Name}' requires mandatory parameter 'Line'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            if (!commandData.Parameters.ContainsKey("Station") || commandData.Parameters.Get("Station", "") == "")
            {
                var err = $"Command '{Name}' requires mandatory parameter 'Station'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            if (!commandData.Parameters.ContainsKey("Location") || commandData.Parameters.Get("Location", "") == "")
            {
                var err = $"Command '{Name}' requires mandatory parameter 'Location'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            string line = commandData.Parameters.Get("Line", "");
            string station = commandData.Parameters.Get("Station", "");
            // Converts the text parameter to an int, for example "2" to 2, and that int is later
            // compared with each table location's Location.
            int location = commandData.Parameters.Get("Location", "0").ToString().ToInt();


            // Matches the parameter against a line's Name or its FullPath and takes the first hit;
            // null means no line matched.
            var lineData = m_SharedServices.OibCore.Lines.FirstOrDefault(l => l.Value.Name.IsEqualTo(line) || l.Value.FullPath.IsEqualTo(line)).Value;
            if (lineData == null)
            {
                var err = $"Line '{line}' was not found while executing command '{Name}'";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            List<IStationData> stations = m_SharedServices.OibSiplacePro.GetStations(lineData.FullPath, true);
            // The station must equal its FullPath or FriendlyName exactly.
            IStationData targetStation = stations.FirstOrDefault(s => s.FullPath == station || s.FriendlyName == station);
            if (targetStation == null)
            {
                var err = $"Station '{station}' was not found in line '{line}' while executing command '{Name}'";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }

            // OnePerEnterprise routes every line to the handler under the empty key. Other modes
            // route by the line's FullPath.
            string _lineFullPath = m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise ? "" : lineData.FullPath;
            IsMachineReadyForMoveOutChangeoverTablesResponse response =  m_LineData.Get(_lineFullPath).IsMachineReadyForMoveOutChangeoverTables(targetStation, lineData);
            m_SharedServices.Log.Info($"IsMachineReadyForMoveOutChangeoverTables for station '{station}' result: {response.ResultState}");
            // Only ResultState 1 continues to the location checks. Anything else throws with the
            // response messages joined by CRLF.
            if (response.ResultState == 1)
            {
                // A null TableLocationsMoveOut list or no matching location gives a not-found
                // error. A match that is not ready to move out reports its ErrorCode and the
                // resolved description.
                TableLocationMoveOut tableLocation = response.TableLocationsMoveOut?.FirstOrDefault(tl => tl.TableLocation.Location == location);
                if (tableLocation == null)
                {
                    var err = $"Unable to find table location '{location}' in station '{station}'";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                else if (!tableLocation.IsReadyToMoveOut)
                {
                    var err = $"Table location '{location}' in station '{station}' is NOT ready to move out. ErrorCode='{tableLocation.ErrorCode}'. {COTErrorCodes.ResolveCode(tableLocation.ErrorCode)}";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                // The device number is nullable, and without it the location cannot be associated.
                int? deviceNumber = tableLocation?.TableLocation?.Device;
                if (deviceNumber == null)
                {
                    var err = $"Unable to determine the determine the device number for station '{station}', location '{location}'";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                // The location's string form is the key, so location 2 is "2". A new LocationData
                // is added when absent so the lookup below succeeds.
                if (!targetStation.Locations.ContainsKey(location.ToString()))
                    targetStation.Locations.Add(location.ToString(), new LocationData { Location = location.ToString() });

                // Updates and logs only on a changed device number, leaving an identical stored
                // value untouched.
                if (targetStation.Locations[location.ToString()].DeviceNumber != deviceNumber)
                {
                    targetStation.Locations[location.ToString()].DeviceNumber = deviceNumber;
                    m_SharedServices.Log.Info($"Associated the station, '{station}', location '{location}', with the Device Number '{deviceNumber}'");
                }

                return true;
            }
            else
                throw new Exception($"station '{station}' is not ready for COT movements. " + string.Join("\r\n", response.Messages));

        }
    }
}

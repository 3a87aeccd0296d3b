/*
 * Checks whether a changeover table can be moved in at one table location of a station on a named
 * line, and on success records the reported device number on that station's location data.
 * ValidateCommand rejects the command when the extension is disabled or when Line, Station or
 * Location is missing or empty. ExecuteCommand resolves the line through OibCore and the station
 * through OibSiplacePro. It then asks the SetupCenterHandler that EnableMode selects. Every
 * failure is logged through the shared log and raised as an exception, and success returns true.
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
    public class IsMachineReadyForMoveInChangeoverTablesCommand : CommandBase
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;

        private IDriverLogger m_Log;
        /// <summary>
        /// Holds handlers looked up by a line path string, or by the empty string when one handler
        /// serves the whole enterprise.
        /// </summary>
        private ILineHandlers<SetupCenterHandler> m_LineData;

        /// <summary>
        /// All four services are resolved with GetRequiredService, so construction throws if any of
        /// them is not registered.
        /// </summary>
        public IsMachineReadyForMoveInChangeoverTablesCommand(IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.IsMachineReadyForMoveInChangeoverTables";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<Common.ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<SetupCenterHandler>>();
        }

        /// <summary>
        /// Returns true only when every check passes; a failed check logs its message and throws
        /// rather than returning false.
        /// </summary>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                var err = $"Ignoring '{Name}' command since 'EnableSetupCenter' is set to 'None'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            // A key that is present but holds an empty string is rejected just like a missing key.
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
            // Location arrives as text and is converted to an int, so "3" becomes 3; the "0"
            // default applies only when the key is absent.
            int location = commandData.Parameters.Get("Location", "0").ToString().ToInt();

            // A line matches on either its Name or its FullPath, and the first match wins; a null
            // result here means no line matched.
            var lineData = m_SharedServices.OibCore.Lines.FirstOrDefault(l => l.Value.Name.IsEqualTo(line) || l.Value.FullPath.IsEqualTo(line)).Value;
            if (lineData == null)
            {
                var err = $"Line '{line}' was not found while executing command '{Name}'";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            List<IStationData> stations = m_SharedServices.OibSiplacePro.GetStations(lineData.FullPath, true);
            // Station matching uses exact string equality on FullPath or FriendlyName.
            IStationData targetStation = stations.FirstOrDefault(s => s.FullPath == station || s.FriendlyName == station);
            if (targetStation == null)
            {
                var err = $"Station '{station}' was not found in line '{line}' while executing command '{Name}'";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }

            // In OnePerEnterprise mode every line shares the handler stored under the empty key.
            // In any other mode the handler is picked by the line's FullPath, so a line with
            // FullPath "Line1" uses the handler keyed "Line1".
            string _lineFullPath = m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise ? "" : lineData.FullPath;
            IsMachineReadyForMoveInChangeoverTablesResponse response =  m_LineData.Get(_lineFullPath).IsMachineReadyForMoveInChangeoverTables(targetStation, lineData);
            m_SharedServices.Log.Info($"IsMachineReadyForMoveInChangeoverTables for station '{station}', location '{location}', result: {response.ResultState}");
            // ResultState 1 is the only success value. Any other value skips the per-location
            // checks and throws with the response messages joined by CRLF, so messages "A" and "B"
            // become "A\r\nB".
            if (response.ResultState == 1)
            {
                // The requested location must appear in TableLocationsMoveIn, and a null list
                // counts as not found. A matching entry that is not ready adds its ErrorCode, and
                // the text COTErrorCodes resolves for it, to the error.
                TableLocationMoveIn tableLocation = response.TableLocationsMoveIn?.FirstOrDefault(tl => tl.TableLocation.Location == location);
                if (tableLocation == null)
                {
                    var err = $"Unable to find table location '{location}' in station '{station}'";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                else if (!tableLocation.IsReadyToMoveIn)
                {
                    var err = $"Table location '{location}' in station '{station}' is NOT ready to move in. ErrorCode='{tableLocation.ErrorCode}'. {COTErrorCodes.ResolveCode(tableLocation.ErrorCode)}";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                // The device number is nullable and must be known before the station's location
                // data is updated.
                int? deviceNumber = tableLocation?.TableLocation?.Device;
                if (deviceNumber == null)
                {
                    var err = $"Unable to determine the determine the device number for station '{station}', location '{location}'";
                    m_SharedServices.Log.Error(err);
                    throw new Exception(err);
                }
                // Location entries are keyed by the location number as text, so location 3 lives
                // under "3". A missing entry is created first so the indexer below finds it.
                if (!targetStation.Locations.ContainsKey(location.ToString()))
                    targetStation.Locations.Add(location.ToString(), new LocationData { Location = location.ToString() });

                // The number is written, and the association logged, only when it differs from the
                // stored value, so a repeated check with the same result changes nothing.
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

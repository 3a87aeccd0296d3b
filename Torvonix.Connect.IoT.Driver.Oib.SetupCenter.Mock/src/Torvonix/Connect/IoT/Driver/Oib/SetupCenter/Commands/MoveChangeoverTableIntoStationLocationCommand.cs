/*
 * Handles a command that moves a changeover table into a numbered location of a station on a
 * production line. ValidateCommand logs and throws when the setup center mode is None or when
 * Line, Station or Location is missing or empty. ExecuteCommand finds the line in the core line
 * list, then finds the station among that line's stations. It picks a line handler by a key that
 * depends on EnableMode and passes it the station, location index and line. A failed lookup or a
 * handler result other than 1 ends in an exception, and success returns true.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    public class MoveChangeoverTableIntoStationLocationCommand : CommandBase
    {

        private SharedServices m_SharedServices;

        private ExtensionSettings m_ExtensionSettings;
        private IDriverLogger m_Log;

        /// <summary>
        /// Per-line handler store; ExecuteCommand fetches one handler by key, which is the empty
        /// string under OnePerEnterprise and the line's full path otherwise.
        /// </summary>
        private ILineHandlers<SetupCenterHandler> m_LineData;

        #region Constructor

        public MoveChangeoverTableIntoStationLocationCommand(IServiceProvider provider) : base(provider)
        {
            // Set provider name
            Name = "SetupCenter.Command.MoveChangeoverTableIntoStationLocation";

            // Get services
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<SetupCenterHandler>>();
        }

        #endregion

        #region Protected Methods

        // Override ValidateCommand to provide command validation. For example, you can validate if mandatory parameters are included, or if they are of the right type, or if they have the correct values

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // 1: Confirm Setup Center Enabled
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                // The mode check comes before the parameter checks, so with mode None a command
                // that also lacks parameters reports the mode error.
                var validationError = $"Ignoring '{Name}' command since 'EnableSetupCenter' is set to 'None'.";
                m_SharedServices.Log.Error(validationError);

                throw new Exception(validationError);
            }

            // 2: Confirm input 'line'
            if (!commandData.Parameters.ContainsKey("Line") || commandData.Parameters.Get("Line", "") == "")
            {
                // A key that is present but holds an empty string is rejected the same way as a
                // missing key.
                var validationError = $"Command '{Name}' requires mandatory parameter 'Line'.";
                m_SharedServices.Log.Error(validationError);

                throw new Exception(validationError);
            }

            // 3: Confirm input 'station'
            if (!commandData.Parameters.ContainsKey("Station") || commandData.Parameters.Get("Station", "") == "")
            {
                var validationError = $"Command '{Name}' requires mandatory parameter 'Station'.";
                m_SharedServices.Log.Error(validationError);

                throw new Exception(validationError);
            }

            // 4: Confirm input 'location'
            if (!commandData.Parameters.ContainsKey("Location") || commandData.Parameters.Get("Location", "") == "")
            {
                // Only presence is checked here; whether Location is a number is not tested until
                // ExecuteCommand converts it.
                var validationError = $"Command '{Name}' requires mandatory parameter 'Location'.";
                m_SharedServices.Log.Error(validationError);

                throw new Exception(validationError);
            }

            return true;

        }

        // Override ExecuteCommand to include the logic needed to execute the command
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            var lineName = commandData.Parameters.Get("Line", "");
            var stationName = commandData.Parameters.Get("Station", "");
            // The value is turned into text and then into an int through ToInt; once validation
            // has passed, Location is present and non-empty, so the "0" default is not used.
            var locationIndex = commandData.Parameters.Get("Location", "0").ToString().ToInt();

            // Lines is enumerated as key/value pairs and matched on Name or FullPath through
            // IsEqualTo; with no match FirstOrDefault yields a default pair whose Value is null,
            // which the next check catches.
            var line = m_SharedServices.OibCore.Lines.FirstOrDefault(l => l.Value.Name.IsEqualTo(lineName) || l.Value.FullPath.IsEqualTo(lineName)).Value;
            if (line == null)
            {
                var errorMsg = $"Line '{lineName}' was not found while executing command '{Name}'";
                m_SharedServices.Log.Error(errorMsg);

                throw new Exception(errorMsg);
            }

            var stations = m_SharedServices.OibSiplacePro.GetStations(line.FullPath, true);
            // Stations are matched with plain ==, an exact case-sensitive comparison on FullPath
            // or FriendlyName, unlike the IsEqualTo match used for the line.
            var stationData = stations.FirstOrDefault(s => s.FullPath == stationName || s.FriendlyName == stationName);
            if (stationData == null)
            {
                var errorMsg = $"Station '{stationName}' was not found in line '{lineName}' while executing command '{Name}'";
                m_SharedServices.Log.Error(errorMsg);

                throw new Exception(errorMsg);
            }

            // Example: under OnePerEnterprise every line shares the handler stored under "", while
            // in other modes a line whose FullPath is X uses the handler stored under X.
            var key = m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise ? "" : line.FullPath;

            // The result is logged before it is checked, so failed moves also appear in the info
            // log with their state.
            var result = m_LineData.Get(key).MoveChangeoverTableIntoStationLocation(stationData, locationIndex, line);
            m_SharedServices.Log.Info($"MoveChangeoverTableIntoStationLocation for station '{stationName}' result: {result.ResultState}");

            // Any state other than 1 counts as failure; the handler's messages are joined with
            // CRLF, e.g. "a" and "b" become "a\r\nb" in the exception text.
            if (result.ResultState != 1) throw new Exception(
                $"station '{stationName}' is not ready for COT movements. {string.Join("\r\n", result.Messages)}");

            // Callers only receive true; the handler's result object is not passed back.
            return true;
        }

        #endregion
    }
}

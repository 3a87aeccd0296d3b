/*
 * Handles the command that reads the current machine setups of one line and returns them
 * serialized. ValidateCommand checks the enable mode and the LineFullPath parameter, then stores
 * the line path, the optional MachineId and, when MachineId is empty, the serial numbers of the
 * line's stations in instance fields. ExecuteCommand reads those fields, so it depends on
 * ValidateCommand having run first for the same command on this instance. In both enable modes the
 * line is found by its full path: OnePerLine asks the handler stored under that line's key, and
 * OnePerEnterprise asks the single handler returned by Get without a key.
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

using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    /// <summary>
    /// Command executor class
    /// </summary>
    public class GetActualSetupsCommand : CommandBase
    {
        
        /// <summary>
        /// Class to instantiate something
        /// </summary>
        /// <param name="provider">Service Provider.</param>
        /// <returns>Object containing the instantiated class.</returns>
        public GetActualSetupsCommand(System.IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.GetActualSetups";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<SetupCenterHandler>>();

        }

        /// <summary>
        /// This method is used to validate the MQTT message.
        /// </summary>
        /// <param name="commandData">Command data.</param>
        /// <returns>True if it is valid, otherwise false.</returns>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // None disables the extension, so the command is rejected by logging and throwing
            // rather than by returning false.
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                var errorMessage = $"Ignoring '{Name}' command since 'EnableSetupCenter' is set to 'None'.";
                m_Log.Error(errorMessage);
                throw new System.Exception(errorMessage);
            }

            // A missing parameter falls back to the empty string, so an absent LineFullPath and an
            // empty one both fail the next check.
            lineFullPath = commandData.Parameters.Get("LineFullPath", string.Empty);
            if (string.IsNullOrEmpty(lineFullPath))
            {
                var errorMessage = $"Command '{Name}' received with an empty Line.";
                m_Log.Error(errorMessage);
                throw new System.Exception(errorMessage);
            }

            // In OnePerLine mode the path must be known to the line handlers, so an unknown line
            // is rejected here instead of in ExecuteCommand.
            if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine && !string.IsNullOrEmpty(lineFullPath) && !m_LineData.Contains(lineFullPath))
            {
                var errorMessage = $"Command '{Name}' received for an invalid Line:'{lineFullPath}'";
                m_Log.Error(errorMessage);
                throw new System.Exception(errorMessage);
            }

            // When a MachineId is given, machineIds is left as it is; ExecuteCommand tests
            // machineId first, so the list is not used in that case.
            machineId = commandData.Parameters.Get("MachineId", string.Empty);
            if (string.IsNullOrEmpty(machineId))
            {
                // Stations without a serial number are skipped, so the list can stay empty, and
                // ExecuteCommand then returns an empty result; for example, stations with serials
                // "A", null and "" give machineIds ["A"].
                List<IStationData> stations = m_SharedServices.OibSiplacePro.GetStations(lineFullPath,true,null);
                // The list lives on the command instance, so clearing it keeps serial numbers from
                // an earlier command out of this one.
                machineIds.Clear();
                m_Log.Info($"Command '{Name}' received with empty MachineId. Will search for existing MachineIds on the line '{lineFullPath}'...");
                foreach (var station in stations)
                {
                    if (station != null && station.SerialNumber != null && !string.IsNullOrEmpty(station.SerialNumber))
                    {
                        machineIds.Add(station.SerialNumber);
                        m_Log.Info($"Found Station '{station.FullPath}' with MachineId '{station.SerialNumber}' on Line '{lineFullPath}'.");
                    }
                }
            }
            return true;
        }

        private readonly Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions.SharedServices m_SharedServices;
        private readonly Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common.ExtensionSettings m_ExtensionSettings;
        private readonly IDriverLogger m_Log;
        private readonly ILineHandlers<SetupCenterHandler> m_LineData;
        /// <summary>
        /// These three fields are written by ValidateCommand and read by ExecuteCommand, and they
        /// hold the state of the last validated command on this instance.
        /// </summary>
        private string lineFullPath = "";
        private string machineId = "";
        private List<string> machineIds = new List<string>();

        /// <summary>
        /// Executes the command operation.
        /// </summary>
        /// <param name="commandData">The command data.</param>
        /// <returns></returns> 
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Starts empty, so a path that matches no line, or an empty machineIds list, yields a
            // serialized empty dictionary.
            Dictionary <string,MachineSetup> machineSetups = new Dictionary<string, MachineSetup>();
            if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine)
            {
                // The loop does not stop at a match; each matching line overwrites machineSetups,
                // so the last match decides the result.
                foreach (var driverLine in m_SharedServices.OibCore.Lines)
                {
                    if (driverLine.Value.FullPath == lineFullPath)
                    {
                        if (!string.IsNullOrEmpty(machineId))
                        {
                            // A single MachineId is wrapped in a one-element list so that the same
                            // GetActualSetups call serves both branches.
                            machineSetups = m_LineData.Get(driverLine.Key).GetActualSetups(driverLine.Value,new List<string>() { machineId });
                        }
                        else
                        {
                            if (machineIds.Count > 0)
                            {
                                machineSetups = m_LineData.Get(driverLine.Key).GetActualSetups(driverLine.Value, machineIds);
                            }
                        }
                    }
                }
            }

            // This is a separate if rather than an else, but EnableMode holds one value, so at
            // most one of the two blocks runs per command.
            if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
            {
                foreach (var driverLine in m_SharedServices.OibCore.Lines)
                {
                    if (driverLine.Value.FullPath == lineFullPath)
                    {
                        if (!string.IsNullOrEmpty(machineId))
                        {
                            // Get without a key returns one handler for every line; the matched
                            // line object is still passed so the query is scoped to it.
                            machineSetups = m_LineData.Get().GetActualSetups(driverLine.Value,new List<string>() { machineId });
                        }
                        else
                        {
                            if (machineIds.Count > 0)
                            {
                                machineSetups = m_LineData.Get().GetActualSetups(driverLine.Value,machineIds);
                            }
                        }
                    }
                }
            }
            // The dictionary, keyed as the handler returned it, is turned into text through the
            // SerializeObject extension.
            return machineSetups.SerializeObject();
        }
    }
}

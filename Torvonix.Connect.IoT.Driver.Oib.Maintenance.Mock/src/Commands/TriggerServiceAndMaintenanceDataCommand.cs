/*
 * Handles a command that asks the maintenance extension to raise maintenance-data events for lines
 * of the core. ValidateCommand refuses the command when the extension is disabled or, in
 * one-per-line mode, when the named line has no handler. ExecuteCommand then walks every line the
 * core knows and keeps those that ShouldQueryThisLine selects. For each kept line it triggers the
 * event on a handler chosen by EnableMode.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Commands
{
    public class TriggerServiceAndMaintenanceDataCommand : CommandBase
    {
        #region Private Fields

        private readonly SharedServices m_SharedServices;
        private readonly ExtensionSettings m_ExtensionSettings;
        private readonly IDriverLogger m_Log;
        private readonly ILineHandlers<MaintenanceHandler> m_LineData;

        private string lineFullPath = "";

        #endregion

        #region CTor

        /// <summary>
        /// Each dependency is resolved with GetRequiredService, so construction fails if any of the
        /// four services is not registered.
        /// </summary>
        public TriggerServiceAndMaintenanceDataCommand(IServiceProvider provider) : base(provider)
        {
            Name = "Maintenance.Command.TriggerServiceAndMaintenanceData";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<MaintenanceHandler>>();
        }

        #endregion

        #region Protected Methods

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // With the extension disabled the command is refused outright: the error is logged and
            // then an exception is thrown.
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                m_SharedServices.Log.Error($"Ignoring TriggerServiceAndMaintenanceData command since 'EnableMode' is set to 'None'.");
                throw new Exception($"Ignoring TriggerServiceAndMaintenanceData command since 'EnableMode' is set to 'None'.");
            }
                
            lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            
            // Only one-per-line mode checks the name, and only when one was given, so an empty or
            // missing LineName passes. The whole parameter is looked up as one handler key, so
            // "L1,L2" passes only if that exact string is a key.
            if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine && !string.IsNullOrEmpty(lineFullPath) && m_LineData.Contains(lineFullPath) == false)
            {
                m_SharedServices.Log.Error("Command '" + Name + "' received for an invalid Line:'" + lineFullPath + "'");
                throw new Exception("Command '" + Name + "' received for an invalid Line:'" + lineFullPath + "'");
            }

            return true;
        }
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Each line's key is its path, and its value is handed to the handler that raises the
            // event.
            foreach (var line in m_SharedServices.OibCore.Lines)
            {
                if (ShouldQueryThisLine(commandData,line.Key))
                {
                    // In one-per-line mode a selected line that has no handler of its own is
                    // skipped without a message.
                    if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine && m_LineData.Contains(line.Key))
                    {
                        m_SharedServices.Log.Debug("{0}:Triggering MaintenanceData related to line: '{0}'...", line.Key);
                        m_LineData.Get(line.Key).TriggerMaintenanceDataEvent(line.Value);
                    }
                    
                    // In one-per-enterprise mode every selected line goes to the handler stored
                    // under the empty key.
                    if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
                    {
                        m_SharedServices.Log.Debug("Triggering MaintenanceData related to line: '{0}'...", line.Key);
                        m_LineData.Get("").TriggerMaintenanceDataEvent(line.Value);
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Returns true when the command has no LineName parameter. Otherwise the value is trimmed
        /// and split on commas, and the line is kept only if an entry equals the line's resolved
        /// name; a blank value keeps nothing. For "Line1,Line2" and a path resolving to "Line2" the
        /// result is true. Entries are not trimmed one by one, so in "Line1, Line2" the second
        /// entry is " Line2".
        /// </summary>
        public bool ShouldQueryThisLine(ICommandReceived command, string linePath)
        {
            bool retVal = true;
            if (command.Parameters.ContainsKey("LineName"))
            {
                if (command.Parameters.TryGetValue("LineName", out object parameterValue))
                {
                    retVal = false;

                    string lineNames = parameterValue.ToString().Trim();
                    if (!string.IsNullOrEmpty(lineNames))
                    {
                        string[] lineNamesSplit = lineNames.Split(',');

                        foreach (var l in lineNamesSplit)
                        {
                            if (m_SharedServices.OibCore.ResolveLineName(linePath) == l)
                            {
                                retVal = true;
                            }
                        }
                    }
                }
            }
            return retVal;
        }
        #endregion
    }

}

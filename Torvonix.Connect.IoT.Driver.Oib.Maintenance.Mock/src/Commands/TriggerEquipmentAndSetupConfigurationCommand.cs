/*
 * Runs a command that rebuilds the equipment and setup configuration held by the maintenance line
 * handlers. ValidateCommand rejects it when EnableMode is None, or in OnePerLine mode when a
 * non-empty LineName is not a handler key. ExecuteCommand walks every line in OibCore.Lines, keeps
 * those ShouldQueryThisLine selects from the comma-separated LineName parameter, clears handler
 * data and asks the handler to load lines, stations, heads and feeders. Only when some line was
 * selected does it then emit the tape feeder, place head and nozzle event, per line handler in
 * OnePerLine mode or once for the shared handler in OnePerEnterprise mode.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Commands
{
    public class TriggerEquipmentAndSetupConfigurationCommand : CommandBase
    {
        // Services
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IDriverLogger m_Log;

        /// <summary>
        /// Line handlers keyed by line full path in OnePerLine mode; in OnePerEnterprise mode every
        /// line shares the one handler stored under the empty key.
        /// </summary>
        private ILineHandlers<MaintenanceHandler> m_LineData;
        private string lineFullPath = "";

        public TriggerEquipmentAndSetupConfigurationCommand(IServiceProvider provider) : base(provider)
        {
            Name = "Maintenance.Command.TriggerEquipmentAndSetupConfiguration";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<MaintenanceHandler>>();
        }

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                m_SharedServices.Log.Error("Ignoring TriggerEquipmentAndSetupConfiguration command since 'EnableMode' is set to 'None'.");
				throw new Exception("Ignoring TriggerEquipmentAndSetupConfiguration command since 'EnableMode' is set to 'None'.");
			}

            // In OnePerLine mode the whole LineName value is looked up as one handler key; an
            // empty value skips that check.
            lineFullPath = commandData.Parameters.Get("LineName", "");

            if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine)
            {
                if (!string.IsNullOrEmpty(lineFullPath) && !m_LineData.Contains(lineFullPath))
                {
                    m_SharedServices.Log.Error("Command '" + Name + "' received for an invalid Line:'" + lineFullPath + "'");
					throw new Exception("Command '" + Name + "' received for an invalid Line:'" + lineFullPath + "'");
				}
            }

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Set once any line passes the filter, even if its handler then turns out to be
            // missing, and it gates the event step after the loop.
            bool queriedLines = false;
            var clearExistingData = true;
            var refreshConfig = false;

            // live checking
            foreach (var kv in m_SharedServices.OibCore.Lines)
            {
                if (ShouldQueryThisLine(commandData, kv.Key))
                {
                    queriedLines = true;
                    var lineKey = kv.Key;

                    if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
                    {
                        lineKey = "";
                    }
                    // A selected line with no handler is logged and skipped; the loop carries on
                    // with the next line.
                    if (!m_LineData.Contains(lineKey))
                    {
                        m_SharedServices.Log.Error("No information on line: '" + kv.Key + "'!");
                        continue;
                    }
                    var maintenanceLineHandler = m_LineData.Get(lineKey);


                    // The shared enterprise handler is cleared only before the first selected
                    // line, so later lines add to it instead of wiping earlier ones; per-line
                    // handlers are each cleared before their own reload.
                    if (clearExistingData)
                    {
                        maintenanceLineHandler.ClearEquipmentAndSetupConfiguration();
                        if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
                            clearExistingData = false;
                    }

                    m_SharedServices.Log.Debug("{0}:Triggering Configuration and Setup events related to line: '{0}'...", kv.Key);

                    maintenanceLineHandler.GetLinesStationsHeadsFeeders(kv.Value, refreshConfig);
                }

            }

            if (queriedLines)
            {
                // The event step repeats the same filter so each selected line with a handler
                // emits its own event; lines lacking a handler are skipped here too.
                if (m_ExtensionSettings.EnableMode == EnableMode.OnePerLine)
                {
                    foreach (var kv in m_SharedServices.OibCore.Lines)
                    {
                        if (ShouldQueryThisLine(commandData, kv.Key))
                        {
                            if(m_LineData.Contains(kv.Key))
                            {
                                m_LineData.Get(kv.Key).CreateTapeFeedersPlaceHeadsNozzlesEvent();
                            }
                        }
                    }
                }
                if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
                {
                    m_LineData.Get("").CreateTapeFeedersPlaceHeadsNozzlesEvent();
                }               

            }
            else
            {
                m_SharedServices.Log.Warning("No Line Queried. Skipping Event Trigger...", new object[0]);
            }

            return true;
        }


        /// <summary>
        /// Returns true for every line when no LineName parameter is given; once the parameter
        /// exists a line is kept only if its resolved name equals one comma-separated entry, so an
        /// empty or blank value selects no line.
        /// </summary>
        public bool ShouldQueryThisLine(ICommandReceived command, string linePath)
        {
            var shouldExecute = true;

            if (command.Parameters.ContainsKey("LineName"))
            {
                if(command.Parameters.TryGetValue("LineName", out object lineName))
                {
                    shouldExecute = false;
                    // Only the whole value is trimmed, so for 'L1, L2' the entries are 'L1' and '
                    // L2', and the second matches only a resolved name with that leading space.
                    var lines = lineName.ToString().Trim();
                    if (!string.IsNullOrEmpty(lines))
                    {
                        var queryLines = lines.Split(',');
                        foreach (var line in queryLines)
                        {
                            if (m_SharedServices.OibCore.ResolveLineName(linePath) == line)
                            {
                                shouldExecute = true;
                            }

                        }
                    }
                }
            }

            return shouldExecute;
        }

    }
}

/*
 * Locks a list of packaging units with a given reason through the SetupCenter handler stored under
 * the empty key. It fails on the first unit the handler reports as not locked. ValidateCommand
 * requires the extension to be enabled and both PackagingUnits and Reason to be non-empty.
 * ExecuteCommand parses the units from JSON and returns true when no returned result signals
 * failure.
 */
using System;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    public class PackagingUnitsLockCommand : CommandBase
    {
        private SharedServices m_SharedServices;
        private Common.ExtensionSettings m_ExtensionSettings;

        private IDriverLogger m_Log;
        private ILineHandlers<SetupCenterHandler> m_LineData;

        public PackagingUnitsLockCommand(IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.PackagingUnitsLock";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<Common.ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<SetupCenterHandler>>();
        }

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            string err = string.Empty;
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                err = $"Ignoring '{Name}' command since SetupCenter 'EnableMode' is set to 'None'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            // Both mandatory parameters are checked the same way: the key must be present and its
            // value non-empty, or the error is logged and thrown.
            if (!commandData.Parameters.ContainsKey("PackagingUnits") || commandData.Parameters.Get("PackagingUnits", string.Empty) == string.Empty)
            {
                err = $"The command '{Name}' requires mandatory parameter 'PackagingUnits'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }
            if (!commandData.Parameters.ContainsKey("Reason") || commandData.Parameters.Get("Reason", string.Empty) == string.Empty)
            {
                err = $"The command '{Name}' requires mandatory parameter 'Reason'.";
                m_SharedServices.Log.Error(err);
                throw new Exception(err);
            }

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // PackagingUnits must hold a JSON array that deserializes into PackagingUnit objects.
            // Text that is not a JSON array makes JArray.Parse throw before the handler is called.
            List<PackagingUnit> pkgUnits = JArray.Parse(commandData.Parameters.Get("PackagingUnits", "[]")).ToObject<List<PackagingUnit>>();
            string lockReason = commandData.Parameters.Get("Reason", "");

            // Always uses the handler under the empty key, whatever EnableMode is, so the line
            // plays no part in choosing it.
            List<PackagingUnitResult> result = m_LineData.Get("").Lock(pkgUnits, lockReason);

            // A null result list is treated as success and the command still returns true.
            if (result != null)
            {
                foreach (PackagingUnitResult item in result)
                {
                    // Results are checked in order. The first whose ResultState is not 1 throws
                    // with its messages joined by CRLF, and later results are not examined.
                    if (item.ResultState != 1)
                    {
                        throw new Exception($"Error locking PackagingUnit. " + string.Join("\r\n", item.Messages));
                    }
                }
            }
            // Also reached when the result list is empty.
            return true;
        }
    }
}

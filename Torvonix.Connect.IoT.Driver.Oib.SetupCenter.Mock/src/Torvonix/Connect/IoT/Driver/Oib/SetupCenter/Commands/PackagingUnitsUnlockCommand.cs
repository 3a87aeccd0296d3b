/*
 * Handles a command that unlocks a batch of packaging units sent as a JSON array. ValidateCommand
 * logs and throws when the setup center mode is None or when the PackagingUnits parameter is
 * missing or empty. ExecuteCommand turns the array into PackagingUnit objects and passes the whole
 * list to the handler stored under the empty key. It then checks each returned result, throwing on
 * the first whose state is not 1, and treats a null result list as success.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    public class PackagingUnitsUnlockCommand : CommandBase
    {
        private SharedServices m_SharedServices;

        private ExtensionSettings m_ExtensionSettings;
        private IDriverLogger m_Log;

        private ILineHandlers<SetupCenterHandler> m_LineData;

        #region Constructor

        public PackagingUnitsUnlockCommand(IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.PackagingUnitsUnlock";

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
            string error;

            #region Validate Mode

            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                error = $"Ignoring '{Name}' command since SetupCenter 'EnableMode' is set to 'None'.";
                m_SharedServices.Log.Error(error);

                throw new Exception(error);
            }

            #endregion

            #region Validate Mandatory Args

            // The text "[]" is not empty, so an empty array passes this check and reaches the
            // handler as an empty list.
            if (!commandData.Parameters.ContainsKey("PackagingUnits") || commandData.Parameters.Get("PackagingUnits", string.Empty) == string.Empty)
            {
                error = $"The command '{Name}' requires mandatory parameter 'PackagingUnits'.";
                m_SharedServices.Log.Error(error);

                throw new Exception(error);
            }

            #endregion

            return true;

        }

        // Override ExecuteCommand to include the logic needed to execute the command
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            #region Parameters

            // Once validation has passed, the parameter is present and non-empty, so the "[]"
            // fallback is not used.
            var parameter_packagingUnits = commandData.Parameters.Get("PackagingUnits", "[]");

            // JArray.Parse throws on text that is not a JSON array, such as a single object, so
            // one unit still has to be wrapped in brackets.
            List<PackagingUnit> packagingUnits = JArray.Parse(parameter_packagingUnits).ToObject<List<PackagingUnit>>();

            #endregion

            // Invoking Methods of Oib Contract

            var handler = m_LineData.Get("");

            // The handler is taken from the empty key whatever EnableMode is, unlike the
            // changeover commands, which key by line path outside OnePerEnterprise.
            var result = handler.Unlock(packagingUnits);

            if (result != null)
            {
                foreach (var item in result)
                {
                    // Results are checked in order and the first failure ends the loop, so the
                    // exception carries only that item's messages, joined with CRLF.
                    if (item.ResultState != 1)
                    {
                        throw new Exception($"Error unlocking PackagingUnit. {string.Join("\r\n", item.Messages)}");
                    }
                }
            }

            return true;
        }

        #endregion
    }
}

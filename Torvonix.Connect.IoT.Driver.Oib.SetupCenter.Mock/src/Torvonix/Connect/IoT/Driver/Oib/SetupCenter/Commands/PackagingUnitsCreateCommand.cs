/*
 * Handles the command that creates packaging units from a JSON array parameter. ValidateCommand
 * rejects the command when the extension is disabled or when the PackagingUnits array is missing
 * or empty. ExecuteCommand parses the same parameter again, passes the list to the handler's
 * Create and turns the first failed result into an exception. Success is reported by returning
 * true.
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

using Newtonsoft.Json.Linq;

using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    /// <summary>
    /// Command executor class
    /// </summary>
    public class PackagingUnitsCreateCommand : CommandBase
    {

        /// <summary>
        /// Class to instantiate something
        /// </summary>
        /// <param name="provider">Service Provider.</param>
        /// <returns>Object containing the instantiated class.</returns>
        public PackagingUnitsCreateCommand(System.IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.PackagingUnitsCreate";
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
            var errorMessage = string.Empty;

            // None disables the extension, so the command is rejected by logging and throwing
            // instead of by returning false.
            if (m_ExtensionSettings.EnableMode == EnableMode.None)
            {
                errorMessage = $"Ignoring '{Name}' command since SetupCenter 'EnableMode' is set to 'None'.";
                m_SharedServices.Log.Error(errorMessage);
                throw new System.Exception(errorMessage);
            }

            // The parameter is parsed here and not just tested for presence, so "[]" is rejected
            // too; malformed JSON makes JArray.Parse throw, which also ends validation.
            if (!commandData.Parameters.ContainsKey("PackagingUnits") ||
                JArray.Parse(commandData.Parameters.Get("PackagingUnits", "[]")).ToObject<List<PackagingUnit>>().Count == 0)
            {
                errorMessage = $"The command '{Name}' requires mandatory parameter 'PackagingUnits'.";
                m_SharedServices.Log.Error(errorMessage);
                throw new System.Exception(errorMessage);      
            }
            
            return true; 
        }
        private readonly Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions.SharedServices m_SharedServices;
        private readonly Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Common.ExtensionSettings m_ExtensionSettings;
        private readonly IDriverLogger m_Log;
        private readonly ILineHandlers<SetupCenterHandler> m_LineData;

        /// <summary>
        /// Executes the command operation.
        /// </summary>
        /// <param name="commandData">The command data.</param>
        /// <returns></returns> 
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // The parameter is parsed a second time because validation keeps no parsed list;
            // validation already requires the key, so the "[]" default only applies if
            // ExecuteCommand is reached without it.
            var packagingUnits = JArray.Parse(commandData.Parameters.Get("PackagingUnits", "[]")).ToObject<List<PackagingUnit>>();
            // Get is called without a line key, so this command uses the same handler whatever
            // line the units belong to and in either enable mode.
            List<PackagingUnitResult> packagingUnitResults = m_LineData.Get().Create(packagingUnits);
            // A null result list skips every check and still reports success.
            if (packagingUnitResults!=null)
            {
                foreach (var packagingUnitResult in packagingUnitResults)
                {
                    // Only ResultState 1 counts as success, and the first other value throws, so
                    // results after it are not inspected; for example, Messages ["x","y"] produce
                    // "Error creating PackagingUnit. x\r\ny".
                    if (packagingUnitResult.ResultState!= 1)
                    {
                        throw new System.Exception($"Error creating PackagingUnit. {string.Join("\r\n",packagingUnitResult.Messages)}");
                    }
                    // A result with state 1 but a blank UID is also treated as a failure and
                    // throws with the same joined messages.
                    if (string.IsNullOrWhiteSpace(packagingUnitResult.PackagingUnit.UID))
                    {
                        throw new System.Exception($"Error creating PackagingUnit. {string.Join("\r\n", packagingUnitResult.Messages)}");
                    }
                }
            }
            return true;
        }
    }
}

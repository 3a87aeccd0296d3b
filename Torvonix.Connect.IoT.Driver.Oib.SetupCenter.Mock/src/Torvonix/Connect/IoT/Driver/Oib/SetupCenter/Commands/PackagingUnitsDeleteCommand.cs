/*
 * Handles the command that deletes the packaging units listed in a JSON array parameter.
 * ValidateCommand only checks that the extension is enabled and that the parameter is present and
 * non-empty. ExecuteCommand parses the parameter, passes the list to the handler's Delete and
 * throws on the first failed result. Success is reported by returning true.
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
    public class PackagingUnitsDeleteCommand : CommandBase
    {

        /// <summary>
        /// Class to instantiate something
        /// </summary>
        /// <param name="provider">Service Provider.</param>
        /// <returns>Object containing the instantiated class.</returns>
        public PackagingUnitsDeleteCommand(System.IServiceProvider provider) : base(provider)
        {
            Name = "SetupCenter.Command.PackagingUnitsDelete";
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
            // Only presence and a non-empty string are checked here, so "[]" passes and the JSON
            // is first parsed in ExecuteCommand, where malformed text makes JArray.Parse throw.
            if (!commandData.Parameters.ContainsKey("PackagingUnits") ||
                commandData.Parameters.Get("PackagingUnits", string.Empty) == string.Empty)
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
            // An empty array parses to an empty list, which is still passed on to Delete.
            var packagingUnits = JArray.Parse(commandData.Parameters.Get("PackagingUnits", "[]")).ToObject<List<PackagingUnit>>();
            // Get is called without a line key, so deletion always goes through the same handler
            // regardless of enable mode.
            List<PackagingUnitResult> packagingUnitResults = m_LineData.Get().Delete(packagingUnits);
            // A null result list skips every check and still reports success.
            if (packagingUnitResults!=null)
            {
                foreach (var packagingUnitResult in packagingUnitResults)
                {
                    // Only ResultState 1 counts as success and no UID check follows, unlike
                    // creation; for example, Messages ["x","y"] produce "Error deleting
                    // PackagingUnit. x\r\ny".
                    if (packagingUnitResult.ResultState!= 1)
                    {
                        throw new System.Exception($"Error deleting PackagingUnit. {string.Join("\r\n",packagingUnitResult.Messages)}");
                    }
                  
                }
            }
            return true;
        }
    }
}

/*
 * Handles a command that fetches the panels of a named board on a line. Validation requires
 * non-empty LineFullPath and BoardName parameters. Execution passes both to the SiplacePro service
 * and returns the result serialized to a JSON string. Unlike the job-list command, it publishes no
 * event.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands
{
    public class GetPanels : CommandBase
    {
        IDriverLogger m_Log;
        IOibSiplacePro m_SiplacePro;

        private string lineFullPath = "";
        private string boardName = "";

        public GetPanels(IServiceProvider provider) : base(provider)
        {
            Name = "SiplacePro.Command.GetPanels";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_SiplacePro = provider.GetRequiredService<IOibSiplacePro>();
        }

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            boardName = commandData.Parameters.Get("BoardName", "");

            // LineFullPath is checked before BoardName, so a command missing both reports only the
            // line path error. Each failure is logged and then thrown as a plain Exception.
            if (string.IsNullOrEmpty(lineFullPath))
            {
                var errorMessage = $"Command '{Name}' received with an invalid LineFullPath parameter:'{lineFullPath}'";
                m_Log.Error(errorMessage);

                throw new Exception(errorMessage);
            }

            if (string.IsNullOrEmpty(boardName))
            {
                var errorMessage = $"Command '{Name}' received with an invalid BoardName parameter:'{boardName}'";
                m_Log.Error(errorMessage);

                throw new Exception(errorMessage);
            }

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Both values are read again here, so the result depends only on this command's
            // parameters and not on what an earlier call left in the fields.
            lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            boardName = commandData.Parameters.Get("BoardName", "");

            return JsonConvert.SerializeObject(m_SiplacePro.GetPanels(lineFullPath, boardName));
        }
    }
}

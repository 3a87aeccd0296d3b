/*
 * Implements the command that returns optimizer results for a recipe. ValidateCommand rejects a
 * missing RecipeFullPath and logs which line would be used. ExecuteCommand then picks a line key
 * according to the shared EnableMode and passes the query to that line's OptimizerHandler,
 * returning its JSON string. Line handlers come from the registered ILineHandlers collection, and
 * settings come from the shared ExtensionSettings singleton.
 */
using System;
using System.Linq;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Optimizer.Common;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Optimizer.Optimizer.Commands
{
    public class GetOptimizerResultsForRecipe : CommandBase
    {
        private IDriverLogger m_Log;
        private ILineHandlers<OptimizerHandler> m_LineData;

        private ExtensionSettings m_ExtensionSettings;

        public GetOptimizerResultsForRecipe(IServiceProvider provider) : base(provider)
        {
            Name = "Optimizer.Command.GetOptimizerResultsForRecipe";

            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_LineData = provider.GetRequiredService<ILineHandlers<OptimizerHandler>>();

            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
        }

        protected override bool ValidateCommand(ICommandReceived commandData)
        {            
            var lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            var recipeFullPath = commandData.Parameters.Get<string>("RecipeFullPath", "");

            //does the recipe exist?
            if (string.IsNullOrEmpty(recipeFullPath))
            {
                // A null or empty recipe path fails validation by throwing, not by returning
                // false.
                var msg = $"Command '{Name}' received with an invalid RecipeFullPath parameter:'{recipeFullPath}'";
                m_Log.Error(msg);
                throw new Exception(msg);
            }

            //does the line exist? If we dont have it, get the first in the handlers
            if (string.IsNullOrEmpty(lineFullPath))
            {
                // FirstOrDefault gives null when no handlers exist, and an empty key is shown as
                // '<Enterprise>'. The chosen key only feeds the log message below, and
                // ExecuteCommand selects the line again.
                var key = m_LineData.GetAllKeys().FirstOrDefault();

                key = key == "" ? "<Enterprise>" : key;

                m_Log.Info($"Command '{Name}' received with an empty or invalid LineFullPath parameter:'{lineFullPath}'. Using '{key}' to query the recipe results");
            }

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            var recipeFullPath = commandData.Parameters.Get<string>("RecipeFullPath", "");
            // The null coalescing keeps lineFullPath a non-null string for the mode checks below.
            var lineFullPath = commandData.Parameters.Get<string>("LineFullPath", "") ?? "";

            //no line full path :()
            if (String.IsNullOrEmpty(lineFullPath) && m_ExtensionSettings.EnableMode != EnableMode.OnePerEnterprise)
            {
                //get the only one available (could be enterprise or machine if launched as EnableMode.OnePerSite)
                lineFullPath = m_LineData.GetAllKeys().FirstOrDefault();
            }

            //if wer are mulitple mode launched, we need to filter by line, otherwise the first in the list would be used
            if (!String.IsNullOrEmpty(lineFullPath) && m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
            {
                // In OnePerEnterprise mode any supplied path is replaced by the first registered
                // key. With an empty path in that mode, the empty string is passed on to Get
                // unchanged.
                lineFullPath = m_LineData.GetAllKeys().FirstOrDefault();
            }

            m_Log.Info($"Executing command '{Name}' for recipe '{recipeFullPath}' in the line '{lineFullPath}'");

            // Only the recipe path is forwarded, so the handler's raw-event flag stays as it is in
            // the shared settings.
            return m_LineData.Get(lineFullPath).GetOptimizerResultsForRecipe(recipeFullPath);
        }
    }
}

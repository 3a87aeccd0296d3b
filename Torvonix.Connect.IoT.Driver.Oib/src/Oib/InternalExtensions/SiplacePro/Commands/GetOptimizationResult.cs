namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands
{
    using System;

    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

    using Microsoft.Extensions.DependencyInjection;

    using Newtonsoft.Json;

    /// <summary>
    /// Defines the <see cref="GetOptimizationResult" /> <see cref="CommandBase" />.
    /// </summary>
    public class GetOptimizationResult : CommandBase
    {
        #region Fields

        /// <summary>
        /// Defines the m_log
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// Defines the m_eventDispatcher
        /// </summary>
        private IEventDispatcher m_EventDispatcher;

        /// <summary>
        /// Defines the m_siplacePro
        /// </summary>
        private IOibSiplacePro m_SiplacePro;

        /// <summary>
        /// Defines the lineFullPath
        /// </summary>
        private string lineFullPath = "";

        /// <summary>
        /// Defines the recipeFullPath
        /// </summary>
        private string recipeFullPath = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOptimizationResult"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetOptimizationResult(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetOptimizationResult";
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
            // GetRequiredService throws if a service is not registered, so a missing registration
            // fails construction.
            this.m_SiplacePro = provider.GetRequiredService<IOibSiplacePro>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The ValidateCommand.
        /// </summary>
        /// <param name="commandData">The commandData<see cref="ICommandReceived"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // Each missing name is appended with a trailing space. With both paths empty the text
            // becomes "invalid LineFullPath RecipeFullPath  parameter(s)", with two spaces before
            // "parameter".
            var errorParamsMessage = "";

            //Mandatory
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            // Both paths are checked before anything is thrown, so one exception reports every
            // missing parameter.
            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                errorParamsMessage += "LineFullPath ";
            }

            this.recipeFullPath = commandData.Parameters.Get("RecipeFullPath", "");
            // Get falls back to "", so an absent RecipeFullPath counts as missing. A
            // whitespace-only value passes.
            if (String.IsNullOrEmpty(this.recipeFullPath))
            {
                errorParamsMessage += "RecipeFullPath ";
            }

            if (!String.IsNullOrEmpty(errorParamsMessage))
            {
                this.m_Log.Error($"Command '{this.Name}' received with invalid {errorParamsMessage} parameter(s).");
                // The same text is logged and thrown, so the driver log holds the rejection.
                throw new Exception($"Command '{this.Name}' received with invalid {errorParamsMessage} parameter(s).");
            }

            return true;
        }

        /// <summary>
        /// The ExecuteCommand.
        /// </summary>
        /// <param name="commandData">The commandData<see cref="ICommandReceived"/>.</param>
        /// <returns>The <see cref="object"/>.</returns>
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Both paths are read again from this command's data rather than taken from the fields
            // ValidateCommand set.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            this.recipeFullPath = commandData.Parameters.Get("RecipeFullPath", "");

            var optimizationDetails = this.m_SiplacePro.GetOptimizationResult(lineFullPath, recipeFullPath);

            //Fire an event so a TM can be informed
            var eventData = new EventOccurrence("SiplacePro.Event.OptimizationResult", new System.Collections.Generic.Dictionary<string, object> { { "SiplacePro.Property.OptimizationResult", optimizationDetails } });
            // The event carries the result object itself, while the reply below is its JSON text.
            // Both come from the same instance.
            this.m_EventDispatcher.TriggerEvent(eventData);

            // If the result is null, Json.NET returns the string "null" instead of throwing.
            return JsonConvert.SerializeObject(optimizationDetails);
        }

        #endregion
    }
}

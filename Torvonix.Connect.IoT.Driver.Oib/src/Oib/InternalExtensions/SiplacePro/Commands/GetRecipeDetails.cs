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
    /// Defines the <see cref="GetRecipeDetails" /> <see cref="CommandBase" />.
    /// </summary>
    public class GetRecipeDetails : CommandBase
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
        /// Defines the jobFullPath
        /// </summary>
        private string jobFullPath = "";

        /// <summary>
        /// Defines the recipeFullPath
        /// </summary>
        private string recipeFullPath = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetRecipeDetails"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetRecipeDetails(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetRecipeDetails";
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
            // Missing mandatory names are collected so one exception lists all of them. For
            // example, with both missing the text reads "invalid LineFullPath RecipeFullPath
            // parameter(s)".
            var errorParamsMessage = "";

            //Mandatory
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                errorParamsMessage += "LineFullPath ";
            }

            //Mandatory
            this.recipeFullPath = commandData.Parameters.Get("RecipeFullPath", "");
            // Get falls back to "", so an absent RecipeFullPath counts as missing.
            if (String.IsNullOrEmpty(this.recipeFullPath))
            {
                errorParamsMessage += "RecipeFullPath ";
            }

            if (!String.IsNullOrEmpty(errorParamsMessage))
            {
                this.m_Log.Error($"Command '{this.Name}' received with invalid {errorParamsMessage} parameter(s).");
                // The optional JobFullPath is only looked at after this throw, so a rejected
                // command never logs the info message below.
                throw new Exception($"Command '{this.Name}' received with invalid {errorParamsMessage} parameter(s).");
            }

            //Not Mandatory
            this.jobFullPath = commandData.Parameters.Get("JobFullPath", "");
            if (String.IsNullOrEmpty(this.jobFullPath))
            {
                // The message names the recipe path, which is known to be non-empty at this point.
                this.m_Log.Info($"Command '{this.Name}' received with empty jobFullPath parameter. Will retrieve RecipeDetails from Recipe '{this.recipeFullPath}' without checking parent Job.");
            }

            // Only the two mandatory paths can make validation fail.
            return true;
        }

        /// <summary>
        /// The ExecuteCommand.
        /// </summary>
        /// <param name="commandData">The commandData<see cref="ICommandReceived"/>.</param>
        /// <returns>The <see cref="object"/>.</returns>
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // All three paths are read again from this command's data rather than taken from the
            // fields ValidateCommand set.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            this.jobFullPath = commandData.Parameters.Get("JobFullPath", "");
            this.recipeFullPath = commandData.Parameters.Get("RecipeFullPath", "");

            // The arguments go in the order line, job, recipe, which differs from the order they
            // were validated. JobFullPath may be "".
            var recipeDetails = this.m_SiplacePro.GetRecipeDetails(lineFullPath, jobFullPath, recipeFullPath);

            //Fire an event so a TM can be informed
            var eventData = new EventOccurrence("SiplacePro.Event.RecipeDetails", new System.Collections.Generic.Dictionary<string, object> { { "SiplacePro.Property.RecipeDetails", recipeDetails } });
            // The event carries the details object itself, and the reply below is its JSON text.
            this.m_EventDispatcher.TriggerEvent(eventData);

            // If the details are null, Json.NET returns the string "null".
            return JsonConvert.SerializeObject(recipeDetails);
        }

        #endregion
    }
}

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
    /// Defines the <see cref="GetJobDetails" /> <see cref="CommandBase" />.
    /// </summary>
    public class GetJobDetails : CommandBase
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

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobDetails"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetJobDetails(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetJobDetails";
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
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
            // Both fields are assigned before any check, so they hold this command's values even
            // when validation throws.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            this.jobFullPath = commandData.Parameters.Get("JobFullPath", "");

            //Line is Mandatory
            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                // The message echoes the rejected value, which here can only be empty or null.
                var msg = $"Command '{this.Name}' received with an invalid LineFullPath parameter:'{this.lineFullPath}'";
                this.m_Log.Error(msg);
                throw new Exception(msg);
            }

            //Job optional
            if (String.IsNullOrEmpty(this.jobFullPath))
            {
                // An empty JobFullPath is accepted and passed on unchanged. The log states that
                // this asks for every available job.
                this.m_Log.Info($"Command '{this.Name}' received with an empty JobFullPath. Returning all Jobs available.");
            }

            // Only LineFullPath can make validation fail. JobFullPath never does.
            return true;
        }

        /// <summary>
        /// The ExecuteCommand.
        /// </summary>
        /// <param name="commandData">The commandData<see cref="ICommandReceived"/>.</param>
        /// <returns>The <see cref="object"/>.</returns>
        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // Both paths are read again from this command's data. JobFullPath may be "" here.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            this.jobFullPath = commandData.Parameters.Get("JobFullPath", "");

            // The empty JobFullPath is forwarded as is, not replaced by null.
            var jobDetails = this.m_SiplacePro.GetJobDetails(lineFullPath, jobFullPath);

            //Fire an event so a TM can be informed
            var eventData = new EventOccurrence("SiplacePro.Event.JobDetails", new System.Collections.Generic.Dictionary<string, object> { { "SiplacePro.Property.JobDetails", jobDetails } });
            // The event carries the details object itself, and the reply below is its JSON text.
            this.m_EventDispatcher.TriggerEvent(eventData);

            // If the details are null, Json.NET returns the string "null".
            return JsonConvert.SerializeObject(jobDetails);
        }

        #endregion
    }
}

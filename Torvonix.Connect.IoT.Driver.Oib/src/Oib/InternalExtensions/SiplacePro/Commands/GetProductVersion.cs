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
    /// Defines the <see cref="GetProductVersion" /> <see cref="CommandBase" />.
    /// </summary>
    [Obsolete]
    public class GetProductVersion : CommandBase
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

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetProductVersion"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetProductVersion(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetProductVersion";
            // GetRequiredService throws if a service is not registered, so a missing registration
            // fails construction instead of the first command.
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
            // The names of missing parameters are collected here so that a single exception lists
            // all of them.
            var errorParamsMessage = "";

            //Mandatory
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");
            // Get falls back to "", so an absent parameter and an empty one are both rejected. A
            // whitespace-only path passes.
            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                errorParamsMessage += "LineFullPath ";
            }

            if (!String.IsNullOrEmpty(errorParamsMessage))
            {
                // The same text is logged and thrown, so the rejection is in the driver log
                // whatever the caller does with the exception.
                this.m_Log.Error($"Command '{this.Name}' received with invalid {errorParamsMessage} parameter(s).");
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
            // The warning is written on every execution, not once per instance.
            this.m_Log.Warning($"Command '{this.Name}' is marked as obsolete. Will be deleted in the next major");
            // The parameter is read again from this command's data rather than relying on the
            // value ValidateCommand left in the instance field.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");

            // This requires the registered IOibSiplacePro to be an OibSiplacePro. With any other
            // implementation the as-cast yields null and this call throws.
            var productVersion = (this.m_SiplacePro as OibSiplacePro).GetProductVersion(this.lineFullPath);

            //Fire an event so a TM can be informed
            var eventData = new EventOccurrence("SiplacePro.Event.ProductVersion", new System.Collections.Generic.Dictionary<string, object> {
                { "SiplacePro.Property.LineFullPath", this.lineFullPath },
                { "SiplacePro.Property.ProductVersion", productVersion.ToString()}, //this is to stay compatible with old implementations
                { "SiplacePro.Property.ProductVersion2", productVersion }
            });
            // The event is dispatched before the return value is built, so if TriggerEvent throws,
            // no JSON is returned.
            this.m_EventDispatcher.TriggerEvent(eventData);

            // version carries the ToString text and version2 the object as Json.NET serializes it,
            // so consumers of either shape can read the reply.
            return JsonConvert.SerializeObject(new { version = productVersion.ToString(), version2 = productVersion });
        }

        #endregion
    }
}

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
    /// Defines the <see cref="GetSetupDetails" /> <see cref="CommandBase" />.
    /// </summary>
    public class GetSetupDetails : CommandBase
    {
        #region Fields

        /// <summary>
        /// Defines the m_log
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// Defines the m_siplacePro
        /// </summary>
        private IOibSiplacePro m_SiplacePro;

        /// <summary>
        /// Defines the lineFullPath
        /// </summary>
        private string lineFullPath = "";

        /// <summary>
        /// Defines the setupFullPath
        /// </summary>
        private string setupFullPath = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetSetupDetails"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetSetupDetails(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetSetupDetails";
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            // No event dispatcher is resolved, so this command only returns JSON and never raises
            // an event.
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
            this.setupFullPath = commandData.Parameters.Get("SetupFullPath", "");

            //Line is Mandatory
            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                // Line and setup are checked one at a time. If both are empty, only the line error
                // is reported.
                var msg = $"Command '{this.Name}' received with an invalid LineFullPath parameter:'{this.lineFullPath}'";
                this.m_Log.Error(msg);
                throw new Exception(msg);
            }

            //Setup is Mandatory
            if (String.IsNullOrEmpty(this.setupFullPath))
            {
                // The message echoes the rejected value, which here can only be empty or null.
                var msg = $"Command '{this.Name}' received with an invalid SetupFullPath parameter:'{this.setupFullPath}'";
                this.m_Log.Error(msg);
                throw new Exception(msg);
            }

            // Reaching this line means both paths are non-empty. Whitespace-only values still
            // pass.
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
            this.setupFullPath = commandData.Parameters.Get("SetupFullPath", "");

            var details = this.m_SiplacePro.GetSetupDetails(lineFullPath, setupFullPath);

            // If the details are null, Json.NET returns the string "null". No event accompanies
            // this reply.
            return JsonConvert.SerializeObject(details);
        }

        #endregion
    }
}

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
    /// Defines the <see cref="GetSetupList" /> <see cref="CommandBase" />.
    /// </summary>
    public class GetSetupList : CommandBase
    {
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
        /// Initializes a new instance of the <see cref="GetSetupList"/> class.
        /// </summary>
        /// <param name="provider">The provider<see cref="IServiceProvider"/></param>
        public GetSetupList(IServiceProvider provider) : base(provider)
        {
            // This name is embedded in every log line and exception text this command produces.
            this.Name = "SiplacePro.Command.GetSetupList";
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            // No event dispatcher is resolved, so this command only returns JSON.
            this.m_SiplacePro = provider.GetRequiredService<IOibSiplacePro>();
        }

        /// <summary>
        /// The ValidateCommand.
        /// </summary>
        /// <param name="commandData">The commandData<see cref="ICommandReceived"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // Get falls back to "", so an absent LineFullPath is caught by the check below.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");

            if (String.IsNullOrEmpty(this.lineFullPath))
            {
                // The message echoes the rejected value, which here can only be empty or null.
                var msg = $"Command '{this.Name}' received with an invalid LineFullPath parameter:'{this.lineFullPath}'";
                this.m_Log.Error(msg);
                throw new Exception(msg);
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
            // The path is read again from this command's data rather than taken from the field
            // ValidateCommand set.
            this.lineFullPath = commandData.Parameters.Get("LineFullPath", "");

            // The line path is the only input. The whole list for that line is requested.
            var setups = this.m_SiplacePro.GetSetupList(lineFullPath);

            // If the list is null, Json.NET returns the string "null".
            return JsonConvert.SerializeObject(setups);
        }
    }
}

/*
 * Handles a command that lists the jobs of one line. Validation requires a non-empty LineFullPath
 * parameter. Execution asks the SiplacePro service for that line's job names, publishes them as an
 * event and returns them as a JSON string. The logger, dispatcher and service are resolved once in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands
{
    public class GetJobList : CommandBase
    {
        IDriverLogger m_Log;
        IEventDispatcher m_EventDispatcher;
        IOibSiplacePro m_SiplacePro;

        /// <summary>
        /// Both overrides overwrite this from the command parameters, so it carries nothing from
        /// one command to the next.
        /// </summary>
        private string lineFullPath = "";

        public GetJobList(IServiceProvider provider) : base(provider)
        {
            Name = "SiplacePro.Command.GetJobList";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
            m_SiplacePro = provider.GetRequiredService<IOibSiplacePro>();
        }

        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            lineFullPath = commandData.Parameters.Get("LineFullPath", "");

            // IsNullOrEmpty rejects both a null and an empty path. The message is logged first and
            // then thrown as a plain Exception.
            if (string.IsNullOrEmpty(lineFullPath))
            {
                var errorMessage = $"Command '{Name}' received with an invalid LineFullPath parameter:'{lineFullPath}'";
                m_Log.Error(errorMessage);

                throw new Exception(errorMessage);
            }

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
            // The path is read again here rather than taken from the field, so the result depends
            // only on this command's parameters.
            lineFullPath = commandData.Parameters.Get("LineFullPath", "");

            List<string> jobs = m_SiplacePro.GetJobList(lineFullPath);

            var eventOccurrence = new EventOccurrence("SiplacePro.Event.JobList", new Dictionary<string, object> { { "SiplacePro.Property.JobList", jobs } });

            // The event goes out before the method returns. For jobs ["A","B"] the event carries
            // that list and the method returns the string ["A","B"].
            m_EventDispatcher.TriggerEvent(eventOccurrence);

            return JsonConvert.SerializeObject(jobs);
        }
    }
}

/*
 * Collects assist ids from a received delete command and passes them to the operator-assist
 * handler for deletion. ValidateCommand merges the Ids list and the single Id parameter into the
 * ids field. It rejects an empty result and any id the handler does not hold in ActiveAssists.
 * ExecuteCommand then sends that field, so it depends on validation having run first on the same
 * instance.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Commands
{
    public class DeleteOperatorAssistCommand : CommandBase
    {
        #region fields
        private IDriverLogger m_Log;
        private ILineHandlers<OperatorAssistHandler> m_LineData;
        private List<Guid> ids;
        #endregion

        #region public constructor
        /// <summary>
        /// <see cref="DeleteOperatorAssistCommand"/> constructor, stores reference to Dependency Injection provider
        /// </summary>
        /// <param name="provider"></param>
        public DeleteOperatorAssistCommand(IServiceProvider provider) : base(provider)
        {
            this.Name = "OperatorAssist.Command.DeleteOperatorAssist";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_LineData = provider.GetRequiredService<ILineHandlers<OperatorAssistHandler>>();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Each string in Ids must parse as a Guid, or the Guid constructor throws before any of
        /// the checks below.
        /// </summary>
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            //Add list of id
            ids = commandData.Parameters.Get("Ids", new List<string>()).Select(value => new Guid(value)).ToList();
            //Add single Ids value
            if(!string.IsNullOrEmpty(commandData.Parameters.Get<string>("Id")))
            {
                // Appended after the list entries; a value present in both parameters is kept
                // twice.
                ids.Add(new Guid(commandData.Parameters.Get<string>("Id")));
            }

            // Both parameters missing or empty ends in a logged error and an exception.
            if(!ids.Any())
            {
                m_Log.Error("OperatorAssist - Command '" + this.Name + "' received no Assist Id");
                throw new Exception("OperatorAssist - Command '" + this.Name + "' received no Assist Id");
            }

            ids.ForEach(guidId =>
            {
                // The first id not found among the handler's active assists throws and stops
                // validation at that id.
                if(!m_LineData.Get("").ActiveAssists.ContainsKey(guidId))
                {
                    m_Log.Error($"OperatorAssist - Command '{Name}' received invalid/unknown Assist Id: '{guidId}'");
                    throw new Exception($"OperatorAssist - Command '{Name}' received invalid/unknown Assist Id: '{guidId}'");
                }
            });

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
           // Hands the validated ids over as an array and returns the handler's result unchanged.
           return m_LineData.Get("").DeleteOperatorAssist(ids.ToArray());
        }
        #endregion
    }
}

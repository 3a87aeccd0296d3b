/*
 * Turns a received create-or-update command into a list of Assist objects and hands that list to
 * the operator-assist handler. ValidateCommand takes the whole Assists parameter when it holds any
 * entries. Otherwise it builds one Assist from the single-value parameters. It then checks each
 * entry's location. ExecuteCommand reads the list that ValidateCommand stored in the assists
 * field, so validation must run first on the same instance, and its list is what gets sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Objects;
using Microsoft.Extensions.DependencyInjection;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Commands
{
    public class CreateOrUpdateOperatorAssistCommand : CommandBase
    {
        #region fields
        private IDriverLogger m_Log;
        private ILineHandlers<OperatorAssistHandler> m_LineData;
        /// <summary>
        /// Shared between ValidateCommand, which rebuilds it, and ExecuteCommand, which sends it.
        /// </summary>
        private List<Assist> assists = new List<Assist>();
        #endregion

        #region public constructor
        /// <summary>
        /// <see cref="CreateOrUpdateOperatorAssistCommand"/> constructor, stores reference to Dependency Injection provider
        /// </summary>
        /// <param name="provider"></param>
        public CreateOrUpdateOperatorAssistCommand(IServiceProvider provider) : base(provider)
        {
            this.Name = "OperatorAssist.Command.CreateOrUpdateOperatorAssist";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_LineData = provider.GetRequiredService<ILineHandlers<OperatorAssistHandler>>();
        }
        #endregion

        #region public methods
        protected override bool ValidateCommand(ICommandReceived commandData)
        {
            // Reset on each validation so entries from an earlier command on this instance are not
            // sent again.
            assists = new List<Assist>();

            Assist assist = new Assist
            {
                LineFullPath = commandData.Parameters.Get<string>("LineFullName",string.Empty),
                StationFullPath = commandData.Parameters.Get<string>("StationFullName", string.Empty),
                AccessType = commandData.Parameters.GetEnum<AccessType>("AccessType", AccessType.Remote),
                Priority = commandData.Parameters.Get<int>("Priority"),
                AssistLocation = commandData.Parameters.Get<AssistLocation>("AssistLocation"),
                ScenarioId = commandData.Parameters.Get<string>("ScenarioId", string.Empty),
                Description = commandData.Parameters.Get<string>("Description", string.Empty),
                DescriptionTranslations= commandData.Parameters.Get<Dictionary<string,string>>("DescriptionTranslations"),
                TimeToLive = commandData.Parameters.Get<int>("TimeToLive")
            };
            // A non-empty Id must parse as a Guid, otherwise the Guid constructor throws; an
            // absent or empty Id gets a freshly generated Guid.
            if(!string.IsNullOrEmpty(commandData.Parameters.Get<string>("Id")))
                assist.Id = new Guid(commandData.Parameters.Get<string>("Id"));
            else
                assist.Id = Guid.NewGuid();

            // A non-empty Assists list wins: the single assist built above is then dropped,
            // including its generated Id.
            if (commandData.Parameters.Get<List<Assist>>("Assists", new List<Assist>()).Any())
            {
                assists = commandData.Parameters.Get<List<Assist>>("Assists", new List<Assist>());
            }
            else
            {
                assists.Add(assist);
            }

            // Validation stops at the first invalid entry by throwing, so ValidateCommand never
            // returns false.
            assists.ForEach(value =>
            {
                ValidateAssist(value);
            });

            return true;
        }

        protected override object ExecuteCommand(ICommandReceived commandData)
        {
          // Sends the list stored by ValidateCommand to the handler and returns its result
          // unchanged.
          return m_LineData.Get("").CreateOrUpdateOperatorAssist(assists);
        }
        #endregion

        #region private methods
        private void ValidateAssist(Assist assist)
        {
            // Rejects an assist only when line, station and location are all missing, since any
            // one of them is enough; for example Line 'L1' with no station and no location passes.
            if(string.IsNullOrEmpty(assist.LineFullPath) && string.IsNullOrEmpty(assist.StationFullPath) && assist.AssistLocation == null)
            {
                m_Log.Error($"OperatorAssist - Command '{Name}' received invalid AssistLocation: Line:'{assist.LineFullPath}' Station:'{assist.StationFullPath}' Location: '{assist.AssistLocation}");
                throw new Exception($"OperatorAssist - Command '{Name}' received invalid AssistLocation: Line:'{assist.LineFullPath}' Station:'{assist.StationFullPath}' Location: '{assist.AssistLocation}");
            }
        }
        #endregion
    }
}

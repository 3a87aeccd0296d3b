using System;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl.Commands
{
    /// <summary>
    /// OIB driver command can be invoked by the IoT driver.
    /// 
    /// Commands can be sent to OIB driver having the entire instance full path. 
    /// e.g. &lt;site name&gt;/eq/&lt;line name&gt; 
    /// </summary>
    public class GetLineStatusCommand : CommandBase
    {
        /// <summary>
        /// Shared singleton: lineFullPath is set in ValidateCommand, but each step reads the line from its own command data.
        /// Overlapping commands could therefore overwrite the field, so it is not relied on between the two steps.
        /// </summary>
        private IDriverLogger m_Log;
        private ILineHandlers<LineControlHandler> m_LineData;
        private string lineFullPath = "";

        public GetLineStatusCommand(IServiceProvider provider) : base(provider)
        {
            Name = "LineControl.Command.GetLineStatus";
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_LineData = provider.GetRequiredService<ILineHandlers<LineControlHandler>>();
        }

        /// <summary>
        /// Validates if command supports the IoT driver information.
        /// </summary>
        /// <param name="commandData">Hold all IoT driver information.</param>
        /// <returns>True if it valid to the IoT driver instance information.</returns>
        protected override Boolean ValidateCommand(ICommandReceived commandData)
        {
            // "LineName" must be the full instance path of a line this driver handles, for example
            // <site name>/eq/<line name>.
            string lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            this.lineFullPath = lineFullPath;

            // An invalid line is logged and thrown rather than returned as false, so the failure
            // reaches the caller with the message.
            if (!String.IsNullOrEmpty(lineFullPath) && m_LineData.IsSupported(lineFullPath))
            {
                return true;
            }
            else
            {
                m_Log.Error($"LineControl - Command '{Name}' received for an invalid Line:'{lineFullPath}'");
                throw new Exception($"LineControl - Command '{Name}' received for an invalid Line:'{lineFullPath}'");
            }
        }

        /// <summary>
        /// Executes the request command.
        /// </summary>
        /// <param name="commandData">Hold all IoT driver information.</param>
        /// <returns>Execution result</returns>
        protected override Object ExecuteCommand(ICommandReceived commandData)
        {
            // The same path selects the handler and is also passed to Line Control as the line to
            // query.
            string lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            return m_LineData.Get(lineFullPath).GetLineStatus(lineFullPath);
        }
    }
}

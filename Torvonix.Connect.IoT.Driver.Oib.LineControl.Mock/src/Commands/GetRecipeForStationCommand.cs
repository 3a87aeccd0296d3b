using System;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;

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
    public class GetRecipeForStationCommand : CommandBase
    {
        /// <summary>
        /// Singleton state: lineFullPath is set during validation and is shared by concurrent calls;
        /// validation and execution read the line from their own command data.
        /// </summary>
        private IDriverLogger m_Log;
        private ILineHandlers<LineControlHandler> m_LineData;
        private string lineFullPath = "";

        public GetRecipeForStationCommand(IServiceProvider provider) : base(provider)
        {
            Name = "LineControl.Command.GetRecipeForStation";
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
            //Parameters in command
            string lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            this.lineFullPath = lineFullPath;

            // Only the line is checked. StationName is not validated and may reach the request as
            // an empty string.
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
            // The request names both line and station. The handler uses only the first station in
            // the reply, so the station path decides what comes back.
            string lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            GetLineStatusForStationRequest getLineStatusForStationRequest = new GetLineStatusForStationRequest
            {
                LineFullPath = lineFullPath,
                StationFullPath = commandData.Parameters.Get<string>("StationName", "")
            };

            // Returns a JSON string, or null when the first station entry is null.
            return m_LineData.Get(lineFullPath).GetRecipeForStation(getLineStatusForStationRequest);
        }
    }
}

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
    public class StopStationCommand : CommandBase
    {
        /// <summary>
        /// Singleton state: both paths are set in ValidateCommand; each step reads its own from the command data.
        /// </summary>
        private IDriverLogger m_Log;
        private ILineHandlers<LineControlHandler> m_LineData;
        private string lineFullPath = "";
        private string stationFullPath = "";

        public StopStationCommand(IServiceProvider provider) : base(provider)
        {
            Name = "LineControl.Command.StopStation";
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
            string lineFullPath = commandData.Parameters.Get<string>("LineName", "");
            string stationFullPath = commandData.Parameters.Get<string>("StationName", "");
            this.lineFullPath = lineFullPath;
            this.stationFullPath = stationFullPath;

            // The line is checked first. An empty station is rejected only for a line this driver
            // supports.
            if (!String.IsNullOrEmpty(lineFullPath) && m_LineData.IsSupported(lineFullPath))
            {
                // This station error is thrown without being logged, unlike the line error below.
                if (String.IsNullOrEmpty(stationFullPath))
                    throw new Exception($"LineControl - Command '{Name}' received for an invalid Station:'{stationFullPath}'");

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
            // The result is always null, because the stop gives no direct feedback.
            string line = commandData.Parameters.Get<string>("LineName", "");
            string station = commandData.Parameters.Get<string>("StationName", "");
            return m_LineData.Get(line).StopStation(line, station);
        }
    }
}

/*
 * Start registers the mock server under the layout element; the command adds the station to its
 * line's status, replacing one of the same name and creating the line on first use. Stop stops the
 * server.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The line control server of the LineControl extension. A typed command sets a station's
    /// conveyor recipes in the status the server answers with.
    /// </summary>
    public class LineControlModule : ServerModule
    {
        private MockLineControlServer m_Server;

        public override string Name => "LineControl";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_Server = new MockLineControlServer();
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            AddCommand("LineControl.Station", "<line> <station> <left recipe> <right recipe>: the station's conveyor recipes in the line status", args =>
            {
                LineControlStationStatus station = new LineControlStationStatus
                {
                    Name = args[1],
                    ConnectionState = "Connected",
                    LeftConveyorStatus = new LineControlConveyorStatus { RecipeName = args[2] },
                    RightConveyorStatus = new LineControlConveyorStatus { RecipeName = args[3] }
                };
                if (!m_Server.LineControlStatus.TryGetValue(args[0], out LineControlLineStatus line))
                {
                    line = new LineControlLineStatus { Line = args[0], LineControlServerHostName = m_Server.Address, LineControlStationStati = new List<LineControlStationStatus>() };
                    m_Server.LineControlStatus[args[0]] = line;
                }
                line.LineControlStationStati.RemoveAll(s => s.Name == station.Name);
                line.LineControlStationStati.Add(station);
                // The server answers a station's status under the station's path.
                m_Server.LineControlStatus[args[1]] = new LineControlLineStatus { Line = args[0], LineControlStationStati = new List<LineControlStationStatus> { station } };
            });
        }

        public override void Stop()
        {
            m_Server?.StopServer();
        }
    }
}

using System;
using System.IO;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The line planning server that the driver core reads lines, stations, jobs, setups, recipes,
    /// boards and feeder, nozzle and head types from; its data comes from line-planning.json beside
    /// the stand-in. It fires no events.
    /// </summary>
    public class LinePlanningModule : ServerModule
    {
        private MockSiplaceProServer m_Server;

        public override string Name => "LinePlanning";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_Server = new MockSiplaceProServer();
            m_Server.LoadData(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "line-planning.json")));
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());
        }

        public override void Stop()
        {
            m_Server.StopServer();
        }
    }
}

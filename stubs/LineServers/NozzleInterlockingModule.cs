using System;
using System.Linq;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.NozzleInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The setup center's side of the NozzleInterlocking extension: the extension serves the nozzle
    /// external control and registers it, and the typed commands call it as the setup center does.
    /// </summary>
    public class NozzleInterlockingModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;

        public override string Name => "NozzleInterlocking";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;

            AddCommand("NozzleInterlocking.Ping", ": pings the driver's nozzle external control", args =>
            {
                Client().Ping(new PingRequest());
                Console.WriteLine("NozzleInterlocking.Ping answered");
            });
            AddCommand("NozzleInterlocking.Request", "<nozzle id> ...: asks the driver whether the nozzles may be used", args =>
            {
                GetNozzleMaintenanceStatusResponse response = Client().GetNozzleMaintenanceStatus(new GetNozzleMaintenanceStatusRequest
                {
                    NozzlesRequest = args.Select(id => new Nozzle { Id = long.Parse(id) }).ToList()
                });
                Console.WriteLine($"NozzleInterlocking.Request answered with {response.NozzlesResponse.Count} nozzle(s)");
                foreach (NozzleState state in response.NozzlesResponse)
                {
                    Console.WriteLine($"  nozzle {state.Id}: status {state.Status}, message '{state.Message}'");
                }
            });
        }

        /// <summary>
        /// The driver registers its service once it connects, so the client is made on each command.
        /// </summary>
        private INozzleExternalControl Client()
        {
            return new MockNozzleInterlockingServer().NewClient(m_ConfigurationManager.RegisteredServices);
        }
    }
}

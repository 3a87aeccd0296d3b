using System;
using System.Linq;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The setup center's side of the FeederInterlocking extension: the extension serves the feeder
    /// external control and registers it, and the typed commands call it as the setup center does.
    /// </summary>
    public class FeederInterlockingModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;

        public override string Name => "FeederInterlocking";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;

            AddCommand("FeederInterlocking.Ping", ": pings the driver's feeder external control", args =>
            {
                Client().Ping(new PingRequest());
                Console.WriteLine("FeederInterlocking.Ping answered");
            });
            AddCommand("FeederInterlocking.Request", "<feeder id> ...: asks the driver whether the feeders may be used", args =>
            {
                GetFeederMaintenanceStatusResponse response = Client().GetFeederMaintenanceStatus(new GetFeederMaintenanceStatusRequest
                {
                    FeederLocations = args.Select(id => new FeederLocation { FeederId = id }).ToList()
                });
                Console.WriteLine($"FeederInterlocking.Request answered with {response.FeederMaintenanceStatusInfos.Count} feeder(s)");
                foreach (FeederMaintenanceStatusInfo info in response.FeederMaintenanceStatusInfos)
                {
                    Console.WriteLine($"  feeder '{info.FeederId}': result {info.ResultState}, reason '{info.Reason}'");
                }
            });
        }

        /// <summary>
        /// The driver registers its service once it connects, so the client is made on each command.
        /// </summary>
        private ISiplaceFeederExternalControl Client()
        {
            return new MockFeederInterlockingServer().NewClient(m_ConfigurationManager.RegisteredServices);
        }
    }
}

/*
 * With docking stations enabled, this test has a mock setup center report feeders placed on a
 * docking station and checks that the report reaches the host as an event. The setup center is
 * configured with docking station DS-1 and registered, and a WCF eventing server is served, all
 * before Connect. After Connect the test subscribes to the event and sends a report of feeder F-1
 * on DS-1, then checks that both ids appear in the event properties. Cleanup disconnects and then
 * stops the eventing server.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.SetupCenter
{
    [TestClass]
    public class DockingStationEvents
    {
        /// <summary>
        /// With docking stations enabled the core finds the setup center's docking station at
        /// connect and reports the feeders placed on it.
        /// </summary>
        [TestMethod]
        public async Task FeedersPlacedOnADockingStation_ReachTheHost()
        {
            var setupCenter = new MockSetupCenterServer();
            // Docking station DS-1 is configured before Connect, since the core looks for it at
            // connect.
            setupCenter.Configuration.DockingStationConfiguration = new DockingStationConfiguration { DockingStations = new List<DockingStation> { new DockingStation { DockingStationId = "DS-1" } } };
            var scenario = new TestScenario()
                               .SetOneSite()
                               .ExtraConfiguration("localInterface", "127.0.0.1")
                               .ExtraConfiguration("enableDockingStations", "OnePerEnterprise");
            // The setup center is registered under "Enterprise" before Connect, so it is already
            // listed when the core connects.
            scenario.ConfigurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());
            var eventing = new MockEventingWcfServer();
            // The eventing server is served through the configuration server, and it is stopped at
            // the end of the test.
            eventing.ServeAt(scenario.ConfigurationServer);
            await scenario.Connect();
            // The subscription is made only after Connect has finished.
            scenario.SubscribeEvent("SetupCenter.Event.OfflineFeedersPlaced");

            // The report holds one feeder, F-1, on DS-1, with an empty Divisions list rather than
            // a null one.
            setupCenter.SendEvent("SIPLACE:OIB:SetupCenter:NotifyNew", new SetupCenterEventDataRequest
            {
                FeederPlacedReport = new FeederPlacedReport
                {
                    TimeStamp = DateTime.UtcNow,
                    FeederLocations = new List<FeederLocation> { new FeederLocation { DockingStation = new DockingStation { DockingStationId = "DS-1" }, FeederId = "F-1", Divisions = new List<Division>() } }
                }
            });

            // The test waits for any event; with one subscription, the first occurrence is the
            // placed-feeders event.
            scenario.WaitForEventOccurrence(5000);
            var properties = scenario.GetEventOccurrences()[0].EventProperties;
            // The docking station arrives as a JObject and the feeders as a JArray, so both are
            // read as JSON.
            Assert.AreEqual("DS-1", ((JObject)properties["SetupCenter.Property.DockingStation"])["DockingStationId"].ToString());
            Assert.AreEqual("F-1", ((JArray)properties["SetupCenter.Property.Feeders"])[0]["FeederId"].ToString());

            // The scenario disconnects before the eventing server is stopped.
            await scenario.Disconnect();
            eventing.Stop();
        }
    }
}

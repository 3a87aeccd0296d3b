using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests
{
    [TestClass]
    public class MultipleOibCores
    {
        [TestMethod]
        public async Task MultipleSitesNoSpecificSiteToHandle()
        {
            // Without SiteToHandle, a layout with several Sites must refuse to connect rather than
            // pick one.
            TestScenario scenario = await new TestScenario()
                                          .SetMultiSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(false) // Should fail because there are multiple Sites and the SiteToHandle was not specified
                                          .Connect();

            // The assertion matches the exact logged error text, so any change to that message
            // wording breaks this test.
            Assert.IsTrue(scenario.Driver.Log.ContainsText("error: [Core] Failed to connect to OIB: Connecting to multiple Sites within the same OIB Core is not supported. Please use the 'SiteToHandle' configuration to select the specific Site to control."));
        }

        [TestMethod]
        public async Task MultipleSitesOneSiteToHandle()
        {
            // Naming one existing Site lets the connection succeed even though the layout has
            // several Sites.
            TestScenario scenario = await new TestScenario()
                                          .SetMultiSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExtraConfiguration("SiteToHandle", "Site1")
                                          .ExpectConnectToBe(true) // Site only has one Area, so it should work
                                          .Connect();
        }

        [TestMethod]
        public async Task MultipleSitesUnknownSiteToHandle()
        {
            // A SiteToHandle that matches no Site fails the connection; the message says "exactly
            // one", so a name matching several Sites is also expected to fail.
            TestScenario scenario = await new TestScenario()
                                          .SetMultiSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExtraConfiguration("SiteToHandle", "SiteThatDoesn't exist")
                                          .ExpectConnectToBe(false) // Site is not mapped, so we can't finish the connection
                                          .Connect();

            Assert.IsTrue(scenario.Driver.Log.ContainsText("error: [Core] Failed to connect to OIB: Unable to find exactly one Site identified as 'SiteThatDoesn't exist'"));
        }

        [TestMethod]
        public async Task NoSitesConfigured()
        {
            // An empty layout with zero Sites is an error even though nothing else is
            // misconfigured.
            TestScenario scenario = await new TestScenario()
                                          .SetNoSites()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(false) // Should fail because there are no Sites configured
                                          .Connect();

            Assert.IsTrue(scenario.Driver.Log.ContainsText("error: [Core] Failed to connect to OIB: No Sites were found in this OIB core instance. Cannot proceed!"));
        }

        [TestMethod]
        public async Task OneSiteNothingToHandle()
        {
            // With exactly one Site, SiteToHandle is optional.
            TestScenario scenario = await new TestScenario()
                                          .SetOneSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(true) // A single site will work, we don't even need to specify it
                                          .Connect();
        }

        [TestMethod]
        public async Task MultipleLinesConnectModeStandard()
        {
            MockEventingServer eventing = new MockEventingServer();

            // In Standard mode all lines share the Enterprise-level eventing service, so exactly
            // one subscriber is expected.
            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(true) // If no service is defined for the 'Line' level in the Configuration Manager, it will connect using the Site/Enterprise service
                                          .AddEventingExtension("Enterprise", eventing.GetServiceDescription())
                                          .ExtraConfiguration("connectMode", "Standard")
                                          .Connect();

            Assert.IsTrue(scenario.Driver.Log.ContainsText("info: [Core] Connecting to OIB using the 'Standard' mode"));

            System.Collections.Generic.List<string> subscribers = eventing.GetSubscribers();
            Assert.AreEqual(1, subscribers.Count);
            // The single subscription is made at the Enterprise level, so its address ends with
            // that name.
            Assert.IsTrue(subscribers[0].EndsWith("Enterprise"));
        }

        [TestMethod]
        public async Task MultipleLinesConnectModePerLine()
        {
            MockEventingServer eventing = new MockEventingServer();

            // PerLine mode with linesToHandle restricted to Line1 should create a subscription for
            // that line only.
            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(true) // If no service is defined for the 'Line' level in the Configuration Manager, it will connect using the Site/Enterprise service
                                          .AddEventingExtension("Enterprise", eventing.GetServiceDescription())
                                          .ExtraConfiguration("connectMode", "PerLine")
                                          .ExtraConfiguration("linesToHandle", "Line1") //Connect Line1 only
                                          .SubscribeEvent("Driver.Event.LineStateChanged")
                                          .Connect();

            Assert.IsTrue(scenario.Driver.Log.ContainsText("info: [Core] Connecting to OIB using the 'PerLine' mode"));
            // An extension registered as OnePerEnterprise is still instantiated once per line in
            // PerLine mode, and the driver logs that override.
            Assert.IsTrue(scenario.Driver.Log.ContainsText("info: [Core] Extension 'Eventing' will be used in a 'OnePerLine' mode although it is configured as 'OnePerEnterprise'")); // Eventing is configured to be 1 per 'Enterprise', but will be used in a 1 per 'Line' mode

            // Waiting until a line reports "Communicating" ensures the per-line eventing
            // subscription exists before the subscriber list is read; a timeout throws.
            scenario.WaitForEventOccurrence(5000, (e) => "Communicating" == e.EventProperties["Driver.Property.State"]?.ToString());

            System.Collections.Generic.List<string> subscribers = eventing.GetSubscribers("Line1");
            Assert.AreEqual(1, subscribers.Count);
            // Per-line subscribers are addressed by the line's identifier path rather than by the
            // Enterprise name.
            Assert.IsTrue(subscribers[0].EndsWith("/Line/100004"));
        }

        [TestMethod]
        public async Task MultipleLinesConnectModePerLineAndDisconnect()
        {
            MockEventingServer eventing = new MockEventingServer();

            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise")
                                          .ExpectConnectToBe(true) // If no service is defined for the 'Line' level in the Configuration Manager, it will connect using the Site/Enterprise service
                                          .AddEventingExtension("Enterprise", eventing.GetServiceDescription())
                                          .ExtraConfiguration("connectMode", "PerLine")
                                          .ExtraConfiguration("linesToHandle", "Line1") //Connect Line1 only
                                          .SubscribeEvent("Driver.Event.LineStateChanged")
                                          .Connect();

            Assert.IsTrue(scenario.Driver.Log.ContainsText("info: [Core] Connecting to OIB using the 'PerLine' mode"));
            Assert.IsTrue(scenario.Driver.Log.ContainsText("info: [Core] Extension 'Eventing' will be used in a 'OnePerLine' mode although it is configured as 'OnePerEnterprise'")); // Eventing is configured to be 1 per 'Enterprise', but will be used in a 1 per 'Line' mode

            scenario.WaitForEventOccurrence(5000, (e) => "Communicating" == e.EventProperties["Driver.Property.State"]?.ToString());

            System.Collections.Generic.List<string> subscribers = eventing.GetSubscribers("Line1");
            Assert.AreEqual(1, subscribers.Count);
            Assert.IsTrue(subscribers[0].EndsWith("/Line/100004"));

            // Disconnecting after a per-line connection must complete without throwing; no further
            // state is asserted.
            await scenario.Disconnect();
        }
    }
}

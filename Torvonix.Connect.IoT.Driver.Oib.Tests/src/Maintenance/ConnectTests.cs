/*
 * Connection tests for the driver against mock eventing and maintenance services. Each test builds
 * a TestScenario with one site and several lines and registers the mock servers' service
 * descriptions as extensions at a chosen hierarchy level. It limits handling to Line1, states the
 * expected connect result and then awaits Connect. The three cases differ only in where the
 * maintenance extension is scoped: enterprise, site or a single line, and only the line-scoped
 * case expects the connection to fail.
 */
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance
{
    [TestClass]
    public class ConnectTests
    {
        /// <summary>
        /// Both extensions live at enterprise level; this AddEventingExtension call takes just a
        /// scope name, while the site test uses the overload that also takes a mode.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_ConnectToEnterprise()
        {
            // The mock servers are created first so their service descriptions can be handed to
            // the scenario builder.
            var eventing = new MockEventingServer();
            var maintenance = new MockMaintenanceWcfServer();

            // The whole builder chain is one awaited expression, and the test has no assertion of
            // its own, so its outcome rests on what Connect does with the expectation set just
            // before it.
            TestScenario scenario = await new TestScenario().SetOneSiteMultipleLines()
                                                       .AddEventingExtension("Enterprise", eventing.GetServiceDescription())
                                                       .AddExtension("Maintenance", "OnePerEnterprise", "Enterprise", maintenance.GetServiceDescription(), null)
                                                       .ExtraConfiguration("linesToHandle", "Line1")
                                                       .ExpectConnectToBe(true)
                                                       .Connect();
        }

        /// <summary>
        /// Eventing and maintenance are both scoped to Site1 with the OnePerSite mode and the
        /// colon-separated path Enterprise:Site1.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_ConnectToSite()
        {
            var eventing = new MockEventingServer();
            var maintenance = new MockMaintenanceWcfServer();
            TestScenario scenario = await new TestScenario().SetOneSiteMultipleLines()
                                                       .AddEventingExtension("OnePerSite", "Enterprise:Site1", eventing.GetServiceDescription())
                                                       .AddExtension("Maintenance", "OnePerSite", "Enterprise:Site1", maintenance.GetServiceDescription(), null)
                                                       .ExtraConfiguration("linesToHandle", "Line1")
                                                       .ExpectConnectToBe(true)
                                                       .Connect();
        }

        /// <summary>
        /// Eventing stays at enterprise level while maintenance is OnePerLine on
        /// Enterprise:Site1:Area1:Line1, and for this setup connect is expected to return false.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_FailToConnectToLine()
        {
            var eventing = new MockEventingServer();
            var maintenance = new MockMaintenanceWcfServer();
            TestScenario scenario = await new TestScenario().SetOneSiteMultipleLines()
                                                       .AddEventingExtension("Enterprise", eventing.GetServiceDescription())
                                                       .AddExtension("Maintenance", "OnePerLine", "Enterprise:Site1:Area1:Line1", maintenance.GetServiceDescription(), null)
                                                       .ExtraConfiguration("linesToHandle", "Line1")
                                                       .ExpectConnectToBe(false)
                                                       .Connect();
        }
    }
}

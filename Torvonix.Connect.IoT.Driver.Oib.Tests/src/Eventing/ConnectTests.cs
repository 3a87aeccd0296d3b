/*
 * Checks whether the driver connects when an Eventing extension, described by a mock eventing
 * server, is registered at enterprise, site or line scope. Each test builds a one-site, multi-line
 * scenario, limits handling to Line1, declares the expected connect outcome and then awaits
 * Connect; only the line-scoped registration expects failure.
 */
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Eventing
{
    [TestClass()]
    public class ConnectTests
    {
        [TestMethod()]
        public async Task HappyPath_ConnectToEnterprise()
        {
            var eventing = new MockEventingServer();

            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("Eventing", "OnePerEnterprise", "Enterprise", eventing.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(true)
                .Connect();
        }

        [TestMethod()]
        public async Task HappyPath_ConnectToSite()
        {
            var eventing = new MockEventingServer();

            // The scope path names Site1 under Enterprise with the OnePerSite mode, and connecting
            // is still expected to succeed.
            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("Eventing", "OnePerSite", "Enterprise:Site1", eventing.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(true)
                .Connect();
        }

        [TestMethod()]
        public async Task HappyPath_FailToConnectToLine()
        {
            var eventing = new MockEventingServer();

            // Here the scope path reaches down to Line1 itself with the OnePerLine mode, and
            // connecting is expected to fail.
            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("Eventing", "OnePerLine", "Enterprise:Site1:Area1:Line1", eventing.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(false)
                .Connect();
        }

    }
}

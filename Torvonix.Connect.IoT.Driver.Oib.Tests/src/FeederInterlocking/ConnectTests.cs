/*
 * Three tests check where the FeederInterlocking extension registers its service for each enable
 * mode. Each test builds a scenario with one site and several lines, adds the extension with a
 * different mode and limits the handled lines to Line1. It then connects, expecting success, and
 * reads the configuration server's registered services. The expected path is the colon-joined
 * layout path down to the level the mode names: "Enterprise", "Enterprise:Site1", or
 * "Enterprise:Site1:Area1:Line1".
 */
using System.Linq;
using System.Threading.Tasks;

using Microsoft.VisualStudio.TestTools.UnitTesting;

using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.FeederInterlocking
{
    [TestClass]
    public class ConnectTests
    {
        [TestMethod]
        public async Task HappyPath_ConnectToEnterprise()
        {
            var feederInterlockingServer = new MockFeederInterlockingServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("FeederInterlocking", "OnePerEnterprise")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            // In OnePerEnterprise mode, a layout with several lines still yields exactly one
            // registration.
            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);

            // The path is bare "Enterprise" because registration stops at the top layout level.
            Assert.AreEqual("Enterprise", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }

        [TestMethod]
        public async Task HappyPath_ConnectToSite()
        {
            var feederInterlockingServer = new MockFeederInterlockingServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("FeederInterlocking", "OnePerSite")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);

            // In site mode the path has the site appended after a colon below the enterprise.
            Assert.AreEqual("Enterprise:Site1", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }

        [TestMethod]
        public async Task HappyPath_ConnectToLine()
        {
            var feederInterlockingServer = new MockFeederInterlockingServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("FeederInterlocking", "OnePerLine")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            // Only one registration is expected in OnePerLine mode, even though the layout has
            // several lines, with linesToHandle set to Line1.
            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);

            // The line path passes through Area1, so the area level sits between site and line.
            Assert.AreEqual("Enterprise:Site1:Area1:Line1", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }
    }
}

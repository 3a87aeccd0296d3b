/*
 * Three tests check whether the driver connects when the LineControl extension is registered at
 * different levels of a one-site, multi-line factory. Each builds a fresh mock line-control server
 * and a `TestScenario` configured to handle only Line1. Each then registers the extension with an
 * enable mode and a colon-separated scope path, states the expected connect result, and awaits
 * `Connect()`. Only the line-level registration, `OnePerLine` at `Enterprise:Site1:Area1:Line1`,
 * is expected to connect. The enterprise-level and site-level registrations are expected to fail.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.LineControl
{
    [TestClass]
    public class ConnectTests
    {
        [TestMethod]
        public async Task HappyPath_FailToConnectToEnterprise()
        {
            MockLineControlServer lineControlServer = new MockLineControlServer();
            // The enable mode here is `OnePerEnterprise` and the scope is just `Enterprise`, so
            // connect is expected to be false.
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("LineControl", "OnePerEnterprise", "Enterprise", lineControlServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(false)
                .Connect();
        }

        [TestMethod]
        public async Task HappyPath_FailToConnectToSite()
        {
            MockLineControlServer lineControlServer = new MockLineControlServer();
            // This uses the same setup as the enterprise case, but with `OnePerSite` scoped to
            // `Enterprise:Site1`, and connect is again expected to be false.
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("LineControl", "OnePerSite", "Enterprise:Site1", lineControlServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(false)
                .Connect();
        }

        [TestMethod]
        public async Task HappyPath_ConnectToLine()
        {
            MockLineControlServer lineControlServer = new MockLineControlServer();
            // The mode `OnePerLine` is scoped down to the area and line
            // (`Enterprise:Site1:Area1:Line1`), matching `linesToHandle`, and this is the only
            // case expected to connect.
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("LineControl", "OnePerLine", "Enterprise:Site1:Area1:Line1", lineControlServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .ExpectConnectToBe(true)
                .Connect();
        }
    }
}

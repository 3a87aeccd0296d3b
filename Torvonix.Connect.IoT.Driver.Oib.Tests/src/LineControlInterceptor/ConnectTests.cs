/*
 * Checks that the LineControlInterceptor extension registers exactly one service, and that where
 * it registers in the factory layout follows its enable mode: enterprise, site or line. Each test
 * builds a scenario with one site and several lines, expects the connect to succeed, limits
 * handling to Line1 through linesToHandle, and then inspects the services recorded by the
 * scenario's mock configuration server.
 */
using System.Linq;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.LineControlInterceptor;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.LineControlInterceptor
{
    [TestClass]
    public class ConnectTests
    {
        /// <summary>
        /// The three tests differ only in the enable mode and in the layout path they expect.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_ConnectToEnterprise()
        {
            MockLineControlInterceptorServer lineControlInterceptorServer = new MockLineControlInterceptorServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("LineControlInterceptor", "OnePerEnterprise")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            // Only one registration is allowed here, and its path is the bare enterprise element.
            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);
            Assert.AreEqual("Enterprise", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }

        [TestMethod]
        public async Task HappyPath_ConnectToSite()
        {
            MockLineControlInterceptorServer lineControlInterceptorServer = new MockLineControlInterceptorServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("LineControlInterceptor", "OnePerSite")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);
            // With OnePerSite the path gains the site segment, joined with a colon.
            Assert.AreEqual("Enterprise:Site1", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }

        [TestMethod]
        public async Task HappyPath_ConnectToLine()
        {
            MockLineControlInterceptorServer lineControlInterceptorServer = new MockLineControlInterceptorServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("LineControlInterceptor", "OnePerLine")
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

            Assert.AreEqual(1, scenario.ConfigurationServer.RegisteredServices.Count);
            // With OnePerLine the path runs down through the area to Line1, and the count of one
            // means no other line in the layout gets a registration.
            Assert.AreEqual("Enterprise:Site1:Area1:Line1", scenario.ConfigurationServer.RegisteredServices.First().ConfiguredFactoryLayoutElement.Path);
        }
    }
}

/*
 * These tests send feeder interlocking calls from a client and check what the driver side sees.
 * Class setup runs once before the tests. It starts a mock configuration manager with the default
 * factory layout and connects a mock driver that loads the FeederInterlocking extension in
 * OnePerEnterprise mode. It then builds a client from the services registered during that connect.
 * The Driver, Client and ConfigurationServer statics are shared by every test. The tests register
 * driver event handlers, call the client and check the result: a ping raises a Ping event, and a
 * maintenance status query is answered by a reply command sent back from the handler.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.VisualStudio.TestTools.UnitTesting;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.FeederInterlocking
{
    [TestClass]
    public class FeederInterlocking
    {
        public static MockDriver Driver { get; set; }

        public static ISiplaceFeederExternalControl Client { get; set; }
        
        public static MockConfigurationManager ConfigurationServer { get; set; }

        [ClassInitialize()]
        public static async Task ClassInitialize(TestContext context)
        {
            ConfigurationServer = new MockConfigurationManager();
            ConfigurationServer.SetDefaultFactoryLayout();

            var feederInterlockingServer = new MockFeederInterlockingServer();
            
            // Setup the driver/extension to handle the SDK Mock Messages
            Driver = new MockDriver();
            // The driver must start disconnected, so the later IsConnected check really reflects
            // this Connect call.
            Assert.IsFalse(Driver.IsConnected);
            // The computed directory becomes the extension's "path", where the driver looks for
            // the named assembly.
            string libPath = Driver.CalculatePossibleLibDirectory();
            var extensions = new List<object>
            {
                new Dictionary<string, object>() {
                    { "name", "FeederInterlocking" },
                    { "assembly", "Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking.<SDK>.dll" },
                    { "path", libPath },
                    { "entryPoint", "ExtensionMain" },
                    { "settings", new Dictionary<string, object>() {
                        { "enableMode", "OnePerEnterprise" },
                        { "callbackPort", 0 },
                        { "statusReplyTimeout", 30000 },
                    } },
                }
            };

            // Connect points the driver at the mock configuration manager's own address and port,
            // so registrations land in ConfigurationServer.
            await Driver.Connect(new Dictionary<string, object>()
            {
                { "configurationManagerAddress", ConfigurationServer.Address },
                { "configurationManagerPort", ConfigurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 6000 },
                { "sdkVersion", "Test" },
                { "extensions", extensions.ToArray() },
            });

            Assert.IsTrue(Driver.IsConnected);

            // The client is built only after Connect, because RegisteredServices holds the service
            // the extension registered while connecting.
            Client = feederInterlockingServer.NewClient(ConfigurationServer.RegisteredServices);
        }

        [TestMethod]
        public async Task HappyPath_FeederInterlockingPing()
        {
            bool isPingReceived = false;

            // The handler is registered before Ping is sent, so the event cannot arrive
            // unobserved.
            Driver.RegisterEvent("FeederInterlocking.Event.Ping", (evt) =>
            {
                isPingReceived = true;
            });

            Client.Ping(new PingRequest());

            // The flag is set inside an event handler, so the test waits for it with a 1000 limit
            // instead of reading it right after Ping.
            TestUtilities.WaitFor(1000, "FeederInterlocking.Event.Ping not received", () =>
            {
                return isPingReceived;
            });
        }

        [TestMethod]
        public async Task HappyPath_FeederInterlockingRequest()
        {
            // The handler answers the interlocking request the extension raises while the client's
            // status call is pending.
            Driver.RegisterEvent("FeederInterlocking.Event.InterlockingRequest", (evt) =>
            {
                var reply = new ExecuteCommand("FeederInterlocking.Event.InterlockingReply");
                reply.Parameters.Add("FeedersId", "111");
                // The reply copies the event's Internal.RequestId as Internal.ReplyId, tying this
                // answer to the request that raised the event.
                reply.Parameters.Add("Internal.ReplyId", evt.EventProperties["Internal.RequestId"]);
                Driver.ExecuteCommand<bool>(reply, false);
            });

            GetFeederMaintenanceStatusResponse result = Client.GetFeederMaintenanceStatus(new GetFeederMaintenanceStatusRequest
            {
                FeederLocations = new List<FeederLocation>
                {
                    new FeederLocation
                    {
                        FeederId = "111", FeederType = 1
                    }
                }
            });

            // The null-conditional turns a missing status list into a failed assertion rather than
            // an exception; the request names one feeder, "111", so one status is expected.
            Assert.IsTrue(result.FeederMaintenanceStatusInfos?.Count == 1);
        }
    }
}

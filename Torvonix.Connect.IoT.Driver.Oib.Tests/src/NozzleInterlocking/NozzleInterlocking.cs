/*
 * Exercises the nozzle interlocking extension end to end: a mock driver connects to a mock
 * configuration manager and loads one extension, and a client from a mock nozzle interlocking
 * server then calls in as a machine would. ClassInitialize sets the shared static Driver and
 * Client once, so both tests depend on it having run. Each test first registers a driver event
 * handler and only then calls the client, so the event the call triggers reaches the handler.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.NozzleInterlocking;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.NozzleInterlocking
{
    [TestClass]
    public class NozzleInterlocking
    {
        /// <summary>
        /// Shared by both tests and captured by the reply handler, which uses it to send the reply
        /// command.
        /// </summary>
        public static MockDriver Driver { get; set; }

        /// <summary>
        /// Null until ClassInitialize finishes.
        /// </summary>
        public static INozzleExternalControl Client { get; set; }


        /// <summary>
        /// Setup Machine Services
        /// </summary>

        public static MockConfigurationManager ConfigurationServer { get; set; }

        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {

            ConfigurationServer = new MockConfigurationManager();
            ConfigurationServer.SetDefaultFactoryLayout();

            // setup the NozzleInterlocking server
            var ExampleServicesServer = new MockNozzleInterlockingServer();

            //setting the driver
            Driver = new MockDriver();
            // Checking the fresh driver is disconnected makes the later IsTrue check prove that
            // Connect itself established the connection.
            Assert.IsFalse(Driver.IsConnected);


            const string extensionName = "NozzleInterlocking";

            const string extensionAssembly = "Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking.<SDK>.dll";

            var libPath = Driver.CalculatePossibleLibDirectory();

            // OIB driver parameters
            var extensions = new List<object>();

            // Nozzle extension parameters
            extensions.Add(new Dictionary<string, object>
            {
                {"name", extensionName},
                {"assembly", extensionAssembly},
                {"path", libPath},
                {"entryPoint", "ExtensionMain"},
                {
                    "settings",
                    new Dictionary<string, object>
                    {
                        {"enableMode", "OnePerEnterprise"},
                        {"callbackPort", 0},
                        {"statusReplyTimeout", 30000}
                    }
                }
            });

            // The configuration manager address and port come from the in-process mock, so the
            // driver connects to it; the extension entry is passed as an array.
            await Driver.Connect(new Dictionary<string, object>
            {
                {"configurationManagerAddress",ConfigurationServer.Address},
                {"configurationManagerPort",ConfigurationServer.Port},
                {"localInterface", "127.0.0.1"},
                {"enableOibTraceData", false},
                {"callbackBasePort", 6000},
                {"sdkVersion", "Test"},
                // add extensions list
                {"extensions", extensions.ToArray()}
            });

            //Driver is Connected            
            Assert.IsTrue(Driver.IsConnected);

            // The client is built only after Connect, from the services the configuration manager
            // has registered by then.
            Client = ExampleServicesServer.NewClient(ConfigurationServer.RegisteredServices);
        }

        [TestMethod]
        public async Task HappyPath_NozzleInterlockingPing()
        {
            // Set from the event callback, so the test polls it with WaitFor instead of asserting
            // right after Ping.
            var isPingReceived = false;
            Driver.RegisterEvent(   "NozzleInterlocking.Event.Ping", evt =>
            {
                isPingReceived = true;
            });

            Client.Ping(new PingRequest());

            TestUtilities.WaitFor(1000, "NozzleInterlocking.Event.Ping not received", () => isPingReceived);
        }

        [TestMethod]
        public async Task HappyPath_NozzleInterlockingRequest()
        {
            // Answers each InterlockingRequest with an InterlockingReply command.
            Driver.RegisterEvent(   "NozzleInterlocking.Event.InterlockingRequest", evt =>
            {
                ExecuteCommand cmd = new("NozzleInterlocking.Event.InterlockingReply");
                // These three values are parallel comma-separated lists matched by position:
                // nozzle 111 gets reason "This is OK" and result 0, nozzle 112 gets "This is NOK"
                // and result 1.
                cmd.Parameters.Add("NozzelsId", "111,112");
                cmd.Parameters.Add("Reasons", "This is OK,This is NOK");
                cmd.Parameters.Add("RequestResults", "0,1");
                // Copies the request's Internal.RequestId into the reply so the reply can be
                // matched to the pending request.
                cmd.Parameters.Add("Internal.ReplyId", evt.EventProperties["Internal.RequestId"]);

                Driver.ExecuteCommand<bool>(cmd, false);

            });

            // Requests status for two nozzles whose ids match those in the handler's reply.
            GetNozzleMaintenanceStatusResponse response = Client.GetNozzleMaintenanceStatus(new GetNozzleMaintenanceStatusRequest()
            {
                NozzlesRequest = new()
                {
                     new ()
                     { Id = 111,
                         Type = 1},
                     new ()
                     { Id = 112,
                         Type = 2}
                }
            }); ;

            // The null-conditional makes a missing list fail the assertion instead of throwing.
            Assert.IsTrue(response.NozzlesResponse?.Count == 2);
        }
    }
}

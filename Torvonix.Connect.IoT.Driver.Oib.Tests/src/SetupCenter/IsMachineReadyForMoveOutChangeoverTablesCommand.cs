using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.SetupCenter
{
    /// <summary>
    /// IsMachineReadyForMoveOutChangeoverTablesCommand class creates the features in order to test the OIB Driver capability of sending SetupCenter commands
    /// </summary>
    [TestClass]
    public class IsMachineReadyForMoveOutChangeoverTablesCommand
    {
        /// <summary>
        /// Gets or sets the driver object that is connected to the mock configuration manager and that acts as a OIB Driver mock
        /// </summary>
        public static MockDriver Driver { get; set; }

        /// <summary>
        /// Gets or sets the eventing object that is a fake WCF server used
        /// to publish messages of type event and to validate dispatcher callbacks
        /// </summary>
        public static MockEventingWcfServer Eventing { get; set; }

        /// <summary>
        /// Gets or sets the siplaceProServerModule object that is a fake WCF server which simulates the SiplaceProServer
        /// </summary>
        public static MockSiplaceProServer SiplaceProServer { get; set; }

        /// <summary>
        /// Initiating configuration that needs to be run before every test method
        /// </summary>
        [TestInitialize]
        public async Task TestInitialize()
        {
            // Clears subscriptions left by an earlier test so they cannot interfere with this one.
            await Driver.UnregisterEvents();
        }

        /// <summary>
        /// Initiating configuration that needs to be run only once before the test class
        /// </summary>
        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();
            // The eventing server uses the port right after the configuration manager's.
            Eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            configurationServer.RegisterMockService("Enterprise", Eventing.GetServiceDescription());
            SiplaceProServer = new MockSiplaceProServer();
            SiplaceProServer.AddDefaultDummyData();
            // The placement-line server is registered on the line path rather than the enterprise,
            // with default dummy data added beforehand.
            configurationServer.RegisterMockService("Enterprise:Site1:Area1:ProductionLine1", SiplaceProServer.GetServiceDescription());
            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());
            Driver = new MockDriver();
            Assert.IsFalse(Driver.IsConnected, "Driver was already connected.");

            var libPath = Driver.CalculatePossibleLibDirectory();
            List<object> extensions = new List<object>()
            {
                new Dictionary<string, object>
                {
                    {"name", "SetupCenter"},
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll"},
                    {"path", libPath},
                    {"entryPoint", "ExtensionMain"},
                    {
                        "settings", new Dictionary<string, object> {{"enableMode", "OnePerEnterprise"}, {"callbackPort", 0}, {"statusReplyTimeout", 30000}}
                    }
                }
            };

            // This class passes "SdkVersion" with a capital S, while the other test class passes
            // "sdkVersion".
            await Driver.Connect(new Dictionary<string, object>
                {
                    { "SdkVersion", "Test" },
                    { "configurationManagerAddress", configurationServer.Address },
                    { "configurationManagerPort", configurationServer.Port },
                    { "localInterface", "127.0.0.1" },
                    { "enableOibTraceData", false },
                    { "callbackBasePort", 10000 },
                    { "extensions", extensions.ToArray() }
                });

            Assert.IsTrue(Driver.IsConnected, "Driver couldn't connect.");
        }

        /// <summary>
        /// Happy path of the SetupCenter.IsMachineReadyForMoveOutChangeoverTables command
        /// </summary>
        [TestMethod]
        public void HappyPath_IsMachineReadyForMoveOutChangeoverTables()
        {
            ExecuteCommand executeIsMachineReadyForMoveOutChangeoverTables = new ExecuteCommand("SetupCenter.Command.IsMachineReadyForMoveOutChangeoverTables")
            {
                Parameters = new Dictionary<string, object>
                {
                    { "Line", "Line1" },
                    { "Station", "Station1" },
                    { "Location", (int)EnMaterialLocationType.LocationType_IntermediateStorage }
                }
            };

            // The boolean result comes straight from the command, with its Line, Station and
            // Location parameters answered by the mock servers set up above.
            var commandResponse = Driver.ExecuteCommand<bool>(executeIsMachineReadyForMoveOutChangeoverTables, false);
            Assert.IsTrue(commandResponse, "The command should have success");
        }
    }
}

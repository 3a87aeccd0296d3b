/*
 * Tests the BoardGateKeeper extension of the OIB driver by connecting it to mock servers and
 * sending board requests through a mock client. ConnectTests builds a mock server with one active
 * online line and connects through the TestScenario builder, with the extension enabled once per
 * enterprise, site or line. The BoardGateKeeper class wires the same parts by hand: a mock
 * configuration manager gets the default layout and the mock service, a MockDriver connects with
 * an extensions array, and a client from the mock server then sends BoardRequests. The line's
 * operation mode decides the outcome: Online is confirmed at once, while PartiallyOnline hands the
 * request to a driver event whose handler must send a reply command. The line configuration and
 * service registration come before Connect, and the client is made only after the driver is
 * connected.
 */
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.BoardGateKeeper;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.BoardGateKeeper
{
    /// <summary>
    /// Connection-only tests: each one passes if the scenario's Connect meets the expectation set
    /// with ExpectConnectToBe(true); none of them sends a board request.
    /// </summary>
    [TestClass]
    public class ConnectTests
    {
        /// <summary>
        /// Builds a fresh mock server for each test, so no line state is shared between tests.
        /// </summary>
        private MockBoardGateKeeperServer CreateServerShared()
        {
            MockBoardGateKeeperServer boardGateKeeperServer = new MockBoardGateKeeperServer();
            // "Line1" must match the value passed as linesToHandle in the tests below.
            boardGateKeeperServer.Service.LineConfigurations.Add(new LineConfiguration
            {
                Active = true,
                LineName = "Line1",
                OperationMode = EnumOperationMode.Online
            });
            return boardGateKeeperServer;
        }

        [TestMethod]
        public async Task HappyPath_ConnectToEnterprise()
        {
            var boardGateKeeperServer = CreateServerShared();
            // The third AddExtension argument names the enable mode, and the fourth is the server
            // description the extension connects to.
            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("BoardGateKeeper", "OnePerEnterprise", "Enterprise", boardGateKeeperServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

        }

        [TestMethod]
        public async Task HappyPath_ConnectToSite()
        {
            var boardGateKeeperServer = CreateServerShared();
            // The scope string goes one level deeper than in the enterprise test, as
            // "Enterprise:Site1", to match the OnePerSite mode.
            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("BoardGateKeeper", "OnePerSite", "Enterprise:Site1", boardGateKeeperServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();

        }

        [TestMethod]
        public async Task HappyPath_ConnectToLine()
        {
            var boardGateKeeperServer = CreateServerShared();
            // The line-level path "Enterprise:Site1:Area1:Line1" ends in the same "Line1" that the
            // mock server configures.
            var scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .ExpectConnectToBe(true)
                .AddExtension("BoardGateKeeper", "OnePerLine", "Enterprise:Site1:Area1:Line1", boardGateKeeperServer.GetServiceDescription())
                .ExtraConfiguration("linesToHandle", "Line1")
                .Connect();
        }
    }

    /// <summary>
    /// End-to-end board request tests that set up the configuration manager, mock service and
    /// driver explicitly instead of going through TestScenario.
    /// </summary>
    [TestClass]
    public class BoardGateKeeper
    {

        [TestMethod]
        public async Task HappyPath_BoardRequest()
        {
            // The configuration manager is what the driver reaches through the address and port
            // given to Connect.
            var configurationServer = new MockConfigurationManager();

            configurationServer.SetDefaultFactoryLayout();

            MockBoardGateKeeperServer boardGateKeeperServer = new MockBoardGateKeeperServer();
            boardGateKeeperServer.Service.LineConfigurations.Add(new LineConfiguration
            {
                Active = true,
                LineName = "Line1",
                OperationMode = EnumOperationMode.Online
            });

            // Registering under "Enterprise" matches the OnePerEnterprise enable mode in the
            // extension settings.
            configurationServer.RegisterMockService("Enterprise", boardGateKeeperServer.GetServiceDescription());

            MockDriver driver = new MockDriver();

            // Checks the starting state, so the later IsTrue proves that Connect caused the
            // connection.
            Assert.IsFalse(driver.IsConnected);

            string libPath = driver.CalculatePossibleLibDirectory();

            // Each extension entry names the assembly, the folder it is loaded from and its entry
            // point, and carries its own settings dictionary.
            var extensions = new List<object>()
            {
                new Dictionary<string, object>()
                {
                    {"name", "BoardGateKeeper" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>()
                    {
                            { "enableMode", "OnePerEnterprise" },
                            { "callbackPort", 0 },
                            { "statusReplyTimeout", 30_000 }
                    }}
                },
            };

            // The extensions value is passed as an array, made from the list with ToArray.
            await driver.Connect(new Dictionary<string, object>()
            {
                {"configurationManagerAddress", configurationServer.Address},
                {"configurationManagerPort", configurationServer.Port},
                {"localInterface", "127.0.0.1"},
                {"enableOibTraceData", false},
                {"callbackBasePort", 6_000},
                {"sdkVersion", "Test"},
                {"extensions", extensions.ToArray()}
            });

            Assert.IsTrue(driver.IsConnected);

            // The client is built from the services registered with the configuration manager, so
            // it has to be created after RegisterMockService and Connect.
            IBoardNotification client = boardGateKeeperServer.NewClient(configurationServer.RegisteredServices);

            client.Ping();

            // The request names Line1, the only line the mock server configures.
            var res = client.BoardRequest(new BoardRequestData()
            {
                Board = new BoardData()
                {
                    Barcode = "Code"
                },
                Position = new PositionData()
                {
                    BCRSide = "Side",
                    Conveyor = "Conv",
                    Line = "Line1",
                    Origin = "Origin",
                    Station = "Station1",
                    SubConveyor = "Sub",
                },
            });

            // With the line in Online mode, the request is answered without any driver event, and
            // the test expects the literal result "Confirmed" with reason "Validation ignored".
            Assert.AreEqual("Confirmed", res.RequestResult);
            Assert.AreEqual("Validation ignored", res.Reason);

            // A second Ping checks that the client still responds after the board request has
            // finished.
            client.Ping();
        }

        /// <summary>
        /// Tests the PartiallyOnline path, where the answer comes from a driver event handler
        /// rather than straight from the extension.
        /// </summary>
        [TestMethod]
        public async Task HappyVIH_BoardRequest()
        {
            var configurationServer = new MockConfigurationManager();

            configurationServer.SetDefaultFactoryLayout();

            MockBoardGateKeeperServer boardGateKeeperServer = new MockBoardGateKeeperServer();
            boardGateKeeperServer.Service.LineConfigurations.Add(new LineConfiguration
            {
                Active = true,
                LineName = "Line1",
                OperationMode = EnumOperationMode.PartiallyOnline
            });

            configurationServer.RegisterMockService("Enterprise", boardGateKeeperServer.GetServiceDescription());
            MockDriver driver = new MockDriver();

            Assert.IsFalse(driver.IsConnected);

            string libPath = driver.CalculatePossibleLibDirectory();

            // Unlike the Online test, these settings add registerMode "JustRegister".
            var extensions = new List<object>()
            {
                new Dictionary<string, object>()
                {
                    {"name", "BoardGateKeeper" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>()
                    {
                            { "enableMode", "OnePerEnterprise" },
                            { "callbackPort", 0 },
                            { "registerMode", "JustRegister" },
                            { "statusReplyTimeout", 30_000 }
                    }}
                }
            };

            await driver.Connect(new Dictionary<string, object>()
            {
                {"configurationManagerAddress", configurationServer.Address},
                {"configurationManagerPort", configurationServer.Port},
                {"localInterface", "127.0.0.1"},
                {"enableOibTraceData", false},
                {"callbackBasePort", 6_000},
                {"sdkVersion", "Test"},
                {"extensions", extensions.ToArray()}
            });

            Assert.IsTrue(driver.IsConnected);

            IBoardNotification client = boardGateKeeperServer.NewClient(configurationServer.RegisteredServices);

            bool receivedVIH = false;

            // The handler has to be registered before BoardRequest is sent, because the client
            // call waits for the reply that this handler sends.
            driver.RegisterEvent("BoardGateKeeper.Event.BoardRequest", (evt) =>
            {
                // The command below uses evt.MessageId both as CommandId and as
                // "Internal.ReplyId", which ties the reply to the request that raised this event.
                receivedVIH = true;


                // Send a reply

                ExecuteCommand command = new ExecuteCommand("BoardGateKeeper.Command.BoardRequestReply")
                {
                    CommandId = evt.MessageId,
                    Parameters = new Dictionary<string, object>
                    {
                        {"Internal.ReplyId", evt.MessageId },
                        {"RequestResult", (int)BoardRequestResultType.BoardAllowedToProcess },
                        {"Reason", "Message"},
                        {"BoardPath", "BPath"},
                        {"BoardSide", "BSide" },
                        {"VIHResult", Newtonsoft.Json.JsonConvert.SerializeObject(new List<VIHPlacement>()
                        {
                            new VIHPlacement()
                            {
                                // VIHResult is sent as a JSON string of a list, and it reaches the
                                // client as SubPanelStates in the same order, so index 0 is
                                // "Panel".
                                PanelName="Panel",
                                Place = true,
                                Reason = "Reason"
                            },
                            new VIHPlacement()
                            {
                                PanelName="Panel2",
                                Place = true,
                                Reason = "Reason2"
                            }
                        }) },
                        {"OverridingBarcode", "OBarcode" },
                    }
                };

                // The reply goes back to the extension as a driver command named
                // "BoardGateKeeper.Command.BoardRequestReply".
                driver.ExecuteCommand<bool>(command);

            });

            var res = client.BoardRequest(new BoardRequestData()
            {
                Board = new BoardData()
                {
                    Barcode = "Code"
                },
                Position = new PositionData()
                {
                    BCRSide = "Side",
                    Conveyor = "Conv",
                    Line = "Line1",
                    Origin = "Origin",
                    Station = "Station1",
                    SubConveyor = "Sub",
                },
            });

            // RequestResult is sent as the enum's int value and comes back as text, so the
            // expected value is that int turned into a string with ToString.
            Assert.AreEqual(((int)BoardRequestResultType.BoardAllowedToProcess).ToString(), res.RequestResult);
            Assert.AreEqual("Message", res.Reason);

            // Only the first placement is checked, and it must match the first VIHPlacement
            // serialized in the handler.
            Assert.AreEqual("Panel", res.VIHResult.SubPanelStates[0].PanelName);
            Assert.IsTrue(res.VIHResult.SubPanelStates[0].Place);
            Assert.AreEqual("Reason", res.VIHResult.SubPanelStates[0].Reason);

            client.Ping();
        }

        /// <summary>
        /// Same PartiallyOnline setup as the VIH test, but no event handler is registered, so the
        /// extension never gets a reply command.
        /// </summary>
        [TestMethod]
        public async Task Interlocking_BoardRequest_WithoutReply_IsNotConfirmed()
        {
            var configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            // PartiallyOnline is the interlocking mode: the driver waits for the host's reply.
            MockBoardGateKeeperServer boardGateKeeperServer = new MockBoardGateKeeperServer();
            boardGateKeeperServer.Service.LineConfigurations.Add(new LineConfiguration
            {
                Active = true,
                LineName = "Line1",
                OperationMode = EnumOperationMode.PartiallyOnline
            });
            configurationServer.RegisterMockService("Enterprise", boardGateKeeperServer.GetServiceDescription());

            MockDriver driver = new MockDriver();
            // The settings use "replyTimeout" with 2_000 in place of the 30_000
            // "statusReplyTimeout" used in the other tests.
            var extensions = new List<object>()
            {
                new Dictionary<string, object>()
                {
                    {"name", "BoardGateKeeper" },
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.<SDK>.dll" },
                    {"path", driver.CalculatePossibleLibDirectory() },
                    {"entryPoint", "ExtensionMain" },
                    {"settings", new Dictionary<string, object>()
                    {
                            { "enableMode", "OnePerEnterprise" },
                            { "callbackPort", 0 },
                            { "registerMode", "JustRegister" },
                            { "replyTimeout", 2_000 }
                    }}
                }
            };

            await driver.Connect(new Dictionary<string, object>()
            {
                {"configurationManagerAddress", configurationServer.Address},
                {"configurationManagerPort", configurationServer.Port},
                {"localInterface", "127.0.0.1"},
                {"enableOibTraceData", false},
                {"callbackBasePort", 6_000},
                {"sdkVersion", "Test"},
                {"extensions", extensions.ToArray()}
            });

            Assert.IsTrue(driver.IsConnected);

            // No RegisterEvent call comes before the request, so the BoardRequest event has no
            // handler.
            IBoardNotification client = boardGateKeeperServer.NewClient(configurationServer.RegisteredServices);

            // No handler replies, so the wait runs out: the board must not be let through.
            var res = client.BoardRequest(new BoardRequestData()
            {
                Board = new BoardData() { Barcode = "Code" },
                Position = new PositionData() { Line = "Line1", Station = "Station1" },
            });

            // The assertion only rules out "Confirmed" and does not fix which result the extension
            // returns when no reply arrives.
            Assert.AreNotEqual("Confirmed", res.RequestResult);
        }
    }
}

/*
 * Integration tests that check how a mock driver with a Traceability extension handles station
 * calls, using a mock configuration manager and a mock traceability server. ClassInitialize
 * connects the shared static Driver once and creates the station-side Client from the services the
 * configuration server has registered. Each test registers a driver event handler, makes a
 * BoardProduced call through Client and polls a flag until the handler has run. TestInitialize
 * clears handlers before every test because the Driver stays connected for the whole class. A
 * separate test checks console output when an XmlSerializer is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Traceability;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Traceability
{ 
    #region Tests: BoardProducedEvents

    [TestClass]
    public class BoardProducedEvents
    {
        #region Fields and attributes
        /// <summary>
        /// Shared by every test in the class and assigned only in ClassInitialize, so tests fail if
        /// they run without it.
        /// </summary>
        public static MockDriver Driver { get; set; }
        /// <summary>
        /// Station-side proxy whose calls reach the driver's Traceability extension; created after
        /// the driver connects so the registered services include the extension's callback
        /// endpoint.
        /// </summary>
        public static ITraceabilityDataCallback Client { get; set; }
        #endregion

        #region Setup
        [TestInitialize]
        public async Task TestInitialize()
        {
            // Handlers are not removed automatically between tests on the shared driver, so
            // without this a handler from an earlier test could also react to this test's events.
            await Driver.UnregisterEvents();
        }

        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {
            // Create the configuration server
            var configurationServer = new MockConfigurationManager();
            // The layout must be in place before Driver.Connect, because the driver is pointed at
            // this configuration server when it connects.
            configurationServer.SetDefaultFactoryLayout();

            // Start Traceability server
            var traceabilityServer = new MockTraceabilityServer();

            // Start connection
            Driver = new MockDriver();
            // Confirms the driver starts disconnected, so the later IsConnected check reflects
            // this Connect call.
            Assert.IsFalse(Driver.IsConnected);
            // Used as the "path" entry below, where the driver is told to look for the
            // Traceability extension assembly.
            var libPath = Driver.CalculatePossibleLibDirectory();
            var extensions = new List<object>();
            // Each extension is described by a dictionary giving its name, assembly, path, entry
            // point and a nested settings dictionary, which Connect receives as an array.
            extensions.Add(new Dictionary<string, object>
            {
                { "name", "Traceability" },
                { "assembly", "Torvonix.Connect.IoT.Driver.Oib.Traceability.<SDK>.dll" },
                { "path", libPath },
                { "entryPoint", "ExtensionMain" },
                {
                    "settings", new Dictionary<string, object>
                    {
                        { "enableMode", "OnePerEnterprise" },
                        { "callbackPort", 0 }, // We want the callback port to be assigned by the windows OS so we avoid conflicts. The driver should pass this information (dynamic port) to Factory Explorer when connecting
                        { "statusReplyTimeout", 30000 },
                        { "operationMode", 1 },
                        { "replyTimeout", 1000 }
                    }
                }
            });

            // Connect needs the configuration manager's address and port, which come from the mock
            // server created above.
            await Driver.Connect(new Dictionary<string, object>()
            {
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" }, // 127.0.0.1 for localhost testing, 0.0.0.0 to accept all connections
                { "enableOibTraceData", false },
                { "callbackBasePort", 10000 }, // We don't want the callback port to be assigned by the windows OS so we know which port should we point the callback to in the Station Control
                { "sdkVersion", "Test" },
                { "extensions", extensions.ToArray() }
            });
            // Checked before Client is created, because Client depends on services registered
            // during Connect.
            Assert.IsTrue(Driver.IsConnected);


            // Station
            Client = traceabilityServer.NewClient(configurationServer.RegisteredServices);
        }
        #endregion

        #region BoardProduced
        [TestMethod]
        public void HappyPath_BoardProducedRequest()
        {
            // Captured by the handler closure and polled by WaitFor, because the handler may run
            // on another thread after BoardProduced is called.
            bool receivedEventBoardProducedRequest = false;
            Driver.RegisterEvent("Traceability.Event.BoardProducedRequest", (evt) =>
            {
                receivedEventBoardProducedRequest = true;

                // These checks only prove that each key exists; they do not test the values. A
                // failed Assert inside the handler is raised in the handler's context rather than
                // directly in the test body.
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.BaseType"), "BaseType is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.BoardId"), "BoardId is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.DateBegin"), "DateBegin is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.DateComplete"), "DateComplete is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.DateCorrelationBegin"), "DateCorrelationBegin is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.DateCorrelationEnd"), "DateCorrelationEnd is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.Lane.Name"), "Lane Name is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.Line.Name"), "Line Name is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.Station.Name"), "Station Name is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.MachineId"), "MachineId is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.SubLane.Name"), "SubLane Name is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.Version"), "Version is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.BoardLockState"), "BoardLockState is not as expected");
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.ErrorLabel"), "ErrorLabel is not as expected");

                // CommandId and Internal.ReplyId both carry evt.MessageId so the driver can match
                // this reply to the pending request; the result 2 and reason "Message" are the
                // values asserted on the response below.
                var reply = new ExecuteCommand("Traceability.Event.BoardProducedResponse")
                {
                    CommandId = evt.MessageId,
                    Parameters = new Dictionary<string, object>()
                    {
                        { "Internal.ReplyId", evt.MessageId},
                        { "BoardValidationResult", 2 },
                        { "BoardValidationReason", "Message" }
                    }
                };
                // The reply is sent from inside the handler, so the station call only gets these
                // values after the event has been handled.
                Driver.ExecuteCommand<bool>(reply, false);
            });

            // Station
            var response = Client.BoardProduced(new www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedRequest()
            {
                TraceabilityData = new TraceabilityData()
                {
                    Line = "Line1",
                    Station = "Station1"
                },
                BoardLockState = 1
            });
            // Polls the flag for up to 5000 and fails with the given message if the handler never
            // ran.
            TestUtilities.WaitFor(5000, "BoardProducedRequest not received", () => receivedEventBoardProducedRequest);
            // This passes only if the reply built in the handler travelled back through the driver
            // to the station response.
            Assert.IsTrue(response.BoardValidationReason.Equals("Message"), "Invalid Reason");
            Assert.IsTrue(response.BoardValidationResult == 2, "Invalid Verification Result");
        }

        [TestMethod]
        public void CheckPropertyLensesAvailability()
        {
            // Despite its name, this flag tracks the TraceabilityData event, not
            // BoardProducedRequest.
            bool receivedEventBoardProducedRequest = false;
            // No reply is sent from this handler; the test checks only that Lenses data from
            // PrePlacement appears as an event property.
            Driver.RegisterEvent("Traceability.Event.TraceabilityData", (evt) =>
            {
                receivedEventBoardProducedRequest = true;
                Assert.IsTrue(evt.EventProperties.ContainsKey("Traceability.Property.Lenses"), "Lenses are not as expected");
            });

            // The response is not checked here; only the event raised by this call matters.
            var response = Client.BoardProduced(new www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedRequest()
            {
                TraceabilityData = new TraceabilityData()
                {
                    Line = "Line1",
                    Station = "Station1",
                    PrePlacement = new PrePlacement()
                    {
                        Lenses = new LensData[]
                        { 
                            new LensData()
                            {
                                // Placeholder strings and empty arrays rather than nulls, so the
                                // lens has every member populated.
                                BoardIndividualGUID = "BoardIndividualGUID",
                                BoardVendorInfo = "BoardVendorInfo",
                                Comment = "Comment",
                                DefectPadsResults = new DefectPadsResult[0],
                                LotId = "LotId",
                                OperatorName = "OperatorName",
                                PanelResults = new PanelResult[0],
                                PrintNumber = "PrintNumber",
                                QualitySummaries = new QualitySummary[0],
                                RecipeName = "RecipeName",
                                Stencil = "Stencil"
                            }
                        }
                    }
                },
                BoardLockState = 1
            });
            // Waits for up to 5000 for the TraceabilityData handler to set the flag.
            TestUtilities.WaitFor(5000, "TraceabilityData not received", () => receivedEventBoardProducedRequest);
        }
        #endregion

        /// <summary>
        /// Tests the missing generated DLL no error.
        /// </summary>
        [TestMethod]
        public void MissingGeneratedDLLNoError()
        {
            // Kept so console output can be restored even if the assertion throws.
            var originalOut = Console.Out;
            using (var consoleStringWriter = new StringWriter())
            {
                // Console output is redirected before the serializer is created so the
                // missing-assembly message lands in this writer; the original output is
                // restored before the writer is disposed.
                Console.SetOut(consoleStringWriter);
                try
                {
                // Creating the serializer is the step under test; the instance itself is never
                // used.
                var serializer = new XmlSerializer(typeof(PurchaseOrder));
                // The expected text is built from the test assembly's name; for an assembly named
                // Foo it expects "Unable to find assembly 'Foo.XmlSerializers.dll'" followed by
                // the rest of the sentence.
                string message = $"Unable to find assembly '{typeof(BoardProducedEvents).Assembly.GetName().Name}.XmlSerializers.dll'. This file usually is autogenerated and the driver should work without it";
                Assert.IsTrue(consoleStringWriter.ToString().Contains(message), "The request for the assembly message isn't shown on the output.");
                }
                finally
                {
                    // Restores the saved writer before the using block disposes the StringWriter.
                    Console.SetOut(originalOut);
                }
            }
        }

        /// <summary>
        /// Exists only so XmlSerializer has a type to build a serializer for in
        /// MissingGeneratedDLLNoError.
        /// </summary>
        [XmlRoot("PurchaseOrder", Namespace = "http://www.cpandl.com",
        IsNullable = false)]
        public class PurchaseOrder
        {
            /// <summary>
            /// Public fields are what XmlSerializer maps by default; no instance of this class is
            /// created or serialized.
            /// </summary>
            public string OrderDate;

            public decimal SubTotal;

            public decimal ShipCost;

            public decimal TotalCost;
        }
    }
    #endregion
}

/*
 * Drives the interceptor's MES verification calls end to end against a mock driver. Class setup
 * builds a mock configuration manager with the default factory layout, registers the mock
 * interceptor service at Enterprise, connects one shared static driver with the extension in
 * OnePerEnterprise mode, and then creates a client. Event handlers are cleared before each test.
 * Each test then registers a handler for the request event the driver raises, checks the
 * properties mapped from the request, and answers with a command whose reply id is the event's
 * message id. Finally it checks that the client's result carries that answer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.LineControlInterceptor;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.LineControlInterceptor
{
    [TestClass]
    public class LineControlInterceptor
    {
        /// <summary>
        /// These are static because ClassInitialize is static and runs once, so every test in the
        /// class shares one connection and one client.
        /// </summary>
        public static MockDriver Driver { get; set; }
        public static ILineControlMesInterceptor Client { get; set; }

        [TestInitialize]
        public async Task TestInitialize()
        {
            // The driver is shared across the class and each test registers its own handler, so
            // handlers left by earlier tests are cleared first.
            await Driver.UnregisterEvents();
        }

        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();
            MockLineControlInterceptorServer lineControlInterceptorServer = new MockLineControlInterceptorServer();
            // The mock service is placed at the Enterprise element, which matches the
            // OnePerEnterprise enable mode in the extension settings below.
            configurationServer.RegisterMockService("Enterprise", lineControlInterceptorServer.GetServiceDescription());

            Driver = new MockDriver();
            // The driver must start disconnected, so the IsConnected check after Connect shows
            // that Connect made the connection.
            Assert.IsFalse(Driver.IsConnected);

            // The directory computed here becomes the extension's path entry, next to its assembly
            // name.
            string libPath = Driver.CalculatePossibleLibDirectory();

            // Each extension entry names the assembly, the directory and the entry point to load,
            // and holds its own settings dictionary. The settings values are passed through
            // unchanged.
            List<dynamic> extensions = new List<dynamic>
                {
                    new Dictionary<string, object>
                    {
                        { "name", "LineControlInterceptor" },
                        { "assembly", "Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.<SDK>.dll" },
                        { "path", libPath },
                        { "entryPoint", "ExtensionMain" },
                        {"settings", new Dictionary<string, object> { { "enableMode", "OnePerEnterprise" }, { "callbackPort", 0 }, { "registerMode", "JustRegister" }, { "replyTimeout", 30000 } } }
                    }
                };

            // The address and port come from the mock configuration manager, so the driver reaches
            // the service registered above. The extensions list is handed over as an array.
            await Driver.Connect(new Dictionary<string, object>
            {
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "sdkVersion", "Test" },
                { "callbackBasePort", 6000 },
                { "extensions", extensions.ToArray() }
            });

            Assert.IsTrue(Driver.IsConnected);

            // The client is built from the configuration server's registered services, which
            // include the Enterprise registration made above. The tests call the interceptor
            // through it.
            Client = lineControlInterceptorServer.NewClient(configurationServer.RegisteredServices);
        }

        [TestMethod]
        public void HappyPath_VerifyRecipeDownload()
        {
            // The handler sets this flag, and WaitFor below polls it.
            bool receivedEventMaterialsMoved = false;
            // The handler is registered before the client call because that call returns the
            // result built from the reply this handler sends.
            Driver.RegisterEvent("LineControlInterceptor.Event.VerifyRecipeDownloadRequest", (evt) =>
            {
                receivedEventMaterialsMoved = true;
                Assert.IsTrue(evt.EventProperties["VerifyRecipeDownload.Property.Line.Name"].Equals("Line1"), $"Line Name is not as expected");
                // DownloadVerifications arrives as JSON array text. It is parsed back so the first
                // entry's Recipe can be compared with the request.
                var verifications = JsonConvert.DeserializeObject<JArray>(evt.EventProperties["VerifyRecipeDownload.Property.DownloadVerifications"].ToString());
                Assert.IsTrue(verifications.First["Recipe"].ToString().Equals("Recipe"), $"Recipe is not as expected");
                // Setting Internal.ReplyId to the event's MessageId ties this reply to the pending
                // request. RequestResult 0 and Reason "Message" are the values the final asserts
                // expect to see in the client's result.
                ExecuteCommand verifyRecipeDownloadResponse = new ExecuteCommand("LineControlInterceptor.Event.VerifyRecipeDownloadResponse")
                {
                    CommandId = evt.MessageId,
                    Parameters = new Dictionary<string, object>
                    {
                        { "Internal.ReplyId", evt.MessageId},
                        {"RequestResult", 0 },
                        {"Reason", "Message" }
                    }
                };
                Driver.ExecuteCommand<bool>(verifyRecipeDownloadResponse, false);
            });

            // The request holds one verification entry. Its LineName and Recipe are the values the
            // handler asserts on; the other fields are not checked.
            MesVerificationResult response = Client.VerifyRecipeDownload(new VerifyRecipeDownloadRequest() 
            { 
                LineName = "Line1",
                DownloadVerificationData = new DownloadVerificationData[] 
                { 
                    new DownloadVerificationData() 
                    { 
                        Lane = 0, 
                        OrderId ="OrderId", 
                        ProductionSchedule = "ProductionSchedule",
                        ProductionScheduleElementId = "ProductionScheduleElementId",
                        Recipe = "Recipe"
                    } 
                }
            });

            // Fails with the given message unless the handler's flag becomes true within the 5000
            // timeout passed here.
            TestUtilities.WaitFor(5000, "MaterialsMoved not received", () => receivedEventMaterialsMoved);
            // Reason and VerificationResult should echo the handler's Reason and RequestResult,
            // that is "Message" and 0.
            Assert.IsTrue(response.Reason.Equals("Message"), "Invalid Reason");
            Assert.IsTrue(response.VerificationResult == 0, "Invalid Verification Result");
        }

        [TestMethod]
        public void HappyPath_VerifyRecipeActivationOnZenverixPrinter()
        {
            bool receivedEventMaterialsMoved = false;
            // The properties are mapped from the request: DeviceLocator MachineId becomes
            // Station.Id, MachineName becomes Station.Name, and the product fields come from the
            // printer verification data.
            Driver.RegisterEvent("LineControlInterceptor.Event.VerifyRecipeActivationOnPrinterRequest", (evt) =>
            {
                receivedEventMaterialsMoved = true;
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnPrinterRequest.Property.Line.Name"].Equals("Line1"), $"Line Name is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnPrinterRequest.Property.Station.Id"].Equals("MachineId"), $"Station Id is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnPrinterRequest.Property.Station.Name"].Equals("Station1"), $"Station Name is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnPrinterRequest.Property.Product.Id"].Equals("ProductId"), $"Product Id is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnPrinterRequest.Property.Product.Name"].Equals("ProductName"), $"Product Name is not as expected");
                // The reply uses the same command name and parameters as the recipe-download test,
                // linked to this request by the message id.
                ExecuteCommand verifyRecipeDownloadResponse = new ExecuteCommand("LineControlInterceptor.Event.VerifyRecipeDownloadResponse")
                {
                    CommandId = evt.MessageId,
                    Parameters = new Dictionary<string, object>
                    {
                        { "Internal.ReplyId", evt.MessageId},
                        {"RequestResult", 0 },
                        {"Reason", "Message" }
                    }
                };
                Driver.ExecuteCommand<bool>(verifyRecipeDownloadResponse, false);
            });

            // The handler checks LineName, MachineName, MachineId, ProductId and ProductName.
            // MachineType, ConveyorLane and DateModified are not asserted on.
            MesVerificationResult response = Client.VerifyRecipeActivationOnZenverixPrinter(
                new VerifyRecipeActivationOnZenverixPrinterRequest()
                {
                    DeviceLocator = new DeviceLocator()
                    {
                        LineName = "Line1",
                        MachineName = "Station1",
                        MachineId = "MachineId",
                        MachineType = "MachineType"
                    },
                    ZenverixPrinterRecipeVerificationData = new ZenverixPrinterRecipeVerificationData()
                    {
                        ConveyorLane = 0,
                        DateModified = "123123",
                        ProductId = "ProductId",
                        ProductName = "ProductName"
                    }
                });

            TestUtilities.WaitFor(5000, "MaterialsMoved not received", () => receivedEventMaterialsMoved);
            Assert.IsTrue(response.Reason.Equals("Message"), "Invalid Reason " + response.Reason);
            Assert.IsTrue(response.VerificationResult == 0, "Invalid Verification Result");
        }

        [TestMethod]
        public void HappyPath_VerifyRecipeActivationOnProcessLens()
        {
            bool receivedEventMaterialsMoved = false;
            // A ProcessLens verification raises an event named with SPI, and its property keys use
            // the same prefix.
            Driver.RegisterEvent("LineControlInterceptor.Event.VerifyRecipeActivationOnSPIRequest", (evt) =>
            {
                receivedEventMaterialsMoved = true;
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnSPIRequest.Property.Line.Name"].Equals("Line1"), $"Line Name is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnSPIRequest.Property.Station.Id"].Equals("MachineId"), $"Station Id is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnSPIRequest.Property.Station.Name"].Equals("Station1"), $"Station Name is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnSPIRequest.Property.Product.Id"].Equals("ProductId"), $"Product Id is not as expected");
                Assert.IsTrue(evt.EventProperties["VerifyRecipeActivationOnSPIRequest.Property.Product.Name"].Equals("ProductName"), $"Product Name is not as expected");
                ExecuteCommand verifyRecipeDownloadResponse = new ExecuteCommand("LineControlInterceptor.Event.VerifyRecipeDownloadResponse")
                {
                    CommandId = evt.MessageId,
                    Parameters = new Dictionary<string, object>
                    {
                        { "Internal.ReplyId", evt.MessageId},
                        {"RequestResult", 0 },
                        {"Reason", "Message" }
                    }
                };
                Driver.ExecuteCommand<bool>(verifyRecipeDownloadResponse, false);
            });

            // This request mirrors the printer test, with ProcessLensRecipeVerificationData in
            // place of the printer data. The handler checks the same device and product fields.
            MesVerificationResult response = Client.VerifyRecipeActivationOnProcessLens(
                new VerifyRecipeActivationOnProcessLensRequest()
                {
                    DeviceLocator = new DeviceLocator()
                    {
                        LineName = "Line1",
                        MachineName = "Station1",
                        MachineId = "MachineId",
                        MachineType = "MachineType"
                    },
                    ProcessLensRecipeVerificationData = new ProcessLensRecipeVerificationData()
                    {
                        ConveyorLane = 0,
                        DateModified = "123123",
                        ProductId = "ProductId",
                        ProductName = "ProductName"
                    }
                });
            // As in the other tests, the flag proves the handler ran, and the asserts that follow
            // check that the client's result echoes the reply.
            TestUtilities.WaitFor(5000, "MaterialsMoved not received", () => receivedEventMaterialsMoved);
            Assert.IsTrue(response.Reason.Equals("Message"), "Invalid Reason " + response.Reason);
            Assert.IsTrue(response.VerificationResult == 0, "Invalid Verification Result");
        }
    }
}

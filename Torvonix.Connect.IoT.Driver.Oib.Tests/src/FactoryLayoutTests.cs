/*
 * Runs the mock driver end to end against a mock configuration manager and a mock line server,
 * then checks the factory layout event the driver publishes. The line server's description is
 * registered under a factory path, and the driver connects through the configuration manager's
 * address and port. A handler is registered before the trigger command is sent. The test polls up
 * to 5000 ms for the event, then serializes it to JSON and walks EventProperties, the factory
 * layout property and the first entry of lines to read the OID and path.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests
{
    [TestClass]
    public class FactoryLayoutTests
    {
        [TestMethod]
        public async Task TestFactoryExplorerOIDAndPath()
        {
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();

            MockSiplaceProServer siplaceProServer = new MockSiplaceProServer();

            // This path string is the one later expected back as factoryExplorerPath.
            configurationServer.RegisterMockService("Enterprise:Site1:Area1:ProductionLine1", siplaceProServer.GetServiceDescription());

            siplaceProServer.AddDefaultDummyData(); //Need to have components so the lines leave the Starting state.

            MockDriver driver = new MockDriver();
            List<object> extensions = new List<object>();

            object connected = await driver.Connect(new Dictionary<string, object>
            {
                {"configurationManagerAddress", configurationServer.Address},
                {"configurationManagerPort", configurationServer.Port},
                {"localInterface", "127.0.0.1"},
                {"enableOibTraceData", false},
                {"callbackBasePort", 6000},
                {"sdkVersion", "Test"},
                {"extensions", extensions.ToArray()}
            });

            // The harness hands back the handler's own result, not the Task that carried it.
            Assert.AreEqual(true, connected);
            Assert.IsTrue(driver.IsConnected);

            EventOccurrence eventOccurred = null;
            // The handler keeps only the most recent occurrence, and registering it before the
            // command means an event raised straight away is still captured.
            driver.RegisterEvent("OIB.Event.FactoryLayout", eventOccurrence => { eventOccurred = eventOccurrence; });

            ExecuteCommand command = new ExecuteCommand("OIB.Command.TriggerFactoryLayout");
            // The command's result is discarded, and completion is detected through the event
            // instead.
            _ = driver.ExecuteCommand<bool>(command);

            //Wait for the event to be triggered
            TestUtilities.WaitFor(5000, "Factory Layout event never triggered", () => eventOccurred != null);

            Assert.IsNotNull(eventOccurred);

            // Parse the event data
            string eventJson = JsonConvert.SerializeObject(eventOccurred);
            // Round-tripping through JSON lets the assertions walk the payload by property name. A
            // missing object along the way becomes null from the as casts, and the next indexer
            // then throws.
            JObject eventData = JObject.Parse(eventJson);
            JObject eventProperties = eventData["EventProperties"] as JObject;
            JObject factoryLayoutByEvent = eventProperties["OIB.Property.FactoryLayoutByEvent"] as JObject;
            JArray linesArray = factoryLayoutByEvent["lines"] as JArray;
            JObject lineObject = linesArray[0] as JObject;

            // Assert factoryExplorerOID equals 1000004
            long? factoryExplorerOID = lineObject["factoryExplorerOID"]?.ToObject<long>();
            string factoryExplorerPath = lineObject["factoryExplorerPath"]?.ToString();

            // The cast makes both sides long?, so the literal is compared as a 64-bit value rather
            // than a boxed int against a long.
            Assert.AreEqual((long?)1000004, factoryExplorerOID);
            Assert.AreEqual("Enterprise:Site1:Area1:ProductionLine1", factoryExplorerPath);
        }
    }
}

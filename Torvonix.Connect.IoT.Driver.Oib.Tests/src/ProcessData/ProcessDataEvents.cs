/*
 * This test pushes two process-data messages, a start and an end for one board, to the ProcessData
 * extension's subscription on a mock eventing server. It then checks the ProcessData event raised
 * for the end message: the event must carry the line path and the board's barcode. It must also
 * carry an event sequence listing both messages in order, which shows the context collected the
 * start message before the end arrived.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Traceability;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.ProcessData
{
    [TestClass]
    public class ProcessDataEvents
    {
        /// <summary>
        /// The messages of one board's production at a station, pushed to the extension's
        /// subscription, come out as one ProcessData event each, with the context they build up.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_ProductionStartedAndEnded()
        {
            // The eventing server's description is passed to AddExtension, and the extension's
            // subscription is later read back from that same server.
            var eventing = new MockEventingServer();
            TestScenario scenario = await new TestScenario()
                .SetOneSiteMultipleLines()
                .AddExtension("ProcessData", "OnePerEnterprise", "", eventing.GetServiceDescription())
                .SubscribeEvent("ProcessData.Event.ProcessData")
                .Connect();

            // Exactly one subscriber must exist for this topic with a null filter, or Single
            // throws; the client is built from that subscriber.
            var station = new MockTraceabilityServer().NewSubscriberClient<IProcessDataDuplex>(eventing.GetSubscribers("SIPLACE:OIB:Traceability:ProcessData", null).Single());
            var pcb = new PCB() { Barcode = "Board1" };
            // Both messages use ContextId "Job1", the same line and station, and the same PCB
            // object, and the start is sent before the end.
            station.NewProcessData(new ProcessDataRequest() { ContextId = "Job1", LinePath = "Line1", StationPath = "Line1\\StationA", ProductionStartedData = new ProcessDataProductionStarted() { StartedData = new ProductionStartedData() { Pcb = pcb, StationTime = DateTime.UtcNow } } });
            station.NewProcessData(new ProcessDataRequest() { ContextId = "Job1", LinePath = "Line1", StationPath = "Line1\\StationA", ProductionEndedData = new ProcessDataProductionEnded() { EndedData = new ProductionEndedData() { Pcb = pcb, StationTime = DateTime.UtcNow } } });

            // Only the end event is awaited; the start message is checked through the end event's
            // EventSequence.
            scenario.WaitForEventOccurrence(5000, e => e.EventProperties["ProcessData.Property.Event"].Equals("ProductionEndedData"));
            // Single requires exactly one end event, so a repeated end event fails the test.
            var ended = scenario.GetEventOccurrences(e => e.EventProperties["ProcessData.Property.Event"].Equals("ProductionEndedData")).Single();
            Assert.AreEqual("Line1", ended.EventProperties["ProcessData.Property.LinePath"]);
            // The Pcb property holds JSON text, which is parsed to read Barcode.
            Assert.AreEqual("Board1", JObject.Parse(ended.EventProperties["ProcessData.Property.Pcb"].ToString())["Barcode"].ToString());
            // The sequence must be exactly ["ProductionStartedData", "ProductionEndedData"], in
            // that order.
            CollectionAssert.AreEqual(new[] { "ProductionStartedData", "ProductionEndedData" }, JArray.Parse(ended.EventProperties["ProcessData.Property.EventSequence"].ToString()).Select(s => s.ToString()).ToArray());
        }
    }
}

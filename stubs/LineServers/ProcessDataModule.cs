/*
 * Adds one command per process data message. Each command builds a request with a new message id
 * and takes the line, station and context id from its words. It adds a board whose barcode is the
 * fourth word, or the context id when there is none. The request then goes to every subscriber of
 * the process data topic, and the subscribers are looked up again on each command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Traceability;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The traceability server's side of the ProcessData extension: it pushes the process data
    /// messages of a board's production at a station to the subscribers of the process data topic.
    /// </summary>
    public class ProcessDataModule : ServerModule
    {
        public const string ProcessDataTopic = "SIPLACE:OIB:Traceability:ProcessData";

        private readonly MockTraceabilityServer m_Server = new MockTraceabilityServer();

        public override string Name => "ProcessData";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            StartEventing(configurationManager);

            // Each message of the process data request, filled for the board (PCB) at the station now.
            var messages = new Dictionary<string, Action<ProcessDataRequest, PCB>>
            {
                { "ProductionStarted", (request, pcb) => request.ProductionStartedData = new ProcessDataProductionStarted() { StartedData = new ProductionStartedData() { Pcb = pcb, StationTime = DateTime.UtcNow } } },
                { "ProductionProgress", (request, pcb) => request.ProductionProgressData = new ProcessDataProductionProgress()
                    {
                        ProgressData = new ProductionProgressData()
                        {
                            BoardContext = new BoardContext() { BoardPanels = new[] { new BoardPanel() { Id = 1, PanelPath = pcb.Barcode } } },
                            ComponentIndividuals = new ComponentIndividual[0],
                            HeadContext = new HeadContext() { HeadSegments = new HeadSegment[0] },
                            SetupContext = new SetupContext() { PickupLocations = new PickupLocation[0] }
                        }
                    } },
                { "BoardMeasured", (request, pcb) => request.BoardMeasuredData = new ProcessDataBoardMeasured() { BoardPositions = new BoardPositions() { ActualPosition = new Position3D(), NominalPosition = new Position3D(), FiducialPositions = new FiducialRecognitionResult[0] } } },
                { "ProductionEnded", (request, pcb) => request.ProductionEndedData = new ProcessDataProductionEnded() { EndedData = new ProductionEndedData() { Pcb = pcb, StationTime = DateTime.UtcNow } } },
                { "ProductionAborted", (request, pcb) => request.ProductionAbortedData = new ProcessDataProductionAborted() { AbortedData = new ProductionAbortedData() { Pcb = pcb, StationTime = DateTime.UtcNow, Reason = "aborted at the station" } } }
            };

            foreach (var message in messages)
            {
                string command = "ProcessData." + message.Key;
                AddCommand(command, "<line> <station> <context id> [<barcode>]: pushes this process data message of a board's production at the station", args =>
                {
                    var request = new ProcessDataRequest() { MsgId = Guid.NewGuid().ToString(), SubscriptionTopic = ProcessDataTopic, LinePath = args[0], StationPath = args[1], ContextId = args[2] };
                    message.Value(request, new PCB() { Barcode = args.ElementAtOrDefault(3) ?? args[2] });

                    var subscribers = Subscribers(configurationManager, ProcessDataTopic);
                    if (subscribers.Count == 0)
                    {
                        Console.WriteLine($"{command}: nobody subscribed to '{ProcessDataTopic}'");
                    }
                    foreach (string subscriber in subscribers)
                    {
                        m_Server.NewSubscriberClient<IProcessDataDuplex>(subscriber).NewProcessData(request);
                        Console.WriteLine($"{command}: sent to '{subscriber}'");
                    }
                });
            }
        }
    }
}

/*
 * Every command builds a new client from the configuration manager's registered services each time
 * it runs, calls the driver and prints the result. The data push sends one request per subscriber
 * of its topic. Missing optional arguments fall back to lock state 1 and a freshly generated board
 * id.
 */
using System;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Traceability;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The traceability server's side of the Traceability extension: it sends the interlocking
    /// requests to the callback service that the extension registers (Interlocking mode), and
    /// pushes traceability data to the subscribers of its topic (Subscription mode).
    /// </summary>
    public class TraceabilityModule : ServerModule
    {
        public const string TraceabilityDataTopic = "SIPLACE:OIB:Traceability:TraceabilityData";

        private readonly MockTraceabilityServer m_Server = new MockTraceabilityServer();

        public override string Name => "Traceability";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            StartEventing(configurationManager);

            AddCommand("Traceability.BoardProduced", "<line> <station> [<board id>] [<board lock state>]: asks the driver to validate a produced board", args =>
            {
                var response = m_Server.NewClient(configurationManager.RegisteredServices).BoardProduced(new BoardProducedRequest()
                {
                    TraceabilityData = NewTraceabilityData(args),
                    BoardLockState = int.Parse(args.ElementAtOrDefault(3) ?? "1")
                });
                Console.WriteLine($"Traceability.BoardProduced: BoardValidationResult {response.BoardValidationResult}, BoardValidationReason '{response.BoardValidationReason}'");
            });
            AddCommand("Traceability.BoardCheckIn", "<line> <board id> [<recipe>]: asks the driver to validate a board check-in", args =>
            {
                var response = m_Server.NewClient(configurationManager.RegisteredServices).BoardCheckin(new BoardCheckInRequest()
                {
                    LineName = args[0],
                    BoardId = args[1],
                    RecipeName = args.ElementAtOrDefault(2),
                    ScanTime = DateTime.UtcNow,
                    MostCriticalMSDExpireDate = DateTime.UtcNow.AddDays(1)
                });
                Console.WriteLine($"Traceability.BoardCheckIn: BoardValidationResult {response.BoardValidationResult}, BoardValidationReason '{response.BoardValidationReason}'");
            });
            AddCommand("Traceability.Ping", ": pings the driver's traceability callback service", args =>
            {
                m_Server.NewClient(configurationManager.RegisteredServices).Ping(new PingRequest());
                Console.WriteLine("Traceability.Ping: answered");
            });
            AddCommand("Traceability.TraceabilityData", "<line> <station> [<board id>]: pushes a board's traceability data to the subscribers", args =>
            {
                var subscribers = Subscribers(configurationManager, TraceabilityDataTopic);
                if (subscribers.Count == 0)
                {
                    Console.WriteLine($"Traceability.TraceabilityData: nobody subscribed to '{TraceabilityDataTopic}'");
                }
                foreach (string subscriber in subscribers)
                {
                    m_Server.NewSubscriberClient<ITraceabilityDataDuplex>(subscriber).NewTraceabilityData(new TraceabilityDataRequest(Guid.NewGuid().ToString(), TraceabilityDataTopic, NewTraceabilityData(args)));
                    Console.WriteLine($"Traceability.TraceabilityData: sent to '{subscriber}'");
                }
            });
        }

        /// <summary>
        /// A board completed at the station just now, without errors
        /// </summary>
        private static TraceabilityData NewTraceabilityData(string[] args)
        {
            return new TraceabilityData()
            {
                Line = args[0],
                Station = args[1],
                BoardID = args.ElementAtOrDefault(2) ?? Guid.NewGuid().ToString("N"),
                DateBegin = DateTime.UtcNow.AddSeconds(-10),
                DateComplete = DateTime.UtcNow,
                ErrorLabel = 1
            };
        }
    }
}

/*
 * Start starts the mock eventing server and adds the typed commands, each building one message
 * from its arguments and passing it to Push with the first argument as the line, while Ping passes
 * null; Stop stops the server. Push sends the message under the given method name to each
 * subscriber the server lists for the fixed topic, printing each answer and catching each failure
 * so the rest still get it, then the count. Availability serves three commands: MachineErrorSet
 * goes from 3000 to the given state with one reason, MachineErrorClear from the given state to
 * 3000, StationAvailability between any two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The monitoring side of the Eventing extension: the mock eventing server takes the driver's
    /// subscription, and the typed commands push monitoring messages to every subscriber of the
    /// monitoring topic, stamped with the current time.
    /// </summary>
    public class EventingModule : ServerModule
    {
        /// <summary>
        /// The topic the Eventing extension subscribes to.
        /// </summary>
        private const string c_Topic = "Siemens_Siplace_OIB_Monitoring_New";

        public override string Name => "Eventing";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            StartEventing(configurationManager);

            AddCommand("Eventing.Ping", ": sends a monitoring heartbeat", args =>
                Push(null, "OnHeartBeat", new HeartBeatEventData { MessageSendTime = DateTime.UtcNow }));
            AddCommand("Eventing.BoardProcessed", "<line> <station> <recipe> <barcode> ...: boards processed at a station", args =>
                Push(args[0], "OnBoardProcessed", new BoardProcessedData
                {
                    Station = Station(args),
                    MessageSendTime = DateTime.UtcNow,
                    Recipe = new Recipe { RecipeName = args[2], RecipeFullPath = args[0] + "\\" + args[2] },
                    ProcessedBoards = args.Skip(3).Select((barcode, i) => new ProcessedBoard
                    {
                        Barcode = barcode,
                        BoardNumber = i + 1,
                        Status = BoardStatusType.Completed,
                        StationTime = DateTime.UtcNow
                    }).ToList()
                }));
            AddCommand("Eventing.RecipeDownload", "<line> <station> <recipe>: a recipe downloaded to a station", args =>
                Push(args[0], "OnRecipeDownload", new DownloadRecipe
                {
                    MessageSendTime = DateTime.UtcNow,
                    DownloadTime = DateTime.UtcNow,
                    Recipe = new Recipe
                    {
                        LineFullPath = args[0],
                        StationFullPath = Station(args).FullPath,
                        RecipeName = args[2],
                        RecipeFullPath = args[0] + "\\" + args[2],
                        Conveyor = ConveyorType.Right,
                        CycleTime = TimeSpan.FromSeconds(30)
                    }
                }));
            AddCommand("Eventing.StationEvent", "<line> <station> <event type>: a station event (e.g. Stop, Start, MachineError)", args =>
                Push(args[0], "OnStationEvent", new StationEventComposite
                {
                    Station = Station(args),
                    MessageSendTime = DateTime.UtcNow,
                    StationTime = DateTime.UtcNow,
                    Conveyor = ConveyorType.Right,
                    ProcessingArea = 1,
                    StationEventType = (StationEventType)Enum.Parse(typeof(StationEventType), args[2], true)
                }));
            AddCommand("Eventing.BoardTracking", "<line> <station> <barcode> <step>: a board tracking step (e.g. ProductionStarted)", args =>
                Push(args[0], "OnBoardTracking", new BoardTrackingEventData
                {
                    Station = Station(args),
                    MessageSendTime = DateTime.UtcNow,
                    TimeStamp = DateTime.UtcNow,
                    Identifier = new BoardIdentifier { BarcodeList = new List<string> { args[2] } },
                    Step = (BoardTrackingStepEnum)Enum.Parse(typeof(BoardTrackingStepEnum), args[3], true)
                }));
            AddCommand("Eventing.StationAvailability", "<line> <station> <previous state> <current state>: a processing location changes state", args =>
                Availability(args, args[2], args[3], null, null));
            AddCommand("Eventing.MachineErrorSet", "<line> <station> <error state> <error number> <message ...>: a location goes from 3000 to an error state (5...)", args =>
                Availability(args, "3000", args[2], args[3], string.Join(" ", args.Skip(4))));
            AddCommand("Eventing.MachineErrorClear", "<line> <station> <error state>: a location goes from an error state back to 3000", args =>
                Availability(args, args[2], "3000", null, null));
        }

        public override void Stop()
        {
            Eventing?.StopServer();
        }

        private static Station Station(string[] args)
        {
            return new Station { LineFullPath = args[0], LineName = args[0], Name = args[1], FullPath = args[0] + "\\" + args[1] };
        }

        /// <summary>
        /// One processing location of a station (area 1, conveyor 1) going from one state to another;
        /// an error number gives the change its reason.
        /// </summary>
        private void Availability(string[] args, string previousState, string currentState, string errorNumber, string message)
        {
            var state = new ProcessingLocationAvailabilityState
            {
                ProcessingLocationId = new ProcessingLocationId { ProcessingArea = 1, Conveyor = 1, VirtualLane = 1 },
                PreviousStateCodeMes = previousState,
                CurrentStateCodeMes = currentState,
                CurrentStateBegin = DateTime.UtcNow
            };
            if (errorNumber != null)
            {
                state.StateChangeTriggers.Add(new StateChangeTrigger
                {
                    TimeStamp = DateTime.UtcNow,
                    StateChangeReasons = new List<StateChangeReason>
                    {
                        new StateChangeReason { ErrorNo = errorNumber, DescriptionTranslations = new Dictionary<string, string> { { "en", message } } }
                    }
                });
            }
            Push(args[0], "OnStationAvailability", new StationAvailabilityCollection
            {
                Station = Station(args),
                MessageSendTime = DateTime.UtcNow,
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState> { state }
            });
        }

        /// <summary>
        /// Sends the message to each subscriber that takes the line's messages (all subscribers
        /// without a filter).
        /// </summary>
        private void Push(string line, string method, object message)
        {
            List<string> subscribers = Eventing.GetSubscribers(c_Topic, line);
            foreach (string subscriber in subscribers)
            {
                var client = new TcpSimpleClient(subscriber, 2000);
                try
                {
                    Console.WriteLine($"{method} to '{subscriber}': {client.RequestSimple<string>(method, client.SerializeObject(message))}");
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"{method} to '{subscriber}' failed: {ex.Message}");
                }
            }
            Console.WriteLine($"{method} sent to {subscribers.Count} subscriber(s)");
        }
    }
}

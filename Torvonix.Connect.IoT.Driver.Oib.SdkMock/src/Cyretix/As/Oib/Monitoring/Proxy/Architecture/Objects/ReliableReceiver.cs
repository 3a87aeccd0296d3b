/*
 * Takes TCP requests from the MockOibServer base, whose HandleRequest is overridden here, and
 * re-raises each one as a typed event for subscribers. The sixth constructor is the only one that
 * builds a receiver: it gives the port from the endpoint URI to the base and keeps the address in
 * two properties. In HandleRequest the method name picks one event, Arguments[0] is deserialized
 * from JSON into that event's payload type, and the payload is wrapped in its EventArgs class.
 * StopListener stops the base server.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Newtonsoft.Json;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Turns pushed TCP requests into events, one per supported method name. Handlers run
    /// synchronously inside HandleRequest, on the thread that calls it.
    /// </summary>
    public class ReliableReceiver : MockOibServer
    {

        #region Event Definitions
        /// <summary>
        /// Raised for "OnStationAvailability" with a StationAvailabilityCollection payload; the
        /// misspelled name is the public one subscribers use.
        /// </summary>
        public event StationAvailablilityEvent StationAvailablilityEventReceived;

        /// <summary>
        /// Raised for "OnHeartBeat" with a HeartBeatEventData payload.
        /// </summary>
        public event HeartBeatEvent HeartBeatEventReceived;

        /// <summary>
        /// Raised for "OnBoardProcessed" with a BoardProcessedData payload.
        /// </summary>
        public event BoardProcessedEvent BoardProcessedEventReceived;

        /// <summary>
        /// Raised for "OnStationEvent"; the delegate type is written fully qualified, and its
        /// payload is a StationEventComposite.
        /// </summary>
        public event Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs.StationEvent StationEventReceived;

        /// <summary>
        /// Raised for "OnRecipeDownload"; its args class is DownloadRecipeEventArgs, carrying a
        /// DownloadRecipe.
        /// </summary>
        public event RecipeDownloadEvent RecipeDownloadEventReceived;

        /// <summary>
        /// Raised for "OnBoardTracking" with a BoardTrackingEventData payload.
        /// </summary>
        public event BoardTrackingEvent BoardTrackingEventReceived;
        #endregion

        // --------------------------- Constructors - Start

        #region constructors

        public ReliableReceiver()
        {
            throw new NotImplementedException("ReliableReceiver/Constructor1");
        }

        public ReliableReceiver(bool? allowDifferentPort)
        {
            throw new NotImplementedException("ReliableReceiver/Constructor2");
        }

        public ReliableReceiver(string strEndpoint)
        {
            throw new NotImplementedException("ReliableReceiver/Constructor3");
        }

        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding)
        {
            throw new NotImplementedException("ReliableReceiver/Constructor4");
        }

        public ReliableReceiver(string strEndpoint, bool? allowDifferentPort)
        {
            throw new NotImplementedException("ReliableReceiver/Constructor5");
        }

        /// <summary>
        /// The listening port is taken from the endpoint URI, so endpointAddress must not be null.
        /// The binding and allowDifferentPort are not read here.
        /// </summary>
        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding, bool? allowDifferentPort)
            : base(endpointAddress.Uri.Port)
        {
            CallbackEndpointAddress = endpointAddress;
            CallbackEndpointString  = endpointAddress.ToString();        
        }

        #endregion

        /// <summary>
        /// Setting these after construction does not move the listener, because the base received
        /// only the port number.
        /// </summary>
        public EndpointAddress CallbackEndpointAddress { get; set; }
        public string          CallbackEndpointString { get; set; }


        /// <summary>
        /// Holds no state of its own to reset; stopping is left entirely to the base server.
        /// </summary>
        public void StopListener()
        {
            StopServer();
        }

        /// <summary>
        /// Only Arguments[0] is read, as JSON text. An empty Arguments list throws before any event
        /// is raised. With no subscriber, ?.Invoke skips its argument, so the payload is never
        /// deserialized and malformed JSON passes unnoticed. Unknown method names throw.
        /// </summary>
        public override string HandleRequest(Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpPacketRequest req)
        {
            #region Translate incoming traffic into actions for client
            // Matching is exact and case-sensitive, so "onheartbeat" falls to the default case; a
            // null Method also lands there.
            switch (req.Method)
            {
                case "OnBoardProcessed":
                    // The payload is deserialized while the args object is built, before the
                    // handler is called, so a JSON error leaves HandleRequest as an exception and
                    // no "true" is returned.
                    BoardProcessedEventReceived?.Invoke(this, new BoardProcessedEventArgs
                                                              {
                                                                  BoardProcessedData = JsonConvert.DeserializeObject<BoardProcessedData>(req.Arguments[0].ToString())
                                                              });
                    break;

                case "OnBoardTracking":
                    BoardTrackingEventReceived?.Invoke(this, new BoardTrackingEventArgs
                                                             {
                                                                 BoardTrackingEventData = JsonConvert.DeserializeObject<BoardTrackingEventData>(req.Arguments[0].ToString())
                                                             });
                    break;

                // The event name says RecipeDownload while the payload type is DownloadRecipe;
                // both are mapped from the same method name.
                case "OnRecipeDownload":
                    RecipeDownloadEventReceived?.Invoke(this, new DownloadRecipeEventArgs
                                                              {
                                                                  DownloadRecipe = JsonConvert.DeserializeObject<DownloadRecipe>(req.Arguments[0].ToString())
                                                              });
                    break;

                case "OnHeartBeat":
                    HeartBeatEventReceived?.Invoke(this, new HeartBeatEventArgs
                                                         {
                                                             HeartBeatEventData = JsonConvert.DeserializeObject<HeartBeatEventData>(req.Arguments[0].ToString())
                                                         });
                    break;

                // Subscribers receive a StationEventComposite, not a single station event object.
                case "OnStationEvent":
                    StationEventReceived?.Invoke(this, new StationEventArgs
                                                       {
                                                           StationEventComposite = JsonConvert.DeserializeObject<StationEventComposite>(req.Arguments[0].ToString())
                                                       });
                    break;

                case "OnStationAvailability":
                    StationAvailablilityEventReceived?.Invoke(this, new StationAvailabilityEventArgs
                                                                    {
                                                                        StationAvailabilityCollection = JsonConvert.DeserializeObject<StationAvailabilityCollection>(req.Arguments[0].ToString())
                                                                    });
                    break;
                default:
                    // The quoted method name goes into the message; for a null Method the quotes
                    // stay empty.
                    throw new Exception($"Method not implemented/supported (ReliableReceiver): '{req.Method}'");
            }
            #endregion
            // Every handled method replies with the literal "true". Failures leave as exceptions,
            // never as another reply string.
            return "true";
        }
    }
}

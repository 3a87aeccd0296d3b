/*
 * These tests drive an eventing extension inside a mock driver. Each test builds a mock
 * configuration manager and eventing server, connects the driver with one extension entry, and
 * sends a serialized StationAvailabilityCollection over TCP as an "OnStationAvailability" request
 * to the subscriber address the extension registered. Callbacks registered on the driver by event
 * name capture the resulting EventOccurrence objects and signal a ManualResetEvent. The test
 * thread waits on that event for up to one second, then compares event properties with the input.
 * SetupDriver has to run first in every test because it fills Driver, Client and
 * _EventingReliableReceiver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Eventing
{
    /// <summary>
    /// The class has no TestInitialize, so each test calls SetupDriver itself and gets a fresh
    /// configuration manager, eventing mock, driver and client, with no state carried over from
    /// other tests.
    /// </summary>
    [TestClass]
    public class StationAvailability
    {
        /// <summary>
        /// Set by SetupDriver to a client for the first subscriber address found after connecting;
        /// null until then.
        /// </summary>
        public TcpSimpleClient Client { get; set; }
        /// <summary>
        /// Set by SetupDriver and left connected; tests register their event callbacks on it.
        /// </summary>
        public MockDriver Driver { get; set; }

        /// <summary>
        /// Holds the same subscriber address Client was built from, so a test can open more clients
        /// to that endpoint, as HappyPath_StationAvailabilityErrorClearEvent_WithStartKnown does.
        /// </summary>
        private string _EventingReliableReceiver;
        /// <summary>
        /// Not a test itself. The order matters: the eventing service is registered before Connect,
        /// and subscribers are read only after Connect, because the driver receives just the
        /// configuration manager's address and port.
        /// </summary>
        public async Task SetupDriver()
        {
            var configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();
            var eventing = new MockEventingServer();
            // The eventing mock's service description is registered under the name "Enterprise",
            // and GetSubscribers is later read from this same eventing instance.
            configurationServer.RegisterMockService("Enterprise", eventing.GetServiceDescription());
            Driver = new MockDriver();
            // A newly built driver has to start disconnected, so the IsTrue check after Connect
            // shows that Connect itself made the connection.
            Assert.IsFalse(Driver.IsConnected);

            // The extension assembly is looked up in the directory the driver computes here, and
            // that directory is passed as the "path" entry.
            var libPath = Driver.CalculatePossibleLibDirectory();
            var extensions = new List<object>();
            // The extension is described as a plain dictionary with name, assembly, path,
            // entryPoint and a nested settings dictionary. It is passed to Connect inside an
            // object array under "extensions".
            extensions.Add(new Dictionary<string, object>
            {
                {"name", "Eventing"},
                {"assembly", "Torvonix.Connect.IoT.Driver.Oib.Eventing.<SDK>.dll"},
                {"path", libPath},
                {"entryPoint", "ExtensionMain"},
                {
                    "settings", new Dictionary<string, object>
                    {
                        {"enableMode", "OnePerEnterprise"},
                        {"callbackPort", 0},
                        {"statusReplyTimeout", 30000 }
                    }
                }
            });

            await Driver.Connect(new Dictionary<string, object>
            {
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "callbackBasePort", 10000 },
                { "sdkVersion", "Test" },
                { "extensions", extensions.ToArray() }
            });

            Assert.IsTrue(Driver.IsConnected);

            // A new Subscriber is built only to read its DefaultTopic, which is the topic the
            // subscriber list is queried for.
            var subscribers = eventing.GetSubscribers(new Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Subscriber().DefaultTopic);

            // With the null-conditional, a null list compares 1 with null and fails as an
            // assertion instead of a NullReferenceException. Requiring exactly one subscriber
            // means First below picks a single, definite address.
            Assert.AreEqual(1, subscribers?.Count);
            _EventingReliableReceiver = subscribers.First();
            Client = new TcpSimpleClient(subscribers.First(), 2000);
        }

        /// <summary>
        /// Sends a request that has no availability states and checks that one station availability
        /// event carries the message time and the line and station paths.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_StationAvailabilityEvent()
        {
            await SetupDriver();

            // Bridges the callback thread and the test thread. It starts unsignaled and is set
            // once by the callback.
            ManualResetEvent eventReceivedMutex = new ManualResetEvent(false);
            // Captured by the callback closure and read only after the wait succeeds.
            EventOccurrence receivedEvent = null;
            Driver.RegisterEvent("Monitoring.Event.StationAvailabilityEvent",
                (EventOccurrence evt) =>
                {
                    receivedEvent = evt;
                    eventReceivedMutex.Set();
                }
            );

            // MessageSendTime is one second in the past; it is the value later expected in
            // TimeOfChange.
            var evtRequest = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },

                MessageSendTime = DateTime.UtcNow.AddSeconds(-1),
            };

            Assert.IsTrue(Client.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(evtRequest)), "Request was Sent successfully");
            // WaitOne(1000) returns false after one second without a signal. The test then fails
            // here, before receivedEvent, still null, is read below.
            Assert.IsTrue(eventReceivedMutex.WaitOne(1000), "Event Was never received");

            // Expected and actual both pass through ToUnixTimestamp, so any precision the
            // conversion drops is dropped on both sides.
            Assert.AreEqual(receivedEvent.EventProperties["Monitoring.Property.TimeOfChange"], evtRequest.MessageSendTime.ToUnixTimestamp());
            // Name and FullPath are both expected to equal the same input path: "Line1" for both
            // line properties and "?" for both station properties.
            Assert.AreEqual(receivedEvent.EventProperties["Monitoring.Property.Line.Name"], evtRequest.Station.LineFullPath);
            Assert.AreEqual(receivedEvent.EventProperties["Monitoring.Property.Line.FullPath"], evtRequest.Station.LineFullPath);
            Assert.AreEqual(receivedEvent.EventProperties["Monitoring.Property.Station.Name"], evtRequest.Station.FullPath);
            Assert.AreEqual(receivedEvent.EventProperties["Monitoring.Property.Station.FullPath"], evtRequest.Station.FullPath);
        }

        /// <summary>
        /// Builds one availability state. ploc becomes ProcessingArea, and conveyor sets both
        /// Conveyor and VirtualLane. StateChangeTriggers is never null; it stays empty when
        /// errorNumber is null.
        /// </summary>
        private ProcessingLocationAvailabilityState AddTestData(string previousCode, string newCode, int ploc, int conveyor, string errorNumber = null, string errorDescription = null)
        {
            // Random.Next(0, 30) excludes 30, so CurrentStateBegin lies 0 to 29 whole seconds
            // before now. Each state in a test can therefore get a different start time, which the
            // per-state ErrorStartTime assertions compare.
            var ret = new ProcessingLocationAvailabilityState()
            {
                CurrentStateBegin = DateTime.UtcNow.AddSeconds(-new Random().Next(0, 30)),
                CurrentStateCodeMes = newCode,
                PreviousStateCodeMes = previousCode,
                ProcessingLocationId = new ProcessingLocationId()
                {
                    Conveyor = conveyor,
                    ProcessingArea = ploc,
                    VirtualLane = conveyor
                },
                StateChangeTriggers = new System.Collections.Generic.List<StateChangeTrigger>()
            };

            // errorDescription is used only when errorNumber is non-null. With a number but a null
            // description, "en" is null and the other two entries hold only their prefixes.
            if (errorNumber != null)
            {
                // Exactly one trigger with exactly one reason is added, which is why the tests can
                // read StateChangeTriggers[0].StateChangeReasons[0] directly.
                ret.StateChangeTriggers.Add(new StateChangeTrigger
                {
                    TimeStamp = DateTime.UtcNow,
                    StateChangeReasons = new List<StateChangeReason> { new StateChangeReason()
                    {
                        // Only the "en" text is compared with Error.Message. The "de" and
                        // "zh-Hans" entries carry prefixes, so they differ from it.
                        AssistId = 38,
                        ErrorNo = errorNumber,
                        DescriptionTranslations = new Dictionary<string, string>()
                        {
                            { "de", "<InGerman>" + errorDescription},
                            { "en", errorDescription},
                            { "zh-Hans", "<InZN>" + errorDescription},
                        }
                    } }

                });
            }

            return ret;
        }

        /// <summary>
        /// Three states in distinct locations (area 1 conveyor 1, area 1 conveyor 2, area 2
        /// conveyor 1), each moving from code "3000" to a "50s" code with its own error, are sent
        /// in one message.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_StationAvailabilityErrorSetEvent()
        {
            await SetupDriver();
            var errorEvent = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },
                MessageSendTime = DateTime.UtcNow.AddSeconds(0),
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState>()
                {
                    AddTestData("3000", "50s1", 1, 1, "30662", "30662 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 3"),
                    AddTestData("3000", "50s2", 1, 2, "30663", "30663 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 3"),
                    AddTestData("3000", "50s3", 2, 1, "30664", "30664 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 3")
                }
            };

            ManualResetEvent eventReceivedMutex = new ManualResetEvent(false);
            List<EventOccurrence> receivedEvents = new List<EventOccurrence>();
            // The handler signals only when the third event arrives, so the wait below covers all
            // three events and not just the first.
            Driver.RegisterEvent("Monitoring.Event.MachineErrorSet",
                (EventOccurrence evt) =>
                {
                    receivedEvents.Add(evt);
                    if (receivedEvents.Count == 3)
                    {
                        eventReceivedMutex.Set();
                    }
                }
            );

            Assert.IsTrue(Client.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(errorEvent)), "Request was Sent successfully");
            Assert.IsTrue(eventReceivedMutex.WaitOne(1000), "Event Was never received");

            Assert.AreEqual(3, receivedEvents.Count);

            // Events may arrive in any order. Sorting by ProcessLocation then Conveyor gives
            // (1,1), (1,2), (2,1), the same order as the input list, so ordered[i] pairs with
            // state i.
            var ordered = receivedEvents.OrderBy(e => e.EventProperties["Monitoring.Property.ProcessLocation"]).ThenBy(e => e.EventProperties["Monitoring.Property.Conveyor"]).ToList();

            for (int i = 0; i < 3; i++)
            {
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].CurrentStateCodeMes, ordered[i].EventProperties["Monitoring.Property.CurrentState"]);
                // ErrorStartTime is expected from each state's CurrentStateBegin, not from the
                // message's MessageSendTime.
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].CurrentStateBegin.ToUnixTimestamp(), ordered[i].EventProperties["Monitoring.Property.ErrorStartTime"]);
                // Both sides are turned into strings, so the check does not depend on the type the
                // property value is stored as.
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].ProcessingLocationId.ProcessingArea.ToString(), ordered[i].EventProperties["Monitoring.Property.ProcessLocation"].ToString());
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].ProcessingLocationId.Conveyor.ToString(), ordered[i].EventProperties["Monitoring.Property.Conveyor"].ToString());
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].StateChangeTriggers[0].StateChangeReasons[0].ErrorNo, ordered[i].EventProperties["Monitoring.Property.Error.Id"]);
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].StateChangeTriggers[0].StateChangeReasons[0].DescriptionTranslations["en"], ordered[i].EventProperties["Monitoring.Property.Error.Message"]);
            }
        }

        /// <summary>
        /// One state goes from "50s1" back to "3000" with no error reason. The fresh driver has
        /// received no earlier set event for this location.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_StationAvailabilityErrorClearEvent_NoStartKnown()
        {
            await SetupDriver();
            var errorEvent = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },
                MessageSendTime = DateTime.UtcNow.AddSeconds(0),
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState>()
                {
                    AddTestData("50s1", "3000", 1, 1, null, null)
                }
            };

            ManualResetEvent eventReceivedMutex = new ManualResetEvent(false);
            List<EventOccurrence> receivedEvents = new List<EventOccurrence>();
            Driver.RegisterEvent("Monitoring.Event.MachineErrorClear",
                (EventOccurrence evt) =>
                {
                    receivedEvents.Add(evt);
                    // One clear event is expected, so the signal is set on the first callback.
                    if (receivedEvents.Count == 1)
                    {
                        eventReceivedMutex.Set();
                    }
                }
            );

            Assert.IsTrue(Client.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(errorEvent)), "Request was Sent successfully");
            Assert.IsTrue(eventReceivedMutex.WaitOne(1000), "Event Was never received");

            Assert.AreEqual(1, receivedEvents.Count);
            var eventReceived = receivedEvents[0];

            Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[0].CurrentStateCodeMes, eventReceived.EventProperties["Monitoring.Property.CurrentState"]);
            // With no earlier set event, ErrorStartTime is expected to be 0, compared as strings.
            Assert.AreEqual(0.ToString(), eventReceived.EventProperties["Monitoring.Property.ErrorStartTime"].ToString());
            // The clear event's ErrorEndTime is the clearing state's own CurrentStateBegin.
            Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[0].CurrentStateBegin.ToUnixTimestamp(), eventReceived.EventProperties["Monitoring.Property.ErrorEndTime"]);
            Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[0].ProcessingLocationId.ProcessingArea.ToString(), eventReceived.EventProperties["Monitoring.Property.ProcessLocation"].ToString());
            Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[0].ProcessingLocationId.Conveyor.ToString(), eventReceived.EventProperties["Monitoring.Property.Conveyor"].ToString());
        }

        /// <summary>
        /// Sends a set and then a clear for the same location (1,1), on two separate connections,
        /// and checks that the clear event reports the start time from the set event.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_StationAvailabilityErrorClearEvent_WithStartKnown()
        {
            await SetupDriver();
            var errorStartEvent = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },
                MessageSendTime = DateTime.UtcNow.AddSeconds(-5),
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState>()
                {
                    AddTestData("3000", "50s1", 1, 1, "30662", "30662 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 3")
                }
            };
            // The end message's MessageSendTime is one second before now and the start message's
            // is five seconds before, so the end message is the later one.
            var errorEndEvent = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },
                MessageSendTime = DateTime.UtcNow.AddSeconds(-1),
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState>()
                {
                    AddTestData("50s1", "3000", 1, 1, null, null)
                }
            };

            // Separate signals let the test wait for the set event before sending the clear.
            // Because of that, receivedEvents[0] is the set event and receivedEvents[1] is the
            // clear event.
            ManualResetEvent eventStartReceivedMutex = new ManualResetEvent(false);
            ManualResetEvent eventEndReceivedMutex = new ManualResetEvent(false);
            List<EventOccurrence> receivedEvents = new List<EventOccurrence>();
            Driver.RegisterEvent("Monitoring.Event.MachineErrorSet",
                (EventOccurrence evt) =>
                {
                    receivedEvents.Add(evt);
                    eventStartReceivedMutex.Set();
                }
            );
            Driver.RegisterEvent("Monitoring.Event.MachineErrorClear",
                (EventOccurrence evt) =>
                {
                    receivedEvents.Add(evt);
                    eventEndReceivedMutex.Set();
                }
            );

            // Both new clients connect to the saved address. Client from setup is used below only
            // for SerializeObject.
            var clientA = new TcpSimpleClient(_EventingReliableReceiver, 2000);
            var clientB = new TcpSimpleClient(_EventingReliableReceiver, 2000);

            Assert.IsTrue(clientA.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(errorStartEvent)), "Request was Sent successfully");
            Assert.IsTrue(eventStartReceivedMutex.WaitOne(1000), "Start Event Was never received");

            Assert.IsTrue(clientB.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(errorEndEvent)), "Request was Sent successfully");
            Assert.IsTrue(eventEndReceivedMutex.WaitOne(1000), "End Event Was never received");

            Assert.AreEqual(2, receivedEvents.Count);
            Assert.AreEqual(errorStartEvent.ProcessingLocationAvailabilityStates[0].StateChangeTriggers[0].StateChangeReasons[0].ErrorNo, receivedEvents[0].EventProperties["Monitoring.Property.Error.Id"]);
            Assert.AreEqual(errorStartEvent.ProcessingLocationAvailabilityStates[0].CurrentStateBegin.ToUnixTimestamp(), receivedEvents[0].EventProperties["Monitoring.Property.ErrorStartTime"]);
            // The clear event's ErrorStartTime is expected to equal the set state's
            // CurrentStateBegin. That value is not part of errorEndEvent's own data.
            Assert.AreEqual(errorStartEvent.ProcessingLocationAvailabilityStates[0].CurrentStateBegin.ToUnixTimestamp(), receivedEvents[1].EventProperties["Monitoring.Property.ErrorStartTime"]);
            Assert.AreEqual(errorEndEvent.ProcessingLocationAvailabilityStates[0].CurrentStateBegin.ToUnixTimestamp(), receivedEvents[1].EventProperties["Monitoring.Property.ErrorEndTime"]);
        }

        /// <summary>
        /// Four states all at location (1,1) chain the codes 3000→50s1→50s2→50s3→50s3, and the last
        /// one keeps the same code. The handler signals at the third event, and the test expects
        /// exactly three events.
        /// </summary>
        [TestMethod]
        public async Task HappyPath_StationAvailabilityMultipleErrorSetEvent()
        {
            await SetupDriver();
            var errorEvent = new StationAvailabilityCollection()
            {
                Station = new Station()
                {
                    FullPath = "?",
                    LineFullPath = "Line1",
                },
                MessageSendTime = DateTime.UtcNow.AddSeconds(0),
                ProcessingLocationAvailabilityStates = new List<ProcessingLocationAvailabilityState>()
                {
                    AddTestData("3000", "50s1", 1, 1, "30662", "30662 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 1"),
                    AddTestData("50s1", "50s2", 1, 1, "30663", "30663 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 2"),
                    AddTestData("50s2", "50s3", 1, 1, "30664", "30664 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 3"),
                    AddTestData("50s3", "50s3", 1, 1, "30665", "30665 [C&P20 P Head, gantry 1] At least one segment is disabled, count: 4"),
                }
            };

            ManualResetEvent eventReceivedMutex = new ManualResetEvent(false);
            List<EventOccurrence> receivedEvents = new List<EventOccurrence>();
            Driver.RegisterEvent("Monitoring.Event.MachineErrorSet",
                (EventOccurrence evt) =>
                {
                    receivedEvents.Add(evt);
                    if (receivedEvents.Count == 3)
                    {
                        eventReceivedMutex.Set();
                    }
                }
            );

            Assert.IsTrue(Client.RequestSimple<bool>("OnStationAvailability", Client.SerializeObject(errorEvent)), "Request was Sent successfully");
            Assert.IsTrue(eventReceivedMutex.WaitOne(1000), "Event Was never received");

            Assert.AreEqual(3, receivedEvents.Count);

            // The ids "30662", "30663" and "30664" sort as strings into input order, so ordered[i]
            // pairs with states 0 to 2. The loop never checks the fourth state, "30665".
            var ordered = receivedEvents.OrderBy(e => e.EventProperties["Monitoring.Property.Error.Id"]).ToList();

            for (int i = 0; i < 3; i++)
            {
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].CurrentStateCodeMes, ordered[i].EventProperties["Monitoring.Property.CurrentState"]);
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].CurrentStateBegin.ToUnixTimestamp(), ordered[i].EventProperties["Monitoring.Property.ErrorStartTime"]);
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].ProcessingLocationId.ProcessingArea.ToString(), ordered[i].EventProperties["Monitoring.Property.ProcessLocation"].ToString());
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].ProcessingLocationId.Conveyor.ToString(), ordered[i].EventProperties["Monitoring.Property.Conveyor"].ToString());
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].StateChangeTriggers[0].StateChangeReasons[0].ErrorNo, ordered[i].EventProperties["Monitoring.Property.Error.Id"]);
                Assert.AreEqual(errorEvent.ProcessingLocationAvailabilityStates[i].StateChangeTriggers[0].StateChangeReasons[0].DescriptionTranslations["en"], ordered[i].EventProperties["Monitoring.Property.Error.Message"]);
            }
        }
    }
}

/*
 * Checks that the SetupCenter extension of the driver raises driver events when a mock SetupCenter
 * server publishes a material-movement notification. ClassInitialize runs once: it builds a mock
 * configuration manager with a mock eventing server and a mock SetupCenter server, then connects
 * the shared static Driver with the SetupCenter extension loaded. TestInitialize clears event
 * handlers before every test, so each test starts with only the handlers it registers itself. Each
 * test registers handlers that assert on the event properties and update local counters, lists or
 * flags. It then publishes a MaterialMovedReport through Eventing on the NotifyNew topic and polls
 * with TestUtilities.WaitFor until the handlers' state reaches the expected value. Handlers must
 * be registered before publishing, or the events have no listener when they arrive.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using MaterialMoveData = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.MaterialMoveData;
using PackagingUnitLocationType = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitLocation;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.SetupCenter
{
    // Inside the namespace, so that it wins over the PackagingUnit extension's namespace.
    using PackagingUnit = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit;

    /// <summary>
    /// MaterialMovedEvent class creates the features in order to test the OIB Driver capability of hearing SiplaceSetupCenter events
    /// </summary>
    [TestClass]
    public class MaterialMovedEvent
    {
        /// <summary>
        /// Gets or sets the driver object that is connected to the mock configuration manager and that acts as a OIB Driver mock
        /// </summary>
        public static MockDriver Driver { get; set; }

        /// <summary>
        /// Gets or sets the eventing object that is a fake WCF server which simulates the SiplaceSetupCenter,
        /// to publish messages of type event and to validate dispatcher callbacks
        /// </summary>
        public static MockEventingWcfServer Eventing { get; set; }

        /// <summary>
        /// Initiating configuration that needs to be run before every test method
        /// </summary>
        [TestInitialize]
        public async Task TestInitialize()
        {
            // Driver is static and shared by every test in the class, so handlers from an earlier
            // test would still be attached. They would then fire on this test's publication,
            // change the wrong counters or assert on data they were not written for; unregistering
            // them first keeps each test's expected counts exact.
            await Driver.UnregisterEvents();
        }

        /// <summary>
        /// Initiating configuration that needs to be run only once before the test class
        /// </summary>
        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {
            // All mock services are registered on this configuration manager before Connect is
            // called below, so they are already present when the driver connects with this
            // manager's address and port.
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            configurationServer.SetDefaultFactoryLayout();
            // The eventing server uses the configuration manager's address and the next port
            // number. For example, if the manager listens on port 5000, the eventing server gets
            // port 5001, which keeps the two mocks on distinct ports of the same host.
            Eventing = new MockEventingWcfServer(configurationServer.Address, configurationServer.Port + 1);
            // Registered at the "Enterprise" node of the default factory layout, the top of the
            // hierarchy set up by SetDefaultFactoryLayout.
            configurationServer.RegisterMockService("Enterprise", Eventing.GetServiceDescription());
            MockSetupCenterServer setupCenter = new MockSetupCenterServer();
            // Registered at the same "Enterprise" node as Eventing. The extension settings below
            // use enableMode "OnePerEnterprise", so both services sit at the enterprise level.
            configurationServer.RegisterMockService("Enterprise", setupCenter.GetServiceDescription());
            Driver = new MockDriver();
            // Checks that a fresh MockDriver starts disconnected, so the IsConnected check after
            // Connect shows that Connect itself established the connection.
            Assert.IsFalse(Driver.IsConnected, "Driver was already connected.");

            // The directory computed here becomes the "path" entry of the extension descriptor. It
            // tells the driver where to find the extension assembly named below.
            var libPath = Driver.CalculatePossibleLibDirectory();
            // Each dictionary in this list describes one extension: its name, its assembly file,
            // the directory to load it from and the entry point to call. Its "settings" dictionary
            // is handed over with the descriptor; here it holds enableMode, a callbackPort of 0
            // and a statusReplyTimeout of 30000.
            List<object> extensions = new List<object>()
            {
                new Dictionary<string, object>
                {
                    {"name", "SetupCenter"},
                    {"assembly", "Torvonix.Connect.IoT.Driver.Oib.SetupCenter.<SDK>.dll"},
                    {"path", libPath},
                    {"entryPoint", "ExtensionMain"},
                    {
                        "settings", new Dictionary<string, object> {{"enableMode", "OnePerEnterprise"}, {"callbackPort", 0}, {"statusReplyTimeout", 30000}}
                    }
                }
            };

            // ClassInitialize returns a Task, so MSTest waits for this connection to finish before
            // running any test method. The driver is pointed at the mock manager on the loopback
            // interface with callbackBasePort 10000, and the extension list is passed as an array
            // through ToArray.
            await Driver.Connect(new Dictionary<string, object>
                {
                    { "sdkVersion", "Test" },
                    { "configurationManagerAddress", configurationServer.Address },
                    { "configurationManagerPort", configurationServer.Port },
                    { "localInterface", "127.0.0.1" },
                    { "enableOibTraceData", false },
                    { "callbackBasePort", 10000 },
                    { "extensions", extensions.ToArray() }
                });

            // If this assertion fails, class initialization fails and MSTest reports every test
            // method in this class as failed, not just one.
            Assert.IsTrue(Driver.IsConnected, "Driver couldn't connect.");
        }

        /// <summary>
        /// Real scenario simulating the data-collection when data is moved with SiplaceSetupCenter. 
        /// In this scenario one MaterialMoved event and one MaterialsMoved event should be received for the single material moved
        /// </summary>
        [TestMethod]
        public void HappyPath_MaterialsMovedEventData()
        {
            // One counter is shared by both handlers below. The expected total is 2: one
            // MaterialMoved event for the single moved material plus one MaterialsMoved event for
            // the whole report.
            int numberOfEventsReceived = 0;

            // register event handlers for MaterialMoved and MaterialsMoved
            Driver.RegisterEvent("SetupCenter.Event.MaterialMoved",
                (EventOccurrence evt) =>
                {
                    // An assertion that fails inside a handler throws before
                    // numberOfEventsReceived++ runs. The count then never reaches 2, and the
                    // WaitFor at the end of the test times out.
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.FactoryLocation"), "SetupCenter.Event.MaterialMoved doesn't have the FactoryLocation property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.PackagingUnitLocation"), "SetupCenter.Event.MaterialMoved doesn't have the PackagingUnitLocation property.");
                    // Counts this event only after both of its required properties were found.
                    numberOfEventsReceived++;
                });

            // This second handler listens for the aggregate event. Because it is attached at the
            // same time as the per-material one, a single publication can satisfy both.
            Driver.RegisterEvent("SetupCenter.Event.MaterialsMoved",
                (EventOccurrence evt) =>
                {
                    // The aggregate event must carry the report's factory location and the list of
                    // moved materials under the MaterialsMoved key.
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.FactoryLocation"), "SetupCenter.Event.MaterialsMoved doesn't have the FactoryLocation property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.MaterialsMoved"), "SetupCenter.Event.MaterialsMoved doesn't have the PackagingUnitLocation property.");
                    numberOfEventsReceived++;
                });

            // Single material being moved to the factory
            MaterialMovedReport singleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line",
                TimeStamp = DateTime.UtcNow,
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        // Each entry takes its own DateTime.UtcNow reading, separate from the
                        // report's TimeStamp, so entry and report times may differ by a few ticks.
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                        
                        Line = "TX2i-V2-RFID",                                          
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    }
                }
            };

            // Multiple materials being moved to the factory
            MaterialMovedReport multipleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line Multiple",
                TimeStamp = DateTime.UtcNow.AddDays(1),
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                        
                        Line = "TX2i-V2-RFID",
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    },
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID-Second",                        
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialTwo" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    }
                }
            };
            
            // The callback receives c, typed as the ISiplaceSetupCenterNotifyNewDuplex contract,
            // and calls SetupCenterEvent on it. This delivers the request to subscribers of the
            // "SIPLACE:OIB:SetupCenter:NotifyNew" topic.
            Eventing.PublishMessage<ISiplaceSetupCenterNotifyNewDuplex>(
                "SIPLACE:OIB:SetupCenter:NotifyNew",
                (c) =>
                {
                    // Only singleMaterialInformation is wrapped in this request. Its one entry is
                    // what should yield one MaterialMoved event and one MaterialsMoved event.
                    c.SetupCenterEvent(new SetupCenterEventDataRequest { MaterialMovedReport = singleMaterialInformation });
                });

            // Polls until both handlers have counted, that is 1 + 1 = 2, with a limit of 5000. The
            // message "MaterialMoved not received" is reported if the count is still short when
            // the limit runs out.
            TestUtilities.WaitFor(5000, "MaterialMoved not received", () => numberOfEventsReceived == 2);
        }

        /// <summary>
        /// Real scenario simulating the data-collection when data is moved with SiplaceSetupCenter. 
        /// In this scenario a MaterialMoved event should be received for every moved material
        /// </summary>
        [TestMethod]
        public void ReceiveMaterialMovedEventData()
        {
            // This counter is incremented once per MaterialMoved event, after the UID of that
            // event's material has been matched and removed.
            int numberOfEventsReceived = 0;
            // The handler removes UIDs from this collection on the thread that delivers events,
            // while the test thread adds to it and reads its Count. SynchronizedCollection locks
            // each of these single operations.
            SynchronizedCollection<string> materialsToValidate = new SynchronizedCollection<string>();
            // The expected event count is held separately because materialsToValidate shrinks as
            // events arrive. Without this copy, the wait condition would compare against a moving
            // target.
            int numberOfMaterialsToValidate = 0;

            // register event handler for the MaterialMoved event
            Driver.RegisterEvent("SetupCenter.Event.MaterialMoved",
                (EventOccurrence evt) =>
                {
                    // Every per-material event must carry all seven properties checked here:
                    // FactoryLocation, Action, Source, Line, Setup, TimeStamp and
                    // PackagingUnitLocation.
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.FactoryLocation"), "SetupCenter.Event.MaterialMoved doesn't have the FactoryLocation property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.Action"), "SetupCenter.Event.MaterialMoved doesn't have the Action property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.Source"), "SetupCenter.Event.MaterialMoved doesn't have the Source property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.Line"), "SetupCenter.Event.MaterialMoved doesn't have the Line property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.Setup"), "SetupCenter.Event.MaterialMoved doesn't have the Setup property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.TimeStamp"), "SetupCenter.Event.MaterialMoved doesn't have the TimeStamp property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.PackagingUnitLocation"), "SetupCenter.Event.MaterialMoved doesn't have the PackagingUnitLocation property.");

                    // The PackagingUnitLocation property arrives as a Json.NET JObject, and the
                    // material UID is read from its nested PackagingUnit object. If the value is
                    // not a JObject, the cast throws, the counter is not incremented and the wait
                    // times out.
                    var materialUid = ((Newtonsoft.Json.Linq.JObject)evt.EventProperties["SetupCenter.Property.PackagingUnitLocation"])["PackagingUnit"].Value<string>("UID");
                    // Matching is done by UID, so the order in which events arrive does not
                    // matter. However, a second event with the same UID fails here, because the
                    // first event already removed that UID.
                    Assert.IsTrue(materialsToValidate.Contains(materialUid), string.Format("Material {0} not present in response", materialUid));
                    // Removing the matched UID leaves only unseen materials in the collection,
                    // which the final assertion checks.
                    materialsToValidate.Remove(materialUid);
                    numberOfEventsReceived++;
                });

            // single material movement
            MaterialMovedReport singleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line",
                TimeStamp = DateTime.UtcNow,
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                        
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = "",
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" }
                        }
                    }
                }
            };
            // The collection now holds {MaterialOne}.
            materialsToValidate.Add("MaterialOne");

            // multiple material movement
            MaterialMovedReport multipleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line Multiple",
                TimeStamp = DateTime.UtcNow,
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                        
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = "",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" }                            
                        }
                    },
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID-Second",                          
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialTwo" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""                            
                        }
                    }
                }
            };
            // The collection now holds {MaterialOne, MaterialTwo}, the two UIDs of the report that
            // is published below.
            materialsToValidate.Add("MaterialTwo");

            // This is 2 at this point, taken before publishing and therefore before the handler
            // can remove anything.
            numberOfMaterialsToValidate = materialsToValidate.Count;

            // The report published here has two entries, so two MaterialMoved events are expected:
            // one for MaterialOne and one for MaterialTwo.
            Eventing.PublishMessage<ISiplaceSetupCenterNotifyNewDuplex>(
                "SIPLACE:OIB:SetupCenter:NotifyNew",
                (c) =>
                {
                    // The whole two-entry report goes out in a single SetupCenterEvent call.
                    // Splitting it into one event per material is therefore left to the receiving
                    // side.
                    c.SetupCenterEvent(new SetupCenterEventDataRequest { MaterialMovedReport = multipleMaterialInformation });
                });

            // Waits, with a limit of 1000, until the event count equals the 2 captured earlier.
            // This limit is shorter than the 5000 used by the other two tests.
            TestUtilities.WaitFor(1000, "MaterialMoved not received", () => numberOfEventsReceived == numberOfMaterialsToValidate);
            // Each counted event removed one UID, so an empty collection confirms that both
            // MaterialOne and MaterialTwo were seen.
            Assert.IsFalse(materialsToValidate.Count > 0, "Not all moved materials information was processed");
        }

        /// <summary>
        /// Real scenario simulating the data-collection when data is moved with SiplaceSetupCenter. 
        /// In this scenario a single MaterialsMoved event should be received, which contains information of all the moved materials
        /// </summary>
        [TestMethod]
        public void ReceiveMaterialsMovedEventData()
        {
            // This flag is the only signal the test thread waits on. It turns true only at the end
            // of the handler, after all of the handler's checks have passed.
            bool receivedEventMaterialsMoved = false;
            // This is a plain List. The test thread fills it before publishing, and after that
            // only the handler reads it and removes from it.
            List<string> materialsToValidate = new List<string>();

            Driver.RegisterEvent("SetupCenter.Event.MaterialsMoved",
                (EventOccurrence evt) =>
                {
                    // The aggregate event must carry the factory location and the MaterialsMoved
                    // list of the report.
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.FactoryLocation"), "SetupCenter.Event.MaterialsMoved doesn't have the FactoryLocation property.");
                    Assert.IsTrue(evt.EventProperties.ContainsKey("SetupCenter.Property.MaterialsMoved"), "SetupCenter.Event.MaterialsMoved doesn't have the MaterialsMoved property."); 

                    // The MaterialsMoved property arrives as a Json.NET JArray. Each element is an
                    // object whose PackagingUnitLocation.PackagingUnit.UID names one moved
                    // material.
                    var packagingUnitLocationArray = (Newtonsoft.Json.Linq.JArray)evt.EventProperties["SetupCenter.Property.MaterialsMoved"];
                    var eventMaterialsSize = packagingUnitLocationArray.Count;
                    // One aggregate event must list every entry of the report. For the two-entry
                    // report published below, that is exactly 2.
                    Assert.IsTrue(eventMaterialsSize == 2, "The number of materials moved isn't correct.");

                    // Each element's UID must still be in the list and is removed once it is
                    // found. A repeated UID therefore fails on its second appearance, even when
                    // the array size is correct.
                    foreach (Newtonsoft.Json.Linq.JObject materialMoved in packagingUnitLocationArray)
                    {
                        Assert.IsTrue(materialsToValidate.Contains(materialMoved["PackagingUnitLocation"]["PackagingUnit"]["UID"].Value<string>()), string.Format("Material {0} not present in response", materialMoved["PackagingUnitLocation"]["PackagingUnit"]["UID"].Value<string>()));
                        materialsToValidate.Remove((materialMoved["PackagingUnitLocation"]["PackagingUnit"]["UID"].Value<string>()));
                    }

                    // Assertions inside the handler run on the event thread; the flag is set only
                    // after all of them pass, so a failed one leaves the wait below to time out.
                    Assert.IsFalse(materialsToValidate.Count > 0, "Not all moved materials information where received");
                    receivedEventMaterialsMoved = true;
                });

            // single material movement
            MaterialMovedReport singleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line",
                TimeStamp = DateTime.UtcNow,
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                      
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    }
                }
            };
            // The list now holds {MaterialOne}.
            materialsToValidate.Add("MaterialOne");

            // multiple material movement
            MaterialMovedReport multipleMaterialInformation = new MaterialMovedReport
            {
                FactoryLocation = "Virtual Site.Virtual Area.Virtual Production Line Multiple",
                TimeStamp = DateTime.UtcNow,
                MaterialMovementData = new List<MaterialMoveData>
                {
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID",                        
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialOne" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    },
                    new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Source = (int)EnMaterialLocationType.LocationType_IntermediateStorage,
                        Setup = "UniqueNozzle-RFID-Second",                        
                        Line = "TX2i-V2-RFID",                        
                        Action = (int)EnMaterialHandlingAction.MaterialHandlingAction_MoveIn,
                        PackagingUnitLocation = new PackagingUnitLocationType
                        {
                            Operator = "Jon Doe",
                            PackagingUnit = new PackagingUnit() { UID = "MaterialTwo" },
                            ComponentLocation = new ComponentLocation(),
                            SetupPath = "UniqueNozzle-RFID",
                            LinePath = "",
                            StationPath = "",
                            MachineId = ""
                        }
                    }
                }
            };
            // The list now holds {MaterialOne, MaterialTwo}, matching the two entries of the
            // report that is published below.
            materialsToValidate.Add("MaterialTwo");

            // Only the aggregate handler is registered in this test, so the two-entry report
            // should yield one MaterialsMoved event that lists both materials.
            Eventing.PublishMessage<ISiplaceSetupCenterNotifyNewDuplex>(
                "SIPLACE:OIB:SetupCenter:NotifyNew",
                (c) =>
                {
                     // The whole two-entry report is sent in one request, which is what the
                     // handler expects to see as a single aggregated event.
                     c.SetupCenterEvent(new SetupCenterEventDataRequest { MaterialMovedReport = multipleMaterialInformation });
                });

            // Polls for the flag with a limit of 5000. A handler assertion that fails leaves the
            // flag false, so the failure shows up here as a timeout.
            TestUtilities.WaitFor(5000, "MaterialsMoved not received", () => receivedEventMaterialsMoved);
        }
    }
}

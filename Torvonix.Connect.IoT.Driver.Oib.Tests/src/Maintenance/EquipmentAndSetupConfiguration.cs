/*
 * Integration tests for a driver's maintenance extension. Each test starts mock configuration,
 * eventing and maintenance servers, connects a mock driver that loads the extension, and checks
 * the events it raises from equipment and setup configuration data. SetupMocks builds the layout,
 * registers the mock services and fills _driverConfigurations, which the test then passes to
 * Connect, so SetupMocks must run first. Each test subscribes to one event, loads scenario data
 * into the maintenance mock, then fires the trigger command or pushes notifications and parses the
 * single event payload. A second round changes the scenario and checks that the next event
 * reflects the change.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance;
using Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance.Objects;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance
{
    /// <summary>
    /// MSTest creates a new instance of this class for every test method, so _driverConfigurations
    /// and the mocks made by SetupMocks are never shared between tests.
    /// </summary>
    [TestClass]
    public class EquipmentAndSetupConfiguration
    {
        /// <summary>
        /// Driver connection settings keyed by setting name. SetupMocks writes them and each test's
        /// Connect call reads them, so the field is null until SetupMocks has run in that test.
        /// </summary>
        private Dictionary<string, dynamic> _driverConfigurations;
        
        /// <summary>
        /// Builds the mock environment in a fixed order. The configuration manager gets a factory
        /// layout, the eventing and maintenance mocks register service descriptions on paths from
        /// that layout, and only then is the driver created and its settings assembled from the
        /// manager's address and port. When customFactoryLayout is not null it replaces the whole
        /// default layout. The out parameters return the three mocks: tests use maintenance to load
        /// scenario data and eventing to look up subscribers.
        /// </summary>
        private void SetupMocks(out MockDriver driver, out MockMaintenanceWcfServer maintenance, out MockEventingServer eventing, string customFactoryLayout = null, bool dpTest = false)
        {
            // Init factory layout
            MockConfigurationManager cfgMgr = new MockConfigurationManager();
            // Default layout: one enterprise, site and area, with two production lines of one work
            // cell each. Single quotes keep the verbatim string readable, and Replace turns them
            // into double quotes to give valid JSON. In a verbatim string "\\" is two characters,
            // which JSON reads as one backslash, so the station path attribute becomes
            // Line1\Station1. That is the same text as the C# literal "Line1\\Station1" used by
            // the scenario.
            string factoryLayout = @"
                {
                    'Name': 'Enterprise',
                    'Path': 'Enterprise',
                    'ObjectType': 'Enterprise',
                    'OID': '1000001',
                    'CustomAttributes': { 'x':'y', 'z':'a'},
                    'Sites':[
                        {
                            'Name': 'Site1',
                            'Path': 'Enterprise:Site1',
                            'ObjectType': 'Site',
                            'OID': '1000002',
                            'Areas': [
                                {
                                    'Name': 'Area1',
                                    'Path': 'Enterprise:Site1:Area1',
                                    'ObjectType': 'Area',
                                    'OID': '1000003',
                                    'ProductionLines': [
                                        {
                                            'Name': 'ProductionLine1',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine1',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000004',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line1',
                                                'SIPLACEProOID': '2000004',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station1',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station1',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000005',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line1\\Station1',
                                                        'SIPLACEProOID': '2000005',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000011',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                }
                                            ]
                                        },
                                        {
                                            'Name': 'ProductionLine2',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine2',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000006',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line2',
                                                'SIPLACEProOID': '2000006',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station1',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine2:Station4',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000007',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line2\\Station4',
                                                        'SIPLACEProOID': '2000007',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000014',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                }
                                            ]
                                        }
                                    ]
                                }
                            ]
                        }
                    ]
                }
                ".Replace("'", "\"");

            // A caller's layout is used exactly as given, because the Replace above applies only
            // to the default string. The custom layouts in this class therefore call Replace
            // themselves before they are passed in.
            if (customFactoryLayout != null)
                factoryLayout = customFactoryLayout;
            
            // The layout is set before any service registers, because the registrations below name
            // paths taken from this layout.
            cfgMgr.SetFactoryLayout(factoryLayout);

            // Setup Eventing
            eventing = new MockEventingServer();
            // The eventing mock is registered at the enterprise root path. The delta test later
            // asks this same mock for subscribers of a notification topic to reach the driver's
            // callback.
            cfgMgr.RegisterMockService("Enterprise", eventing.GetServiceDescription());

            // Setup Maintenance
            maintenance = new MockMaintenanceWcfServer();
            // A single maintenance mock instance serves both production lines. One Service object
            // therefore holds the configurations for Line1 and Line2 that each test assigns.
            cfgMgr.RegisterMockService("Enterprise:Site1:Area1:ProductionLine1", maintenance.GetServiceDescription());
            // Both custom layouts in this class keep the same two production line paths, so these
            // two registrations also match them.
            cfgMgr.RegisterMockService("Enterprise:Site1:Area1:ProductionLine2", maintenance.GetServiceDescription());
            
            // Start Driver
            driver = new MockDriver();
            // Checks that a new driver starts disconnected, so the IsConnected check after Connect
            // shows the connection came from Connect itself.
            Assert.IsFalse(driver.IsConnected);

            // Build Driver Addon Path
            string addonAssemblyPath = driver.CalculatePossibleLibDirectory();

            // Setup driver configurations
            string addonAssemblyName = "Torvonix.Connect.IoT.Driver.Oib.Maintenance.<SDK>.dll";
            // Extensions are a list of dictionaries, turned into an array in the settings below.
            // This entry names the maintenance add-on assembly, the directory the driver computed
            // for it, the ExtensionMain entry point, and a nested settings dictionary for the
            // add-on.
            var extensions = new List<object>
            {
                new Dictionary<string, dynamic>()
                {
                    { "name", "Maintenance" },
                    { "assembly", addonAssemblyName },
                    { "path", addonAssemblyPath },
                    { "entryPoint", "ExtensionMain" },
                    { "settings", new Dictionary<string, dynamic>()
                        {
                            { "enableMode", "OnePerEnterprise" },
                            { "callbackPort", 0 },
                            { "statusReplyTimeout", 30000 },
                        } 
                    }
                },
            };

            // Points the driver at the mock configuration manager by its address and port, and
            // sets localInterface to the loopback address. The collection initializer fixes every
            // key except sdkVersion, which is added afterwards.
            _driverConfigurations = new Dictionary<string, dynamic>()
            {
                { "configurationManagerAddress", cfgMgr.Address },
                { "configurationManagerPort", cfgMgr.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false }, //For now disabling the Trace Database, 
                { "callbackBasePort", 6000 },
                { "extensions", extensions.ToArray() },
            };
            // Set by indexer after the initializer, so it adds the key rather than failing if the
            // key were already present. The value travels to the driver with the other settings on
            // Connect.
            _driverConfigurations["sdkVersion"] = "Test";
        }
        
        /// <summary>
        /// Tape feeder scenario over two lines, two rounds. It checks that the TapeFeeders event
        /// groups feeders by line and station, keeps each station's feeder order and location, and
        /// leaves out a station that has no equipment configuration. The second trigger must then
        /// report replaced, moved and emptied feeder lists.
        /// </summary>
        [TestMethod]
        public async Task TestTapeFeedersEventAfterSetupConfigurationUpdate()
        {
            // Prepare
            SetupMocks(out var driver, out var maintenance, out var eventing);

            //Connect
            await driver.Connect(_driverConfigurations);
            // Connect must succeed before events are registered. A failed connection stops the
            // test here instead of surfacing later as a timed-out event wait.
            Assert.IsTrue(driver.IsConnected);
            
            // Subscribe event
            List<EventOccurrence> events = new List<EventOccurrence>();
            // Subscribes before the trigger so the event the command raises is caught. The handler
            // only collects occurrences for the checks below.
            driver.RegisterEvent("Maintenance.Event.TapeFeeders", evt =>
            {
                // The test reads this list only after WaitFor has seen it become non-empty.
                events.Add(evt);
            });

            // The scenario is indexed by line and then by machine id, as the delta test's
            // EquipmentConfigurations["Line2"]["99000013"] lookups show. The Add calls below fill
            // it per machine.
            EquipmentAndSetupConfigurationScenario scenario = new EquipmentAndSetupConfigurationScenario();
            // Machine 99000011 gets both an equipment and a setup configuration, then two feeders.
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station1", "99000011");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station1", "99000011");
            // The assertions expect the last two AddTapeFeeder arguments back as the Location text
            // joined by a dot. Here 1 and 1 give "1.1", and the next call's 1 and 2 give "1.2".
            scenario.AddTapeFeeder("Line1", "99000011", "09ATMMO00001", "8mm-X Tape", 265, 1, 1);
            scenario.AddTapeFeeder("Line1", "99000011", "09ATMMO00002", "8mm-X Tape", 265, 1, 2);
            // Machine 99000012 gets both configurations and one feeder. It is expected as Station2
            // in Line1.
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddTapeFeeder("Line1", "99000012", "09ATMMO00011", "8mm-X Tape", 265, 1, 1);
            // Machine 99000013 gets only a setup configuration and no equipment configuration. The
            // assertions expect Line1 to report just two stations, so this station and its feeder
            // do not appear in the event.
            scenario.AddSetupConfiguration("Line1", "Line1\\Station3", "99000013");
            scenario.AddTapeFeeder("Line1", "99000013", "09ATMMO00021", "8mm-X Tape", 265, 1, 1);
            // For machine 99000014 the equipment configuration path names Station4 and the setup
            // path names Station1. The event is expected to show Station4, the name in the
            // equipment configuration path.
            scenario.AddEquipmentConfiguration("Line2", "Line2\\Station4", "99000014");
            scenario.AddSetupConfiguration("Line2", "Line2\\Station1", "99000014");
            // Arguments 2 and 10 are expected as Location "2.10", so the numbers are joined as
            // plain text with no padding.
            scenario.AddTapeFeeder("Line2", "99000014", "09ATMMO00031", "8mm-X Tape", 265, 2, 10);

            // The trigger below reads from this mock, so both collections are assigned first. The
            // second round only edits the scenario and does not assign again, so the test relies
            // on the mock seeing the scenario's later changes through these references.
            maintenance.Service.EquipmentConfigurations = scenario.EquipmentConfigurations;
            maintenance.Service.SetupConfigurations = scenario.SetupConfigurations;

            // Execute
            bool result = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // ExecuteCommand returns the command's bool result directly, not a Task. A false
            // result fails the test here with the given message, before any wait for events.
            bool isSucceeded = result;
            Assert.IsTrue(isSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "TapeFeeders event not received", () =>
            {
                // WaitFor polls this predicate with a limit of 5000. The last test in this class
                // shows that WaitFor throws an Exception carrying its message when the limit runs
                // out.
                return events.Count > 0;
            });

            // Exactly one event is expected per trigger, even though four machines have data. The
            // tape feeder state for all lines arrives in a single occurrence.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence tapeFeedersEvent = events[0];
            Assert.AreEqual("Maintenance.Event.TapeFeeders", tapeFeedersEvent.EventId, "Unexpected EventId");
            // The event is expected to carry a single property, the TapeFeeders payload, and
            // nothing else.
            Assert.AreEqual(1, tapeFeedersEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(tapeFeedersEvent.EventProperties.ContainsKey("Maintenance.Property.TapeFeeders"));
            // Event property values arrive as JToken. Newtonsoft's ToObject on the next line maps
            // that JSON into the typed nested payload of lines, stations and feeders.
            JToken tapeFeedersProperty = (JToken)tapeFeedersEvent.EventProperties["Maintenance.Property.TapeFeeders"];
            EquipmentEventPayload eventPayload = tapeFeedersProperty.ToObject<EquipmentEventPayload>();

            // Two lines, because both Line1 and Line2 have at least one equipment configuration.
            Assert.AreEqual(2, eventPayload.Lines.Length, "Lines Count should be 2");
            EquipmentEventLine line1 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line1");
            Assert.IsNotNull(line1, "Line1 should exist");
            // Only Station1 and Station2 are present, because Station3 (machine 99000013) had no
            // equipment configuration.
            Assert.AreEqual(2, line1.Stations.Length, "Stations Count should be 2");

            // This round looks up stations by name, so their order inside Stations does not affect
            // it.
            EquipmentEventStations station1 = line1.Stations.FirstOrDefault(l => l.Name == "Station1");
            Assert.IsNotNull(station1, "Station1 should exist");
            // Feeders are read by index below, so they are expected in the order they were added:
            // 09ATMMO00001 at 1.1, then 09ATMMO00002 at 1.2.
            Assert.AreEqual(2, station1.TapeFeeders.Length, "TapeFeeders Count should be 2");

            EquipmentEventTapeFeeders feeder1 = station1.TapeFeeders[0];
            Assert.AreEqual("09ATMMO00001", feeder1.FeederId, "Unexpected TapeFeeder Id");
            Assert.AreEqual("1.1", feeder1.Location, "Unexpected TapeFeeder Location");
            EquipmentEventTapeFeeders feeder2 = station1.TapeFeeders[1];
            Assert.AreEqual("09ATMMO00002", feeder2.FeederId, "Unexpected TapeFeeder Id");
            Assert.AreEqual("1.2", feeder2.Location, "Unexpected TapeFeeder Location");

            EquipmentEventStations station2 = line1.Stations.FirstOrDefault(l => l.Name == "Station2");
            Assert.IsNotNull(station2, "Station2 should exist");
            // Station2 carries the single feeder added for machine 99000012.
            Assert.AreEqual(1, station2.TapeFeeders.Length, "TapeFeeders Count should be 1");

            EquipmentEventLine line2 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line2");
            Assert.IsNotNull(line2, "Line2 should exist");
            // Line2 has one station, for machine 99000014.
            Assert.AreEqual(1, line2.Stations.Length, "Stations Count should be 1");

            EquipmentEventStations station4 = line2.Stations.FirstOrDefault(l => l.Name == "Station4");
            Assert.IsNotNull(station4, "Station4 should exist");
            // Station4's single feeder is the one added with arguments 2 and 10.
            Assert.AreEqual(1, station4.TapeFeeders.Length, "TapeFeeders Count should be 1");

            EquipmentEventTapeFeeders feeder4 = station4.TapeFeeders[0];
            Assert.AreEqual("09ATMMO00031", feeder4.FeederId, "Unexpected TapeFeeder Id");
            // "2.10" confirms the second number is not limited to one digit.
            Assert.AreEqual("2.10", feeder4.Location, "Unexpected TapeFeeder Location");

            // Clear events
            events.Clear();
            // Clearing the list means the second round counts only events caused by the next
            // trigger. The assertion confirms the list is empty before that trigger.
            Assert.AreEqual(0, events.Count, "Event Count should be 0");

            // Trigger Another equipmentConfiguration
            scenario.ClearTapeFeeders("Line1", "99000011");
            scenario.AddTapeFeeder("Line1", "99000011", "09ATMMO00003", "8mm-X Tape", 265, 1, 1);
            scenario.AddTapeFeeder("Line1", "99000011", "09ATMMO00001", "8mm-X Tape", 265, 1, 3);

            // Machine 99000012 loses all feeders but keeps its configurations. Station2 is
            // therefore expected to stay in the event with an empty feeder array.
            scenario.ClearTapeFeeders("Line1", "99000012");

            // Execute
            result = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // Second run of the same command against the edited scenario. Again it must report
            // success before the wait.
            isSucceeded = result;
            Assert.IsTrue(isSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "TapeFeeders event not received", () =>
            {
                return events.Count > 0;
            });

            // Still exactly one event for the second trigger.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            tapeFeedersEvent = events[0];
            Assert.AreEqual("Maintenance.Event.TapeFeeders", tapeFeedersEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, tapeFeedersEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(tapeFeedersEvent.EventProperties.ContainsKey("Maintenance.Property.TapeFeeders"));

            tapeFeedersProperty = (JToken)tapeFeedersEvent.EventProperties["Maintenance.Property.TapeFeeders"];
            eventPayload = tapeFeedersProperty.ToObject<EquipmentEventPayload>();

            // Line2 was not touched but still appears, so each event reports all lines, not only
            // those that changed.
            Assert.AreEqual(2, eventPayload.Lines.Length, "Lines Count should be 2");
            line1 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line1");
            Assert.IsNotNull(line1, "Line1 should exist");
            // Line1 still lists two stations even though one of them now has no feeders.
            Assert.AreEqual(2, line1.Stations.Length, "Stations Count should be 2");

            station1 = line1.Stations.FirstOrDefault(l => l.Name == "Station1");
            Assert.IsNotNull(station1, "Station1 should exist");
            // Two feeders again for machine 99000011, now in the new order.
            Assert.AreEqual(2, station1.TapeFeeders.Length, "TapeFeeders Count should be 2");

            feeder1 = station1.TapeFeeders[0];
            // The new feeder 09ATMMO00003 takes position 1.1, which 09ATMMO00001 held in the first
            // round.
            Assert.AreEqual("09ATMMO00003", feeder1.FeederId, "Unexpected TapeFeeder Id");
            Assert.AreEqual("1.1", feeder1.Location, "Unexpected TapeFeeder Location");
            feeder2 = station1.TapeFeeders[1];
            Assert.AreEqual("09ATMMO00001", feeder2.FeederId, "Unexpected TapeFeeder Id");
            // A feeder id already reported comes back with its new location 1.3, so the event
            // reflects moves and not only additions.
            Assert.AreEqual("1.3", feeder2.Location, "Unexpected TapeFeeder Location");

            // Unlike the first round, Station2 is read by index 1. This expects Station1 to come
            // before Station2 in Line1's station array.
            station2 = line1.Stations[1];
            Assert.AreEqual("Station2", station2.Name, "Unexpected Station name");
            // An emptied station is expected to carry an empty array rather than null, since
            // reading Length on null would throw.
            Assert.AreEqual(0, station2.TapeFeeders.Length, "TapeFeeders Count should be 0");

            line2 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line2");
            Assert.IsNotNull(line2, "Line2 should exist");
            // Line2 is unchanged from the first round.
            Assert.AreEqual(1, line2.Stations.Length, "Stations Count should be 1");

            station4 = line2.Stations.FirstOrDefault(l => l.Name == "Station4");
            Assert.IsNotNull(station4, "Station4 should exist");
            Assert.AreEqual(1, station4.TapeFeeders.Length, "TapeFeeders Count should be 1");

            feeder4 = station4.TapeFeeders[0];
            Assert.AreEqual("09ATMMO00031", feeder4.FeederId, "Unexpected TapeFeeder Id");
            // Machine 99000014's feeder keeps its id and its location "2.10", because the second
            // round did not touch it.
            Assert.AreEqual("2.10", feeder4.Location, "Unexpected TapeFeeder Location");
        }

        /// <summary>
        /// DP axis scenario: four stations, two heads each, ten DP axes per head. It checks that
        /// the DPAxis event lists one entry per axis tagged with line and machine id. After heads
        /// and axes are cleared or added, the next trigger must report the new counts.
        /// </summary>
        [TestMethod]
        public async Task TestDPAxisEventAfterSetupConfigurationUpdate()
        {
         // Custom layout with two work cells per line for machine ids 99000011 to 99000014. The
         // second station of each line has StationInLineIndex 1 and positions 2. Its single quotes
         // are replaced here, because SetupMocks uses a custom layout exactly as given.
         string factoryLayout = @"
                {
                    'Name': 'Enterprise',
                    'Path': 'Enterprise',
                    'ObjectType': 'Enterprise',
                    'OID': '1000001',
                    'CustomAttributes': { 'x':'y', 'z':'a'},
                    'Sites':[
                        {
                            'Name': 'Site1',
                            'Path': 'Enterprise:Site1',
                            'ObjectType': 'Site',
                            'OID': '1000002',
                            'Areas': [
                                {
                                    'Name': 'Area1',
                                    'Path': 'Enterprise:Site1:Area1',
                                    'ObjectType': 'Area',
                                    'OID': '1000003',
                                    'ProductionLines': [
                                        {
                                            'Name': 'ProductionLine1',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine1',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000004',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line1',
                                                'SIPLACEProOID': '2000001',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station1',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station1',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000005',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line1\\Station1',
                                                        'SIPLACEProOID': '3000001',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000011',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                },
{
                                                    'Name': 'Station2',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station2',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000006',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line1\\Station2',
                                                        'SIPLACEProOID': '3000002',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000012',
                                                        'StationInLineIndex': '1',
                                                        'DeviceInLinePosition': '2',
                                                        'DeviceVerticalPositionInLine': '2',
                                                    },
                                                }
                                            ]
                                        },
                                        {
                                            'Name': 'ProductionLine2',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine2',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000007',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line2',
                                                'SIPLACEProOID': '2000002',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station3',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine2:Station3',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000008',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line2\\Station3',
                                                        'SIPLACEProOID': '3000003',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000013',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                },
{
                                                    'Name': 'Station4',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine2:Station4',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000009',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line2\\Station4',
                                                        'SIPLACEProOID': '3000004',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000014',
                                                        'StationInLineIndex': '1',
                                                        'DeviceInLinePosition': '2',
                                                        'DeviceVerticalPositionInLine': '2',
                                                    },
                                                }
                                            ]
                                        }
                                    ]
                                }
                            ]
                        }
                    ]
                }
                ".Replace("'", "\"");
            // Prepare
            SetupMocks(out var driver, out var maintenance, out var eventing, factoryLayout, true);

            //Connect
            await driver.Connect(_driverConfigurations);
            // SetupMocks received this layout, so the driver connects against four work cells
            // instead of the default two.
            Assert.IsTrue(driver.IsConnected);
            
            // Subscribe event
            List<EventOccurrence> events = new List<EventOccurrence>();
            // Only the DPAxis event is collected. Other events raised by the same trigger do not
            // reach this list.
            driver.RegisterEvent("Maintenance.Event.DPAxis", evt =>
            {
                events.Add(evt);
            });

            // Each station gets two heads through AddPlaceHead and ten DP axes per head through
            // the loops. AddDpAxis takes the id of the head the axis belongs to.
            EquipmentAndSetupConfigurationScenario scenario = new EquipmentAndSetupConfigurationScenario();
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station1", "99000011");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station1", "99000011");
            // Head ids are plain strings. The same id is passed to AddDpAxis below and later to
            // ClearDpAxis.
            scenario.AddPlaceHead("Line1", "99000011", "99000011-00 001-H1-____", "Twin Head 5xx", 1, 1, 1);
            // The bound i < 11 runs i from 1 to 10, giving ten axes per head.
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000011", "99000011-00 001-H1-____", string.Format("99000011-00 001-H1-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.1.1.{0}", i));
            }
            // Second head on machine 99000011, with a different id from H1. With both heads, this
            // machine ends with 20 axes.
            scenario.AddPlaceHead("Line1", "99000011", "99000011-00 002-H2-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000011", "99000011-00 002-H2-____", string.Format("99000011-00 002-H2-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.1.2.{0}", i));
            }

            // Machine 99000012 gets heads H3 and H4, ten axes each.
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddPlaceHead("Line1", "99000012", "99000012-00 001-H3-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000012", "99000012-00 001-H3-____", string.Format("99000012-00 001-H3-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.2.1.{0}", i));
            }
            // Second head H4 on 99000012, bringing this machine to 20 axes and Line1 to 40.
            scenario.AddPlaceHead("Line1", "99000012", "99000012-00 002-H4-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000012", "99000012-00 002-H4-____", string.Format("99000012-00 002-H4-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.2.2.{0}", i));
            }

            // Machine 99000013 on Line2 gets heads H5 and H6. The setup path text here names
            // Line1\Station3, but the entries are counted by the line key "Line2" and the machine
            // id.
            scenario.AddEquipmentConfiguration("Line2", "Line2\\Station3", "99000013");
            scenario.AddSetupConfiguration("Line2", "Line1\\Station3", "99000013");
            scenario.AddPlaceHead("Line2", "99000013", "99000013-00 001-H5-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000013", "99000013-00 001-H5-____", string.Format("99000013-00 001-H5-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.3.1.{0}", i));
            }
            // Head H6 on 99000013. The delta test later sends this machine's data again and
            // expects exactly these 20 axes back.
            scenario.AddPlaceHead("Line2", "99000013", "99000013-00 002-H6-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000013", "99000013-00 002-H6-____", string.Format("99000013-00 002-H6-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.3.2.{0}", i));
            }

            // Machine 99000014 on Line2 gets heads H7 and H8, which brings Line2 to 40 axes.
            scenario.AddEquipmentConfiguration("Line2", "Line1\\Station4", "99000014");
            scenario.AddSetupConfiguration("Line2", "Line1\\Station4", "99000014");
            scenario.AddPlaceHead("Line2", "99000014", "99000014-00 001-H7-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000014", "99000014-00 001-H7-____", string.Format("99000014-00 001-H7-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.4.1.{0}", i));
            }
            scenario.AddPlaceHead("Line2", "99000014", "99000014-00 002-H8-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000014", "99000014-00 002-H8-____", string.Format("99000014-00 002-H8-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.4.2.{0}", i));
            }

            // Assigned before the trigger so the command reads the full 80-axis scenario. The
            // second round again relies on the mock seeing the later scenario edits.
            maintenance.Service.EquipmentConfigurations = scenario.EquipmentConfigurations;
            maintenance.Service.SetupConfigurations = scenario.SetupConfigurations;

            // Execute
            bool result = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // The command must report success before the test waits for the DPAxis event.
            bool isSucceeded = result;
            Assert.IsTrue(isSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "DpAxis event not received", () =>
            {
                return events.Count > 0;
            });

            // One event for the whole trigger, carrying every axis of every station.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence dpAxisEvent = events[0];
            Assert.AreEqual("Maintenance.Event.DPAxis", dpAxisEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, dpAxisEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(dpAxisEvent.EventProperties.ContainsKey("Maintenance.Property.DPAxis"));
            // The property value arrives as JToken. ToObject maps it into DpAxisEventPayload,
            // which the assertions treat as a flat list, using Count and LINQ filters over its
            // entries.
            JToken dpAxisProperty = (JToken)dpAxisEvent.EventProperties["Maintenance.Property.DPAxis"];
            DpAxisEventPayload eventPayload = dpAxisProperty.ToObject<DpAxisEventPayload>();

            // 4 stations × 2 heads × 10 axes = 80 entries, held in one flat list rather than the
            // line and station tree used by the feeder payload.
            Assert.AreEqual(80, eventPayload.Count, "Should have 80 DpAxis information");
            // Per line, 2 stations × 20 axes = 40, matched on each entry's LineFullPath text.
            Assert.AreEqual(40, eventPayload.Count(c => c.LineFullPath == "Line1"), "Should have 40 DpAxis information for Line 1");
            Assert.AreEqual(40, eventPayload.Count(c => c.LineFullPath == "Line2"), "Should have 40 DpAxis information for Line 2");
            // Per machine, 2 heads × 10 axes = 20 entries, matched on StationMachineId.
            Assert.AreEqual(20, eventPayload.Count(c => c.StationMachineId == "99000011"), "Should have 20 DpAxis information for Station 99000011");
            Assert.AreEqual(20, eventPayload.Count(c => c.StationMachineId == "99000012"), "Should have 20 DpAxis information for Station 99000012");
            Assert.AreEqual(20, eventPayload.Count(c => c.StationMachineId == "99000013"), "Should have 20 DpAxis information for Station 99000013");
            Assert.AreEqual(20, eventPayload.Count(c => c.StationMachineId == "99000014"), "Should have 20 DpAxis information for Station 99000014");

            // Clear events
            events.Clear();
            // Emptied so the next WaitFor sees only the event from the second trigger.
            Assert.AreEqual(0, events.Count, "Event Count should be 0");

            // Trigger Another equipmentConfiguration
            scenario.ClearDpAxis("Line1", "99000011", "99000011-00 001-H1-____");
            // Clears the heads of machine 99000013. The next event is expected to report 0 axes
            // for it, so its 20 axes go with its heads.
            scenario.ClearHeads("Line2", "99000013");
            // Adds ten axes for machine 99000014 under head id H9, without calling AddPlaceHead.
            // The expectations still count them, raising 99000014 from 20 to 30.
            for (int i = 1; i < 11; i++)
            {
                // The last argument follows a "2.3.3.i" pattern, but the checks below count
                // entries only by line and machine id.
                scenario.AddDpAxis("Line2", "99000014", "99000014-00 003-H9-____", string.Format("99000014-00 003-H9-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.3.3.{0}", i));
            }

            // Execute
            bool secondResult = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // Second trigger against the edited scenario. It must report success before the wait.
            bool secondIsSucceeded = secondResult;
            Assert.IsTrue(secondIsSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "DpAxis event not received", () =>
            {
                return events.Count > 0;
            });

            // Again a single event carries the full new axis list.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence dpAxisSecondEvent = events[0];
            Assert.AreEqual("Maintenance.Event.DPAxis", dpAxisSecondEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, dpAxisSecondEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(dpAxisSecondEvent.EventProperties.ContainsKey("Maintenance.Property.DPAxis"));

            JToken dpAxisSecondProperty = (JToken)dpAxisSecondEvent.EventProperties["Maintenance.Property.DPAxis"];
            DpAxisEventPayload secondEventPayload = dpAxisSecondProperty.ToObject<DpAxisEventPayload>();

            // 10 + 20 + 0 + 30 = 60. Per line, Line1 has 10 + 20 = 30 and Line2 has 0 + 30 = 30.
            Assert.AreEqual(60, secondEventPayload.Count, "Should have 60 DpAxis information");
            Assert.AreEqual(30, secondEventPayload.Count(c => c.LineFullPath == "Line1"), "Should have 30 DpAxis information for Line 1");
            Assert.AreEqual(30, secondEventPayload.Count(c => c.LineFullPath == "Line2"), "Should have 30 DpAxis information for Line 2");
            Assert.AreEqual(10, secondEventPayload.Count(c => c.StationMachineId == "99000011"), "Should have 10 DpAxis information for Station 99000011");
            Assert.AreEqual(20, secondEventPayload.Count(c => c.StationMachineId == "99000012"), "Should have 20 DpAxis information for Station 99000012");
            // Count with a predicate returns 0 when nothing matches. So this checks that no entry
            // for 99000013 remains, not that the machine appears with an empty list.
            Assert.AreEqual(0, secondEventPayload.Count(c => c.StationMachineId == "99000013"), "Should have 0 DpAxis information for Station 99000013");
            Assert.AreEqual(30, secondEventPayload.Count(c => c.StationMachineId == "99000014"), "Should have 30 DpAxis information for Station 99000014");
        }

        /// <summary>
        /// Delta scenario. With periodic updates switched on, the test pushes maintenance
        /// notifications straight to the driver's callback. It checks that the DPAxisOffset event
        /// carries only the axes of the station in the notification, then only the axis whose
        /// status arrived, and nothing when the same status arrives a second time.
        /// </summary>
        [TestMethod]
        public async Task TestDPAxisEventDeltaInformation()
        {
         // Same four-station layout as the previous test. Its quotes are replaced here because
         // SetupMocks uses it as given.
         string factoryLayout = @"
                {
                    'Name': 'Enterprise',
                    'Path': 'Enterprise',
                    'ObjectType': 'Enterprise',
                    'OID': '1000001',
                    'CustomAttributes': { 'x':'y', 'z':'a'},
                    'Sites':[
                        {
                            'Name': 'Site1',
                            'Path': 'Enterprise:Site1',
                            'ObjectType': 'Site',
                            'OID': '1000002',
                            'Areas': [
                                {
                                    'Name': 'Area1',
                                    'Path': 'Enterprise:Site1:Area1',
                                    'ObjectType': 'Area',
                                    'OID': '1000003',
                                    'ProductionLines': [
                                        {
                                            'Name': 'ProductionLine1',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine1',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000004',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line1',
                                                'SIPLACEProOID': '2000001',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station1',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station1',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000005',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line1\\Station1',
                                                        'SIPLACEProOID': '3000001',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000011',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                },
{
                                                    'Name': 'Station2',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station2',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000006',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line1\\Station2',
                                                        'SIPLACEProOID': '3000002',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000012',
                                                        'StationInLineIndex': '1',
                                                        'DeviceInLinePosition': '2',
                                                        'DeviceVerticalPositionInLine': '2',
                                                    },
                                                }
                                            ]
                                        },
                                        {
                                            'Name': 'ProductionLine2',
                                            'Path': 'Enterprise:Site1:Area1:ProductionLine2',
                                            'ObjectType': 'ProductionLine',
                                            'OID': '1000007',
                                            'CustomAttributes': {
                                                'SIPLACEProPath': 'Line2',
                                                'SIPLACEProOID': '2000002',
                                                'SIPLACEProObjectType': 'Line'
                                            },
                                            'WorkCells': [
                                                {
                                                    'Name': 'Station3',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine2:Station3',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000008',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line2\\Station3',
                                                        'SIPLACEProOID': '3000003',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000013',
                                                        'StationInLineIndex': '0',
                                                        'DeviceInLinePosition': '1',
                                                        'DeviceVerticalPositionInLine': '1',
                                                    },
                                                },
{
                                                    'Name': 'Station4',
                                                    'Path': 'Enterprise:Site1:Area1:ProductionLine2:Station4',
                                                    'ObjectType': 'WorkCell',
                                                    'OID': '1000009',
                                                    'CustomAttributes': {
                                                        'SIPLACEProPath': 'Line2\\Station4',
                                                        'SIPLACEProOID': '3000004',
                                                        'SIPLACEProObjectType': 'Station',
                                                        'MachineId': '99000014',
                                                        'StationInLineIndex': '1',
                                                        'DeviceInLinePosition': '2',
                                                        'DeviceVerticalPositionInLine': '2',
                                                    },
                                                }
                                            ]
                                        }
                                    ]
                                }
                            ]
                        }
                    ]
                }
                ".Replace("'", "\"");
            // Prepare
            SetupMocks(out var driver, out var maintenance, out var eventing, factoryLayout, true);

            //Connect
            await driver.Connect(_driverConfigurations);
            // The driver is connected with the layout above before any notification client is
            // created.
            Assert.IsTrue(driver.IsConnected);

            // Subscribe event
            List<EventOccurrence> events = new List<EventOccurrence>();
            // Subscribes to DPAxisOffset. Its payload is still read from the property named
            // Maintenance.Property.DPAxis below.
            driver.RegisterEvent("Maintenance.Event.DPAxisOffset", evt =>
            {
                events.Add(evt);
            });

            // Same 80-axis scenario as the previous test. Here it serves as the source of the
            // equipment configuration and station identification sent in the notifications.
            EquipmentAndSetupConfigurationScenario scenario = new EquipmentAndSetupConfigurationScenario();
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station1", "99000011");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station1", "99000011");
            scenario.AddPlaceHead("Line1", "99000011", "99000011-00 001-H1-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000011", "99000011-00 001-H1-____", string.Format("99000011-00 001-H1-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.1.1.{0}", i));
            }
            scenario.AddPlaceHead("Line1", "99000011", "99000011-00 002-H2-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000011", "99000011-00 002-H2-____", string.Format("99000011-00 002-H2-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.1.2.{0}", i));
            }

            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddPlaceHead("Line1", "99000012", "99000012-00 001-H3-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000012", "99000012-00 001-H3-____", string.Format("99000012-00 001-H3-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.2.1.{0}", i));
            }
            scenario.AddPlaceHead("Line1", "99000012", "99000012-00 002-H4-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line1", "99000012", "99000012-00 002-H4-____", string.Format("99000012-00 002-H4-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("1.2.2.{0}", i));
            }

            scenario.AddEquipmentConfiguration("Line2", "Line2\\Station3", "99000013");
            scenario.AddSetupConfiguration("Line2", "Line1\\Station3", "99000013");
            scenario.AddPlaceHead("Line2", "99000013", "99000013-00 001-H5-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000013", "99000013-00 001-H5-____", string.Format("99000013-00 001-H5-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.3.1.{0}", i));
            }
            scenario.AddPlaceHead("Line2", "99000013", "99000013-00 002-H6-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000013", "99000013-00 002-H6-____", string.Format("99000013-00 002-H6-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.3.2.{0}", i));
            }

            scenario.AddEquipmentConfiguration("Line2", "Line1\\Station4", "99000014");
            scenario.AddSetupConfiguration("Line2", "Line1\\Station4", "99000014");
            scenario.AddPlaceHead("Line2", "99000014", "99000014-00 001-H7-____", "Twin Head 5xx", 1, 1, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000014", "99000014-00 001-H7-____", string.Format("99000014-00 001-H7-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.4.1.{0}", i));
            }
            scenario.AddPlaceHead("Line2", "99000014", "99000014-00 002-H8-____", "Twin Head 5xx", 1, 2, 1);
            for (int i = 1; i < 11; i++)
            {
                scenario.AddDpAxis("Line2", "99000014", "99000014-00 002-H8-____", string.Format("99000014-00 002-H8-DP{0}_", i), string.Format("CPP_2_DpAxis{0}", i), i, string.Format("2.4.2.{0}", i));
            }

            // Loaded into the mock before the periodic update property is set.
            maintenance.Service.EquipmentConfigurations = scenario.EquipmentConfigurations;
            maintenance.Service.SetupConfigurations = scenario.SetupConfigurations;

            // Execute
            bool setPropertyResult = driver.SetPropertyValue<bool>(new SetProperty("Maintenance.Property.DoPeriodicUpdate", true));

            //Gets the URL where the Maintenance service was registered
            string clientUrl = eventing.GetSubscribers("CYRETIX:OIB:MaintenanceData:Notify").First();
            // A client built on that URL sends notifications straight to the driver's callback,
            // taking the maintenance service's side of the exchange.
            IMaintenanceDataNotifyDuplex client = maintenance.NewClient(clientUrl);

            // The first notification carries the full equipment configuration and station
            // identification of machine 99000013, taken from the scenario. MsgId is only an
            // identifying text.
            client.NewMaintenanceData(new MaintenanceDataRequest() {
                MsgId = "TestDPAxisEventDeltaInformation_99000013-00 002-H6-DP1_",
                EquipmentConfigurationEventData = new EquipmentConfigurationEventData() {
                    EquipmentConfiguration = scenario.EquipmentConfigurations["Line2"]["99000013"].EquipmentConfiguration,                    
                    StationIdentification = scenario.EquipmentConfigurations["Line2"]["99000013"].StationIdentification,                    
                }
            });

            // Assert
            TestUtilities.WaitFor(5000, "DpAxisOffset event not received", () =>
             {
                 // Waits with the same 5000 limit used by the trigger tests.
                 return events.Count > 0;
             });

            // One notification leads to exactly one DPAxisOffset event.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence dpAxisFirstEvent = events[0];
            Assert.AreEqual("Maintenance.Event.DPAxisOffset", dpAxisFirstEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, dpAxisFirstEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(dpAxisFirstEvent.EventProperties.ContainsKey("Maintenance.Property.DPAxis"));
            JToken dpAxisFirstProperty = (JToken)dpAxisFirstEvent.EventProperties["Maintenance.Property.DPAxis"];
            // Same payload type as the DPAxis event: a flat list of axis entries.
            DpAxisEventPayload firstEventPayload = dpAxisFirstProperty.ToObject<DpAxisEventPayload>();

            // Only machine 99000013's two heads appear, 2 × 10 = 20 axes, and every other line and
            // machine count is 0. The event is a delta for the station in the notification, not
            // the whole factory.
            Assert.AreEqual(20, firstEventPayload.Count, "Should have 20 DpAxis information");
            Assert.AreEqual(0, firstEventPayload.Count(c => c.LineFullPath == "Line1"), "Should have 0 DpAxis information for Line 1");
            Assert.AreEqual(20, firstEventPayload.Count(c => c.LineFullPath == "Line2"), "Should have 20 DpAxis information for Line 2");
            Assert.AreEqual(0, firstEventPayload.Count(c => c.StationMachineId == "99000011"), "Should have 0 DpAxis information for Station 99000011");
            Assert.AreEqual(0, firstEventPayload.Count(c => c.StationMachineId == "99000012"), "Should have 0 DpAxis information for Station 99000012");
            Assert.AreEqual(20, firstEventPayload.Count(c => c.StationMachineId == "99000013"), "Should have 20 DpAxis information for Station 99000013");
            Assert.AreEqual(0, firstEventPayload.Count(c => c.StationMachineId == "99000014"), "Should have 0 DpAxis information for Station 99000014");

            // Clear events
            events.Clear();

            // The second notification is service and maintenance data for the same station. It
            // names one unique id with a single verification entry of Type 36 and Value 0.
            client.NewMaintenanceData(new MaintenanceDataRequest() {
                MsgId = "TestDPAxisEventDeltaInformation_Change_99000013-00 002-H6-DP1_Status",                
                StationServiceAndMaintenanceEventData = new StationServiceAndMaintenanceEventData() {
                    StationIdentification = scenario.EquipmentConfigurations["Line2"]["99000013"].StationIdentification,                    
                    StationServiceAndMaintenanceData = new StationServiceAndMaintenanceData() {
                        EquipmentServiceAndMaintenanceData = new EquipmentServiceAndMaintenanceData[1] {
                        new EquipmentServiceAndMaintenanceData() {
                            // This id matches the first axis added under head H5 of machine
                            // 99000013. The assertions below expect the entry to resolve to that
                            // head and to the name CPP_2_DpAxis1.
                            UniqueId = "99000013-00 001-H5-DP1_",
                            VerificationDetails = new VerificationData[1] { new VerificationData() { Type = 36, Value = 0 } }
                        }
                        }
                    }
                }
            });

            // Waits for the event caused by this status notification alone.
            TestUtilities.WaitFor(5000, "DpAxisOffset event not received", () =>
             {
                 return events.Count > 0;
             });

            // Still exactly one event, now caused by the status notification.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence dpAxisSecondEvent = events[0];
            Assert.AreEqual("Maintenance.Event.DPAxisOffset", dpAxisSecondEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, dpAxisSecondEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(dpAxisSecondEvent.EventProperties.ContainsKey("Maintenance.Property.DPAxis"));
            JToken dpAxisSecondProperty = (JToken)dpAxisSecondEvent.EventProperties["Maintenance.Property.DPAxis"];
            DpAxisEventPayload secondEventPayload = dpAxisSecondProperty.ToObject<DpAxisEventPayload>();

            // Only the single axis named in the notification is reported, not its head or station.
            Assert.AreEqual(1, secondEventPayload.Count, "Should have 1 DpAxis information");
            // AreEqual(true, condition) compares only the boolean result, so a failure shows the
            // message and not the actual value.
            Assert.AreEqual(true, secondEventPayload[0].LineFullPath == "Line2", "Should have Line Line2");
            Assert.AreEqual(true, secondEventPayload[0].StationMachineId == "99000013", "Should have Station 99000013");
            // HeadId is filled with H5's id even though the notification named only the axis, so
            // the driver looked the head up from the configuration it already had.
            Assert.AreEqual(true, secondEventPayload[0].HeadId == "99000013-00 001-H5-____", "Should have Head 99000013-00 001-H5-____");
            Assert.AreEqual(true, secondEventPayload[0].Id == "99000013-00 001-H5-DP1_" && secondEventPayload[0].Name == "CPP_2_DpAxis1", "Should have DpAxis 99000013-00 001-H5-DP1_ with the name CPP_2_DpAxis1");
            // HeadSegmentActivation is compared with the text "0", the Value 0 from the
            // verification entry, carried as a string.
            Assert.AreEqual(true, secondEventPayload[0].HeadSegmentActivation == "0", "Should have DpAxis Status 0");

            // Emptied so the next wait can only succeed on an event caused by the repeated
            // notification.
            events.Clear();

            // The third notification repeats the second exactly: the same MsgId, unique id, Type
            // and Value.
            client.NewMaintenanceData(new MaintenanceDataRequest() {
                MsgId = "TestDPAxisEventDeltaInformation_Change_99000013-00 002-H6-DP1_Status",                
                StationServiceAndMaintenanceEventData = new StationServiceAndMaintenanceEventData() {
                    StationIdentification = scenario.EquipmentConfigurations["Line2"]["99000013"].StationIdentification,                    
                    StationServiceAndMaintenanceData = new StationServiceAndMaintenanceData() {
                        EquipmentServiceAndMaintenanceData = new EquipmentServiceAndMaintenanceData[1] {
                        new EquipmentServiceAndMaintenanceData() {
                            // Same axis and status as before, so nothing has changed from the
                            // driver's last known state.
                            UniqueId = "99000013-00 001-H5-DP1_",
                            VerificationDetails = new VerificationData[1] { new VerificationData() { Type = 36, Value = 0 } }
                        }
                        }
                    }
                }
            });

            // No event is expected, so WaitFor with a limit of 1000 must time out.
            // Assert.ThrowsException<Exception> passes only when the thrown type is exactly
            // System.Exception, not a derived type.
            Exception ex = Assert.ThrowsException<Exception>(() => TestUtilities.WaitFor(1000, "DpAxisOffset event not received", () =>
            {
                return events.Count > 0;
            }), "Should have returned a System.Exception");
            // Checking the message confirms the exception came from WaitFor's timeout and not from
            // some other failure.
            Assert.IsTrue(ex.Message.ToString().Contains("DpAxisOffset event not received"), "Shouldn't have received DpAxisOffset Event.");
        }

        /// <summary>
        /// Nozzles-in-garage scenario with the same structure as the tape feeder test. It checks
        /// each nozzle's id, location and id source type, that a station without an equipment
        /// configuration is left out, and that a second round shows a changed source type, an added
        /// nozzle and an emptied station.
        /// </summary>
        [TestMethod]
        public async Task TestNozzlesInGarageEventAfterSetupConfigurationUpdate()
        {
            // Prepare
            SetupMocks(out var driver, out var maintenance, out var eventing);

            //Connect
            await driver.Connect(_driverConfigurations);
            // Uses the default two-line layout, since SetupMocks was called without a custom one.
            Assert.IsTrue(driver.IsConnected);
            
            // Subscribe event
            List<EventOccurrence> events = new List<EventOccurrence>();
            // Only the NozzlesInGarage event is collected.
            driver.RegisterEvent("Maintenance.Event.NozzlesInGarage", evt =>
            {
                events.Add(evt);
            });

            EquipmentAndSetupConfigurationScenario scenario = new EquipmentAndSetupConfigurationScenario();
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station1", "99000011");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station1", "99000011");
            // Unlike feeders, the nozzle location is passed as ready text. The last argument is
            // expected back as NozzleIdSourceType, so the three nozzles here carry 0, 1 and 2.
            scenario.AddNozzleInGarage("Line1", "99000011", "01NO0100", "Type 0", 265, "1.1.1.1", 0);
            scenario.AddNozzleInGarage("Line1", "99000011", "01NO0101", "Type 1", 265, "1.1.1.2", 1);
            scenario.AddNozzleInGarage("Line1", "99000011", "01NO0102", "Type 2", 265, "1.1.1.3", 2);
            scenario.AddEquipmentConfiguration("Line1", "Line1\\Station2", "99000012");
            scenario.AddSetupConfiguration("Line1", "Line1\\Station2", "99000012");
            // Machine 99000012 gets two nozzles, with source types 1 and 2.
            scenario.AddNozzleInGarage("Line1", "99000012", "01NO0201", "Type 1", 265, "1.1.2.1", 1);
            scenario.AddNozzleInGarage("Line1", "99000012", "01NO0202", "Type 2", 265, "1.1.2.2", 2);
            // Machine 99000013 gets only a setup configuration, so Station3 is expected to be
            // missing from the event.
            scenario.AddSetupConfiguration("Line1", "Line1\\Station3", "99000013");
            scenario.AddNozzleInGarage("Line1", "99000013", "01NO0302", "Type 2", 265, "1.1.3.3", 2);
            // Machine 99000014's equipment and setup paths both name Station4 in this test.
            scenario.AddEquipmentConfiguration("Line2", "Line2\\Station4", "99000014");
            scenario.AddSetupConfiguration("Line2", "Line2\\Station4", "99000014");
            scenario.AddNozzleInGarage("Line2", "99000014", "02NO0102", "Type 2", 265, "2.1.1.3", 2);

            // Assigned before the trigger. The second round again changes only the scenario.
            maintenance.Service.EquipmentConfigurations = scenario.EquipmentConfigurations;
            maintenance.Service.SetupConfigurations = scenario.SetupConfigurations;

            // Execute
            bool result = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // The command must succeed before the test waits for the event.
            bool isSucceeded = result;
            Assert.IsTrue(isSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "NozzlesInGarage event not received", () =>
            {
                return events.Count > 0;
            });

            // One event per trigger, covering all lines.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            EventOccurrence nozzlesInGarageEvent = events[0];
            Assert.AreEqual("Maintenance.Event.NozzlesInGarage", nozzlesInGarageEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, nozzlesInGarageEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(nozzlesInGarageEvent.EventProperties.ContainsKey("Maintenance.Property.NozzlesInGarage"));
            // The property is read as JToken and mapped into the same nested payload type used for
            // tape feeders, here using its NozzlesInGarage arrays.
            JToken nozzlesInGarageProperty = (JToken)nozzlesInGarageEvent.EventProperties["Maintenance.Property.NozzlesInGarage"];
            EquipmentEventPayload eventPayload = nozzlesInGarageProperty.ToObject<EquipmentEventPayload>();

            // Both lines have equipment configurations, so both appear.
            Assert.AreEqual(2, eventPayload.Lines.Length, "Lines Count should be 2");
            EquipmentEventLine line1 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line1");
            Assert.IsNotNull(line1, "Line1 should exist");
            // Station3 is not counted, because machine 99000013 had no equipment configuration.
            Assert.AreEqual(2, line1.Stations.Length, "Stations Count should be 2");

            EquipmentEventStations station1 = line1.Stations.FirstOrDefault(l => l.Name == "Station1");
            Assert.IsNotNull(station1, "Station1 should exist");
            // Three nozzles for Station1, read by index below in the order they were added.
            Assert.AreEqual(3, station1.NozzlesInGarage.Length, "NozzlesInGarage Count should be 3");

            // The first nozzle keeps id, location and source type 0 as given.
            EquipmentEventNozzlesInGarage nozzle11 = station1.NozzlesInGarage[0];
            Assert.AreEqual("01NO0100", nozzle11.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.1.1", nozzle11.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(0, nozzle11.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");
            // The second nozzle carries source type 1.
            EquipmentEventNozzlesInGarage nozzle12 = station1.NozzlesInGarage[1];
            Assert.AreEqual("01NO0101", nozzle12.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.1.2", nozzle12.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(1, nozzle12.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");
            // The third nozzle carries source type 2. Together the three cover each value used in
            // this test.
            EquipmentEventNozzlesInGarage nozzle13 = station1.NozzlesInGarage[2];
            Assert.AreEqual("01NO0102", nozzle13.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.1.3", nozzle13.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(2, nozzle13.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");

            EquipmentEventStations station2 = line1.Stations.FirstOrDefault(l => l.Name == "Station2");
            Assert.IsNotNull(station2, "Station2 should exist");
            // Station2 holds the two nozzles of machine 99000012.
            Assert.AreEqual(2, station2.NozzlesInGarage.Length, "NozzlesInGarage Count should be 2");

            // Index order again follows the order of the AddNozzleInGarage calls.
            EquipmentEventNozzlesInGarage nozzle21 = station2.NozzlesInGarage[0];
            Assert.AreEqual("01NO0201", nozzle21.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.2.1", nozzle21.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(1, nozzle21.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");
            EquipmentEventNozzlesInGarage nozzle22 = station2.NozzlesInGarage[1];
            Assert.AreEqual("01NO0202", nozzle22.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.2.2", nozzle22.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(2, nozzle22.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");

            // FirstOrDefault returns null when no station has this name. IsNull confirms that
            // machine 99000013 is left out even though it has a nozzle in the scenario.
            EquipmentEventStations station3 = line1.Stations.FirstOrDefault(l => l.Name == "Station3");
            Assert.IsNull(station3, "Station3 should not exist");

            EquipmentEventLine line2 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line2");
            Assert.IsNotNull(line2, "Line2 should exist");
            // Line2 holds a single station for machine 99000014.
            Assert.AreEqual(1, line2.Stations.Length, "Stations Count should be 1");

            EquipmentEventStations station4 = line2.Stations.FirstOrDefault(l => l.Name == "Station4");
            Assert.IsNotNull(station4, "Station4 should exist");
            Assert.AreEqual(1, station4.NozzlesInGarage.Length, "NozzlesInGarage Count should be 1");

            // Station4's only nozzle keeps its id, location and source type 2.
            EquipmentEventNozzlesInGarage nozzle41 = station4.NozzlesInGarage[0];
            Assert.AreEqual("02NO0102", nozzle41.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("2.1.1.3", nozzle41.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(2, nozzle41.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");

            // Clear events
            events.Clear();
            // Cleared so the second round counts only the next trigger's event.
            Assert.AreEqual(0, events.Count, "Event Count should be 0");

            // Trigger Another equipmentConfiguration
            scenario.ClearNozzlesInGarage("Line1", "99000011");
            scenario.AddNozzleInGarage("Line1", "99000011", "01NO0100", "Type 2", 265, "1.1.1.1", 2);
            scenario.AddNozzleInGarage("Line1", "99000011", "01NO0103", "Type 0", 265, "1.1.1.5", 0);
            // Machine 99000012 keeps its configurations but loses all nozzles, so Station2 is
            // expected with an empty array.
            scenario.ClearNozzlesInGarage("Line1", "99000012");

            // Execute
            result = driver.ExecuteCommand<bool>(new ExecuteCommand("Maintenance.Command.TriggerEquipmentAndSetupConfiguration"));

            // The second trigger must succeed as well.
            isSucceeded = result;
            Assert.IsTrue(isSucceeded, "TriggerEquipmentAndSetupConfiguration command failed");

            // Assert
            TestUtilities.WaitFor(5000, "NozzlesInGarage event not received", () =>
            {
                return events.Count > 0;
            });

            // Still a single event for the second trigger.
            Assert.AreEqual(1, events.Count, "Event Count should be 1");

            nozzlesInGarageEvent = events[0];
            Assert.AreEqual("Maintenance.Event.NozzlesInGarage", nozzlesInGarageEvent.EventId, "Unexpected EventId");
            Assert.AreEqual(1, nozzlesInGarageEvent.EventProperties.Count, "EventProperties Count should be 1");
            Assert.IsTrue(nozzlesInGarageEvent.EventProperties.ContainsKey("Maintenance.Property.NozzlesInGarage"));

            nozzlesInGarageProperty = (JToken)nozzlesInGarageEvent.EventProperties["Maintenance.Property.NozzlesInGarage"];
            eventPayload = nozzlesInGarageProperty.ToObject<EquipmentEventPayload>();

            Assert.AreEqual(2, eventPayload.Lines.Length, "Lines Count should be 2");
            line1 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line1");
            Assert.IsNotNull(line1, "Line1 should exist");
            // Station2 is still counted even with no nozzles, because its equipment configuration
            // remains.
            Assert.AreEqual(2, line1.Stations.Length, "Stations Count should be 2");

            station1 = line1.Stations.FirstOrDefault(l => l.Name == "Station1");
            Assert.IsNotNull(station1, "Station1 should exist");
            // Two nozzles now, in the order of the new Add calls.
            Assert.AreEqual(2, station1.NozzlesInGarage.Length, "NozzlesInGarage Count should be 2");

            nozzle11 = station1.NozzlesInGarage[0];
            Assert.AreEqual("01NO0100", nozzle11.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.1.1", nozzle11.Location, "Unexpected Nozzle Location");
            // Same nozzle id and location as in round one, but source type 2, so the event carries
            // changed attributes for a nozzle already reported.
            Assert.AreEqual(2, nozzle11.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");
            nozzle12 = station1.NozzlesInGarage[1];
            Assert.AreEqual("01NO0103", nozzle12.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("1.1.1.5", nozzle12.Location, "Unexpected Nozzle Location");
            Assert.AreEqual(0, nozzle12.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");

            station2 = line1.Stations.FirstOrDefault(l => l.Name == "Station2");
            Assert.IsNotNull(station2, "Station2 should exist");
            // An empty array rather than null, since Length would throw on null.
            Assert.AreEqual(0, station2.NozzlesInGarage.Length, "NozzlesInGarage Count should be 0");

            station3 = line1.Stations.FirstOrDefault(l => l.Name == "Station3");
            // Station3 is still left out, because its machine still has no equipment
            // configuration.
            Assert.IsNull(station3, "Station3 should not exist");

            line2 = eventPayload.Lines.FirstOrDefault(l => l.Name == "Line2");
            Assert.IsNotNull(line2, "Line2 should exist");
            // Line2 is unchanged and still reported, so each event covers all lines.
            Assert.AreEqual(1, line2.Stations.Length, "Stations Count should be 1");

            station4 = line2.Stations.FirstOrDefault(l => l.Name == "Station4");
            Assert.IsNotNull(station4, "Station4 should exist");
            Assert.AreEqual(1, station4.NozzlesInGarage.Length, "NozzlesInGarage Count should be 1");

            nozzle41 = station4.NozzlesInGarage[0];
            Assert.AreEqual("02NO0102", nozzle41.NozzleId, "Unexpected Nozzle Id");
            Assert.AreEqual("2.1.1.3", nozzle41.Location, "Unexpected Nozzle Location");
            // Machine 99000014's nozzle is untouched by the second round and comes back with the
            // same id, location and source type.
            Assert.AreEqual(2, nozzle41.NozzleIdSourceType, "Unexpected Nozzle Id Source Type");
        }
    }
}

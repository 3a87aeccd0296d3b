/*
 * Runs end-to-end tests of the driver's maintenance extension against mock servers. Each test
 * wires up a mock configuration manager, an eventing server and a maintenance WCF server, then
 * connects the driver. It then acts as the station side by sending a maintenance data request to
 * the first URL subscribed on the eventing mock to the maintenance notify topic. The driver's
 * ServiceAndMaintenanceData event is parsed into the payload objects and checked for an occurrence
 * with the expected name and the value 12345. SetupMocks must run before Connect, because it fills
 * the configuration field that Connect reads.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance.Objects;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance
{
    [TestClass]
    public class ServiceAndMaintenanceData
    {
        private Dictionary<string, object> _driverConfigurations;
        private const string __ENTERPRISE_EVENTING_PATH = "Enterprise";
        /// <summary>
        /// Resolves to "Enterprise:Site1:Area1:ProductionLine1", so the maintenance server is
        /// registered below the enterprise node where eventing lives.
        /// </summary>
        private const string __PRODUCTION_LINE_STATION_PATH = __ENTERPRISE_EVENTING_PATH + ":Site1:Area1:ProductionLine1";

        /// <summary>
        /// Creates fresh mocks for each test and stores the driver configuration in
        /// _driverConfigurations, which overwrites whatever an earlier call left there.
        /// </summary>
        private void SetupMocks(out MockDriver driver,
            out MockMaintenanceWcfServer maintenance,
            out MockEventingServer eventing)
        {
            var configServer = new MockConfigurationManager();

            // The factory layout of the SDK
            configServer.SetDefaultFactoryLayout();

            eventing = new MockEventingServer();
            configServer.RegisterMockService(__ENTERPRISE_EVENTING_PATH, eventing.GetServiceDescription());

            maintenance = new MockMaintenanceWcfServer();
            configServer.RegisterMockService(__PRODUCTION_LINE_STATION_PATH, maintenance.GetServiceDescription());

            driver = new MockDriver();
            // Checks that the driver starts disconnected, so the IsConnected check after Connect
            // proves that Connect made the connection.
            Assert.IsFalse(driver.IsConnected);

            var libDirectory = driver.CalculatePossibleLibDirectory();
            var extensions = new List<object>();
            // Adds one extension descriptor, which tells the driver to load the maintenance
            // assembly from libDirectory through ExtensionMain with the given settings.
            extensions.Add(new Dictionary<string, object>
            {
                { "name", "Maintenance" },
                { "assembly", "Torvonix.Connect.IoT.Driver.Oib.Maintenance.<SDK>.dll" },
                { "path", libDirectory },
                { "entryPoint", "ExtensionMain" },
                { "settings", new Dictionary<string, object>
                    {
                        { "enableMode", "OnePerEnterprise" },
                        { "callbackPort", 0 },
                        { "statusReplyTimeout", 30000 }
                    }
                }
            });

            // Points the driver at the mock configuration manager's address and port, and passes
            // the extensions as an array.
            _driverConfigurations = new Dictionary<string, object>
            {
                { "configurationManagerAddress", configServer.Address },
                { "configurationManagerPort", configServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "sdkVersion", "Test" },
                { "callbackBasePort", 6000 },
                { "extensions", extensions.ToArray() }
            };
        }

        /// <summary>
        /// Builds a request with a new MsgId on every call and one equipment entry whose detail
        /// arrays are all empty, so each test fills in only the array it exercises on element [0].
        /// </summary>
        private static MaintenanceDataRequest GetBaseMaintenanceDataRequest()
        {
            var maintenanceRequest = new MaintenanceDataRequest()
            {
                MsgId = Guid.NewGuid().ToString()
            };

            var serviceAndMainteanceEventData = new StationServiceAndMaintenanceEventData
            {
                StationIdentification = new StationIdentification
                {
                    LineFullPath = "Line1",
                    MachineId = "99000011",
                    StationFullPath = $"Line1\\Station1"
                }
            };

            var equimentServiceAndMaintenanceData = new StationServiceAndMaintenanceData
            {
                EquipmentServiceAndMaintenanceData = new EquipmentServiceAndMaintenanceData[]
                {
                    new EquipmentServiceAndMaintenanceData
                    {
                        UniqueId = $"99000013-00 001-H5-DP1_",
                        MaintenanceDetails = Array.Empty<www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.MaintenanceData>(),
                        ErrorDetails = Array.Empty<ErrorData>(),
                        SensorDetails = Array.Empty<SensorData>(),
                        CalibrationDetails = Array.Empty<CalibrationData>(),
                        VerificationDetails = Array.Empty<VerificationData>()
                    }
                }
            };
            serviceAndMainteanceEventData.StationServiceAndMaintenanceData = equimentServiceAndMaintenanceData;
            maintenanceRequest.StationServiceAndMaintenanceEventData = serviceAndMainteanceEventData;
            return maintenanceRequest;
        }

        /// <summary>
        /// Reads the event's ServiceAndMaintenanceData property as a JToken and deserializes it
        /// into the payload list. It returns the first occurrence whose EventName matches, or null
        /// when none does, because List.Find returns null in that case.
        /// </summary>
        private static ServiceAndMaintenanceDataOccurrence GetServiceAndMaintenanceDataOccurrence(EventOccurrence evt, string eventName)
        {
            var serviceAndMaintenanceData = (JToken)evt.EventProperties["Maintenance.Property.ServiceAndMaintenanceData"];
            var serviceAndMaintenanceOccurrences = serviceAndMaintenanceData.ToObject<ServiceAndMaintenanceDataPayload>();
            return serviceAndMaintenanceOccurrences.Find(x => x.EventName.Equals(eventName));
        }

        /// <summary>
        /// Uses counter type 10 for ZAxisMoves; the template sends that counter and expects an
        /// occurrence named ZAxisMoves.
        /// </summary>
        [TestMethod]
        public async Task TestZAxisMoves()
        {
            await maintenanceDataTestTemplate("ZAxisMoves", 10);
        }

        [TestMethod]
        public async Task TestMachineOperationTime()
        {
            SetupMocks(out MockDriver driver, out MockMaintenanceWcfServer maintenance, out MockEventingServer eventing);
            await driver.Connect(_driverConfigurations);
            Assert.IsTrue(driver.IsConnected);

            driver.SetPropertyValue<bool>(new SetProperty("Maintenance.Property.DoPeriodicUpdate", true));
            // First throws if nothing has subscribed to this topic on the eventing mock yet.
            var clientUrl = eventing.GetSubscribers("CYRETIX:OIB:MaintenanceData:Notify").First();
            var client = maintenance.NewClient(clientUrl);

            var eventWasVerified = false;
            // The flag is set only after every assertion passes, so a failed or throwing check
            // leaves it false and the later wait reports the missing event.
            driver.RegisterEvent("Maintenance.Event.ServiceAndMaintenanceData", evt =>
            {
                var serviceAndMaintenanceData = GetServiceAndMaintenanceDataOccurrence(evt, "MachineOperationTime");
                Assert.IsNotNull(serviceAndMaintenanceData);
                Assert.AreEqual(12345, serviceAndMaintenanceData.EventValue);
                eventWasVerified = true;
            });

            var maintenanceDataRequest = GetBaseMaintenanceDataRequest();
            // Replaces the empty SensorDetails of the base request. The single sample's value of
            // 12345 is the EventValue that the handler expects on the MachineOperationTime
            // occurrence.
            maintenanceDataRequest.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData[0].SensorDetails =
            new SensorData[]
            {
                new SensorData
                {
                    PhysicalUnitType = 3,
                    SampleTimeStamp = DateTime.Now,
                    SampleValue = 12345,
                    SensorLocationId = "03103081-02 PES-63-3828",
                    SensorType = 5
                }
            };
            client.NewMaintenanceData(maintenanceDataRequest);
            // Polls for up to 7000 through TestUtilities.WaitFor until the handler sets the flag,
            // and fails with the given message otherwise.
            TestUtilities.WaitFor(7000, "ServiceAndMaintenanceData event not received", () => eventWasVerified);
        }

        [TestMethod]
        public async Task TestComponentsPlaced()
        {
            await maintenanceDataTestTemplate("ComponentsPlaced", 16);
        }

        [TestMethod]
        public async Task TestNozzlePickUps()
        {
            await maintenanceDataTestTemplate("NozzlePickUps", 17);
        }

        /// <summary>
        /// Shared flow for counter-based maintenance data. maintenanceDataName is both the Name
        /// sent in the request and the EventName the handler looks for. counterType is sent as the
        /// CounterType; for example "NozzlePickUps" goes with 17.
        /// </summary>
        private async Task maintenanceDataTestTemplate(string maintenanceDataName, int counterType)
        {
            SetupMocks(out MockDriver driver, out MockMaintenanceWcfServer maintenance, out MockEventingServer eventing);
            await driver.Connect(_driverConfigurations);
            Assert.IsTrue(driver.IsConnected);

            driver.SetPropertyValue<bool>(new SetProperty("Maintenance.Property.DoPeriodicUpdate", true));
            var clientUrl = eventing.GetSubscribers("CYRETIX:OIB:MaintenanceData:Notify").First();
            var client = maintenance.NewClient(clientUrl);

            var eventWasVerified = false;
            driver.RegisterEvent("Maintenance.Event.ServiceAndMaintenanceData", evt =>
            {
                var serviceAndMaintenanceData = GetServiceAndMaintenanceDataOccurrence(evt, maintenanceDataName);
                Assert.IsNotNull(serviceAndMaintenanceData);
                Assert.AreEqual(12345, serviceAndMaintenanceData.EventValue);
                eventWasVerified = true;
            });

            var maintenanceDataRequest = GetBaseMaintenanceDataRequest();
            // Replaces the empty MaintenanceDetails of the base request with a single counter
            // record.
            maintenanceDataRequest.StationServiceAndMaintenanceEventData.StationServiceAndMaintenanceData.EquipmentServiceAndMaintenanceData[0].MaintenanceDetails = 
            new www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.MaintenanceData[]
            {
                new www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.MaintenanceData
                {
                    // CurrentCounterValue 12345 is the EventValue the handler asserts, so these
                    // two numbers must change together.
                    CounterType = counterType,
                    CurrentCounterValue = 12345,
                    CurrentRatio = 6,
                    CurrentRatioValid = false,
                    CurrentTimeStamp = DateTime.Now,
                    LastMaintenanceCounterValue = -1,
                    LastMaintenanceTimeStamp = DateTime.Now.AddDays(-1),
                    LastMaintenanceValid = false,
                    MeasurementLocation = "",
                    Name = maintenanceDataName
                }
            };
            client.NewMaintenanceData(maintenanceDataRequest);
            TestUtilities.WaitFor(7000, "ServiceAndMaintenanceData event not received", () => eventWasVerified);
        }
    }
}

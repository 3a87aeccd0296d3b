// Stand-in for the line's monitoring server, which the Maintenance extension asks for equipment,
// setup, service and maintenance data and which pushes that data to the driver as it changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// Starts the mock maintenance server. Each command stores what it describes in the server's
    /// tables (which the extension's trigger commands read back) and pushes it to the subscribers
    /// of the maintenance topic, as the eventing server lists them. A command's first three words
    /// name the station: line, station and machine id (e.g. "Line1 Station1 99000101").
    /// </summary>
    public class MaintenanceModule : ServerModule
    {
        private const string c_Topic = "CYRETIX:OIB:MaintenanceData:Notify";

        private static readonly Dictionary<string, int> s_CounterTypes = new Dictionary<string, int>
        {
            { "ZAxisMoves", 10 }, { "FeederCycleCount", 12 }, { "ComponentsPlaced", 16 }, { "NozzlePickUps", 17 }
        };

        private MockConfigurationManager m_ConfigurationManager;
        private MockMaintenanceWcfServer m_Server;

        public override string Name => "Maintenance";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;
            StartEventing(configurationManager);
            m_Server = new MockMaintenanceWcfServer();
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            AddCommand("ServiceAndMaintenanceData", "<line> <station> <machine id> ZAxisMoves|FeederCycleCount|ComponentsPlaced|NozzlePickUps <value>", a =>
            {
                var data = StationData(a[2], new MaintenanceData
                {
                    CounterType = s_CounterTypes[a[3]],
                    Name = a[3],
                    CurrentCounterValue = long.Parse(a[4]),
                    CurrentTimeStamp = DateTime.Now
                }, null);
                m_Server.Service.StationServiceAndMaintenanceData[a[2]] = new StationServiceAndMaintenanceResponseData { StationIdentification = Station(a), StationServiceAndMaintenanceData = data };
                Push(new MaintenanceDataRequest { StationServiceAndMaintenanceEventData = new StationServiceAndMaintenanceEventData { StationIdentification = Station(a), StationServiceAndMaintenanceData = data } });
            });
            AddCommand("PlaceHeads", "<line> <station> <machine id> <head id> <head type> <location>", a =>
            {
                var machine = Equipment(a).PlacementMachineDetails;
                machine.PlaceHeads = machine.PlaceHeads.Concat(new[] { new PlaceHead { GeneralData = General(a[3], a[4], a[5]), DpAxes = new DpAxis[0] } }).ToArray();
                PushEquipment(a);
            });
            AddCommand("DPAxis", "<line> <station> <machine id> <head id> <DP axis id> <location>", a =>
            {
                var head = Equipment(a).PlacementMachineDetails.PlaceHeads.First(h => h.GeneralData.UniqueId == a[3]);
                head.DpAxes = head.DpAxes.Concat(new[] { new DpAxis { GeneralData = General(a[4], "DP", a[5]) } }).ToArray();
                PushEquipment(a);
            });
            AddCommand("DPAxisOffset", "<line> <station> <machine id> <DP axis id> <segment activation 0-6>", a =>
            {
                var data = StationData(a[3], null, new VerificationData { Type = 36, Value = int.Parse(a[4]), Status = ExecutionStatusType.Ok, LastRunTime = DateTime.Now });
                Push(new MaintenanceDataRequest { StationServiceAndMaintenanceEventData = new StationServiceAndMaintenanceEventData { StationIdentification = Station(a), StationServiceAndMaintenanceData = data } });
            });
            AddCommand("TapeFeeders", "<line> <station> <machine id> <feeder id> <feeder type> <location>", a =>
            {
                var machine = Setup(a).PlacementMachineDetails;
                machine.TapeFeeders = machine.TapeFeeders.Concat(new[] { new TapeFeeder { GeneralData = General(a[3], a[4], a[5]) } }).ToArray();
                PushSetup(a);
            });
            AddCommand("NozzlesInGarage", "<line> <station> <machine id> <nozzle id> <nozzle type> <location>", a =>
            {
                var machine = Setup(a).PlacementMachineDetails;
                machine.Garages = machine.Garages.Concat(new[] { new NozzleInGarage { GeneralData = General(a[3], a[4], a[5]) } }).ToArray();
                PushSetup(a);
            });
        }

        public override void Stop()
        {
            m_Server?.Stop();
        }

        private static StationIdentification Station(string[] words)
        {
            return new StationIdentification { LineFullPath = words[0], StationFullPath = words[0] + "\\" + words[1], MachineId = words[2] };
        }

        private static GeneralEquipmentData General(string uniqueId, string type, string location)
        {
            return new GeneralEquipmentData { UniqueId = uniqueId, Type = type, Location = location, Name = type + "_" + location };
        }

        /// <summary>
        /// Service data of one piece of equipment with one counter or one verification result.
        /// </summary>
        private static StationServiceAndMaintenanceData StationData(string uniqueId, MaintenanceData counter, VerificationData verification)
        {
            return new StationServiceAndMaintenanceData
            {
                EquipmentServiceAndMaintenanceData = new[]
                {
                    new EquipmentServiceAndMaintenanceData
                    {
                        UniqueId = uniqueId,
                        MaintenanceDetails = counter != null ? new[] { counter } : new MaintenanceData[0],
                        VerificationDetails = verification != null ? new[] { verification } : new VerificationData[0],
                        ErrorDetails = new ErrorData[0],
                        SensorDetails = new SensorData[0],
                        CalibrationDetails = new CalibrationData[0]
                    }
                }
            };
        }

        private EquipmentConfigurationData Equipment(string[] words)
        {
            var line = Table(m_Server.Service.EquipmentConfigurations, words[0]);
            if (!line.ContainsKey(words[2]))
            {
                line[words[2]] = new EquipmentConfigurationResponseData
                {
                    StationIdentification = Station(words),
                    EquipmentConfiguration = new EquipmentConfigurationData { PlacementMachineDetails = new PlacementEquipmentConfiguration { PlaceHeads = new PlaceHead[0] } }
                };
            }
            return line[words[2]].EquipmentConfiguration;
        }

        private SetupConfigurationData Setup(string[] words)
        {
            var line = Table(m_Server.Service.SetupConfigurations, words[0]);
            if (!line.ContainsKey(words[2]))
            {
                line[words[2]] = new SetupConfigurationResponseData
                {
                    StationIdentification = Station(words),
                    SetupConfiguration = new SetupConfigurationData { PlacementMachineDetails = new PlacementSetupConfiguration { TapeFeeders = new TapeFeeder[0], Garages = new NozzleInGarage[0] } }
                };
            }
            return line[words[2]].SetupConfiguration;
        }

        private static Dictionary<string, T> Table<T>(Dictionary<string, Dictionary<string, T>> tables, string line)
        {
            if (!tables.ContainsKey(line))
            {
                tables[line] = new Dictionary<string, T>();
            }
            return tables[line];
        }

        private void PushEquipment(string[] words)
        {
            Push(new MaintenanceDataRequest { EquipmentConfigurationEventData = new EquipmentConfigurationEventData { StationIdentification = Station(words), EquipmentConfiguration = Equipment(words) } });
        }

        /// <summary>
        /// The extension files a setup under the station named in the request's service section.
        /// </summary>
        private void PushSetup(string[] words)
        {
            Push(new MaintenanceDataRequest
            {
                SetupConfigurationEventData = new SetupConfigurationEventData { StationIdentification = Station(words), SetupConfiguration = Setup(words) },
                StationServiceAndMaintenanceEventData = new StationServiceAndMaintenanceEventData { StationIdentification = Station(words) }
            });
        }

        private void Push(MaintenanceDataRequest request)
        {
            request.MsgId = Guid.NewGuid().ToString();
            request.SubscriptionTopic = c_Topic;
            request.SendTimeStamp = DateTime.Now;

            var subscribers = Subscribers(m_ConfigurationManager, c_Topic);
            if (subscribers.Count == 0)
            {
                Console.WriteLine($"no subscriber for '{c_Topic}' (kept for the trigger commands)");
            }
            foreach (string url in subscribers)
            {
                m_Server.NewClient(url).NewMaintenanceData(request);
                Console.WriteLine($"maintenance data sent to {url}");
            }
        }
    }
}

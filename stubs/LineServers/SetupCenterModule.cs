/*
 * Builds the mock setup center from setup-center.json in the application's base directory, then
 * adds a WS-Eventing subscription manager as an extra endpoint of the shared "Eventing" service.
 * Each command fills one report and hands it to Publish, which sends it both through that manager
 * and through the mock server to its proxies. Stop uses the servers that Start created, so Start
 * must run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Newtonsoft.Json.Linq;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.SetupCenter;
using Torvonix.Connect.IoT.Driver.Oib.SetupCenter.SetupCenter.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The setup center that the SetupCenter extension commands (changeover tables, actual setups,
    /// packaging units) and the WS-Eventing subscription manager it subscribes at for the setup
    /// center's events. The table locations of the stations and the setup center's configuration
    /// (lines, machines, docking stations) come from setup-center.json beside the stand-in. Each
    /// typed command publishes one setup-center report to the subscribers and sends it to the
    /// setup-center proxies subscribed at the setup center (the core's docking stations).
    /// </summary>
    public class SetupCenterModule : ServerModule
    {
        private const string c_Topic = "SIPLACE:OIB:SetupCenter:NotifyNew";

        private MockSetupCenterServer m_Server;
        private MockEventingWcfServer m_Eventing;
        private string m_FactoryLocation;

        public override string Name => "SetupCenter";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_FactoryLocation = layoutElement;
            m_Server = new MockSetupCenterServer();
            JObject setupCenter = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup-center.json")));
            m_Server.Configuration = setupCenter["Configuration"].ToObject<Configuration>();
            foreach (JToken table in setupCenter["TableLocations"])
            {
                m_Server.AddTableLocation((string)table["MachineId"], (int)table["Location"], (int)table["Device"], (string)table["TableId"], (bool)table["Inserted"]);
            }
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            // The core and the other modules reach the eventing server registered as "Eventing"
            // at its first endpoint; the WS-Eventing subscription manager is one more endpoint of
            // that service. The core's docking stations find it at the configuration manager's
            // address and port.
            m_Eventing = new MockEventingWcfServer();
            StartEventing(configurationManager).MetadataEndpoints.Add(m_Eventing.GetServiceDescription().MetadataEndpoints[0]);
            m_Eventing.ServeAt(configurationManager);

            AddFeederCommand("FeedersPlaced", (report, feeders, time) => report.FeederPlacedReport = new FeederPlacedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = time });
            AddFeederCommand("InstantFeedersPlaced", (report, feeders, time) => report.InstantFeederPlacedReport = new FeederPlacedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = time });
            AddFeederCommand("FeedersRemoved", (report, feeders, time) => report.InstantFeederRemovedReport = new FeederRemovedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = time });

            Action<string[]> materialsMoved = a => Publish(new SetupCenterEventDataRequest
            {
                MaterialMovedReport = new MaterialMovedReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    MaterialMovementData = a.Skip(2).Select(uid => new MaterialMoveData
                    {
                        TimeStamp = DateTime.UtcNow,
                        Action = (int)MaterialMovementActionValues.SetPU,
                        Source = (int)MaterialMovementSourceValues.SetupCenterScannerReleased,
                        Line = a[0],
                        Setup = a[1],
                        PackagingUnitLocation = new PackagingUnitLocation { PackagingUnit = new PackagingUnit { UID = uid }, SetupPath = a[1], LinePath = a[0] }
                    }).ToList()
                }
            });
            AddCommand("SetupCenter.MaterialMoved", "<line> <setup> <packaging unit uid>: fires MaterialMoved and MaterialsMoved", materialsMoved);
            AddCommand("SetupCenter.MaterialsMoved", "<line> <setup> <packaging unit uid> ...: fires a MaterialMoved per unit and one MaterialsMoved", materialsMoved);
            AddCommand("SetupCenter.MaterialReordered", "<line> <component> <machine id>", a => Publish(new SetupCenterEventDataRequest
            {
                MaterialReorderReport = new MaterialReorderReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    Reorders = new List<MaterialReorderData>
                    {
                        new MaterialReorderData { TimeStamp = DateTime.UtcNow, Line = a[0], Component = a[1], Location = new ComponentLocation { Machine = new MachineLocator { MachineId = a[2] } } }
                    }
                }
            }));
            AddCommand("SetupCenter.PrinterConsumablesUpdated", "", a => Publish(new SetupCenterEventDataRequest
            {
                PrinterConsumablesUpdatedReport = new PrinterConsumablesUpdatedReport { PrinterConsumableData = new PrinterConsumableData() }
            }));
            AddCommand("SetupCenter.PrinterMaterialVerified", "<machine id> <name> <barcode>", a => Publish(new SetupCenterEventDataRequest
            {
                PrinterMaterialVerifiedReport = new PrinterMaterialVerifiedReport { PrinterMaterial = new PrinterMaterial { Machine = new MachineLocator { MachineId = a[0] }, Name = a[1], Barcode = a[2] } }
            }));
            AddCommand("SetupCenter.PrinterToolVerified", "<machine id> <name> <barcode>", a => Publish(new SetupCenterEventDataRequest
            {
                PrinterToolVerifiedReport = new PrinterToolVerifiedReport { PrinterTool = new PrinterTool { Machine = new MachineLocator { MachineId = a[0] }, Name = a[1], Barcode = a[2] } }
            }));
            AddCommand("SetupCenter.NewRecipeActive", "<line> <station> <setup> <recipe>", a => Publish(new SetupCenterEventDataRequest
            {
                NewRecipeActiveReport = new NewRecipeActiveReport
                {
                    ActiveSetup = new ActiveSetup { LinePath = a[0], StationPath = a[1], SetupPath = a[2] },
                    ActiveRecipe = new ActiveRecipe { RecipePath = a[3] }
                }
            }));
            AddCommand("SetupCenter.NewSetupActive", "<line> <station> <machine id> <setup>", a => Publish(new SetupCenterEventDataRequest
            {
                NewSetupActiveReport = new NewSetupActiveReport
                {
                    Machine = new MachineLocator { LinePath = a[0], MachineId = a[2] },
                    StationName = a[1],
                    SetupName = a[3],
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow
                }
            }));
            AddCommand("SetupCenter.PackagingUnitCreated", "<packaging unit uid> <component> <quantity>", a => Publish(new SetupCenterEventDataRequest
            {
                PackagingUnitCreatedReport = new PackagingUnitCreatedReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    PackagingUnitManagementDataList = new List<PackagingUnitManagementData>
                    {
                        new PackagingUnitManagementData { PackagingUnit = new PackagingUnit { UID = a[0], ComponentName = a[1], Quantity = int.Parse(a[2]) }, Date = DateTime.UtcNow }
                    }
                }
            }));
            AddCommand("SetupCenter.PackagingQuantityChanged", "<packaging unit uid> <quantity correction>", a => Publish(new SetupCenterEventDataRequest
            {
                PackagingQuantityChangedReport = new PackagingQuantityChangedReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    PackagingUnitQuantities = new List<PackagingUnitQuantityData>
                    {
                        new PackagingUnitQuantityData { PackagingUnit = new PackagingUnit { UID = a[0] }, QuanityCorrection = int.Parse(a[1]), Date = DateTime.UtcNow }
                    }
                }
            }));
            AddCommand("SetupCenter.PackagingUnitConsumed", "<packaging unit uid> <setup>", a => Publish(new SetupCenterEventDataRequest
            {
                PackagingUnitConsumedReport = new PackagingUnitConsumedReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    PackagingUnitLocations = new List<PackagingUnitLocation> { new PackagingUnitLocation { PackagingUnit = new PackagingUnit { UID = a[0] }, SetupPath = a[1] } }
                }
            }));
            AddCommand("SetupCenter.SpliceChainSplit", "<split packaging unit uid> <remaining packaging unit uid>", a => Publish(new SetupCenterEventDataRequest
            {
                SpliceChainSplitReport = new SpliceChainSplitReport
                {
                    FactoryLocation = m_FactoryLocation,
                    TimeStamp = DateTime.UtcNow,
                    SpliceChainSplitList = new List<SpliceChainSplit> { new SpliceChainSplit { Split = new PackagingUnit { UID = a[0] }, Remaining = new PackagingUnit { UID = a[1] } } }
                }
            }));
        }

        public override void Stop()
        {
            m_Eventing.Stop();
            m_Server.StopServer();
        }

        /// <summary>
        /// A feeder command: one feeder on a station's table location; and its docking-station
        /// form: one feeder on a docking station, reported the given seconds ago (0 if left out).
        /// </summary>
        private void AddFeederCommand(string name, Action<SetupCenterEventDataRequest, List<FeederLocation>, DateTime> report)
        {
            AddCommand("SetupCenter." + name, "<line> <station> <machine id> <feeder id> <location> <track>", a =>
                PublishFeeder(report, new FeederLocation { Machine = new MachineLocator { LinePath = a[0], MachineName = a[1], MachineId = a[2] } }, a.Skip(3).ToArray(), DateTime.UtcNow));
            AddCommand("SetupCenter.DockingStation" + name, "<docking station id> <feeder id> <location> <track> [<seconds ago>]", a =>
                PublishFeeder(report, new FeederLocation { DockingStation = new DockingStation { DockingStationId = a[0] } }, a.Skip(1).ToArray(), DateTime.UtcNow.AddSeconds(-double.Parse(a.ElementAtOrDefault(4) ?? "0"))));
        }

        /// <summary>
        /// Publishes the report of one feeder, given its feeder id, location and track.
        /// </summary>
        private void PublishFeeder(Action<SetupCenterEventDataRequest, List<FeederLocation>, DateTime> report, FeederLocation feeder, string[] a, DateTime time)
        {
            feeder.FeederId = a[0];
            feeder.Location = int.Parse(a[1]);
            feeder.Track = int.Parse(a[2]);
            feeder.Divisions = new List<Division>();
            var request = new SetupCenterEventDataRequest();
            report(request, new List<FeederLocation> { feeder }, time);
            Publish(request);
        }

        private void Publish(SetupCenterEventDataRequest request)
        {
            int subscribers = m_Eventing.Service.GetSubscriptions(new SubscriptionDescriptor { Topic = c_Topic }).Count;
            m_Eventing.PublishMessage<ISiplaceSetupCenterNotifyNewDuplex>(c_Topic, client => client.SetupCenterEvent(request));
            int proxies = m_Server.SendEvent(c_Topic, request);
            Console.WriteLine($"setup-center event sent to {subscribers} subscriber(s) and {proxies} setup-center proxy(ies)");
        }
    }
}

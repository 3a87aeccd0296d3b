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
    /// center's events. The table locations of the stations come from setup-center.json beside the
    /// stand-in. Each typed command publishes one setup-center report to the subscribers.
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
            foreach (JToken table in JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup-center.json")))["TableLocations"])
            {
                m_Server.AddTableLocation((string)table["MachineId"], (int)table["Location"], (int)table["Device"], (string)table["TableId"], (bool)table["Inserted"]);
            }
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            // The core and the other modules reach the eventing server registered as "Eventing"
            // at its first endpoint; the WS-Eventing subscription manager is one more endpoint of
            // that service.
            m_Eventing = new MockEventingWcfServer();
            StartEventing(configurationManager).MetadataEndpoints.Add(m_Eventing.GetServiceDescription().MetadataEndpoints[0]);

            AddFeederCommand("FeedersPlaced", (report, feeders) => report.FeederPlacedReport = new FeederPlacedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = DateTime.UtcNow });
            AddFeederCommand("InstantFeedersPlaced", (report, feeders) => report.InstantFeederPlacedReport = new FeederPlacedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = DateTime.UtcNow });
            AddFeederCommand("FeedersRemoved", (report, feeders) => report.InstantFeederRemovedReport = new FeederRemovedReport { FeederLocations = feeders, FactoryLocation = m_FactoryLocation, TimeStamp = DateTime.UtcNow });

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
        /// A feeder command: one feeder on a station's table location.
        /// </summary>
        private void AddFeederCommand(string name, Action<SetupCenterEventDataRequest, List<FeederLocation>> report)
        {
            AddCommand("SetupCenter." + name, "<line> <station> <machine id> <feeder id> <location> <track>", a =>
            {
                var request = new SetupCenterEventDataRequest();
                report(request, new List<FeederLocation>
                {
                    new FeederLocation
                    {
                        Machine = new MachineLocator { LinePath = a[0], MachineName = a[1], MachineId = a[2] },
                        FeederId = a[3],
                        Location = int.Parse(a[4]),
                        Track = int.Parse(a[5]),
                        Divisions = new List<Division>()
                    }
                });
                Publish(request);
            });
        }

        private void Publish(SetupCenterEventDataRequest request)
        {
            int subscribers = m_Eventing.Service.GetSubscriptions(new SubscriptionDescriptor { Topic = c_Topic }).Count;
            m_Eventing.PublishMessage<ISiplaceSetupCenterNotifyNewDuplex>(c_Topic, client => client.SetupCenterEvent(request));
            Console.WriteLine($"setup-center event sent to {subscribers} subscriber(s)");
        }
    }
}

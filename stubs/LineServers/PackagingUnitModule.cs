/*
 * Adds two commands that build a packaging unit request from their words, call the registered
 * setup center external control through a client made per command, and print each returned result.
 * The print step treats a missing result list or message list as empty, so an empty answer prints
 * zero results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The setup center's side of the PackagingUnit extension: the extension serves the setup
    /// center external control and registers it, and the typed commands ask it for a new
    /// packaging unit's data or a packaging unit's control status, printing the host's answer.
    /// </summary>
    public class PackagingUnitModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;

        public override string Name => "PackagingUnit";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;

            AddCommand("PackagingUnit.NewPackagingUnitDataRequest", "<component barcode> <quantity>: asks the driver for a new packaging unit's data", a =>
            {
                var location = new PackagingUnitLocation { PackagingUnit = new PackagingUnit { ComponentBarcode = a[0], Quantity = int.Parse(a[1]) } };
                Print(Client().GetNewPackagingUnitData(new List<PackagingUnitLocation> { location }));
            });
            AddCommand("PackagingUnit.PackagingUnitControlStatusExtendedRequest", "<component barcode> <quantity> <reason> <line> <station> <machine id> <feeder id>: asks the driver for a packaging unit's control status", a =>
            {
                var location = new PackagingUnitLocation
                {
                    PackagingUnit = new PackagingUnit { ComponentBarcode = a[0], Quantity = int.Parse(a[1]) },
                    ComponentLocation = new ComponentLocation { Machine = new MachineLocator { LinePath = a[3], MachineName = a[4], MachineId = a[5] }, FeederId = a[6] }
                };
                var response = Client().GetPackagingUnitControlStatusExtended(new GetPackagingUnitControlStatusExtendedRequest { Reason = int.Parse(a[2]), PackagingUnitLocations = new List<PackagingUnitLocation> { location } });
                Print(response.ExternalControlResults);
            });
        }

        private static void Print(List<ExternalControlResult> results)
        {
            Console.WriteLine($"{results?.Count ?? 0} result(s)");
            foreach (ExternalControlResult result in results ?? new List<ExternalControlResult>())
            {
                var unit = result.PackagingUnit;
                Console.WriteLine($"  ResultState {result.ResultState}, messages '{string.Join("; ", (result.Messages ?? new List<ExternalControlResultMessage>()).Select(m => m.Message))}', UID '{unit?.UID}', ComponentName '{unit?.ComponentName}', ComponentBarcode '{unit?.ComponentBarcode}', Quantity {unit?.Quantity}, BatchId '{unit?.BatchId}'");
            }
        }

        /// <summary>
        /// The driver registers its service once it connects, so the client is made on each command.
        /// </summary>
        private ISiplaceSetupCenterExternalControl Client()
        {
            return MockFeederInterlockingServer.NewClient<ISiplaceSetupCenterExternalControl>(m_ConfigurationManager.RegisteredServices, "SIPLACE.SetupCenter.ExternalControl");
        }
    }
}

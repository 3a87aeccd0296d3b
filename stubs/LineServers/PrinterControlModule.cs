using System;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The setup center's side of the PrinterControl extension: the extension serves the printer
    /// external control and registers it, and the typed commands ask it to verify a printer
    /// material or tool as the setup center does, printing the host's answer.
    /// </summary>
    public class PrinterControlModule : ServerModule
    {
        private MockConfigurationManager m_ConfigurationManager;

        public override string Name => "PrinterControl";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_ConfigurationManager = configurationManager;

            AddCommand("PrinterControl.VerifyPrinterMaterialRequest", "<machine id> <name> <barcode>: asks the driver to verify a printer material", a =>
            {
                var material = new PrinterMaterial { Machine = new MachineLocator { MachineId = a[0] }, Name = a[1], Barcode = a[2], VerificationItemId = Guid.NewGuid().ToString() };
                Print(Client().VerifyPrinterMaterial(new VerifyPrinterMaterialRequest { PrinterMaterial = material }).PrinterMaterial);
            });
            AddCommand("PrinterControl.VerifyPrinterToolRequest", "<machine id> <name> <barcode>: asks the driver to verify a printer tool", a =>
            {
                var tool = new PrinterTool { Machine = new MachineLocator { MachineId = a[0] }, Name = a[1], Barcode = a[2], VerificationItemId = Guid.NewGuid().ToString() };
                Print(Client().VerifyPrinterTool(new VerifyPrinterToolRequest { PrinterTool = tool }).PrinterTool);
            });
        }

        private static void Print(PrinterVerificationItem item)
        {
            Console.WriteLine($"'{item.Name}' ({item.Barcode}): PrinterValidationStatus {item.PrinterValidationStatus}, VerificationItemId '{item.VerificationItemId}', Message '{item.Message}'");
        }

        /// <summary>
        /// The driver registers its service once it connects, so the client is made on each command.
        /// </summary>
        private IZenverixPrinterExternalControl Client()
        {
            return MockFeederInterlockingServer.NewClient<IZenverixPrinterExternalControl>(m_ConfigurationManager.RegisteredServices, "ZENVERIX.Printer.ExternalControl");
        }
    }
}

/*
 * This test runs a printer material verification through the PrinterControl extension, loaded once
 * per enterprise. A host handler answers the verify request event with a status and a message
 * built from the barcode. The test then acts as the setup center, calls the extension's printer
 * external control, and checks that the returned material holds the host's verdict alongside its
 * own untouched item id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.VisualStudio.TestTools.UnitTesting;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.PrinterControl
{
    [TestClass]
    public class PrinterVerification
    {
        /// <summary>
        /// The setup center asks the driver's printer external control to verify a material; the
        /// host answers the request event and its verdict comes back in the material.
        /// </summary>
        [TestMethod]
        public async Task VerifyPrinterMaterialRequest_AnsweredByTheHost()
        {
            TestScenario scenario = await new TestScenario()
                                          .SetOneSite()
                                          .RegisterSPIServer("Enterprise")
                                          .ExtraConfiguration("localInterface", "127.0.0.1")
                                          .AddExtension("PrinterControl", "OnePerEnterprise", "Enterprise")
                                          .Connect();

            // The handler must be in place before the client call, because the verdict the
            // assertions read comes from its reply.
            scenario.Driver.RegisterEvent("PrinterControl.Event.VerifyPrinterMaterialRequest", evt =>
            {
                var reply = new ExecuteCommand("PrinterControl.Reply");
                // The reply id is taken from the event's request id, which pairs this reply with
                // the waiting request.
                reply.Parameters.Add("Internal.ReplyId", evt.EventProperties["Internal.RequestId"]);
                // The host's status of 2 is what the material returns as PrinterValidationStatus.
                reply.Parameters.Add("PrinterValidationStatus", 2);
                // The message is built from the event's barcode, so "P-1" becomes "P-1 expired".
                reply.Parameters.Add("Message", $"{evt.EventProperties["PrinterControl.Property.PrinterMaterial.Barcode"]} expired");
                scenario.Driver.ExecuteCommand<bool>(reply);
            });

            // The client is found under the name "ZENVERIX.Printer.ExternalControl" among the
            // services registered with the configuration server.
            var client = MockFeederInterlockingServer.NewClient<IZenverixPrinterExternalControl>(scenario.ConfigurationServer.RegisteredServices, "ZENVERIX.Printer.ExternalControl");
            PrinterMaterial material = client.VerifyPrinterMaterial(new VerifyPrinterMaterialRequest
            {
                PrinterMaterial = new PrinterMaterial { Machine = new MachineLocator { MachineId = "99000101" }, Name = "Paste", Barcode = "P-1", VerificationItemId = "V-1" }
            }).PrinterMaterial;

            Assert.AreEqual(2, material.PrinterValidationStatus);
            Assert.AreEqual("P-1 expired", material.Message);
            // The reply sets no VerificationItemId, so "V-1" coming back shows the incoming
            // material is returned with only the host's fields changed.
            Assert.AreEqual("V-1", material.VerificationItemId);

            // The extension's service host is closed, so it keeps no pool threads busy for the tests after.
            await scenario.Disconnect();
        }
    }
}
